using System;
using System.Globalization;

namespace Autodesk.Aec.Windows.Data.Serialization
{
    /// <summary>
    /// One cached preview of a style: its size, view direction and background, kept as a PNG named
    /// by the id in the image cache folder. ToString gives the key the memory cache uses.
    /// </summary>
    public class StylePreviewData : StyleDataBase
    {
        public uint Height { get; set; }
        public uint Width { get; set; }
        public ViewDirectionMode ViewDirectionMode { get; set; }
        public string BackgroundColor { get; set; }

        public string GetBmpFilePath()
        {
            return SerializationUtil.GetImageCacheFileFullPath(this.Id.ToString() + ".png");
        }

        public static string ToString(uint height, uint width, ViewDirectionMode dirMode)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}x{1}:{2}", height, width, dirMode);
        }

        public override string ToString()
        {
            return ToString(this.Height, this.Width, this.ViewDirectionMode);
        }
    }
}
