using System.Security.Cryptography;
using System.Text;

namespace Autodesk.iLogic.Common.Utility
{
	public static class SHA1HashFunction
	{
		/// <summary>The SHA-1 hash of the text's UTF-8 bytes, as lower-case hex.</summary>
		public static string CalculateHash(string text)
		{
			using (SHA1 sha = SHA1.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
				StringBuilder sb = new StringBuilder(hash.Length * 2);
				foreach (byte b in hash)
					sb.Append(b.ToString("x2"));
				return sb.ToString();
			}
		}
	}
}
