/*
 * Static home of attached dependency properties that markup can set on any element. Only
 * ToolTipText has behaviour: its change callback updates the HasToolTipText flag and, on
 * FrameworkElements, replaces the element's ToolTip. ShowAsComboboxButton, IsSelectionBoxItem and
 * PreviewVisibility are plain stored values here, with defaults of false, false and Collapsed.
 */
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.Aec.UI.Controls
{
    class ControlUtility : DependencyObject
    {
        #region ShowAsComboboxButton (Attached)

        /// <summary>
        /// The static Get/Set pairs follow the attached-property naming pattern that XAML needs in
        /// order to resolve ControlUtility.Name attribute syntax.
        /// </summary>
        public static readonly DependencyProperty ShowAsComboboxButtonProperty =
            DependencyProperty.RegisterAttached("ShowAsComboboxButton", typeof(bool),
            typeof(ControlUtility), new PropertyMetadata(false));

        public static bool GetShowAsComboboxButton(DependencyObject obj) {
            return (bool)obj.GetValue(ShowAsComboboxButtonProperty);
        }

        public static void SetShowAsComboboxButton(DependencyObject obj, bool value) {
            obj.SetValue(ShowAsComboboxButtonProperty, value);
        }
        #endregion

        #region ToolTipText (Attached)

        public static readonly DependencyProperty ToolTipTextProperty =
            DependencyProperty.RegisterAttached("ToolTipText", typeof(string),
            typeof(ControlUtility), new PropertyMetadata((string)null, PropertyChangedCallback));

        public static string GetToolTipText(DependencyObject obj) {
            return (string)obj.GetValue(ToolTipTextProperty);
        }

        public static void SetToolTipText(DependencyObject obj, string value) {
            obj.SetValue(ToolTipTextProperty, value);
        }

        /// <summary>
        /// Registered as the callback of ToolTipText only; the Property check keeps it to that
        /// property should the method be reused.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if (e.Property == ToolTipTextProperty) {
                SetToolTipText(d);
            }
        }

        /// <summary>
        /// Reads the value back from the property rather than from the event args, then keeps
        /// HasToolTipText in step with it.
        /// </summary>
        private static void SetToolTipText(DependencyObject d) {
            string text = GetToolTipText(d);
            // Null and empty are treated alike: both clear the tooltip and set HasToolTipText to
            // false.
            bool hasText = !string.IsNullOrEmpty(text);
            SetHasToolTipText(d, hasText);
            
            // A target that is not a FrameworkElement, such as a FrameworkContentElement, gets
            // only the flag and no ToolTip.
            FrameworkElement elem = d as FrameworkElement;
            if (elem != null) {
                if (hasText) {
                    // A new ToolTip object is made on every non-empty change: setting "A" and then
                    // "B" produces two separate instances.
                    elem.ToolTip = new ToolTip() { Content = text };
                } else {
                    elem.ToolTip = null;
                }
            }
        }
        #endregion

        #region HasToolTipText (Attached)

        /// <summary>
        /// Normally written by SetToolTipText. A direct set can leave it out of step with
        /// ToolTipText until the text changes again.
        /// </summary>
        public static readonly DependencyProperty HasToolTipTextProperty =
            DependencyProperty.RegisterAttached("HasToolTipText", typeof(bool),
            typeof(ControlUtility), new PropertyMetadata(false));

        public static bool GetHasToolTipText(DependencyObject obj) {
            return (bool)obj.GetValue(HasToolTipTextProperty);
        }

        public static void SetHasToolTipText(DependencyObject obj, bool value) {
            obj.SetValue(HasToolTipTextProperty, value);
        }
        #endregion

        #region IsSelectionBoxItem (Attached)

        public static readonly DependencyProperty IsSelectionBoxItemProperty =
            DependencyProperty.RegisterAttached("IsSelectionBoxItem", typeof(bool),
            typeof(ControlUtility), new PropertyMetadata(false));

        public static bool GetIsSelectionBoxItem(DependencyObject obj) {
            return (bool)obj.GetValue(IsSelectionBoxItemProperty);
        }

        public static void SetIsSelectionBoxItem(DependencyObject obj, bool value) {
            obj.SetValue(IsSelectionBoxItemProperty, value);
        }

        #endregion

        #region PreviewVisibility (Attached)

        public static readonly DependencyProperty PreviewVisibilityProperty =
            DependencyProperty.RegisterAttached("PreviewVisibility", typeof(Visibility),
            typeof(ControlUtility), new PropertyMetadata(Visibility.Collapsed));

        public static Visibility GetPreviewVisibility(DependencyObject obj) {
            return (Visibility)obj.GetValue(PreviewVisibilityProperty);
        }

        public static void SetPreviewVisibility(DependencyObject obj, Visibility value) {
            obj.SetValue(PreviewVisibilityProperty, value);
        }

        #endregion
    }
}
