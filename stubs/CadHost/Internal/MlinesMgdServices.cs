// Stand-in for the host CAD program's MlinesMgdServices: not the real host. The multiline services that the
// multiline dialogs call: the display background, colour adjusting, the style-name check and the MLEDIT tools.
// The editing of multilines itself is the host's: the stand-in reports the tool it is handed.

namespace Autodesk.AutoCAD.Internal
{
    public static class MlinesMgdServices
    {
        /// <summary>The multiline edit tools; None when no tool was chosen.</summary>
        public enum CommandCode
        {
            None = 0,
            ClosedCross,
            OpenCross,
            MergedCross,
            ClosedTee,
            OpenTee,
            MergedTee,
            CornerJoint,
            AddVertex,
            DeleteVertex,
            CutSingle,
            CutAll,
            WeldAll
        }

        /// <summary>The background colour of the drawing area (the host stand-in's is black).</summary>
        public static System.Drawing.Color DisplayBackground { get; set; } = System.Drawing.Color.Black;

        /// <summary>Fills the given colour with the drawing area's background colour.</summary>
        public static void GetDisplayBGColor(Autodesk.AutoCAD.Colors.Color color)
        {
            var bg = DisplayBackground;
            color.SetRgb(bg.R, bg.G, bg.B);
        }

        /// <summary>A colour too close to the background to be seen is turned into its opposite.</summary>
        public static void AdjustColorToBackground(ref System.Drawing.Color color, System.Drawing.Color background)
        {
            int distance = System.Math.Abs(color.R - background.R) + System.Math.Abs(color.G - background.G) + System.Math.Abs(color.B - background.B);
            if (distance < 96)
                color = System.Drawing.Color.FromArgb(color.A, 255 - color.R, 255 - color.G, 255 - color.B);
            if (System.Math.Abs(color.R - background.R) + System.Math.Abs(color.G - background.G) + System.Math.Abs(color.B - background.B) < 96)
                color = background.GetBrightness() < 0.5f ? System.Drawing.Color.White : System.Drawing.Color.Black;
        }

        /// <summary>A style name: not empty, at most 255 characters, no leading or trailing space and none of
        /// the characters that names may not hold.</summary>
        public static bool IsValidStyleName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.Length > 255 || name.Trim() != name) return false;
            return name.IndexOfAny("<>/\\\":;?*|,=`".ToCharArray()) < 0;
        }

        /// <summary>Carries out the MLEDIT tool chosen in the dialog (None: nothing to do).</summary>
        public static void ProcessMlEditCommand(CommandCode code)
        {
            if (code == CommandCode.None) return;
            CadHost.Host.Write("\nMultiline edit tool: " + code + " (the host stand-in edits no multilines)\n");
        }
    }
}
