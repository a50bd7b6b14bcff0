/*
 * Int value item: VarValueInt starts at 123, and each real change notifies and calls
 * SetUIPropertyToRD, whose IgnoreValueChange check stops echoes during a refresh.
 */
using System;

namespace Autodesk.RasterDesign.Ribbon
{
	public class RDRibbonItem_ValueInt : RDRibbonItem
	{
		public int VarValueIntProperty = 123;

		public int VarValueInt
		{
			get
			{
				return this.VarValueIntProperty;
			}
			set
			{
				if (this.VarValueIntProperty != value)
				{
					this.VarValueIntProperty = value;
					this.NotifyPropertyChanged("VarValueInt");
					this.OnMainPropertyChanged();
				}
			}
		}

		public virtual void OnMainPropertyChanged()
		{
			this.SetUIPropertyToRD(this.VarName, this.VarValueInt);
		}

		public override void SetUIContFromRDProperty(string varName, object value)
		{
			if (this.VarName.CompareTo(varName) == 0)
			{
				// The value from RD must be a boxed int.
				int intValue = (int)value;
				if (!intValue.Equals(this.VarValueInt))
				{
					this.VarValueInt = intValue;
				}
			}
		}
	}
}
