/*
 * Maps a row's folder-or-file kind to a glyph string for display in WPF bindings, and supports
 * only the one-way direction.
 */
using System;
using System.Windows.Data;
using BraraLix.Models;

namespace BraraLix.Converters
{
    public class FolderIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Values that are not a FolderEnum fall through and are returned unchanged, and so do
            // enum values other than the two cases.
            if (value is FileSystemModel.FolderEnum)
            {
                switch ((FileSystemModel.FolderEnum)value)
                {
                    case FileSystemModel.FolderEnum.Folder:
                        return "\uE188";
                    case FileSystemModel.FolderEnum.File:
                        return "\uE160";
                    default:
                        break;
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Bindings that use this converter must be one-way, because any write-back throws.
            throw new NotImplementedException();
        }
    }
}
