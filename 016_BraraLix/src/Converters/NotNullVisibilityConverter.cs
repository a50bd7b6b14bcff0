/*
 * Shows an element only when the bound value is a non-empty string and collapses it in every other
 * case; one-way only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace BraraLix.Converters
{
    public class NotNullVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is string s)
            {
                return string.IsNullOrEmpty(s) ? Visibility.Collapsed : Visibility.Visible;
            }

            // Null and every non-string value, such as a number, are collapsed rather than shown.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
