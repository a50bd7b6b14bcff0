/*
 * Plain DependencyObject holding two double dependency properties, ActualWidth and ActualHeight,
 * both defaulting to 0.0, so either can serve as a binding source or target for those sizes.
 */
using System.Windows;

namespace Autodesk.Aec.UI.Controls
{
    class BindingBridge : DependencyObject
    {
        /// <summary>
        /// Read-write, unlike FrameworkElement's read-only ActualWidth.
        /// </summary>
        public static readonly DependencyProperty ActualWidthProperty =
            DependencyProperty.Register("ActualWidth", typeof(double),
            typeof(BindingBridge), new PropertyMetadata(0.0d));

        public double ActualWidth
        {
            get { return (double)GetValue(ActualWidthProperty); }
            set { SetValue(ActualWidthProperty, value); }
        }

        public static readonly DependencyProperty ActualHeightProperty =
            DependencyProperty.Register("ActualHeight", typeof(double),
            typeof(BindingBridge), new PropertyMetadata(0.0d));

        public double ActualHeight
        {
            get { return (double)GetValue(ActualHeightProperty); }
            set { SetValue(ActualHeightProperty, value); }
        }
    }
}
