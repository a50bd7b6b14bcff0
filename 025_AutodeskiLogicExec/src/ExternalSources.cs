/*
 * Maps the file name in a compiler error back to the rule text it came from. GetSourceFileNumber
 * reads a number embedded before the file extension. GetSourceName or GetDebugSourceName then
 * turns that number into a resource file or external rule name. They also set sourceType, so that
 * only main-rule lines get translated to user line numbers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Autodesk.iLogic.Interfaces;

namespace Autodesk.iLogic.Exec
{
	public static class ExternalSources
	{
		/// <summary>Reads and returns the entire contents of the source file.</summary>
		public static string ReadSourceFile(string fileName)
		{ 
			return File.ReadAllText(fileName); 
		}

		/// <summary>Finds and extracts the rule name from the full text name, and returns whether we found a rule name or not.</summary>
		public static bool ExtractName(string fullName, string prefix, ref string extractedName)
		{
			// Succeeds only when fullName is strictly longer than prefix and starts with it by
			// ordinal comparison, so "abc" with prefix "abc" gives false and leaves extractedName
			// unchanged.
			int len = prefix.Length;
			if (fullName.Length <= len)
				return false;
			if (fullName.Substring(0, len) != prefix)
				return false;
			extractedName = fullName.Substring(len);
			return true;
		}

		public static int GetSourceFileNumber(string fileName)
		{
			// The number is the inner extension: "x.3.cs" gives "x.3", then ".3", then 3. A name
			// with no inner extension gives 0, and a non-numeric one makes int.Parse throw.
			string file = Path.GetFileNameWithoutExtension(fileName);
			string ext = Path.GetExtension(file);
			if (string.IsNullOrEmpty(ext))
				return 0;
			if (ext[0] == '.')
				ext = ext.Substring(1);
			return int.Parse(ext, CultureInfo.InvariantCulture);
		}

		internal static string GetSourceName(int fileNum, bool isTwoPartSource, IList<string> externSourceFiles, IList<string> externRuleNames,
			ref RuleSourceType sourceType)
		{
			if (isTwoPartSource)
				fileNum--;		// the "external sources" come first in this scenario
			sourceType = RuleSourceType.MainRule;
			if (fileNum <= 0)
				return string.Empty;

			// With 2 resource files and 1 external rule, numbers 1 and 2 pick resource files and 3
			// picks externRuleNames[0]. Anything above 3 returns an empty name with MainRule.
			if (fileNum <= externSourceFiles.Count)
			{
				sourceType = RuleSourceType.ResourceFile;
				return externSourceFiles[fileNum - 1];
			}

			int numExtSrcs = externSourceFiles.Count;
			if (fileNum >= 1 + numExtSrcs && fileNum <= numExtSrcs + externRuleNames.Count)
			{
				sourceType = RuleSourceType.ExternalRule;
				return externRuleNames[fileNum - 1 - numExtSrcs];
			}

			return string.Empty;
		}

		internal static string GetDebugSourceName(string fileName, bool isTwoPartSource, IList<string> sourceFiles,
			IList<string> externSourceFiles, IList<string> externRuleNames, ref RuleSourceType sourceType)
		{
			// The zero-based index in sourceFiles serves as the file number, so a match at index 0
			// maps to the main rule.
			for (int ix = 0; ix < sourceFiles.Count; ++ix)
			{
				if (string.Equals(sourceFiles[ix], fileName, StringComparison.OrdinalIgnoreCase))
					return GetSourceName(ix, isTwoPartSource, externSourceFiles, externRuleNames, ref sourceType);
			}

			sourceType = RuleSourceType.MainRule;
			return string.Empty;
		}
	}
}
