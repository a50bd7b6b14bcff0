/*
 * Tests the StylesBrowserSettings and StyleSetting types by reflection, creating them with
 * non-public constructors and calling LoadFromXElement and ToXElement. Saving should reproduce
 * what was loaded, keeping only the first entry for each known class. A supplementary load should
 * leave existing values alone while a normal load replaces them. A class that does not exist
 * should have no preview, and an unset default context should save as the duct systems.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Aec.Windows.ContentLibrary.Data;
using Xunit;

namespace Tests.P018
{
    public class StylesBrowserSettingsTests
    {
        /// <summary>
        /// Looked up by name in the same assembly as ContentLibraryItem.
        /// </summary>
        private static readonly Type SettingsType = typeof(ContentLibraryItem).Assembly.GetType("Autodesk.Aec.Windows.Data.StylesBrowserSettings");

        /// <summary>
        /// Loads into the given instance and returns it, so the same object can be loaded again and
        /// saved.
        /// </summary>
        private static object Load(object settings, XElement element, bool supplementary)
        {
            SettingsType.GetMethod("LoadFromXElement").Invoke(settings, new object[] { element, supplementary });
            return settings;
        }

        private static XElement Save(object settings) => (XElement)SettingsType.GetMethod("ToXElement").Invoke(settings, null);

        [Fact]
        public void SavesWhatItLoadedKeepingTheFirstEntryOfEachKnownClass()
        {
            // Two AcDbLine entries and one for an unknown class; only the first AcDbLine entry is
            // expected to be saved.
            var xml = XElement.Parse(
                "<StylesBrowserSettings DefaultContext='AEC_DOOR_STYLES'>" +
                "<StylePreviewSetting StyleClass='AcDbLine' ViewDirectionMode='IsoSE' SizeOption='Medium' BackgroundColor='None:257' StyleFileHint='walls.dwg'/>" +
                "<StylePreviewSetting StyleClass='AcDbLine' ViewDirectionMode='Top' SizeOption='Small' BackgroundColor='1'/>" +
                "<StylePreviewSetting StyleClass='AcDbNoSuchClass' ViewDirectionMode='Top' SizeOption='Small' BackgroundColor=''/>" +
                "</StylesBrowserSettings>");
            // Passing true lets Activator use a non-public parameterless constructor.
            object settings = Load(Activator.CreateInstance(SettingsType, true), xml, false);
            XElement saved = Save(settings);
            Assert.Equal("AEC_DOOR_STYLES", (string)saved.Attribute("DefaultContext"));
            // Single fails if the second AcDbLine entry or the unknown class had been saved.
            XElement entry = Assert.Single(saved.Elements("StylePreviewSetting"));
            Assert.Equal("AcDbLine", (string)entry.Attribute("StyleClass"));
            Assert.Equal("IsoSE", (string)entry.Attribute("ViewDirectionMode"));
            Assert.Equal("Medium", (string)entry.Attribute("SizeOption"));
            Assert.Equal("None:257", (string)entry.Attribute("BackgroundColor"));
            Assert.Equal("walls.dwg", (string)entry.Attribute("StyleFileHint"));

            // Reloading what was saved gives the same text; a supplementary load keeps what is there.
            object reloaded = Load(Activator.CreateInstance(SettingsType, true), saved, false);
            // Loading the saved element and saving again gives identical XML text.
            Assert.Equal(saved.ToString(), Save(reloaded).ToString());
            var other = XElement.Parse("<StylesBrowserSettings DefaultContext='X'><StylePreviewSetting StyleClass='AcDbLine' ViewDirectionMode='Top' SizeOption='Small' BackgroundColor='3'/></StylesBrowserSettings>");
            // A supplementary load of different values leaves both the default context and the
            // AcDbLine entry as they were.
            Assert.Equal(saved.ToString(), Save(Load(reloaded, other, true)).ToString());
            // A normal load of the same element replaces the default context.
            Assert.Equal("X", (string)Save(Load(reloaded, other, false)).Attribute("DefaultContext"));
        }

        [Fact]
        public void AnUnknownStyleClassHasNoPreview()
        {
            object setting = Activator.CreateInstance(SettingsType.Assembly.GetType("Autodesk.Aec.Windows.Data.StyleSetting"), true);
            setting.GetType().GetMethod("LoadFromXElement").Invoke(setting, new object[] { XElement.Parse(
                "<StylePreviewSetting StyleClass='AcDbNoSuchClass' ViewDirectionMode='Top' SizeOption='Small' BackgroundColor=''/>"), false });
            // AcDbNoSuchClass yields no preview even though its other attributes load.
            Assert.False((bool)setting.GetType().GetProperty("IsPreviewAvailable").GetValue(setting));
        }

        [Fact]
        public void UnsetDefaultContextIsTheDuctSystemsWhileTheBuildingSystemsClassesAreLoaded()
        {
            // The host stand-in holds the building-systems classes (its Duct is the runtime class AecbDbDuct).
            object settings = Activator.CreateInstance(SettingsType, true);
            // A fresh instance with nothing loaded still writes a computed DefaultContext instead
            // of leaving it out.
            Assert.Equal("SYSDEF:AECB_DUCTSYSTEMDEFS:AecbDbDuct", (string)Save(settings).Attribute("DefaultContext"));
        }
    }
}
