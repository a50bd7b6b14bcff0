/*
 * Describes a named unit that is defined through another unit and a value, and owns both. Objects
 * built from a handle start with neither set; the other constructor takes them from the caller
 * along with a name. Dispose(true) releases the owned unit, and the value if it implements
 * IDisposable, once, guarded by m_alreadyDisposed. It then calls the base disposal even when that
 * release throws; Dispose(false) goes straight to the base.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public class FwConversionBasedUnit : FwNamedUnit
	{
		public string Name
		{
			get
			{
				return this.m_name;
			}
			set
			{
				this.m_name = value;
			}
		}

		public FwUnit ConversionUnit
		{
			get
			{
				return this.m_conversionUnit;
			}
		}

		public FwValue ConversionValue
		{
			get
			{
				return this.m_conversionValue;
			}
		}

		public unsafe FwConversionBasedUnit(OdDAIObjectId* hId) : base(hId)
		{
			bool constructed = false;
			try
			{
				this.m_conversionUnit = null;
				this.m_conversionValue = null;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// The ref arguments are only read: the unit and value instances are stored as given, not
		/// copied, and are disposed together with this unit.
		/// </summary>
		public FwConversionBasedUnit(ref string name, ref FwValue conversionValue, ref FwUnit conversionUnit, enumNamedUnitType unitEnum, ValueType dimExp) : base(unitEnum, dimExp)
		{
			this.m_alreadyDisposed = false;
			bool constructed = false;
			try
			{
				this.m_conversionUnit = null;
				this.m_conversionValue = null;
				this.m_conversionValue = conversionValue;
				this.m_conversionUnit = conversionUnit;
				this.m_name = name;
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		private void ReleaseManaged()
		{
			if (!this.m_alreadyDisposed)
			{
				this.Destroy();
				this.m_alreadyDisposed = true;
			}
		}

		private void Initialize()
		{
			this.m_conversionUnit = null;
			this.m_conversionValue = null;
		}

		/// <summary>
		/// Each field is set to null after it is disposed, so a second pass finds nothing left to
		/// dispose.
		/// </summary>
		private void Destroy()
		{
			FwUnit conversionUnit = this.m_conversionUnit;
			if (conversionUnit != null)
			{
				conversionUnit.Dispose();
				this.m_conversionUnit = null;
			}
			FwValue conversionValue = this.m_conversionValue;
			if (conversionValue != null)
			{
				IDisposable disposable = conversionValue as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				this.m_conversionValue = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally makes the base release its state even if disposing the owned unit or
				// value throws.
				try
				{
					this.ReleaseManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private string m_name;

		private FwUnit m_conversionUnit;

		private FwValue m_conversionValue;

		private bool m_alreadyDisposed;
	}
}
