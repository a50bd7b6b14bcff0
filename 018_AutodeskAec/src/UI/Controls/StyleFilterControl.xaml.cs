/*
 * UserControl whose visual content comes from its XAML through InitializeComponent. It exposes
 * five dependency properties: a selected style context, the contexts to choose from, a selected
 * style source, a selected file option and a filter string. The code-behind adds no change
 * callbacks or logic of its own, so values change only when callers or bindings set them.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.Aec.Windows.Data;

namespace Autodesk.Aec.UI.Controls
{
    public partial class StyleFilterControl : UserControl
    {
        /// <summary>
        /// Assigned in the static constructor at the end of the class, which runs before any
        /// instance exists.
        /// </summary>
        public static readonly DependencyProperty SelectedContextProperty;
        public static readonly DependencyProperty StyleContextsSourceProperty;
        public static readonly DependencyProperty SelectedStyleSourceProperty;
        public static readonly DependencyProperty SelectedFileOptionProperty;
        public static readonly DependencyProperty FilterStringProperty;

        public StyleFilterControl() {
            this.InitializeComponent();
        }
        public StyleContext SelectedContext {
            get { return (StyleContext)GetValue(SelectedContextProperty); }
            set { SetValue(SelectedContextProperty, value); }
        }

        /// <summary>
        /// Typed as non-generic IEnumerable, so any collection can be supplied.
        /// </summary>
        public System.Collections.IEnumerable StyleContextsSource {
            get { return (System.Collections.IEnumerable)GetValue(StyleContextsSourceProperty); }
            set { SetValue(StyleContextsSourceProperty, value); }
        }

        public StyleSource SelectedStyleSource {
            get { return (StyleSource)GetValue(SelectedStyleSourceProperty); }
            set { SetValue(SelectedStyleSourceProperty, value); }
        }

        public IStyleFile SelectedFileOption {
            get { return (IStyleFile)GetValue(SelectedFileOptionProperty); }
            set { SetValue(SelectedFileOptionProperty, value); }
        }

        public string FilterString {
            get { return (string)GetValue(FilterStringProperty); }
            set { SetValue(FilterStringProperty, value); }
        }

        static StyleFilterControl() {
            SelectedContextProperty = DependencyProperty.Register("SelectedContext", typeof(StyleContext), typeof(StyleFilterControl), new PropertyMetadata(null));
            StyleContextsSourceProperty = DependencyProperty.Register("StyleContextsSource", typeof(System.Collections.IEnumerable), typeof(StyleFilterControl), new PropertyMetadata(null));
            SelectedStyleSourceProperty = DependencyProperty.Register("SelectedStyleSource", typeof(StyleSource), typeof(StyleFilterControl), new PropertyMetadata(null));
            SelectedFileOptionProperty = DependencyProperty.Register("SelectedFileOption", typeof(IStyleFile), typeof(StyleFilterControl), new PropertyMetadata(null));
            // FilterString alone defaults to an empty string instead of null, so reading it before
            // anything sets it gives "" rather than null.
            FilterStringProperty = DependencyProperty.Register("FilterString", typeof(string), typeof(StyleFilterControl), new PropertyMetadata(""));
        }
    }
}
