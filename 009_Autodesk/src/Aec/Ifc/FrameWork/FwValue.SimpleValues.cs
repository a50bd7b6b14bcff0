using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwValue
	{
		/// <summary>A simple value of the given kind holding one text.</summary>
		public FwValue(enumSimpleValue kind, ref string value)
			: this(MakeSingleValue(kind, value))
		{
		}

		/// <summary>A simple value of the given kind holding one boolean.</summary>
		public FwValue(enumSimpleValue kind, bool value)
			: this(MakeSingleValue(kind, value))
		{
		}

		private static ValueType MakeSingleValue(enumSimpleValue kind, object value)
		{
			SingleValue single = new SingleValue();
			single.m_objvaluetype = ToValueType(kind);
			single.m_objvalue = new object[] { value };
			return single;
		}

		private static enumValueType ToValueType(enumSimpleValue kind)
		{
			switch (kind)
			{
				case enumSimpleValue.kIfcInteger: return enumValueType.kIfcInteger;
				case enumSimpleValue.kIfcReal: return enumValueType.kIfcReal;
				case enumSimpleValue.kIfcBoolean: return enumValueType.kIfcBoolean;
				case enumSimpleValue.kIfcIdentifier: return enumValueType.kIfcIdentifier;
				case enumSimpleValue.kIfcText: return enumValueType.kIfcText;
				case enumSimpleValue.kIfcLabel: return enumValueType.kIfcLabel;
				default: return enumValueType.kIfcLogical;
			}
		}

		/// <summary>Reads the kind of a select value of the native model (native half).</summary>
		[DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "GetSelectValueType", ExactSpelling = true)]
		private static extern unsafe int GetSelectValueType(OdDAI.Select* hs);

		/// <summary>Fills this value from a select value of the native model.</summary>
		private unsafe void RetrieveIfcValue(OdDAI.Select* hs)
		{
			SingleValue single = (SingleValue)m_value;
			single.m_objvaluetype = (enumValueType)GetSelectValueType(hs);
			single.m_objvalue = new object[0];
			m_value = single;
		}
	}
}
