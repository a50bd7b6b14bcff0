using System.Collections.Generic;
using System.Windows.Controls;
using Autodesk.AutoCAD.Colors;
using Color = Autodesk.AutoCAD.Colors.Color;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    /// <summary>
    /// Combo box of colours for the block editor settings: the common colours (the seven standard
    /// index colours, shared by every box) and the box's current colour if it is none of them.
    /// Setting CommonColors to null makes the list be built again.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private static List<Color> commonColors;
        private Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs mColorTabs = Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab;

        public static List<Color> CommonColors
        {
            get
            {
                if (commonColors == null)
                {
                    commonColors = new List<Color>();
                    for (short i = 1; i <= 7; i++)
                        commonColors.Add(Color.FromColorIndex(ColorMethod.ByAci, i));
                }
                return commonColors;
            }
            set { commonColors = value; }
        }

        /// <summary>The tabs of the colour dialog that "Select Colour..." opens.</summary>
        public void SetColorTabs(Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs tabs)
        {
            mColorTabs = tabs;
        }

        public Color CurrentColor
        {
            get { return SelectedItem as Color; }
            set
            {
                Items.Clear();
                foreach (Color c in CommonColors)
                    Items.Add(c);
                if (value != null && !CommonColors.Contains(value))
                    Items.Add(value);
                SelectedItem = value;
            }
        }
    }
}
