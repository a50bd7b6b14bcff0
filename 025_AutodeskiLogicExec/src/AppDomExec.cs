using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Autodesk.iLogic.Interfaces;
using Autodesk.iLogic.Exec.Properties;

namespace Autodesk.iLogic.Exec
{
	/// <summary>This object is run in the other AppDomain, and is used to ask the other AppDomain code to compile and execute rules.</summary>
	[Serializable]
	public partial class AppDomExec
	{
		/// <summary>Base directory of the "addin" directory containing this Exec.dll file.</summary>
		private string m_applicationBase;

		/// <summary>Whether to check the code for unsafe constructs when compiling.</summary>
		private bool m_checkUnsafeCode;

		/// <summary>Holds the code's name.</summary>
		public string CodeName
		{
			get;
			private set;
		}

		/// <summary>Holds the actual code text contents.</summary>
		public string CodeText
		{
			get;
			private set;
		}

		/// <summary>Holds the compiled assembly's name.</summary>
		public string AssemblyName
		{
			get;
			private set;
		}

		/// <summary>Holds the interface where the code inside this AppDom can call back at the host.</summary>
		public IRulesHost HostInterface
		{
			get;
			set;
		}

		/// <summary>Requests that the code be compiled in the other AppDomain where this object is running.</summary>
		/// <returns>The name of the assembly that was created.</returns>
		public string CompileCodeInOtherDomain(AppDomain otherDomain, string codeName, string codeText, bool checkUnsafeCode)
		{
			// The add-in directory is taken from wherever this assembly was loaded, so the copy
			// passed to the resolver below points at the same folder.
			string thisLocation = this.GetType().Assembly.Location;
			this.m_applicationBase = Path.GetDirectoryName(thisLocation);

			this.m_checkUnsafeCode = checkUnsafeCode;

			// A fresh instance carries only the values needed for compiling, copied from this one.
			AppDomExec appDomResolver = new AppDomExec()
				{
				CodeName = codeName,
				CodeText = codeText,
				HostInterface = this.HostInterface,
				m_applicationBase = this.m_applicationBase,
				m_checkUnsafeCode = this.m_checkUnsafeCode,
				};
			otherDomain.DoCallBack(new CrossAppDomainDelegate(appDomResolver.CompileCodeHere));
			// CompileCodeHere is expected to publish the new assembly's full name under
			// "CurrentAssem"; RegisterAssembly stores an empty string when no assembly was
			// produced.
			object? assemName = otherDomain.GetData("CurrentAssem");

			return assemName!.ToString();
		}

		/// <summary>Requests that this object run its rule, when in the other AppDomain.</summary>
		public void ExecCodeInOtherDomain(AppDomain otherDomain, string assemName)
		{
			// An empty name means the compile produced nothing, so there is nothing to run.
			if (string.IsNullOrEmpty(assemName))
			{
				return;
			}

			AppDomExec appDomResolver = new AppDomExec()
				{
				HostInterface = this.HostInterface,
				AssemblyName = assemName,
				};
			otherDomain.DoCallBack(new CrossAppDomainDelegate(appDomResolver.ExecCodeHere));
		}

		private void WriteTempSourceFile(string filename, string text, IList<string> sourceFiles)
		{
			File.WriteAllText(filename, text, Encoding.UTF8);
			sourceFiles.Add(filename);
		}

