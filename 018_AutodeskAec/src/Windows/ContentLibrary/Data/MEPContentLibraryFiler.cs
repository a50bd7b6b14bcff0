/*
 * Concrete ContentLibraryFiler that hands the base class the other set of names: its shipped XML
 * file name, the root directory from Utilites.MEPContentLibraryDirectory, and its default and
 * working settings XAML file names.
 */
namespace Autodesk.Aec.Windows.ContentLibrary.Data
{
    internal class MEPContentLibraryFiler : ContentLibraryFiler
    {
        protected override string OrignalXmlFileName
        {
            get { return "AecbSelectSystemContentDrawings.xml"; }
        }

        protected override string ProfileRootDirectory
        {
            get { return Windows.Data.Utilites.MEPContentLibraryDirectory; }
        }

        protected override string DefaultSettingFileName
        {
            get { return "MEPContentLibraryDefaultSettings.xaml"; }
        }

        protected override string SettingFileName
        {
            get { return "MEPContentLibrarySettings.xaml"; }
        }
    }
}
