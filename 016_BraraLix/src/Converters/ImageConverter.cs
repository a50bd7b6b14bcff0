/*
 * Turns a System.Drawing bitmap into a WPF BitmapImage by encoding it as PNG into a memory stream
 * and loading the image from that stream. Any other value passes through unchanged, and only the
 * forward direction is supported.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Data;
using WinFormsBitmap = System.Drawing.Bitmap;
using WpfBitmap = System.Windows.Media.Imaging.BitmapImage;

namespace BraraLix.Converters
{
    public class ImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is WinFormsBitmap winformsBitmap)
            {
                var memory = new MemoryStream();
                winformsBitmap.Save(memory, ImageFormat.Png);
                // Save leaves the stream positioned at its end, so it must be rewound or the image
                // would load from an empty read.
                memory.Position = 0;

                var wpfBitmap = new WpfBitmap();
                // BitmapImage properties such as StreamSource can only be set between BeginInit
                // and EndInit.
                wpfBitmap.BeginInit();
                wpfBitmap.StreamSource = memory;
                wpfBitmap.EndInit();
                return wpfBitmap;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
