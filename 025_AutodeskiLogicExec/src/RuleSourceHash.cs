/*
 * Fingerprints a rule's compile inputs by writing DLL names, resource file names and source texts,
 * each under a "** header" line and in that fixed order, then hashing the text. Changing any name,
 * text or order changes the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.iLogic.Common.Utility;

namespace Autodesk.iLogic.Exec
{
	internal class RuleSourceHash
	{
		internal static string Calculate(List<string> dllNames, List<string> resourceFileNames, string[] sourceStrings)
		{
			// This only sizes the buffer: 100 spare characters, 2 per item, plus all item lengths.
			// The output is the same if the estimate falls short.
			StringBuilder builder = new StringBuilder(
				100 + 
				2 * (dllNames.Count + resourceFileNames.Count + sourceStrings.Length) + 
				dllNames.Sum(s => s.Length) + 
				resourceFileNames.Sum(s => s.Length) + 
				sourceStrings.Sum(s => s.Length));
			AppendStringList(builder, "DLL", dllNames);
			AppendStringList(builder, "Resource", resourceFileNames);
			AppendStringList(builder, "Source", sourceStrings);
			return SHA1HashFunction.CalculateHash(builder.ToString());
		}

		private static void AppendStringList(StringBuilder sb, string header, IEnumerable<string> strings)
		{ 
			foreach (string s in strings)
			{
				sb.AppendLine("** " + header);
				sb.AppendLine(s);
			}
		}
	}
}
