/*
 * Wraps one IFC value, a kind from enumValueType plus a boxed payload array. The public
 * constructor classifies the kind of a boxed SingleValue by numeric range. Then CheckAndValidate
 * checks the payload's runtime type and records one of four categories in m_type. The GetValue
 * overloads and GetIntegerValues branch on m_type, unbox a copy of the SingleValue, and return
 * false when the category does not fit. SetValue writes into the shared payload array without
 * revalidating, so the category fixed at construction governs later reads. The pointer constructor
 * starts empty and leaves filling to RetrieveIfcValue.
 */
using System;
using OdDAI;

namespace Autodesk.Aec.Ifc.FrameWork
{
	public partial class FwValue
	{
		/// <summary>
		/// The three classes must match the numeric ranges tested in the public constructor.
		/// </summary>
		private enum enumClassificationValueType
		{
			kMeasureType = 0,
			kSimpleType,
			kDerivedMeasureType
		}

		/// <summary>
		/// m_type takes one of these four categories, and each getter accepts only some of them.
		/// The double getter takes kDouble and kInteger, and the bool getter takes kBool and
		/// kInteger. The int and integer-array getters take kInteger, and the string getter takes
		/// kString.
		/// </summary>
		public enum enumType
		{
			kDouble = 0,
			kInteger,
			kBool,
			kString
		}

		public enum enumSimpleValue
		{
			/// <summary>
			/// Values count from zero in declaration order, so kIfcInteger is 0 and kIfcLogical is
			/// 6. This enum is a separate type from enumValueType, whose numbers the public
			/// constructor tests.
			/// </summary>
			kIfcInteger = 0,
			kIfcReal,
			kIfcBoolean,
			kIfcIdentifier,
			kIfcText,
			kIfcLabel,
			kIfcLogical
		}

		/// <summary>
		/// m_objvaluetype selects the IFC kind. m_objvalue holds the boxed payload, normally one
		/// element. Complex numbers may hold several elements, and compound plane angles hold at
		/// least three.
		/// </summary>
		public struct SingleValue
		{
			/// <summary>
			/// Its numeric value decides both the range class picked in the public constructor and
			/// the case taken in CheckAndValidate.
			/// </summary>
			public enumValueType m_objvaluetype;
			/// <summary>
			/// On the public path, every CheckAndValidate case except complex numbers reads element
			/// 0, so this array must be non-null and non-empty there. A null array throws
			/// NullReferenceException, and an empty one throws IndexOutOfRangeException.
			/// </summary>
			public object[] m_objvalue;
		}

		/// <summary>
		/// The public constructor assigns this from the kind's numeric range before validation. The
		/// pointer constructor does not assign it before calling RetrieveIfcValue.
		/// </summary>
		private FwValue.enumClassificationValueType m_classificationValueType;
		/// <summary>
		/// This holds a boxed SingleValue. Every reader unboxes a copy of it, but they all share
		/// the same m_objvalue array.
		/// </summary>
		private System.ValueType m_value;
		/// <summary>
		/// Getters branch on this category. On the public path CheckAndValidate sets it once, and
		/// neither SetValue nor any getter reassigns it.
		/// </summary>
		private FwValue.enumType m_type;

		/// <summary>
		/// Only a default SingleValue is stored here, so m_objvalue is null and m_objvaluetype is
		/// its zero value until RetrieveIfcValue(hs) fills them. The range classification and
		/// CheckAndValidate of the other constructor are not run on this path.
		/// </summary>
		unsafe internal FwValue(OdDAI.Select* hs)
		{
			FwValue.SingleValue value = new FwValue.SingleValue();
			// Assigning the struct to a System.ValueType field boxes it, and each later cast of
			// m_value yields a copy. To change m_objvaluetype, build a new SingleValue and assign
			// its box back to m_value. Writing into the m_objvalue array needs no such step.
			m_value = value;
			// By this point m_value is a boxed SingleValue, not null, so any cast of m_value made
			// during RetrieveIfcValue finds a struct in place.
			RetrieveIfcValue(hs);
		}

