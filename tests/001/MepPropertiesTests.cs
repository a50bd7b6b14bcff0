using System;
using System.Collections.Generic;
using Autodesk.Aec.Building.ApplicationServices.Utilities;
using Autodesk.Aec.Building.UI.Ribbon.Data;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Xunit;

namespace Tests.P001
{
    public class MepPropertiesTests
    {
        [Fact]
        public void InterferenceTabTakesTheCurrentSettingsAndThemeChangesRefreshImages()
        {
            CadHost.Host.Reset();
            var props = new MEPproperties();
            var changed = new List<string>();
            props.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            InterferenceDetectionProperties.AutoZoomTo = true;
            InterferenceDetectionProperties.IsPaletteVisible = false;
            InterferenceDetectionProperties.IsTagEnabled = true;
            InterferenceDetectionProperties.IsSymbolEnabled = false;
            // Null sender and empty args are enough, because the handler reads the static
            // settings. Only AutoZoomTo and TagEnabled are expected to notify, so a fresh object
            // must already hold false for PaletteVisible and SymbolEnabled.
            props.Interference_Tab_HostEvent(null, EventArgs.Empty);
            Assert.True(props.AutoZoomTo && props.TagEnabled);
            Assert.False(props.PaletteVisible || props.SymbolEnabled);
            Assert.Equal(new[] { "AutoZoomTo", "TagEnabled" }, changed);   // only real changes notify
            // Cleared so that the next assertion sees only what the theme change raised.
            changed.Clear();
            Application.SetSystemVariable("COLORTHEME", 1);
            Assert.Contains("Images", changed);
        }
    }
}
