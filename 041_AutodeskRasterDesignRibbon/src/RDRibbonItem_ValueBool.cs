/*
 * Adds a bool value to RDRibbonItem. A real change to VarValueBool notifies bindings and writes
 * the value to VarName, unless a refresh from RD is in progress.
 */
using System;
using Autodesk.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
	public abstract class RDRibbonItem_ValueBool : RDRibbonItem
	{
		private bool VarValueBoolProperty;

		public RDRibbonItem_ValueBool()
			: base()
		{
		}

		public bool VarValueBool
		{
			get
			{
				return this.VarValueBoolProperty;
			}
			set
			{
				if (this.VarValueBoolProperty != value)
				{
					this.VarValueBoolProperty = value;
					this.NotifyPropertyChanged("VarValueBool");
					this.OnMainPropertyChanged();
				}
			}
		}

		public virtual void OnMainPropertyChanged()
		{
			if (this.IgnoreValueChange)
			{
				return;
			}
			this.SetUIPropertyToRD(this.VarName, this.VarValueBool);
		}

		public override void SetUIContFromRDProperty(string varName, object value)
		{
			// Only the item's own variable is applied, and the value must be a boxed bool or the
			// cast throws.
			if (this.VarName.CompareTo(varName) == 0)
			{
				bool bValue = (bool)value;
				if (bValue != this.VarValueBool)
				{
					this.VarValueBool = bValue;
				}
			}
		}
	}
}