		/// <summary>
		/// val must be a boxed SingleValue, or the cast below throws InvalidCastException before
		/// any FwException can be raised. The classification has to come first, because
		/// CheckAndValidate rejects any kind it does not list.
		/// </summary>
		public FwValue(System.ValueType val)
		{
            // Only the reference to the caller's box is stored, and the m_objvalue array inside it
            // is shared too. The caller and this object therefore see the same elements
            // afterwards, including any later SetValue write.
            m_value = val;

            // The numeric value of the kind picks the classification. 0 to 21 is a basic measure,
            // 22 to 28 a simple value, and 29 to 97 a derived measure. Any negative value also
            // falls into the first branch.
            enumValueType svValueType = ((SingleValue)m_value).m_objvaluetype;
            // Boundary example: a kind whose numeric value is 21 becomes kMeasureType, 22 and 28
            // become kSimpleType, and 29 and 97 become kDerivedMeasureType. A value of 98 reaches
            // the throw below.
            if((int)svValueType <= 21)
            {
                m_classificationValueType = FwValue.enumClassificationValueType.kMeasureType;
            }
            else if( (int)(svValueType) > 21 &&
                    (int)(svValueType) <= 28 )
            {
                m_classificationValueType = FwValue.enumClassificationValueType.kSimpleType;
            }
            else if( (int)svValueType > 28 &&
                    (int)svValueType <= 97 )
            {
                m_classificationValueType = FwValue.enumClassificationValueType.kDerivedMeasureType;
            }
            else
            {
                // Throwing here means no instance results and CheckAndValidate never runs, so the
                // payload's element types are not inspected for such a kind.
                throw new FwException("Unknown single value type in constructor of FwSimpleProperty");
            }

            // This sets m_type. Until it runs, m_type holds its zero value, kDouble.
            CheckAndValidate();
        }

