/*
 * Base for ribbon command items that mirror one RD variable and can take their enabled state from
 * a second one. Values come in through GetVarValueMethod, which reads AeciRibbonDataManager and
 * passes the converted value to the subclass's SetUIContFromRDProperty. Changes go out through
 * SetUIPropertyToRD, which writes back unless IgnoreValueChange is set. CopyFrom registers the
 * copy with RDContMgd and AeciRibbonEventManager, whose valueChange callback then refreshes just
 * the variable named.
 */
using System;
using System.Windows;
using Autodesk.RasterDesign.ApplicationServices;
using Autodesk.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
	public abstract class RDRibbonItem : RibbonCommandItem, IRDRibbonItem, AeciIValueReactor
	{

		public bool DependCheckedEnableProperty = true;

		public string VarNameProperty;

		public string DependVarNameProperty;

		public string RDIDProperty;

		private string m_ToolTipResName;

		private bool mIgnoreValueChange;

		protected RDRibbonItem()
			: base()
		{
		}

		public abstract void SetUIContFromRDProperty(string varName, object value);

		public string ToolTipResName
		{
			get
			{
				return this.m_ToolTipResName;
			}
			set
			{
				this.m_ToolTipResName = value;
				this.NotifyPropertyChanged("ToolTipResName");
			}
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			// The tooltip is looked up by resource name; an empty name or a missing resource
			// leaves the current tooltip in place.
			if (propertyName == "ToolTipResName" && !string.IsNullOrEmpty(this.ToolTipResName))
			{
				string resourceString = RibbonArx.GetResourceString(this.ToolTipResName);
				if (!string.IsNullOrEmpty(resourceString))
				{
					this.ToolTip = new RDToolTip(resourceString);
				}
			}
		}

		public override void CopyFrom(RibbonItem source)
		{
			base.CopyFrom(source);
			// source must be an RDRibbonItem, or sourceItem is null and the next line throws.
			// Values are copied first, then OnInit reads RD, then the item is registered, so the
			// first refresh runs before any listener exists.
			RDRibbonItem sourceItem = source as RDRibbonItem;
			this.VarName = sourceItem.VarName;
			this.DependCheckedEnable = sourceItem.DependCheckedEnable;
			this.RDID = sourceItem.RDID;
			this.DependVarName = sourceItem.DependVarName;
			this.ToolTipResName = sourceItem.ToolTipResName;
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
			// A null or empty name, as a reactor may send, refreshes both variables.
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

		void AeciIValueReactor.valueChange(string varName)
		{
			this.GetOneValueFromRD(varName);
		}

		public virtual void SetUIPropertyToRD(string varName, object value)
		{
			// A failed setValue is swallowed, so the UI keeps the new value even if RD did not
			// take it.
			if (!this.IgnoreValueChange)
			{
				try
				{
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
					// Suppresses write-back while the subclass updates its property, so a value
					// just read from RD is not sent straight back to RD.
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
						// Example: a dependent value of true enables the item when
						// DependCheckedEnable is true and disables it when false. A non-bool value
						// throws on the cast and is ignored by the catch.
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
		/// Both conversions are identity here; subclasses override them to map between RD values
		/// and their property type.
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
