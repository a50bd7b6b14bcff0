/*
 * Gives a unique path under the system temp folder, optionally creating the directory, and on
 * Dispose deletes it with all its contents, ignoring any failure.
 */
using System;
using System.IO;

namespace RceBrokerUtils
{
  /// <summary>File of temp subdirectory name utility.</summary>
  internal class TempFolder : IDisposable
  {

    public string Location { get; private set; }
    public TempFolder(bool create)
    {
      // The "N" format gives 32 hex digits without hyphens.
      var folder = Guid.NewGuid().ToString("N");
      Location = Path.Combine(Path.GetTempPath(), folder);
      if (create) Create();
    }

    public void Create()
    {
      Directory.CreateDirectory(Location);
    }

    public void Dispose()
    {
      try
      {
        if (Location != null && Directory.Exists(Location)) Directory.Delete(Location, true);
      }
      catch
      {
      }
    }
  }
}
