/*
 * Provides WPF converters and a lookup list for the style gallery. The list is a sorted,
 * string-keyed set of weak references that can answer membership checks. One multi-value converter
 * marks an item importable when the checker does not contain it. Another converter hides elements
 * for empty strings, and a third flattens multi-line descriptions to a single line. All three
 * converters are one-way, and ConvertBack throws.
 */
using Autodesk.AutoCAD.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Aec.Utility;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using System.Windows;

using TC = System.Windows.Controls;
using Autodesk.Aec.UI.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Autodesk.Aec.DatabaseServices;
using App = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using DWG = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
namespace Autodesk.Aec.Windows.Data
{
    using System.Windows.Data;

    internal class SortedWeakRefList : SortedList<string, WeakReference>, IContainsItemChecker
    {
        public bool Contains(object item)
        {
            // Only string items can match; any other type, or null, returns false.
            var key = item as string;
            return (key != null) && this.ContainsKey(key);
        }
    }

    internal class ImportableStyleChecker : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects values[0] to be the checker and values[1] the item. A missing value or a
            // checker of the wrong type ends in the catch, so the item is reported as not
            // importable.
            try
            {
                var checker = values[0] as IContainsItemChecker;
                return !checker.Contains(values[1]);
            }
            catch
            {
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class CollapsedWhenStringIsEmpty : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string sVal = value as string;
            // Non-string values are treated like empty strings and also collapse.
            return string.IsNullOrEmpty(sVal) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    internal class SingleLineTextConverter : System.Windows.Data.IValueConverter
    {
        // this function is to remove special character in style' descriptionText
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string src = value as string;
            if (!string.IsNullOrEmpty(src) && !string.IsNullOrEmpty(Environment.NewLine))
            {
                // Platform newlines are first reduced to "\n" so each becomes a single space:
                // "a\r\nb" gives "a b" rather than two spaces. Non-string values are returned
                // unchanged.
                return src.Replace(Environment.NewLine, "\n").Replace("\n", " ");
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
