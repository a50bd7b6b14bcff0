/*
 * ComboBox subclass with an ImageSource property, default null, typed as the general
 * Media.ImageSource so any image kind fits. Its default style key is set to its own type, so its
 * own theme style is looked up.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;

namespace Autodesk.Aec.UI.Controls
{
    public class ImageCombo : System.Windows.Controls.ComboBox
    {
        public static readonly DependencyProperty ImageSourceProperty;

        static ImageCombo() {
            ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(System.Windows.Media.ImageSource), 
                typeof(ImageCombo), new PropertyMetadata(null));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageCombo), 
                new FrameworkPropertyMetadata(typeof(ImageCombo)));
        }

        public System.Windows.Media.ImageSource ImageSource
        {
            get { return (System.Windows.Media.ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
    }
}
