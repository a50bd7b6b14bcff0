using System;
using System.Text;
using System.Security.Cryptography;

namespace RceBrokerUtils
{

  /// <summary>  MD5 utility extensions.  This is not for cryptographic purposes.  </summary>
  internal static class MD5Utils
  {
    /// <summary>
    /// A single shared MD5 instance is used by every call.
    /// </summary>
    private static MD5 Md5 { get; } = MD5.Create();

    public static string Encode(string str)
    {
      if (str is null) throw new ArgumentNullException(nameof(str));
      // Hashes the UTF-16 bytes, giving 32 uppercase hex characters, e.g. "A1B2…" with the dashes
      // removed.
      var bytes = Encoding.Unicode.GetBytes(str);
      var hash = Md5.ComputeHash(bytes);
      return BitConverter.ToString(hash).Replace("-", string.Empty);
    }
  }
}
