/*
 * Toggle-button base with the same value cycle as RDRibbonItem. GetVarValueMethod pulls VarName
 * and DependVarName from AeciRibbonDataManager, SetUIContFromRDProperty applies the converted
 * value in the subclass, and SetUIPropertyToRD writes changes back unless IgnoreValueChange is
 * set. The tooltip and label are resolved from resource names once, when the control is
 * initialized. Instances come from CopyFrom or, as BindingsMgd does, are built directly, named,
 * registered as listeners and filled by GetAllValuesFromRD.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.RasterDesign.ApplicationServices;
using Autodesk.Windows;
using System;

namespace Autodesk.RasterDesign.Ribbon
{
	public abstract class RDRibbonToggleButton_abstract : RibbonToggleButton, IRDRibbonItem, AeciIValueReactor
	{
		public bool DependCheckedEnableProperty = true;

		public string VarNameProperty;

		public string DependVarNameProperty;

		public string RDIDProperty;

		private bool mIgnoreValueChange;

		public abstract void SetUIContFromRDProperty(string varName, object value);

		/// <summary>
		/// Plain auto-properties, unlike VarName: changing them raises no notification, and after
		/// OnInitialized they no longer change the shown tooltip or text.
		/// </summary>
		public string ToolTipResName
		{
			get;
			set;
		}

		public string TextResName
		{
			get;
			set;
		}

		protected override void OnInitialized(object sender, EventArgs e)
		{
			base.OnInitialized(sender, e);
			if (!string.IsNullOrEmpty(this.ToolTipResName))
			{
				string resourceString = RibbonArx.GetResourceString(this.ToolTipResName);
				if (!string.IsNullOrEmpty(resourceString))
				{
					this.ToolTip = new RDToolTip(resourceString);
				}
			}
			if (!string.IsNullOrEmpty(this.TextResName))
			{
				string textResourceString = RibbonArx.GetResourceString(this.TextResName);
				if (!string.IsNullOrEmpty(textResourceString))
				{
					this.Text = textResourceString;
				}
			}
		}

		public override void CopyFrom(RibbonItem source)
		{
			base.CopyFrom(source);
			// source must be an RDRibbonToggleButton_abstract, or the cast yields null and reading
			// VarName throws. The copy reads current values through OnInit before it is added to
			// RDContMgd and registered for change events.
			RDRibbonToggleButton_abstract sourceButton = source as RDRibbonToggleButton_abstract;
			this.VarName = sourceButton.VarName;
			this.DependCheckedEnable = sourceButton.DependCheckedEnable;
			this.RDID = sourceButton.RDID;
			this.DependVarName = sourceButton.DependVarName;
			this.ToolTipResName = sourceButton.ToolTipResName;
			this.TextResName = sourceButton.TextResName;
			this.OnInit();
			RDContMgd.AddItem(this);
			if (!string.IsNullOrEmpty(this.DependVarName))
			{
				AeciRibbonEventManager.addListener(this, this.DependVarName);
			}
			if (!string.IsNullOrEmpty(this.VarName))
			{
				AeciRibbonEventManager.addListener(this, this.VarName);
			}
		}

		public string VarName
		{
			get
			{
				return this.VarNameProperty;
			}
			set
			{
				this.VarNameProperty = value;
				this.NotifyPropertyChanged("VarName");
			}
		}

		public string DependVarName
		{
			get
			{
				return this.DependVarNameProperty;
			}
			set
			{
				this.DependVarNameProperty = value;
				this.NotifyPropertyChanged("DependVarName");
			}
		}

		public string RDID
		{
			get
			{
				return this.RDIDProperty;
			}
			set
			{
				this.RDIDProperty = value;
				this.NotifyPropertyChanged("RDID");
			}
		}

		/// <summary>
		/// A notification is raised only on a real change.
		/// </summary>
		public bool DependCheckedEnable
		{
			get
			{
				return this.DependCheckedEnableProperty;
			}
			set
			{
				if (this.DependCheckedEnableProperty != value)
				{
					this.DependCheckedEnableProperty = value;
					this.NotifyPropertyChanged("DependCheckedEnable");
				}
			}
		}

		protected virtual void OnInit()
		{
			this.GetAllValuesFromRD();
		}

		public void GetOneValueFromRD(string varName)
		{
			// A null or empty name refreshes both variables.
			if (string.IsNullOrEmpty(varName))
			{
				this.GetAllValuesFromRD();
				return;
			}
			this.GetVarValueMethod(false, varName);
		}

		public void GetAllValuesFromRD()
		{
			this.GetVarValueMethod(true, null);
		}

		public virtual void SetRDID(string rdID)
		{
			this.RDID = rdID;
		}

		/// <summary>
		/// Event-manager callback; refreshes only the variable named.
		/// </summary>
		void AeciIValueReactor.valueChange(string varName)
		{
			this.GetOneValueFromRD(varName);
		}

		public virtual void SetUIPropertyToRD(string varName, object value)
		{
			if (!this.IgnoreValueChange)
			{
				try
				{
					// Write failures are swallowed.
					AeciRibbonDataManager.setValue(varName, this.PropertyToRDValueOb(value));
				}
				catch (Exception)
				{
				}
			}
		}

		public bool IgnoreValueChange
		{
			get
			{
				return this.mIgnoreValueChange;
			}
			set
			{
				this.mIgnoreValueChange = value;
			}
		}

		public virtual void GetVarValueMethod(bool getAll, string inVarName)
		{
			if (!string.IsNullOrEmpty(this.VarName) && 
				(getAll || this.VarName.Equals(inVarName)))
			{
				object value = AeciRibbonDataManager.getValue(this.VarName);
				if (value != null)
				{
					// The guard stops the subclass's property setter from writing the value it
					// just received back to RD.
					this.IgnoreValueChange = true;
					this.SetUIContFromRD(this.VarName, value);
					this.IgnoreValueChange = false;
				}
			}
			if (!string.IsNullOrEmpty(this.DependVarName) &&
				(getAll || this.DependVarName.Equals(inVarName)))
			{
				try
				{
					object dependValue = AeciRibbonDataManager.getValue(this.DependVarName);
					if (dependValue != null)
					{
						// Enabled follows the dependent bool directly, or inverted when
						// DependCheckedEnable is false; a non-bool value falls into the catch.
						if (this.DependCheckedEnable)
						{
							this.IsEnabled = (bool)dependValue;
						}
						else
						{
							this.IsEnabled = !(bool)dependValue;
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		public virtual void SetUIContFromRD(string varName, object ob)
		{
			this.SetUIContFromRDProperty(varName, this.RDValueToPropertyOb(ob));
		}

		/// <summary>
		/// Both conversions are identity here; override them to translate types.
		/// </summary>
		public virtual object PropertyToRDValueOb(object ob)
		{
			return ob;
		}

		public virtual object RDValueToPropertyOb(object ob)
		{
			return ob;
		}
	}
}
