/*
 * Tests content-library settings built from XML through their non-public static CreateFrom
 * factories, which are reached by reflection. ObjectClassSetting is checked for case-sensitive
 * class matching, for the files its folder and drawing entries yield, and for skipping unknown
 * elements. DefaultSetting is checked for which class names it accepts, depending on its boolean.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Aec.Windows.ContentLibrary.Data;
using Xunit;

namespace Tests.P018
{
    // ContentLibrarySettingSet itself holds a WPF parser context and cannot load under Mono: these
    // go through the settings it is made of, read from the same XML.
    public class ContentLibraryTests
    {
        /// <summary>
        /// Picks the CreateFrom overload whose parameters are an XElement followed by the runtime
        /// types of the extra arguments, then invokes it. A bool argument is matched as Boolean, so
        /// the parameter types must match exactly.
        /// </summary>
        private static T Create<T>(XElement element, params object[] more)
        {
            MethodInfo m = typeof(T).GetMethod("CreateFrom", BindingFlags.Static | BindingFlags.NonPublic, null,
                new[] { typeof(XElement) }.Concat(more.Select(o => o.GetType())).ToArray(), null);
            return (T)m.Invoke(null, new object[] { element }.Concat(more).ToArray());
        }

        [Fact]
        public void ClassSettingListsItsDrawingsAndFolders()
        {
            // A unique temporary tree, removed in finally, holding empty .dwg, .dwt and .dws
            // files, plus one drawing in a subfolder.
            string root = Path.Combine(Path.GetTempPath(), "p018-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            foreach (string f in new[] { "a.dwg", "b.dwt", "c.dws", "sub/d.dwg", "single.dwg" })
                File.WriteAllText(Path.Combine(root, f), "");
            try
            {
                // One folder without its subfolders, one existing drawing and one drawing that
                // does not exist.
                var element = XElement.Parse("<ObjectClass name='AecDbWallStyle'>" +
                    $"<Folder path='{root}' includeSubfolder='false'/><Drawing file='{Path.Combine(root, "single.dwg")}'/>" +
                    $"<Drawing file='{Path.Combine(root, "missing.dwg")}'/></ObjectClass>");
                ObjectClassSetting setting = Create<ObjectClassSetting>(element);
                Assert.True(setting.isApplicableFor("AecDbWallStyle"));
                // Class names are matched case-sensitively.
                Assert.False(setting.isApplicableFor("aecdbwallstyle"));
                // The folder's top-level files come first, then the single drawing. The missing
                // file and sub/d.dwg are left out.
                Assert.Equal(new[] { "a.dwg", "b.dwt", "single.dwg" }, setting.GetContentFiles().Select(Path.GetFileName).ToArray());
                ((ContentLibraryFolder)setting.LibraryItems.First()).IsSubFoldersIncluded = true;
                // Once the folder includes subfolders, the drawing in sub is listed too.
                Assert.Contains(Path.Combine(root, "sub", "d.dwg"), setting.GetContentFiles());
            }
            finally { Directory.Delete(root, true); }
        }

        [Fact]
        public void UnknownItemElementsAreSkipped()
        {
            // An unrecognized child element yields no library item and no files.
            ObjectClassSetting setting = Create<ObjectClassSetting>(XElement.Parse("<ObjectClass name='AecDbWallStyle'><Note/></ObjectClass>"));
            Assert.Empty(setting.LibraryItems);
            Assert.Empty(setting.GetContentFiles());
        }

        [Fact]
        public void DefaultSettingAppliesToItsKindOfClasses()
        {
            // With true, an AecDb class applies and an AecbDb class does not; with false, the
            // AecbDb class applies.
            DefaultSetting aca = Create<DefaultSetting>(XElement.Parse("<Default/>"), true);
            DefaultSetting mep = Create<DefaultSetting>(XElement.Parse("<Default/>"), false);
            Assert.True(aca.isApplicableFor("AecDbWallStyle"));
            Assert.False(aca.isApplicableFor("AecbDbDuctStyle"));
            Assert.True(mep.isApplicableFor("AecbDbDuctStyle"));
        }
    }
}
