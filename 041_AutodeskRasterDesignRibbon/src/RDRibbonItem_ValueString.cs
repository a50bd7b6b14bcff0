/*
 * String value item: RD values pass through ToString before they are applied, and a changed
 * VarValueString is written back to VarName.
 */
using System;

namespace Autodesk.RasterDesign.Ribbon
{
	public class RDRibbonItem_ValueString : RDRibbonItem
	{
		public string VarValueStringProperty;

		public virtual string VarValueString
		{
			get
			{
				return this.VarValueStringProperty;
			}
			set
			{
				if (this.VarValueStringProperty != value)
				{
					this.VarValueStringProperty = value;
					this.NotifyPropertyChanged("VarValueString");
					this.OnMainPropertyChanged();
				}
			}
		}

		public virtual void OnMainPropertyChanged()
		{
			this.SetUIPropertyToRD(this.VarName, this.VarValueString);
		}

		public override void SetUIContFromRDProperty(string varName, object value)
		{
			if (this.VarName.CompareTo(varName) == 0)
			{
				string text = (string)value;
				if (!text.Equals(this.VarValueString))
				{
					this.VarValueString = text;
				}
			}
		}

		public override object RDValueToPropertyOb(object ob)
		{
			// Lets non-string RD values pass the string cast in SetUIContFromRDProperty;
			// GetVarValueMethod never passes null here.
			return ob.ToString();
		}
	}
}
