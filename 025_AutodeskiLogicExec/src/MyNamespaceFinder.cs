/*
 * Detects whether any of the given source texts uses Visual Basic's My namespace. It looks for
 * "My." followed by User, Computer, WebServices, Settings or Resources, all compared
 * case-insensitively. The array overload stops at the first text that matches.
 */
using System;

namespace Autodesk.iLogic.Exec
{
	internal class MyNamespaceFinder
	{
		internal static bool UsesMy(string[] code)
		{ 
			foreach (string source in code)
			{
				bool foundMy = UsesMy(source);
				if (foundMy)
					return foundMy;
			}
			return false;
		}

		private static bool UsesMy(string code)
		{
			const string mystring = "My.";
			// find the Actual My. namespace keywords, and not instances of MySomething inside another keyword.
			int pos = code.IndexOf(mystring, StringComparison.OrdinalIgnoreCase);
			while (pos != -1)
			{
				bool portentsOfUse = true;
				// A letter or digit just before "My." means it ends a longer word, as in
				// "AnyMy.User", so that hit is skipped.
				if ((pos > 0) && Char.IsLetterOrDigit(code[pos-1]))
					portentsOfUse = false;

				// The next search starts after this "My.", so each pass moves forward and the loop
				// ends.
				int next = pos + mystring.Length;
				if (portentsOfUse)
				{
					if ((string.Compare(code, next, "User", 0, "User".Length, StringComparison.OrdinalIgnoreCase) == 0) ||
						(string.Compare(code, next, "Computer", 0, "Computer".Length, StringComparison.OrdinalIgnoreCase) == 0) ||
						(string.Compare(code, next, "WebServices", 0, "WebServices".Length, StringComparison.OrdinalIgnoreCase) == 0) ||
						(string.Compare(code, next, "Settings", 0, "Settings".Length, StringComparison.OrdinalIgnoreCase) == 0) ||
						(string.Compare(code, next, "Resources", 0, "Resources".Length, StringComparison.OrdinalIgnoreCase) == 0))
						return true;
				}

				// keep looking
				pos = code.IndexOf(mystring, next, StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}
	}
}
