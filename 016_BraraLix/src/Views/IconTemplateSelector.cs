/*
 * Picks the icon template for each list entry: folders get FolderTemplate, other FileSystemModel
 * entries get the DWG or DWGZIP template by a case-insensitive extension match, and anything else
 * falls back to FileTemplate.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BraraLix.Models;

namespace BraraLix.Views
{
    public class IconTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DWG_Template { get; set; }

        public DataTemplate DWGZIP_Template { get; set; }

        public DataTemplate FolderTemplate { get; set; }

        public DataTemplate FileTemplate { get; set; }

        public override DataTemplate SelectTemplate(object obj, DependencyObject container)
        {
            if (!(obj is FileSystemModel fileSystemItem))
                return FileTemplate;

            // For example, extension ".DWGZIP" returns DWGZIP_Template, while ".txt" or a null
            // extension breaks out of the switch and returns FileTemplate.
            switch (fileSystemItem.Type)
            {
                case FileSystemModel.FolderEnum.Folder:
                    return FolderTemplate;
                default:
                    if (fileSystemItem.Extension != null)
                    {
                        if (fileSystemItem.Extension.Equals(".dwg", StringComparison.OrdinalIgnoreCase))
                            return DWG_Template;
                        if (fileSystemItem.Extension.Equals(".dwgzip", StringComparison.OrdinalIgnoreCase))
                            return DWGZIP_Template;
                    }
                    break;
            }

            return FileTemplate;
        }
    }
}
