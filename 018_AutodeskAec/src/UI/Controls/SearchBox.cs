using System.Windows;
using System.Windows.Controls;

namespace Autodesk.Aec.UI.Controls
{
    /// <summary>
    /// TextBox with search and clear images. HasSearchContent mirrors whether Text is non-empty.
    /// </summary>
    public class SearchBox : TextBox
    {
        public static readonly DependencyProperty HasSearchContentProperty;
        public static readonly DependencyProperty ImageClearSearchProperty;
        public static readonly DependencyProperty ImageSearchProperty;
        public static readonly DependencyProperty EffectiveStyleContextProperty;

        static SearchBox() {
            HasSearchContentProperty = DependencyProperty.Register("HasSearchContent", typeof(bool), typeof(SearchBox), new PropertyMetadata(null));
            ImageClearSearchProperty = DependencyProperty.Register("ImageClearSearch", typeof(System.Windows.Media.ImageSource), typeof(SearchBox), new PropertyMetadata(null));
            ImageSearchProperty = DependencyProperty.Register("ImageSearch", typeof(System.Windows.Media.ImageSource), typeof(SearchBox), new PropertyMetadata(null));
            EffectiveStyleContextProperty = DependencyProperty.Register("EffectiveStyleContext", typeof(Autodesk.Aec.Windows.Data.StyleContext), typeof(SearchBox), new PropertyMetadata(null));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SearchBox), new FrameworkPropertyMetadata(typeof(SearchBox)));
        }

        public bool HasSearchContent {
            get { return (bool)base.GetValue(HasSearchContentProperty); }
            set { base.SetValue(HasSearchContentProperty, value); }
        }

        public System.Windows.Media.ImageSource ImageClearSearch {
            get { return (System.Windows.Media.ImageSource)base.GetValue(ImageClearSearchProperty); }
            set { base.SetValue(ImageClearSearchProperty, value); }
        }

        public System.Windows.Media.ImageSource ImageSearch {
            get { return (System.Windows.Media.ImageSource)base.GetValue(ImageSearchProperty); }
            set { base.SetValue(ImageSearchProperty, value); }
        }

        public Autodesk.Aec.Windows.Data.StyleContext EffectiveStyleContext {
            get { return (Autodesk.Aec.Windows.Data.StyleContext)base.GetValue(EffectiveStyleContextProperty); }
            set { base.SetValue(EffectiveStyleContextProperty, value); }
        }

        /// <summary>
        /// Clearing HasSearchContent empties Text. Any Text change recomputes the flag. The loop
        /// ends because emptying Text sets the flag to false again, which is no change.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);
            // When HasSearchContent becomes false, search text is reset
            if (e.Property == HasSearchContentProperty) {
                if (!HasSearchContent && !string.IsNullOrEmpty(this.Text)) {
                    this.Text = "";
                }
            } else if (e.Property == TextProperty) {
                HasSearchContent = !string.IsNullOrEmpty(this.Text);
            } else if (e.Property == EffectiveStyleContextProperty) {
                // A new style context clears the flag, and through the branch above it also clears
                // any search text.
                HasSearchContent = false;
            }
        }
    }
}
