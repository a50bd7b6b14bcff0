/*
 * Code-behind for one gallery entry, holding a preview image, caption text, an importing-mark
 * visibility and a list-item flag as dependency properties for its XAML. A double-click finds the
 * enclosing StyleGalleryControl and, depending on that gallery's effective style context, runs
 * either the add-object command or the apply command.
 */
using System.Windows.Automation.Peers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Autodesk.Aec.Windows.Data;

namespace Autodesk.Aec.UI.Controls
{
    /// <summary>
    /// Interaction logic for StyleGalleryItemControl.xaml
    /// </summary>
    public partial class StyleGalleryItemControl
    {
        public StyleGalleryItemControl()
        {
            InitializeComponent();
        }

        #region DependencyProperty
        /// <summary>
        /// Identifies the <see cref="PreviewImage"/> dependency property. 
        /// </summary>
        public static readonly DependencyProperty PreviewImageProperty =
             DependencyProperty.Register("PreviewImage",
                 typeof(ImageSource), typeof(StyleGalleryItemControl),
                 new PropertyMetadata(null));
        public ImageSource PreviewImage
        {
            get { return (ImageSource)GetValue(PreviewImageProperty); }
            set { SetValue(PreviewImageProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="Text"/> dependency property. 
        /// </summary>
        public static readonly DependencyProperty TextProperty =
             DependencyProperty.Register("Text",
                 typeof(string), typeof(StyleGalleryItemControl),
                 new PropertyMetadata(null));
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Defaults to Visible, so the mark shows unless a binding or setter hides it.
        /// </summary>
        public static readonly DependencyProperty ImportingMarkVisibilityProperty =
             DependencyProperty.Register("ImportingMarkVisibility",
                 typeof(Visibility), typeof(StyleGalleryItemControl),
                 new PropertyMetadata(Visibility.Visible));

        public Visibility ImportingMarkVisibility
        {
            get { return (Visibility)GetValue(ImportingMarkVisibilityProperty); }
            set { SetValue(ImportingMarkVisibilityProperty, value); }
        }

        public static readonly DependencyProperty IsListItemProperty =
             DependencyProperty.Register("IsListItem",
                 typeof(bool), typeof(StyleGalleryItemControl),
                 new PropertyMetadata(false));

        public bool IsListItem
        {
            get { return (bool)GetValue(IsListItemProperty); }
            set { SetValue(IsListItemProperty, value); }
        }
        #endregion DependencyProperty


        /// <summary>
        /// Does nothing when the item is not inside a StyleGalleryControl or when that gallery has
        /// no effective context.
        /// </summary>
        private void UserControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            StyleGalleryControl gallery = Autodesk.Aec.UI.Ribbon.CommonUtils.GetVisualAncestor<StyleGalleryControl>(this);
            if (gallery == null)
                return;

            StyleContext context = gallery.EffectiveStyleContext;
            if (context == null) return;

            ICommand cmd = null;
            // Adding takes precedence: when the context allows adding objects, the add command is
            // chosen even if objects are selected. Apply is chosen only with a non-empty
            // selection, and with neither condition nothing runs.
            if (context.AllowAddingObject)
            {
                cmd = StyleCommands.CIPDoubleClick.AddObject;
            }
            else if (context.Selection != null && context.Selection.Count > 0)
            {
                cmd = StyleCommands.CIPDoubleClick.Apply;
            }

            // The item control itself is the parameter for both CanExecute and Execute, and the
            // command runs only if CanExecute allows it.
            if (cmd != null && cmd.CanExecute(this))
            {
                cmd.Execute(this);
            }
        }
    }
}
