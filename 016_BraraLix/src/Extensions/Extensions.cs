using System;
using System.IO;
using System.Threading.Tasks;

namespace BraraLix.Extensions
{
    public static class Extensions
    {
        public static async Task<T> TimeoutAfter<T>(this Task<T> task, int t_ms)
        {
            // The delay only decides which task wins. The original task keeps running after a
            // timeout and its eventual result is discarded.
            if (task == await Task.WhenAny(task, Task.Delay(t_ms)))
            {
                // Awaiting the finished task rethrows its own exception or cancellation.
                return await task;
            }
            throw new TimeoutException();
        }

        public static async Task TimeoutAfter(this Task task, int t_ms)
        {
            if (task == await Task.WhenAny(task, Task.Delay(t_ms)))
            {
                await task;
                return;
            }
            throw new TimeoutException();
        }

        // checking for .dwg and dwgzip manually
        private static bool isKnownExtension(string ext)
        {
            return (ext == ".dwgzip" || ext == ".dwg");
        }

        /// <summary>
        /// returns true if the extension is .dwgzip otherwise false
        /// </summary>
        /// <param name="str">string filename</param>
        /// <returns></returns>
        public static bool IsDrawingPackage(this string str)
        {
            string ext = Path.GetExtension(str);
            return (ext.ToLower() == ".dwgzip");
        }

        
        public static string ToDwgOrDwgzip(this string str, bool isDwgzip)
        {

            // Examples: "a" gives "a.dwg", "a.dwg" with isDwgzip set gives "a.dwgzip", "a.txt"
            // gives "a.txt.dwg", and "a.DWGZIP" is unchanged.
            string ext = Path.GetExtension(str).ToLower();

            // we won't cange the ext if it's already isDwgzip;
            if (isDwgzip == false)
                isDwgzip = IsDrawingPackage(str);

            // newExt will be the new extension
            string newExt = (isDwgzip) ? ".dwgzip" : ".dwg";

            // a known drawing extension is replaced, any other one is kept and the new one appended
            if (String.IsNullOrEmpty(ext)) {
                str = Path.ChangeExtension(str, newExt);
            } 
            else if (ext != newExt) {
                if (isKnownExtension(ext))
                    str = Path.ChangeExtension(str, newExt);
                else
                    str += newExt;
            }

            return str;
        }

    }
}
