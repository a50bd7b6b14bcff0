using System;
using System.Globalization;

namespace Autodesk.RasterDesign.Ribbon
{
	/// <summary>
	/// The data behind an RDTextBox: the setting's value as text. The text box asks it to validate and
	/// format what was typed before storing it, which writes the setting.
	/// </summary>
	public class RDTextBoxCont : RDRibbonItem_ValueString
	{
		public RDTextBoxCont()
		{
			this.VarValueStringProperty = "";
		}

		/// <summary>
		/// Typed text fits when it reads as a number of the setting's kind (whole for a whole-number
		/// setting); any text fits a setting that is not a number.
		/// </summary>
		public virtual bool ValidateTextContent(string text)
		{
			object current = string.IsNullOrEmpty(this.VarName) ? null : Autodesk.RasterDesign.ApplicationServices.AeciRibbonDataManager.getValue(this.VarName);
			if (current is int)
				return int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out _);
			if (current is double)
				return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out _);
			return text != null;
		}

		public virtual string FormatTextContent(string text)
		{
			return text.Trim();
		}

		/// <summary>
		/// The setting keeps its own type: the text is converted back to it before it is written.
		/// </summary>
		public override object PropertyToRDValueOb(object ob)
		{
			object current = string.IsNullOrEmpty(this.VarName) ? null : Autodesk.RasterDesign.ApplicationServices.AeciRibbonDataManager.getValue(this.VarName);
			string text = ob as string;
			if (text != null && current is int)
				return int.Parse(text, CultureInfo.CurrentCulture);
			if (text != null && current is double)
				return double.Parse(text, CultureInfo.CurrentCulture);
			return ob;
		}
	}
}
