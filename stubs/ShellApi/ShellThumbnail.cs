// Stand-in for the shell API code pack: not the real one. No shell renders thumbnails here: the
// thumbnail is a plain 96 x 96 picture: white, with a grey frame, its fill shade made from the file's size.
using System.Drawing;
using System.IO;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class ShellThumbnail
    {
        private readonly IShellItem2 item;

        public ShellThumbnail(IShellItem2 shellItem) { item = shellItem; }

        public Bitmap Bitmap
        {
            get
            {
                var bitmap = new Bitmap(96, 96);
                int shade = (int)(new FileInfo(item.ParsingName).Length % 128) + 100;
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    using (var brush = new SolidBrush(Color.FromArgb(shade, shade, shade)))
                        g.FillRectangle(brush, 16, 16, 64, 64);
                    g.DrawRectangle(Pens.Gray, 0, 0, 95, 95);
                }
                return bitmap;
            }
        }
    }
}
