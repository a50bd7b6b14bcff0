/*
 * Loads preview shape settings for style classes from a XAML resource and exposes the preview size
 * tables used by StyleSetting. StylePreviewShapeSettings holds StylePreivewShapeSetting entries
 * keyed by style type name. StylePreviewService loads that collection on first access and answers
 * lookups by RXClass. The static lists give the preference order of size options and the pixel
 * size each option maps to.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// Child elements in XAML fill Shapes through the ContentProperty. With no AvailableSizeOptions
    /// given, the value stays None, which StyleSetting reads as no preview available.
    /// </summary>
    [ContentProperty("Shapes")]
    internal class StylePreivewShapeSetting
    {
        public StylePreivewShapeSetting()
        {
            AvailableSizeOptions = StylePreviewSizeOption.None;
            Shapes = new List<StylePreivewShape>();
        }
        public StylePreviewSizeOption AvailableSizeOptions { get; set; }
        public List<StylePreivewShape> Shapes { get; private set; }
        public ViewDirectionMode DefaultViewDirection { get; set; }
        public string StyleTypeName { get; set; }
    }

    [ContentProperty("SettingCollection")]
    internal class StylePreviewShapeSettings
    {
        // every StylePreivewShapeSetting represents shape settings of a style.
        public StylePreviewShapeSettings()
        {
            SettingCollection = new List<StylePreivewShapeSetting>();
        }
        
        public List<StylePreivewShapeSetting> SettingCollection { get; private set; }
        public StylePreivewShapeSetting GetShapeSetting(RXClass styleClass)
        {
            if (styleClass != null)
            {
                return GetShapeSetting(styleClass.Name);
            }
            return null;
        }
        public StylePreivewShapeSetting GetShapeSetting(string className)
        {
            // Matches on the exact StyleTypeName. With duplicates the first entry wins, and no
            // match gives null.
            return SettingCollection.FirstOrDefault((StylePreivewShapeSetting shapes) => { return shapes.StyleTypeName == className; });
        }
    }
    internal static class StylePreviewService
    {
        private static StylePreviewShapeSettings mPreviewShapeSettings;
        public static StylePreviewShapeSettings PreviewShapeSettings
        {
            get
            {
                if (mPreviewShapeSettings == null)
                {
                    // If the loaded root is not a StylePreviewShapeSettings, the cast yields null
                    // and the load is tried again on the next access.
                    mPreviewShapeSettings =
                    System.Windows.Application.LoadComponent(new Uri("/018_AutodeskAec;component/Features/Data/StylesBrowser/AecStyleImportPreviewShapes.xaml", UriKind.Relative))
                    as StylePreviewShapeSettings;
                }
                return mPreviewShapeSettings;
            }
        }
        
        // return null if there is no setting for the class.
        public static StylePreivewShapeSetting GetShapeSetting(RXClass styleClass)
        {
            if (styleClass == null)
            {
                return null;
            }
            return PreviewShapeSettings.GetShapeSetting(styleClass);
        }
        /// <summary>
        /// Order matters: StyleSetting.SizeOption picks the first option the shape setting allows,
        /// so Medium is preferred over Small, then Large. The DefaultPreviewSizes table below is
        /// square: 70, 140 and 210 pixels for Small, Medium and Large, and 0 for None. Its
        /// SortedList indexer throws for any other option.
        /// </summary>
        public static List<StylePreviewSizeOption> PreviewSizeOptions = new List<StylePreviewSizeOption>()
        {
            StylePreviewSizeOption.Medium,
            StylePreviewSizeOption.Small,
            StylePreviewSizeOption.Large,
            StylePreviewSizeOption.None,
        };
        // width height
        public static SortedList<StylePreviewSizeOption, StylePreivewSize> DefaultPreviewSizes= new SortedList<StylePreviewSizeOption, StylePreivewSize>()
        {
            {StylePreviewSizeOption.None, new StylePreivewSize(){Width = 0, Height = 0} },
            {StylePreviewSizeOption.Small, new StylePreivewSize(){Width = 70, Height = 70} },
            {StylePreviewSizeOption.Medium, new StylePreivewSize(){Width = 140, Height = 140} },
            {StylePreviewSizeOption.Large, new StylePreivewSize(){Width = 210, Height = 210} },
        };
    }
}
