using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	/// <summary>
	/// A unit with a name and a unit type (IfcNamedUnit) and, for derived kinds, its dimensional
	/// exponents. One made from a native handle stands for a unit already in the IFC model; a new one is
	/// written by Generate (native writer).
	/// </summary>
	public abstract class FwNamedUnit : IDisposable
	{
		/// <summary>The exponents of the seven base quantities (IfcDimensionalExponents).</summary>
		public struct DimensionalExponents
		{
			public int m_lengthExponent;
			public int m_massExponent;
			public int m_timeExponent;
			public int m_electricCurrentExponent;
			public int m_thermodynamicTemperatureExponent;
			public int m_amountOfSubstanceExponent;
			public int m_luminousIntensityExponent;
		}

		private unsafe OdDAIObjectId* m_hOdUnit;
		private enumNamedUnitType m_namedUnitType;
		private ValueType m_dimensionalExponents;
		private bool m_alreadyDisposed;

		protected unsafe FwNamedUnit(OdDAIObjectId* hUnit)
		{
			m_hOdUnit = hUnit;
		}

		protected FwNamedUnit(enumNamedUnitType unitType, ValueType dimensionalExponents)
		{
			m_namedUnitType = unitType;
			m_dimensionalExponents = dimensionalExponents;
		}

		public enumNamedUnitType namedUnitType { get { return m_namedUnitType; } set { m_namedUnitType = value; } }

		/// <summary>The exponents given at construction (a boxed DimensionalExponents), or null.</summary>
		public ValueType Dimensions { get { return m_dimensionalExponents; } }

		public unsafe bool HasOdIfcHandle()
		{
			return m_hOdUnit != null;
		}

		public unsafe void GetOdIfcHandle(OdDAIObjectId* handle)
		{
			if (m_hOdUnit == null)
				throw new FwException("Always use HasOdHandle to check for handle first before calling GetHandle method");
			*handle = *m_hOdUnit;
		}

		/// <summary>Writes the unit to the IFC model (native writer; its file must be open).</summary>
		public virtual void Generate()
		{
			if (!FwFileManager.IsOpened())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
		}

		/// <summary>Reads the unit from its native entity.</summary>
		public virtual void Retrieve()
		{
			if (!HasOdIfcHandle())
				throw new FwObjectException(IfcMessageCodes.MsgGenerateFailed, new object[] { GetType().Name });
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_alreadyDisposed)
				return;
			m_alreadyDisposed = true;
			m_hOdUnit = null;
		}
	}
}
