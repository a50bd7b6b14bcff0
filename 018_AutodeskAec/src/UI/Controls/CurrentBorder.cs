/*
 * Defines a Border that carries an IsCurrent flag and has its own default style key. Beside it is
 * a one-way multi-value converter that yields true exactly when it receives two equal values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Autodesk.Aec.UI.Controls
{
    public class CurrentBorder : Border
    {
        public static readonly DependencyProperty IsCurrentProperty;
        
        static CurrentBorder() {
            IsCurrentProperty = DependencyProperty.Register("IsCurrent", typeof(bool), typeof(CurrentBorder),
                new PropertyMetadata(false));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CurrentBorder), new FrameworkPropertyMetadata(typeof(CurrentBorder)));
        }

        public bool IsCurrent {
            get { return (bool)GetValue(IsCurrentProperty); }
            set { SetValue(IsCurrentProperty, value); }
        }
    }

    class IsCurrentConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Uses object.Equals, so {item, item} and {null, null} give true, and any count other
            // than two gives false.
            return values.Length == 2 && object.Equals(values[0], values[1]);
        }

        /// <summary>
        /// Only one-way bindings are supported.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotSupportedException();
        }

        #endregion
    }
}
