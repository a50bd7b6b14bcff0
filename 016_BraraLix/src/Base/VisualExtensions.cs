using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BraraLix.Base
{
    public static class VisualExtensions
    {
        /// <summary>
        /// The nearest container of type T above the element hit at the point, or null.
        /// </summary>
        public static T GetContainerAtPoint<T>(this ItemsControl control, Point point) where T : DependencyObject
        {
            var hit = VisualTreeHelper.HitTest(control, point);
            var element = hit?.VisualHit;
            while (element != null && !(element is T))
                element = VisualTreeHelper.GetParent(element);
            return element as T;
        }
    }
}
