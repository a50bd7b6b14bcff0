// Stand-in for the host's theme-aware bitmap: not the real host. A bitmap source over the image read from
// UriSource (WPF: not loadable under Mono).
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Autodesk.Windows.Media
{
    public class AdaptiveBitmap : BitmapSource
    {
        private BitmapImage image;
        private Uri uriSource;

        public Uri UriSource
        {
            get => uriSource;
            set { uriSource = value; image = value == null ? null : new BitmapImage(value); }
        }

        public override int PixelWidth => image?.PixelWidth ?? 0;
        public override int PixelHeight => image?.PixelHeight ?? 0;
        public override double DpiX => image?.DpiX ?? 96;
        public override double DpiY => image?.DpiY ?? 96;
        public override PixelFormat Format => image?.Format ?? PixelFormats.Default;
        public override BitmapPalette Palette => image?.Palette;

        public override void CopyPixels(Int32Rect sourceRect, Array pixels, int stride, int offset) => image?.CopyPixels(sourceRect, pixels, stride, offset);

        protected override Freezable CreateInstanceCore() => new AdaptiveBitmap();
    }
}
