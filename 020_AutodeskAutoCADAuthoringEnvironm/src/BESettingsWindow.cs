/*
 * Edits the block editor's display settings in a dialog. On construction the controls are filled
 * from AutoCAD system variables and constraint-color helpers, with fixed defaults wherever a read
 * fails. OK writes every control back before closing. Load and save mirror each other: font name
 * and style are parsed from, and rebuilt into, one BPARAMETERFONT string, and the alignment and
 * check boxes map between 1/0 shorts and control states. Reads and writes go through wrappers that
 * swallow AutoCAD exceptions, so one unavailable variable does not stop the rest. Reset only
 * changes the controls; nothing is stored until OK.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Input;


using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Windows.Data;



using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.Windows;
using Color = Autodesk.AutoCAD.Colors.Color;
using ColorConverter = Autodesk.AutoCAD.Windows.ColorConverter;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    public partial class BESettingsWindow : System.Windows.Window
    {
        #region Constructors

        /// <summary>
        /// Order matters: the font list must be filled before LoadSettings selects from it, and if
        /// loading throws, the controls keep whatever InitializeComponent gave them.
        /// </summary>
        public BESettingsWindow()
        {
            // Initialize the common colors list
            ColorComboBox.CommonColors = null;

            InitializeComponent();
            InitializeComboBoxes();
            try
            {
                LoadSettings();
            }
            catch (System.Exception)
            {
            }

            // Routes the Help command (F1 by default) to OnHelp; HelpCanExecute keeps it enabled
            // at all times.
            this.CommandBindings.Add(
                new CommandBinding(ApplicationCommands.Help, OnHelp, HelpCanExecute));
        }

        private void HelpCanExecute(object sender, CanExecuteRoutedEventArgs  e)
        {
            e.CanExecute = true;
        }

        private void BESettingsWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Return saves and closes exactly like the OK button.
            if (e.Key == Key.Return)
            {
                // We need to move the focus manually to the OK button,
                // as when pressing enter, the ParsedMeasureEditNumber doesn't 
                // move the focus during keystroke, message loop issue?
                mOkBtn.Focus();
                // Null arguments are acceptable because OnOk uses neither.
                OnOk(null, null);
                return;
            }

            // Escape behaves as Cancel and closes with DialogResult false.
            if (e.Key == Key.Escape)
            {
                OnCancel(null, null);
                return;
            }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Text of the size box that last received focus; TextBox_LostFocus restores it when the
        /// new text is not an integer.
        /// </summary>
        private string msPrevioursText;

        /// <summary>
        /// Lower-case style suffixes shared by the parser (GetFontNameAndStyle) and the builder
        /// (GetFontString), so a saved font string parses back to the same style.
        /// </summary>
        private const string msBold = "bold";
        private const string msBoldItalic = "bold italic";
        private const string msItalic = "italic";

        #endregion

        #region Private Methods

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            msPrevioursText = (sender as TextBox).Text;
        }

        /// <summary>
        /// Keeps the size boxes within 1 to 255. For example, "0" becomes "1" and "300" becomes
        /// "255", while "abc" or an empty box reverts to the text it held when focus arrived.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;

            try
            {
                int val = Int32.Parse(textBox.Text);
                if (val < 1)
                {
                    textBox.Text = "1";
                }
                else if (val > 255)
                {
                    textBox.Text = "255";
                }
            }
            catch
            {
                textBox.Text = msPrevioursText;
            }
        }

        /// <summary>
        /// Parameter and grip colors can only be picked as ACI indexes, while the four
        /// constraint-state colors also allow true colors.
        /// </summary>
        private void InitializeComboBoxes()
        {
            this.mcbParamColor.SetColorTabs(Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab);
            this.mcbGripColor.SetColorTabs(Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab);
            this.mcbUnConst.SetColorTabs(Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab | Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.TrueColorTab);
            this.mcbFullyConst.SetColorTabs(Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab | Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.TrueColorTab);
            this.mcbPartConst.SetColorTabs(Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab | Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.TrueColorTab);
            this.mcbOverConst.SetColorTabs(Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.ACITab | Autodesk.AutoCAD.Windows.ColorDialog.ColorTabs.TrueColorTab);

            // The font list, Simplex first; saving reads the selected item.
            foreach (UIFontInfo fontInfo in UIFontInfo.GetFontInfos())
                this.mcbFontName.Items.Add(fontInfo);
        }

        /// <summary>
        /// The fallbacks passed to GetSysVarSafe match the values OnReset uses (170, 141, 12, 8 and
        /// flags on); the constraint colors come straight from AcAeUtilities with no fallback.
        /// </summary>
        private void LoadSettings()
        {
            var colConverter = new ColorConverter();

            // Color
            this.mcbParamColor.CurrentColor = (Color)colConverter.ConvertFrom(
                GetSysVarSafe("BPARAMETERCOLOR",
                    Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, 170)));
            this.mcbGripColor.CurrentColor = (Color)colConverter.ConvertFrom(
                GetSysVarSafe("BGRIPOBJCOLOR",
                    Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, 141)));
            this.mcbUnConst.CurrentColor =
                AcAeUtilities.GetBeditConstraintColor(AcAeUtilities.ConstraintType.UNCONSTRAINED);
            this.mcbFullyConst.CurrentColor =
                AcAeUtilities.GetBeditConstraintColor(AcAeUtilities.ConstraintType.FULLYCONSTRAINED);
            this.mcbPartConst.CurrentColor =
                AcAeUtilities.GetBeditConstraintColor(AcAeUtilities.ConstraintType.PARTIALLYCONSTRAINED);
            this.mcbOverConst.CurrentColor =
                AcAeUtilities.GetBeditConstraintColor(AcAeUtilities.ConstraintType.OVERCONSTRAINED);

            // Alignment
            this.mcbTextAlignment.SelectedIndex = 1 == (short)GetSysVarSafe("BPTEXTHORIZONTAL", 0) ? 0 : 1;

            // FontName and FontStyle

            string strFontString = (string)GetSysVarSafe("BPARAMETERFONT", string.Empty);

            UIFontInfo fontInfo;
            AcadFontStyle fontStyle;
            GetFontNameAndStyle(strFontString, out fontInfo, out fontStyle);
            // The parsed font is selected only if it is one of the listed items; otherwise the
            // first item is chosen, but the parsed style is still applied.
            if (fontInfo != null && this.mcbFontName.Items.Contains(fontInfo))
            {
                this.mcbFontName.SelectedItem = fontInfo;
            }
            else
            {
                this.mcbFontName.SelectedIndex = 0; // select the first item should be "Simplex"
            }
            // Relies on mcbFontStyle listing its items in AcadFontStyle order: Bold, BoldItalic,
            // Italic, Regular.
            this.mcbFontStyle.SelectedIndex = (int)fontStyle;

            // Param Size
            this.mtbParamSize.Text = GetSysVarSafe("BPARAMETERSIZE", 12).ToString();

            // Grip Size
            this.mtbGripSize.Text = GetSysVarSafe("BGRIPOBJSIZE", 8).ToString();

            // Dependency Highlighting
            this.mcbDpHighlight.IsChecked =
                (1 == (short)GetSysVarSafe("BDEPENDENCYHIGHLIGHT", (short)1));

            // Marker Display
            this.mcbMarkDisplay.IsChecked =
                (1 == (short)GetSysVarSafe("BTMARKDISPLAY", (short)1));

            // Action bar
            this.mcbActionBar.IsChecked =
                (1 == (short)GetSysVarSafe("BACTIONBARMODE", (short)1));
        }

        /// <summary>
        /// Example: "Arial Bold Italic" is lower-cased and ends with "bold italic", so the style is
        /// BoldItalic; cutting 11 of its 17 characters leaves "arial " and trimming gives "arial".
        /// "simplex.shx" becomes "simplex" with Regular style. "bold italic" is tested before
        /// "italic" because it also ends with "italic".
        /// </summary>
        private void GetFontNameAndStyle(string fontString, out UIFontInfo fontInfo, out AcadFontStyle fontStyle)
        {
            fontInfo = null;
            fontStyle = AcadFontStyle.Regular;

            if (!string.IsNullOrEmpty(fontString))
            {
                fontString = fontString.ToLower();
                int index = fontString.Length;

                if (fontString.EndsWith(msBoldItalic))
                {
                    fontStyle = AcadFontStyle.BoldItalic;
                    index -= msBoldItalic.Length;
                }
                else if (fontString.EndsWith(msBold))
                {
                    fontStyle = AcadFontStyle.Bold;
                    index -= msBold.Length;
                }
                else if (fontString.EndsWith(msItalic))
                {
                    fontStyle = AcadFontStyle.Italic;
                    index -= msItalic.Length;
                }
                else
                {
                    fontStyle = AcadFontStyle.Regular;
                }

                string strName = fontString.Substring(0, index).TrimEnd();

                // Remove the extension name for shx fonts
                if (strName.EndsWith(".shx"))
                {
                    strName = strName.Substring(0, strName.Length - 4);
                }

                fontInfo = UIFontInfo.GetFontInfo(strName);
            }

            // An empty string or an unknown name falls back to Simplex in Regular style,
            // discarding any parsed style.
            if (fontInfo == null)
            {
                fontInfo = UIFontInfo.GetFontInfo("Simplex");
                fontStyle = AcadFontStyle.Regular;
            }
        }

        /// <summary>
        /// Writes every control back to its target. The four constraint colors share one try block,
        /// so a failure there skips the remaining constraint colors but not the later variables.
        /// Every path that completes returns true.
        /// </summary>
        private bool SaveSettings()
        {
            var colConverter = new ColorConverter();

            // Colors are stored in the converter's string form, which LoadSettings turns back into
            // a Color with ConvertFrom.
            SetSysVarSafe("BPARAMETERCOLOR", colConverter.ConvertTo(this.mcbParamColor.CurrentColor, typeof(string)));
            SetSysVarSafe("BGRIPOBJCOLOR", colConverter.ConvertTo(this.mcbGripColor.CurrentColor, typeof(string)));

            try
            {
                AcAeUtilities.SetBeditConstraintColor(AcAeUtilities.ConstraintType.UNCONSTRAINED,
                    this.mcbUnConst.CurrentColor);
                AcAeUtilities.SetBeditConstraintColor(AcAeUtilities.ConstraintType.FULLYCONSTRAINED,
                    this.mcbFullyConst.CurrentColor);
                AcAeUtilities.SetBeditConstraintColor(AcAeUtilities.ConstraintType.PARTIALLYCONSTRAINED,
                    this.mcbPartConst.CurrentColor);
                AcAeUtilities.SetBeditConstraintColor(AcAeUtilities.ConstraintType.OVERCONSTRAINED,
                    this.mcbOverConst.CurrentColor);
            }
            catch
            { }

            // Save the alignment system variable
            SetSysVarSafe("BPTEXTHORIZONTAL", (short)((this.mcbTextAlignment.SelectedIndex == 0) ? 1 : 0));

            // Save the font name and style
            string fontName = GetFontString(((UIFontInfo)this.mcbFontName.SelectedItem).Name,
                                           (AcadFontStyle)this.mcbFontStyle.SelectedIndex);
            // For example, a font named Arial with Bold style is stored as "Arial bold", which
            // GetFontNameAndStyle parses back.
            SetSysVarSafe("BPARAMETERFONT", fontName);

            // Save the Parameter expression Size
            SetSysVarSafe("BPARAMETERSIZE", short.Parse(this.mtbParamSize.Text));

            // Save the Grip Size
            SetSysVarSafe("BGRIPOBJSIZE", short.Parse(this.mtbGripSize.Text));

            // Save the Dependency highlighting flag
            SetSysVarSafe("BDEPENDENCYHIGHLIGHT", (short)((this.mcbDpHighlight.IsChecked == true) ? 1 : 0));

            // Save the Marker Display flag
            SetSysVarSafe("BTMARKDISPLAY", (short)((this.mcbMarkDisplay.IsChecked == true) ? 1 : 0));

            // Save the Action Bar flag
            SetSysVarSafe("BACTIONBARMODE", (short)((this.mcbActionBar.IsChecked == true) ? 1 : 0));
            return true;
        }

        /// <summary>
        /// Inverse of GetFontNameAndStyle: appends the lower-case style suffix after a space.
        /// Regular adds nothing, and any value outside the four cases yields an empty string.
        /// </summary>
        private string GetFontString(string fontName, AcadFontStyle fontStyle)
        {
            switch (fontStyle)
            {
                case AcadFontStyle.Bold:
                    return fontName + " " + msBold;
                case AcadFontStyle.BoldItalic:
                    return fontName + " " + msBoldItalic;
                case AcadFontStyle.Italic:
                    return fontName + " " + msItalic;
                case AcadFontStyle.Regular:
                    return fontName;
            }

            return string.Empty;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Puts the controls back to default values without touching system variables; the defaults
        /// take effect only if OK follows. Alignment index 0 saves BPTEXTHORIZONTAL as 1.
        /// </summary>
        private void OnReset(object sender, RoutedEventArgs e)
        {
            this.mcbParamColor.CurrentColor = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, 170);
            this.mcbGripColor.CurrentColor = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, 141);
            this.mcbUnConst.CurrentColor = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, 7);
            this.mcbFullyConst.CurrentColor = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, 6);
            this.mcbPartConst.CurrentColor = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, 5);
            this.mcbOverConst.CurrentColor = Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByColor, 1);
            this.mcbTextAlignment.SelectedIndex = 0;

            UIFontInfo fontInfo;
            AcadFontStyle fontStyle;
            // A plain "Simplex" has no style suffix, so the style comes back Regular.
            GetFontNameAndStyle("Simplex", out fontInfo, out fontStyle);
            if (fontInfo != null && this.mcbFontName.Items.Contains(fontInfo))
            {
                this.mcbFontName.SelectedItem = fontInfo;
            }
            else
            {
                this.mcbFontName.SelectedIndex = 0; // select the first item should be "Simplex"
            }
            this.mcbFontStyle.SelectedIndex = (int)fontStyle;

            this.mtbParamSize.Text = "12";
            this.mtbGripSize.Text = "8";
            this.mcbDpHighlight.IsChecked = true;
            this.mcbMarkDisplay.IsChecked = true;
            this.mcbActionBar.IsChecked = true;
        }

        /// <summary>
        /// Any font change resets the style to Regular, and a style can only be chosen for TrueType
        /// fonts. The null check covers the handler running before both combo boxes exist.
        /// </summary>
        private void FontName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((this.mcbFontStyle == null) || (this.mcbFontName == null))
            {
                return;
            }

            this.mcbFontStyle.SelectedIndex = (int)AcadFontStyle.Regular;
            UIFontInfo item = this.mcbFontName.SelectedItem as UIFontInfo;
            this.mcbFontStyle.IsEnabled = (item != null) && item.IsTrueType;
        }

        /// <summary>
        /// DialogResult is set only after SaveSettings returns true; a false return keeps the
        /// dialog open.
        /// </summary>
        private void OnOk(object sender, RoutedEventArgs e)
        {
            if (!SaveSettings())
            {
                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Marks the event handled so the Help command does not route any further.
        /// </summary>
        private void OnHelp(object sender, RoutedEventArgs e)
        {
            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "BlockEditorSettingsDialog");
            e.Handled = true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the variable's current value, or defaultValue if the read throws for any reason.
        /// </summary>
        private static object GetSysVarSafe(string name, object defaultValue)
        {
            try
            {
                return Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(name);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Ignores any exception, so a rejected value does not stop the writes that follow it.
        /// </summary>
        private static void SetSysVarSafe(string name, object value)
        {
            try
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(name, value);
            }
            catch
            { }
        }
        #endregion
    }
}
