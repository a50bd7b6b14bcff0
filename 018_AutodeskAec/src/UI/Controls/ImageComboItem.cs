/*
 * ComboBoxItem subclass with ImageSource and Text dependency properties, both defaulting to null,
 * and a default style key of its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.Aec.UI.Controls
{
    public class ImageComboItem : ComboBoxItem
    {
        #region ImageSource

        public static readonly DependencyProperty ImageSourceProperty;

        public System.Windows.Media.ImageSource ImageSource {
            get { return (System.Windows.Media.ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        #endregion

        #region Text

        public static readonly DependencyProperty TextProperty;

        public string Text {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        #endregion

        /// <summary>
        /// Assigns the readonly property fields. It runs before any instance is created or any
        /// static member is used, so the wrappers above never read an unassigned field.
        /// </summary>
        static ImageComboItem() {
            ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(System.Windows.Media.ImageSource),
                typeof(ImageComboItem), new PropertyMetadata(null));
            TextProperty = DependencyProperty.Register("Text", typeof(string),
                typeof(ImageComboItem), new PropertyMetadata(null));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageComboItem),
                new FrameworkPropertyMetadata(typeof(ImageComboItem)));
        }
    }
}
