namespace Autodesk.iLogic.Exec
{
	/// <summary>Contains methods to (un)flatten the rule-packing scheme where a main rule that is not packed has
	/// some external sources. The goal is to preserve line numbers, so all the text is concatenated with a header at
	/// the top that contains the number of characters in the first chunk of text.</summary>
	public class PartialRulePackager
	{
		private const string HeaderText = "'''' concatenated string lengths:";

		/// <summary>Combines both strings into one long string, prefixed with a text header.</summary>
		public static string CombineStrings(string a, string b)
		{
			int lena = a.Length;
			int lenb = b.Length;
			// For example, CombineStrings("ab", "cde") gives the header, a tab, 2, a tab, 3, CRLF,
			// then "abcde".
			return string.Format("{0}\t{1}\t{2}\r\n", HeaderText, lena, lenb) + a + b;
		}

		/// <summary>Checks if the string is likely to be the result of CombineStrings(a,b).</summary>
		public static bool IsCombinedString(string c)
		{
			return c.StartsWith(HeaderText);
		}

		/// <summary>Separates the string on the character count given in the header.</summary>
		public static string[] SeparateStrings(string c)
		{
			string[] str = new string[2];
			if (!string.IsNullOrEmpty(c))
			{
				// Only the first length in the header is used; the second part is everything after
				// the first part.
				int linepos = c.IndexOf('\n');
				// Text without a newline after the first character returns two null entries.
				if (linepos > 0)
				{
					int lena = int.Parse(c.Substring(0, linepos).Split('\t')[1]);
					int pos = linepos + 1;
					str[0] = c.Substring(pos, lena);
					pos += lena;
					str[1] = c.Substring(pos);
				}
			}
			return str;
		}
	}
}
