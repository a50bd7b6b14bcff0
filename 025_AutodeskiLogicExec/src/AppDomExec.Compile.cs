using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.iLogic.Interfaces;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace Autodesk.iLogic.Exec
{
	public partial class AppDomExec
	{
		/// <summary>Name of the AppDomain data that maps a rule's source hash to the assembly compiled from it.</summary>
		private const string CompiledHashPrefix = "RuleHash:";

		/// <summary>
		/// Compiles CodeText (one rule, or two parts packed by PartialRulePackager) with the host's external source
		/// files, in the host's language, into an assembly loaded in this AppDomain, and publishes its full name as
		/// "CurrentAssem" (empty when the compile failed). The same sources and references compile only once.
		/// </summary>
		public void CompileCodeHere()
		{
			AppDomain curDomain = AppDomain.CurrentDomain;
			bool isTwoPartSource = PartialRulePackager.IsCombinedString(this.CodeText);
			var sources = new List<string>(isTwoPartSource ? PartialRulePackager.SeparateStrings(this.CodeText) : new[] { this.CodeText });

			var externSourceFiles = new List<string>(this.HostInterface.ExternalSourceFiles ?? new List<string>());
			var externRuleNames = new List<string>();
			foreach (string fileName in externSourceFiles)
				sources.Add(ExternalSources.ReadSourceFile(fileName));

			// The rule's own references are found next to this library first, then as the finder resolves them.
			var finder = new AssemblyFinder(this.HostInterface.ReferencedDllNames ?? new List<string>(), name =>
			{
				string local = string.IsNullOrEmpty(this.m_applicationBase) ? name : Path.Combine(this.m_applicationBase, name);
				return File.Exists(local) ? local : name;
			});
			var dllNames = new List<string>(ExternalReferences.ReferencedSystemDlls);
			dllNames.Add(typeof(IRuleInterface).Assembly.Location);
			foreach (string found in finder.FoundDllNames)
			{
				if (ExternalReferences.MatchesReferencedSystemDll(found) || dllNames.Contains(found, StringComparer.OrdinalIgnoreCase))
					continue;
				dllNames.Add(found);
				if (Path.IsPathRooted(found))
					OurDomainManager.AddDllRef(found);
			}

			string hash = RuleSourceHash.Calculate(dllNames, externSourceFiles, sources.ToArray());
			string? compiledBefore = OurDomainManager.GetData<string>(curDomain, CompiledHashPrefix + hash);
			if (!string.IsNullOrEmpty(compiledBefore) && OurDomainManager.FindLoadedAssemblyByFullName(compiledBefore) is Assembly earlier)
			{
				RegisterAssembly(earlier);
				return;
			}

			bool isCSharp = this.HostInterface.IsCSharpRule;
			CodeDomProvider provider = isCSharp ? (CodeDomProvider)new CSharpCodeProvider() : new VBCodeProvider();
			var parameters = new CompilerParameters(dllNames.ToArray())
			{
				GenerateInMemory = true,
				GenerateExecutable = false,
				IncludeDebugInformation = Debugger.IsAttached,
			};
			// Unsafe code is refused when the host asks for the check; otherwise C# may use it.
			if (isCSharp && !this.m_checkUnsafeCode)
				parameters.CompilerOptions = "/unsafe";
			if (!isCSharp && MyNamespaceFinder.UsesMy(sources.ToArray()))
				parameters.CompilerOptions = "/define:_MYTYPE=\\\"Windows\\\"";

			// With a debugger attached the sources are compiled from files on disk, so that it can show them.
			var sourceFiles = new List<string>();
			CompilerResults results;
			if (parameters.IncludeDebugInformation)
			{
				string baseName = Path.Combine(Path.GetTempPath(), "rule" + hash.Substring(0, 8));
				for (int i = 0; i < sources.Count; i++)
					this.WriteTempSourceFile(baseName + "." + i + "." + provider.FileExtension, sources[i], sourceFiles);
				TempFiles.Add(sourceFiles);
				results = provider.CompileAssemblyFromFile(parameters, sourceFiles.ToArray());
			}
			else
			{
				results = provider.CompileAssemblyFromSource(parameters, sources.ToArray());
			}
			TempFiles.Add(results.TempFiles);

			if (results.Errors.HasErrors)
			{
				RegisterAssembly(null);
				this.ProcessCompilerErrors(results, externSourceFiles, externRuleNames, isTwoPartSource, sourceFiles, curDomain);
				return;
			}

			Assembly assem = results.CompiledAssembly;
			curDomain.SetData(CompiledHashPrefix + hash, assem.FullName);
			RegisterAssembly(assem);
		}
	}
}
