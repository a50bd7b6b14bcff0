// Stand-in for the host's colour picker drop-down: not the real host. It lists the colour indices 1-7 and the
// colour it was set to; the chosen item is the current colour.
using System.Windows.Forms;
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.Internal.Forms
{
    public class TrueColorPicker : ComboBox
    {
        private sealed class Item
        {
            internal Color Color;
            public override string ToString() => Color.ToString();
        }

        public TrueColorPicker()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            for (short i = 1; i <= 7; i++) Items.Add(new Item { Color = Color.FromColorIndex(ColorMethod.ByAci, i) });
        }

        public void SetCurrentByColor(Color color)
        {
            if (color == null) { SelectedIndex = -1; return; }
            foreach (Item item in Items)
                if (item.Color.ColorMethod == color.ColorMethod && item.Color.ColorIndex == color.ColorIndex && item.Color.Red == color.Red && item.Color.Green == color.Green && item.Color.Blue == color.Blue)
                { SelectedItem = item; return; }
            SelectedIndex = Items.Add(new Item { Color = color });
        }

        public Color GetCurrentItemColor() => (SelectedItem as Item)?.Color;
    }
}
