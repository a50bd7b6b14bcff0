/*
 * Code-behind for the style import panel, which combines the styleGallery and styleFilterControl
 * elements of its XAML. It relays the gallery's adding-command notice with itself as sender, and
 * exposes the filter control's selected context as ActiveStyleContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Autodesk.AutoCAD.Windows.Data;
using Autodesk.Aec.Windows.Data;

namespace Autodesk.Aec.UI.Controls
{
    /// <summary>
    /// Interaction logic for StyleImport.xaml
    /// </summary>
    public partial class StyleImportControl
    {

        public StyleImportControl()
        {
            InitializeComponent();
            // The null check covers XAML that does not create the gallery element.
            if (styleGallery != null)
                styleGallery.AddingCommandAboutToSend += OnAddingCommandAboutToSend;
        }

        private void OnAddingCommandAboutToSend(object sender, EventArgs e)
        {
            if (AddingCommandAboutToSend != null)
                AddingCommandAboutToSend(this, e);
        }
        internal event EventHandler AddingCommandAboutToSend;

        public StyleContext ActiveStyleContext
        {
            get
            {
                // Null when the filter control is absent.
                return this.styleFilterControl == null ? null : this.styleFilterControl.SelectedContext;
            }
            set
            {
                // Assigning a context equal to the current one is skipped, so the filter control
                // is left alone when nothing changes.
                if (this.styleFilterControl == null || this.styleFilterControl.SelectedContext == value)
                    return;
                this.styleFilterControl.SelectedContext = value;
            }
        }
    }
}
