/*
 * Button with a BitmapSource ImageSource property, default null, whose default style key points at
 * its own type, so WPF looks up a theme style for ImageButton rather than for Button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Autodesk.Aec.UI.Controls
{
    public class ImageButton : Button
    {
        public static readonly DependencyProperty ImageSourceProperty;

        static ImageButton() {
            ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(BitmapSource),
                typeof(ImageButton), new PropertyMetadata(null));

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageButton),
                new FrameworkPropertyMetadata(typeof(ImageButton)));
        }

        public BitmapSource ImageSource {
            get { return (BitmapSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
    }
}