		/// <summary>Prepares and displays all errors, warnings from a CSharp or VB.NET code compilation.</summary>
		private void ProcessCompilerErrors(CompilerResults results, List<string> externSourceFiles, List<string> externRuleNames,
			bool isTwoPartSource, List<string> sourceFiles, AppDomain curDomain)
		{
			// The error list may be null; every use below checks for that and still builds the
			// message text.
			IErrorList? errList = this.HostInterface.GetErrorList();

			// Source lookup is only needed when external files or rules were compiled along with
			// the main rule; otherwise every error belongs to the main rule.
			bool findSources = (externSourceFiles.Count > 0) || (externRuleNames.Count > 0);
			RuleSourceType sourceType = RuleSourceType.MainRule;

			StringBuilder errors = new StringBuilder();
			StringBuilder warnings = new StringBuilder();

			string simpleTitle = this.HostInterface.CompileErrorDialogTitle(this.CodeName);

			int firstErrorLine = 0;

			errors.AppendLine(simpleTitle).AppendLine();
			foreach (CompilerError err in results.Errors)
			{
				if (findSources)
				{
					string source;
					// With no debug source files on disk, the source is found from the number
					// embedded in the compiler's file name instead of by matching paths.
					if (sourceFiles.Count == 0)
					{
						int fileNum = ExternalSources.GetSourceFileNumber(err.FileName);
						source = ExternalSources.GetSourceName(fileNum, isTwoPartSource, externSourceFiles, externRuleNames,
							ref sourceType);
					}
					else
						source = ExternalSources.GetDebugSourceName(err.FileName, isTwoPartSource, sourceFiles,
							externSourceFiles, externRuleNames, ref sourceType);
					if (errList != null)
						errList.SetSource(sourceType, source);
				}

				int translatedLine = 0;
				// Only main-rule lines are mapped back to the user's line numbers; external
				// sources already report their own lines.
				if (sourceType == RuleSourceType.MainRule)
					translatedLine = this.HostInterface.GetUserLineNum(err.Line);
				else
				{
					translatedLine = err.Line;
				}

				if (!err.IsWarning)
					errors.AppendLine(string.Format(CultureInfo.CurrentCulture,
						Autodesk.iLogic.Exec.Properties.Resources.ErrorOnLine_Format,
						translatedLine, err.ErrorText));
				else
					warnings.AppendLine(string.Format(CultureInfo.CurrentCulture,
						Autodesk.iLogic.Exec.Properties.Resources.WarningOnLine_Format,
						translatedLine, err.ErrorText));

				if (errList != null)
					errList.AddErrorMessage(translatedLine, err.Column, err.IsWarning, err.ErrorNumber, err.ErrorText);

				// Only the first real error is stored under "ErrorLine"; warnings never set it,
				// and the counter stops later errors from overwriting it.
				if ((firstErrorLine == 0) && !err.IsWarning)
				{
					curDomain.SetData("ErrorLine", translatedLine);
					firstErrorLine++;
				}
			}

			// This method always ends by either handing the messages to the host or throwing, so
			// callers never continue silently after a failed compile.
			if (this.HostInterface.ShowCompilerErrors)
			{
				// if modeless dialog, store the compile error title
				this.HostInterface.SetCompilerMessages(errors.ToString(), warnings.ToString(), simpleTitle);
			}
			else
			{
				// Modal UI throws exceptions to the UI caller.
				throw new FormatException(errors.ToString());
			}
		}

		/// <summary>Executes a rule assembly that already exists in the AppDomain.</summary>
		public void ExecCodeHere()
		{
			Assembly? assem = null;
			// The assembly is matched by exact full name; if none is loaded under that name,
			// nothing runs.
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly assem2 in assemblies)
			{
				if (assem2.FullName == this.AssemblyName)
				{
					assem = assem2;
					break;
				}
			}

			if (assem == null)
			{
				return;
			}

			this.ExecRuleInAssembly(assem);
		}

		/// <summary>Informs the AppDomain where this is executing of the name of the most-recently loaded assembly.</summary>
		private static void RegisterAssembly(Assembly? assem)
		{	// a new DLL has been loaded
			AppDomain otherDomain = AppDomain.CurrentDomain;
			// A null assembly clears "CurrentAssem" to an empty string, which
			// ExecCodeInOtherDomain treats as nothing to run.
			if (assem == null)
			{
				otherDomain.SetData("CurrentAssem", string.Empty);
				return;
			}

			otherDomain.SetData("CurrentAssem", assem.FullName);
			// A new assembly starts with no error line recorded.
			otherDomain.SetData("ErrorLine", 0);

			// GetData returns 0 when the count has never been set, so the first loaded DLL sets it
			// to 1.
			int dllCount = OurDomainManager.GetData<int>(otherDomain, OurDomainManager.DllCountPropertyName);
			otherDomain.SetData(OurDomainManager.DllCountPropertyName, dllCount + 1);
		}

		/// <summary>Executes a rule assembly in the AppDomain.</summary>
		public void ExecRuleInAssembly(Assembly assem)
		{
			// Assemblies without a class implementing IRuleInterface are skipped quietly.
			object? uObj = CreateObjectWithInterface(assem, "IRuleInterface");

			if (uObj == null)
			{	// not an old-fashioned rule
				return;
			}
			IRuleInterface uRule = (IRuleInterface) uObj;

			// The host must be set before the parameters are initialised, because the rule object
			// reaches the host through it.
			uRule.SetHost(this.HostInterface);	// a little backwards: we give the host to our user object
			// Order matters: parameters are read in, Main runs, then the parameters are written
			// back.
			uRule.RuleParametersInit();

			uRule.Main();

			uRule.RuleParametersOutput();

			// Allow host application the opportunity to do something after rule execution.
			this.HostInterface.FinishRuleExecution();
		}

		/// <summary>Tries to find a public class in the assembly that has an interface with the given name.</summary>
		/// <param name="assem">The assembly to look in.</param>
		/// <param name="interfaceName">The name of the public interface we seek.</param>
		public static object? CreateObjectWithInterface(Assembly assem, string interfaceName)
		{
			Type[] types = assem.GetTypes();
			foreach (Type t in types)
			{
				// The interface name is matched without regard to case, and the first matching
				// type found wins.
				Type? ir = t.GetInterface(interfaceName, true);
				if (ir != null)
				{
					// we found a type that implements the interface: create an instance of it
					return assem.CreateInstance(t.FullName);
				}
			}

			return null;
		}
	}

}
