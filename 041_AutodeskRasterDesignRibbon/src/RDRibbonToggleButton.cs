using System.ComponentModel;

namespace Autodesk.RasterDesign.Ribbon
{
	/// <summary>
	/// Toggle button whose checked state is the bool setting named by VarName: a value read from the
	/// add-in checks or unchecks it, and the user's toggle is written back to the setting.
	/// </summary>
	public class RDRibbonToggleButton : RDRibbonToggleButton_abstract
	{
		public RDRibbonToggleButton()
		{
			this.PropertyChanged += this.OnOwnPropertyChanged;
		}

		public override void SetUIContFromRDProperty(string varName, object value)
		{
			if (this.VarName.CompareTo(varName) == 0)
			{
				bool bValue = (bool)value;
				if (bValue != this.IsChecked)
				{
					this.IsChecked = bValue;
				}
			}
		}

		private void OnOwnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Loading a value sets IgnoreValueChange, so only the user's toggle is written back.
			if (e.PropertyName == "IsChecked" && !string.IsNullOrEmpty(this.VarName))
			{
				this.SetUIPropertyToRD(this.VarName, this.IsChecked);
			}
		}
	}
}
