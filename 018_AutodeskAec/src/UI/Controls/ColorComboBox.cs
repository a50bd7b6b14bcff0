using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Autodesk.Aec.UI.Controls
{
    /// <summary>
    /// AutoCAD color combo whose template toggle button can be restyled through SelectionBoxStyle.
    /// </summary>
    class ColorComboBox : Autodesk.AutoCAD.Windows.ColorComboBox
    {
        #region SelectionBoxStyle

        /// <summary>
        /// Read only when the template is applied. There is no change callback, so a later change
        /// waits for the next template application.
        /// </summary>
        public static readonly DependencyProperty SelectionBoxStyleProperty =
            DependencyProperty.Register("SelectionBoxStyle",
            typeof(Style), typeof(ColorComboBox), new PropertyMetadata(null));

        public Style SelectionBoxStyle {
            get { return (Style)GetValue(SelectionBoxStyleProperty); }
            set { SetValue(SelectionBoxStyleProperty, value); }
        }
        #endregion // end of SelectionBoxStyle

        #region OnApplyTemplate
        /// <summary> When applying template, find the selection control and apply the required style to it. </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            ApplySelectionBoxStyle();
        }

        /// <summary> If required, set Style of the selection control. </summary>
        private void ApplySelectionBoxStyle() {
            if (SelectionBoxStyle != null) {
                // Any failure in the search, including the NotSupportedException below, leaves the
                // button style unchanged.
                try {
                    ToggleButton selControl = null;
                    if (TryGetToggleButtonFrom(this, out selControl)) {
                        selControl.Style = SelectionBoxStyle;
                    }
                } catch { }
            }
        }

        /// <summary> Try to find the selection control from the visual tree. </summary>
        /// <param name="elem">Element to begin the search with.</param>
        /// <param name="btn">On return, keeps the selection control.</param>
        /// <returns>True if found the selction control, false otherwise.</returns>
        private bool TryGetToggleButtonFrom(FrameworkElement elem, out ToggleButton btn) {
            btn = null;
            if (elem == null) return false;
            // Depth-first search in child order. The first element named mToggleButton ends the
            // search. If that element is not a ToggleButton, the method throws instead of
            // searching further.
            for (int count = VisualTreeHelper.GetChildrenCount(elem), index = 0; index < count; index++) {
                FrameworkElement child = VisualTreeHelper.GetChild(elem, index) as FrameworkElement;
                if (child != null) {
                    if (child.Name == "mToggleButton") {
                        btn = child as ToggleButton;
                        if (btn == null) { // Its not required to be a toggle button, but implement for later.
                            throw new NotSupportedException("The UI element named as mToggleButton is not a ToggleButton.");
                        }
                        return true;
                    } else {
                        if (TryGetToggleButtonFrom(child, out btn)) {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        #endregion

    }
}