		/// <summary>
		/// val must already be at least as long as m_objvalue, or the loop throws
		/// IndexOutOfRangeException. Each element is boxed again as a double. On false, val is left
		/// untouched.
		/// </summary>
		public bool GetValue(ref System.ValueType[] val)
		{
			
			// Only kDouble passes. An integer payload returns false here rather than being
			// converted, unlike the single-value double getter, which widens kInteger.
			if(m_type == FwValue.enumType.kDouble)
			{
				// The loop runs over the payload length, not val.Length. With a payload {1.5, 2.5}
				// and val of length 3, val[0] becomes 1.5, val[1] becomes 2.5 and val[2] keeps its
				// old value. With an empty payload nothing is written and the method still returns
				// true.
				for(int i = 0; i < ((SingleValue)m_value).m_objvalue.Length; i ++)
				{
					// Each element is unboxed directly, which needs an exact double.
					// CheckAndValidate tests every element only for complex numbers and checks
					// element 0 alone for other double kinds. Later elements must therefore also
					// be doubles, or this line throws InvalidCastException.
					val[i] = (double)((SingleValue)m_value).m_objvalue[i];
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// This is the integer twin of the array getter and has the same length precondition on
		/// val. Each element is converted to int; a boxed long outside the int range throws
		/// OverflowException.
		/// </summary>
		public bool GetIntegerValues(ref System.ValueType[] val)
		{
			// On the public path kInteger comes from the integer, logical, count, numeric,
			// timestamp, integer count rate and compound plane angle kinds. For a compound angle
			// payload {45, 30, 15}, val receives all three ints.
			if(m_type == FwValue.enumType.kInteger)
			{
				for(int i = 0; i < ((SingleValue)m_value).m_objvalue.Length; i++)
				{
					// Convert.ToInt32 accepts both the boxed int and the boxed long payloads that
					// kIfcInteger allows, where a direct (int) unbox would throw
					// InvalidCastException for a long.
					val[i] = Convert.ToInt32(((SingleValue)m_value).m_objvalue[i]);
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Integer kinds convert by comparing with zero, so 2 gives true and 0 gives false. A
		/// string or double value returns false and leaves val unchanged.
		/// </summary>
		public bool GetValue(ref bool val)
		{
			// kDouble and kString fall out of the switch to the false return without touching val.
			switch (m_type)
			{
			case enumType.kBool:
				// This is a direct unbox. On the public path CheckAndValidate has already
				// confirmed that element 0 of a kIfcBoolean payload is a bool.
				val = (bool)((SingleValue)m_value).m_objvalue[0];
				return true;
			case enumType.kInteger:
				// Convert.ToInt64 reads a boxed int and a boxed long alike, and kInteger may hold
				// either; a direct (long) unbox would throw for a boxed int. Only element 0 is
				// read, so for a compound angle {0, 30, 15} the result is false.
				val = Convert.ToInt64(((SingleValue)m_value).m_objvalue[0]) != 0 ? true : false;
				return true;
			}
			return false;
		}

		public bool GetValue(ref double val)
		{
			switch (m_type)
			{
			// Only element 0 is read, so a complex-number payload {1.0, 2.0} yields 1.0 here. The
			// array getter returns every element.
			case enumType.kDouble:
				val = (double)((SingleValue)m_value).m_objvalue[0];
				return true;
			case enumType.kInteger:
				val = Convert.ToDouble(((SingleValue)m_value).m_objvalue[0]);
				GC.KeepAlive(this); // work around for a compiler code generation problem
				return true;
			}
			return false;
		}

		/// <summary>
		/// Two reads are needed because a direct unbox must match the boxed type exactly.
		/// Convert.ToInt32 throws OverflowException outside the int range, for example for a long
		/// of 3000000000.
		/// </summary>
		public bool GetValue(ref int val)
		{
			// Only kInteger passes. A kDouble payload returns false here instead of being
			// truncated, so 2.9 is not turned into 2.
			if (m_type == enumType.kInteger)
			{
				// This inspects the boxed type of element 0, and a null element throws
				// NullReferenceException from GetType. A boxed long of 42 goes through Convert and
				// yields 42.
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(long))
				{
					val = Convert.ToInt32(((SingleValue)m_value).m_objvalue[0]);
				}
				else
				{
					// The direct unbox needs an exact int. On the public path every kInteger kind
					// other than kIfcInteger was checked for int, and kIfcInteger's long case is
					// sent to Convert above.
					val = (int)((SingleValue)m_value).m_objvalue[0];
				}
				return true;
			}

			return false;
		}

		/// <summary>
		/// This returns the stored string reference itself. Only the string kinds reach it, and any
		/// other kind returns false.
		/// </summary>
		public bool GetValue(ref string val)
		{
			// On the public path kString comes only from the descriptive, identifier, label and
			// text kinds.
			if (m_type == enumType.kString)
			{
				// This is a reference cast, so it succeeds only while element 0 is a string or
				// null. If SetValue has stored an object of another type, this line throws
				// InvalidCastException.
				val = (string)((SingleValue)m_value).m_objvalue[0];
				return true;
			}

			return false;
		}

		/// <summary>
		/// m_value is unboxed to a copy, but m_objvalue is an array reference, so the write lands
		/// in the shared array. m_type is not recomputed, so the getters still cast according to
		/// the type chosen at construction. val should therefore keep that same runtime type.
		/// </summary>
		public void SetValue(object val)
		{
			((SingleValue)m_value).m_objvalue[0] = val;
		}

		/// <summary>
		/// Callers can test this category first and choose the matching GetValue overload, which
		/// avoids a false return.
		/// </summary>
		public FwValue.enumType DataType
		{
			get
			{
				return m_type;
			}
		}

		/// <summary>
		/// This returns the kind passed in at construction, not the simplified enumType that
		/// DataType reports.
		/// </summary>
		public enumValueType GetValueType()
		{
			return ((SingleValue)m_value).m_objvaluetype;
		}

		/// <summary>
		/// This maps the kind to m_type and checks the runtime type of the stored element. The
		/// check uses exact GetType equality, so a boxed float or int stored for a double kind
		/// throws FwException. Most kinds inspect only m_objvalue[0]. An empty array throws
		/// IndexOutOfRangeException, and a null element throws NullReferenceException from GetType.
		/// </summary>
		private void CheckAndValidate()
		{
			// Every case either assigns m_type or throws FwException. A normal return therefore
			// leaves m_type consistent with the kind and with the type of the checked elements.
			switch(((SingleValue)m_value).m_objvaluetype)
			{
			// Most double kinds below repeat this pattern: element 0 must be exactly a double,
			// m_type becomes kDouble, and a mismatch throws before m_type is assigned.
			case enumValueType.kIfcAmountOfSubstanceMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcAmountOfSubstanceMeasure double do not match type");
				break;
			case enumValueType.kIfcAreaMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcArea double do not match type");
				break;
			case enumValueType.kIfcContextDependentMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcContextDependent double do not match type");
				break;
			// Count measures must hold an int. Unlike kIfcInteger, a boxed long is rejected here,
			// so a count stored as 5L throws FwException.
			case enumValueType.kIfcCountMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(int))
				{
					m_type = FwValue.enumType.kInteger;
				}
				else
					throw new FwException("IfcCount int do not match type");
				break;
			// This is the one measure kind here that maps to kString. Only the runtime type is
			// compared, so the text itself is not inspected.
			case enumValueType.kIfcDescriptiveMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(String))
				{
					m_type = FwValue.enumType.kString;
				}
				else
					throw new FwException("IfcDescriptive string do not match type");
				break;
			case enumValueType.kIfcElectricCurrentMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcContextDependent double do not match type");
				break;
			case enumValueType.kIfcLengthMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcLength double do not match type");
				break;
			case enumValueType.kIfcLuminousIntensityMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcLuminousIntensity double do not match type");
				break;
			case enumValueType.kIfcMassMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMass double do not match type");
				break;
			case enumValueType.kIfcNormalisedRatioMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcNormalisedRatio double do not match type");
				break;
			// Numeric measures are checked for int, not double. A boxed 1.5 throws, while a boxed
			// 3 passes and is read back by GetValue(ref double) as 3.0.
			case enumValueType.kIfcNumericMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(int))
				{
					m_type = FwValue.enumType.kInteger;
				}
				else
					throw new FwException("IfcNumeric int do not match type");
				break;
			case enumValueType.kIfcParameterValue:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcParameter double do not match type");
				break;
			case enumValueType.kIfcPlaneAngleMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcPlaneAngle double do not match type");
				break;
			case enumValueType.kIfcPositiveLengthMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcPositiveLength double do not match type");
				break;
			case enumValueType.kIfcPositivePlaneAngleMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcPositivePlaneAngle double do not match type");
				break;
			case enumValueType.kIfcPositiveRatioMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcPositiveRatio double do not match type");
				break;
			case enumValueType.kIfcRatioMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcRatio double do not match type");
				break;
			case enumValueType.kIfcSolidAngleMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcSolidAngle double do not match type");
				break;
			case enumValueType.kIfcThermodynamicTemperatureMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcThermodynamicTemperature double do not match type");
				break;
			case enumValueType.kIfcTimeMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcTime double do not match type");
				break;
			case enumValueType.kIfcVolumeMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcVolume double do not match type");
				break;
			// Every element must be a double. With an empty array the loop never runs, and m_type
			// still becomes kDouble.
			case enumValueType.kIfcComplexNumber:
				for(int i = 0; i < ((SingleValue)m_value).m_objvalue.Length; i ++)
				{
					if(((SingleValue)m_value).m_objvalue[i].GetType() != typeof(double))
						throw new FwException("IfcComplexNumber double do not match type");
				}
				// Here m_type is assigned after the loop rather than inside a branch, so a failing
				// element leaves it unassigned.
				m_type = FwValue.enumType.kDouble;
				break;
			// Both boxed int and boxed long are accepted here. Readers must therefore not assume
			// an int payload for kInteger values.
			case enumValueType.kIfcInteger:
				// Example: a boxed int 7 passes this first test. A boxed long 7 fails it but
				// passes the inner test. A boxed short 7 fails both and throws.
				if(((SingleValue)m_value).m_objvalue[0].GetType() != typeof(int))
				{
					if(((SingleValue)m_value).m_objvalue[0].GetType() != typeof(long))
						throw new FwException("IfcInteger int do not match type");
				}
				// This is reached for either accepted type. GetValue(ref int) and GetIntegerValues
				// handle the long case by conversion.
				m_type = FwValue.enumType.kInteger;
				break;
			// kIfcReal follows the same exact-double rule as the double measures and yields
			// kDouble.
			case enumValueType.kIfcReal:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcReal double do not match type");
				break;
			// Only a boxed bool passes. An int 1 or 0 is rejected here, although kIfcLogical
			// stores its value as an int.
			case enumValueType.kIfcBoolean:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(bool))
				{
					m_type = FwValue.enumType.kBool;
				}
				else
					throw new FwException("IfcBoolean bool do not match type");
				break;
			// A logical value is stored as an int, so it reports kInteger rather than kBool.
			// GetValue(ref bool) reads it as nonzero equals true.
			case enumValueType.kIfcLogical:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(int))
				{
					m_type = FwValue.enumType.kInteger;
				}
				else
					throw new FwException("IfcLogical int do not match type");
				break;
			// The identifier, label and text cases compare only the runtime type against String,
			// so content and length are not checked.
			case enumValueType.kIfcIdentifier:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(String))
				{
					m_type = FwValue.enumType.kString;
				}
				else
					throw new FwException("IfcIdentifier String do not match type");
				break;
			case enumValueType.kIfcLabel:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(String))
				{
					m_type = FwValue.enumType.kString;
				}
				else
					throw new FwException("IfcLabel String do not match type");
				break;
			case enumValueType.kIfcText:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(String))
				{
					m_type = FwValue.enumType.kString;
				}
				else
					throw new FwException("IfcText String do not match type");
				break;
			case enumValueType.kIfcVolumetricFlowRateMeasure:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcVolumetricFlowRate double do not match type");
				break;
			// A timestamp is stored as a plain int and is reported as kInteger.
			case enumValueType.kIfcTimeStamp:
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(int))
				{
					m_type = FwValue.enumType.kInteger;
				}
				else
					throw new FwException("IfcTimeStamp int do not match type");
				break;

			// From here each case wraps its body in braces and places break after the block. The
			// braces only scope the statements and behave the same as the unbraced cases above.
			case enumValueType.kIfcThermalTransmittanceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcThermalTransmittance double do not match type");
			}
			break;
			case enumValueType.kIfcThermalResistanceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcThermalResistance double do not match type");
			}
			break;
			case enumValueType.kIfcThermalAdmittanceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcThermalAdmittance double do not match type");
			}
			break;
			case enumValueType.kIfcPressureMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcPressure double do not match type");
			}
			break;
			case enumValueType.kIfcPowerMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcPower double do not match type");
			}
			break;
			case enumValueType.kIfcMassFlowRateMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMassFlowRate double do not match type");
			}
			break;
			case enumValueType.kIfcMassDensityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMassDensity double do not match type");
			}
			break;
			case enumValueType.kIfcLinearVelocityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcLinearVelocity double do not match type");
			}
			break;
			case enumValueType.kIfcKinematicViscosityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcKinematicViscosity double do not match type");
			}
			break;
			// Integer count rates follow the count rule: element 0 must be a boxed int, and a long
			// fails.
			case enumValueType.kIfcIntegerCountRateMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(int))
				{
					m_type = FwValue.enumType.kInteger;
				}
				else
					throw new FwException("IfcIntegerCountRate int do not match type");
			}
			break;
			case enumValueType.kIfcHeatFluxDensityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcHeatFluxDensity double do not match type");
			}
			break;
			case enumValueType.kIfcFrequencyMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcFrequency double do not match type");
			}
			break;
			case enumValueType.kIfcEnergyMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcEnergy double do not match type");
			}
			break;
			case enumValueType.kIfcElectricVoltageMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcElectricVoltage double do not match type");
			}
			break;
			case enumValueType.kIfcDynamicViscosityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcDynamicViscosity double do not match type");
			}
			break;
			// At least three elements are required. Fewer than three throws
			// IndexOutOfRangeException before the type test can fail. Elements after the third are
			// not checked.
			case enumValueType.kIfcCompoundPlaneAngleMeasure:
			{
				// Example: {45, 30, 15} passes and yields kInteger, while {45, 30, 15.0} throws
				// FwException because the third element is a double. The && chain stops at the
				// first mismatch.
				if( ((SingleValue)m_value).m_objvalue[0].GetType() == typeof(int) 
					&& ((SingleValue)m_value).m_objvalue[1].GetType() == typeof(int)
					&& ((SingleValue)m_value).m_objvalue[2].GetType() == typeof(int))
				{
					m_type = FwValue.enumType.kInteger;
				}
				else
					throw new FwException("IfcCompoundPlaneAngle int do not match type");
			}
			break;
			case enumValueType.kIfcAngularVelocityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcAngularVelocity double do not match type");
			}
			break;
			case enumValueType.kIfcThermalConductivityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcThermalConductivity double do not match type");
			}
			break;
			case enumValueType.kIfcMolecularWeightMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMolecularWeight double do not match type");
			}
			break;
			case enumValueType.kIfcVaporPermeabilityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcVaporPermeability double do not match type");
			}
			break;
			case enumValueType.kIfcMoistureDiffusivityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMoistureDiffusivity double do not match type");
			}
			break;
			case enumValueType.kIfcIsothermalMoistureCapacityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcIsothermalMoistureCapacity double do not match type");
			}
			break;
			case enumValueType.kIfcSpecificHeatCapacityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcSpecificHeatCapacity double do not match type");
			}
			break;
			case enumValueType.kIfcMonetaryMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMonetary double do not match type");
			}
			break;
			case enumValueType.kIfcMagneticFluxDensityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMagneticFluxDensity double do not match type");
			}
			break;
			case enumValueType.kIfcMagneticFluxMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMagneticFlux double do not match type");
			}
			break;
			case enumValueType.kIfcLuminousFluxMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcLuminousFlux double do not match type");
			}
			break;
			case enumValueType.kIfcForceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcForce double do not match type");
			}
			break;
			case enumValueType.kIfcInductanceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcInductance double do not match type");
			}
			break;
			case enumValueType.kIfcIlluminanceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcIlluminance double do not match type");
			}
			break;
			case enumValueType.kIfcElectricResistanceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcElectricResistance double do not match type");
			}
			break;
			case enumValueType.kIfcElectricConductanceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcElectricConductance double do not match type");
			}
			break;
			case enumValueType.kIfcElectricChargeMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcElectricCharge double do not match type");
			}
			break;
			case enumValueType.kIfcDoseEquivalentMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcDoseEquivalent double do not match type");
			}
			break;
			case enumValueType.kIfcElectricCapacitanceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcElectricCapacitance double do not match type");
			}
			break;
			case enumValueType.kIfcAbsorbedDoseMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcAbsorbedDose double do not match type");
			}
			break;
			case enumValueType.kIfcRadioActivityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcRadioActivity double do not match type");
			}
			break;
			case enumValueType.kIfcRotationalFrequencyMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcRotationalFrequency double do not match type");
			}
			break;
			case enumValueType.kIfcTorqueMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcTorque double do not match type");
			}
			break;
			case enumValueType.kIfcAccelerationMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcAcceleration double do not match type");
			}
			break;
			case enumValueType.kIfcLinearForceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcLinearForce double do not match type");
			}
			break;
			case enumValueType.kIfcLinearStiffnessMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcLinearStiffness double do not match type");
			}
			break;
			case enumValueType.kIfcModulusOfSubgradeReactionMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcModulusOfSubgradeReaction double do not match type");
			}
			break;
			case enumValueType.kIfcModulusOfElasticityMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcModulusOfElasticity double do not match type");
			}
			break;
			case enumValueType.kIfcMomentOfInertiaMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMomentOfInertia double do not match type");
			}
			break;
			case enumValueType.kIfcPlanarForceMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcPlanarForce double do not match type");
			}
			break;
			case enumValueType.kIfcRotationalStiffnessMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcRotationalStiffness double do not match type");
			}
			break;
			case enumValueType.kIfcShearModulusMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcShearModulus double do not match type");
			}
			break;
			case enumValueType.kIfcLinearMomentMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcLinearMoment double do not match type");
			}
			break;
			case enumValueType.kIfcLuminousIntensityDistributionMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcLuminousIntensityDistribution double do not match type");
			}
			break;
			case enumValueType.kIfcCurvatureMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcCurvature double do not match type");
			}
			break;
			case enumValueType.kIfcMassPerLengthMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcMassPerLength double do not match type");
			}
			break;
			case enumValueType.kIfcModulusOfLinearSubgradeReactionMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcModulusOfLinearSubgradeReaction double do not match type");
			}
			break;
			case enumValueType.kIfcModulusOfRotationalSubgradeReactionMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcModulusOfRotationalSubgradeReaction double do not match type");
			}
			break;
			case enumValueType.kIfcRotationalMassMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcRotationalMass double do not match type");
			}
			break;
			case enumValueType.kIfcSectionalAreaIntegralMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcSectionalAreaIntegral double do not match type");
			}
			break;
			case enumValueType.kIfcSectionModulusMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcSectionModulus double do not match type");
			}
			break;
			case enumValueType.kIfcTemperatureGradientMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcTemperatureGradient double do not match type");
			}
			break;
			case enumValueType.kIfcThermalExpansionCoefficientMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcThermalExpansionCoefficient double do not match type");
			}
			break;
			case enumValueType.kIfcWarpingConstantMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcWarpingConstant double do not match type");
			}
			break;
			case enumValueType.kIfcWarpingMomentMeasure:
			{
				if(((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcWarpingMoment double do not match type");
			}
			break;
			case enumValueType.kIfcSoundPowerMeasure:
			{
				if (((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcSoundPower double do not match type");
			}
			break;
			case enumValueType.kIfcSoundPressureMeasure:
			{
				if (((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcSoundPressure double do not match type");
			}
			break;
			case enumValueType.kIfcHeatingValueMeasure:
			{
				if (((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcHeatingValue double do not match type");
			}
			break;
			case enumValueType.kIfcPHMeasure:
			{
				if (((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcPH double do not match");
			}
			break;
			case enumValueType.kIfcIonConcentrationMeasure:
			{
				if (((SingleValue)m_value).m_objvalue[0].GetType() == typeof(double))
				{
					m_type = FwValue.enumType.kDouble;
				}
				else
					throw new FwException("IfcIonConcentration double do not match type");
			}
			break;
			// A kind inside the 0 to 97 range that has no case here still fails, so every new kind
			// needs its own case.
			default:
				// The public constructor lets this exception propagate, so a kind inside the
				// accepted range but without a case yields no FwValue.
				throw new FwException("Error in input not within range");
			}
		}

	}

}
