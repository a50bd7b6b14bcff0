/*
 * Finds the style class behind a gallery item and uses it to decide whether a tooltip preview is
 * shown. StyleItem sources give their StyleType; other data items give the class of their
 * ObjectId.
 */
using Autodesk.AutoCAD.Windows.Data;
using System;

namespace Autodesk.Aec.Windows.Data
{
    using System.Windows;
    using System.Windows.Data;
    using Utility = Autodesk.Aec.Windows.Data.Utils;

    internal static class Utils
    {
        public static Autodesk.AutoCAD.Runtime.RXClass GetStyleClassFrom(object source)
        {
            if (source is StyleItem)
            {
                return (source as StyleItem).StyleType;
            }
            return GetStyleClassFrom(source as IDataItem);
        }
        public static Autodesk.AutoCAD.Runtime.RXClass GetStyleClassFrom(IDataItem item)
        {
            // Sources that are not IDataItems arrive here as null, as do items without a drawing
            // object; both give null.
            if (item == null || item.ObjectId.IsNull)
            {
                return null;
            }
            return item.ObjectId.ObjectClass;
        }
    }
    internal class StyleToolTipPreviewVisibilityChecker : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var setting = StylePreviewService.GetShapeSetting(Utility.GetStyleClassFrom(value));
            // Visible only when the class has a shape setting whose options include the
            // ToolTipPreview flag.
            if (setting != null && setting.AvailableSizeOptions.HasFlag(StylePreviewSizeOption.ToolTipPreview))
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
