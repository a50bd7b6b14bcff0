using System;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.WindowsAPICodePack.Shell;

namespace CollaborationInterop.Shell
{
    public static class ThumbnailProvider
    {
        /// <summary>
        /// Returns the file's shell thumbnail as a Base64 PNG string, or an empty string on any
        /// failure.
        /// </summary>
        public static string GetThumbnail(string fileName)
        {
            var documentThumbnail = string.Empty;
            if (string.IsNullOrEmpty(fileName))
            {
                return documentThumbnail;
            }

            // Code Pack support for Thumbnail retrieval is limited to Windows Vista and Greater (OS Version 6+)
            if (Environment.OSVersion.Version.Major < 6)
            {
                return documentThumbnail;
            }

            // Use COM interop to create a IShellItem2 instance based on the file path
            IShellItem2 shellItem2;
            // Interface id passed so the shell returns an IShellItem2.
            var guid = new Guid("7E9FB0D3-919F-4307-AB2E-9B1860310C93");
            var retCode = ShellNativeMethods.SHCreateItemFromParsingName(fileName, IntPtr.Zero, ref guid, out shellItem2);

            // A negative HRESULT means the item could not be created, so there is nothing to
            // release.
            if (retCode < 0 || shellItem2 == null)
            {
                return documentThumbnail;
            }

            try
            {
                // Get the shell item attributes
                var attribs = ShellNativeMethods.ShellFileGetAttributesOptions.Folder | ShellNativeMethods.ShellFileGetAttributesOptions.FileSystem;
                // Attributes are requested for exactly the bits tested below.
                shellItem2.GetAttributes(attribs, out attribs);

                // Check for a shell non folder object in the file system (file)
                if ((attribs & ShellNativeMethods.ShellFileGetAttributesOptions.Folder) == 0 &&
                    (attribs & ShellNativeMethods.ShellFileGetAttributesOptions.FileSystem) != 0)
                {
                    var shellThumbnail = new ShellThumbnail(shellItem2);

                    using (var memoryStream = new MemoryStream())
                    {
                        shellThumbnail.Bitmap.Save(memoryStream, ImageFormat.Png);
                        documentThumbnail = Convert.ToBase64String(memoryStream.ToArray());
                    }
                }
            }
            catch (Exception)
            {
                // Any error while rendering or encoding the thumbnail yields an empty string.
                return documentThumbnail;
            }
            finally
            {
                // Runs on every path after creation, including the early return in the catch.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(shellItem2);
            }

            return documentThumbnail;
        }
    }
}
