/*
 * Concrete ContentLibraryFiler that hands the base class one set of names: the shipped XML file
 * name, the root directory from Utilites.ACAContentLibraryDirectory, and the default and working
 * settings XAML file names.
 */
namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    internal class ACAContentLibraryFiler : ContentLibraryFiler
    {
        protected override string OrignalXmlFileName
        {
            get { return "AecSelectStyleContentDrawings.xml"; }
        }

        protected override string ProfileRootDirectory
        {
            get { return Windows.Data.Utilites.ACAContentLibraryDirectory; }
        }

        protected override string DefaultSettingFileName
        {
            get { return "ACAContentLibraryDefaultSettings.xaml"; }
        }

        protected override string SettingFileName
        {
            get { return "ACAContentLibrarySettings.xaml"; }
        }
    }
}
