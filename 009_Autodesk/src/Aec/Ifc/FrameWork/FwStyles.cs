/*
 * Declares a generic style base that holds one predefined-type value whose type is chosen by a
 * type argument, followed by a long run of style classes that each close that base over their own
 * enum type and add only constructors. Every such class offers two ways to be built: an internal
 * unsafe constructor that takes a pointer to an OdDAIObjectId and hands it to the base, and a
 * public constructor that takes a name and an enum value. The value is then read and written
 * through PredefinedType with no checks. FwStyleNull sits beside them as a style built from a name
 * alone, whose Retrieve and Generate do nothing.
 */
using System;

namespace Autodesk.Aec.Ifc.FrameWork
{
	#region styledWithPredefinedType 

	public partial class FwStyleWithPredefinedType<FwPredefinedTypeEnumVal> : FwStyleBase
	{

		// Predefined type. This is depended on derived call
		private FwPredefinedTypeEnumVal m_predefinedType;
		/// <summary>
		/// Exposes the stored predefined type using the class's type argument. Derived classes fix
		/// that argument to one enum, so, for example, FwPumpType.PredefinedType accepts only
		/// FwIfcPumpTypeEnumVal values, and a valve enum is rejected at compile time.
		/// </summary>
		public FwPredefinedTypeEnumVal PredefinedType
		{ 
			// The setter stores whatever it is given with no range check. An enum value cast from
			// an integer outside the enum's named members is kept as is.
			set  
			{
				// Overwrites any earlier value; later reads through the getter return this last
				// assignment.
				this.m_predefinedType = value; 
			}
			// Returns the field directly. On an object built by the internal constructor below and
			// never assigned, this is the default of the type argument, which for an enum is its
			// zero value.
			get 
			{ 
				// No conversion happens here; the result has exactly the enum type that the
				// derived class chose.
				return this.m_predefinedType; 
			} 
		}

		/// <summary>
		/// The pointer goes unchanged to FwStyleBase, and this constructor neither reads nor checks
		/// it. It also leaves m_predefinedType unset. Because it is internal and unsafe, only code
		/// in the same assembly running in an unsafe context can call it.
		/// </summary>
		internal unsafe FwStyleWithPredefinedType(OdDAIObjectId *hOdStyle) : base(hOdStyle)
		{
		}
	}
	
	#endregion

    #region Duct Segment type
	// Class
	public class FwDuctSegmentType : FwStyleWithPredefinedType<FwIfcDuctSegmentTypeEnumVal>
	{
		/// <summary>
		/// Forwards the native id pointer to the generic base. After this call, PredefinedType
		/// reads as the enum's zero value until it is assigned.
		/// </summary>
		internal unsafe FwDuctSegmentType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a new duct segment style from managed values. The name and predefinedType go as a
		/// pair to the generic base's two-argument constructor; this class adds no state of its
		/// own.
		/// </summary>
		public FwDuctSegmentType(string name, FwIfcDuctSegmentTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}

	}
	#endregion

	#region Pipe Segment Type
	// Class
	public class FwPipeSegmentType : FwStyleWithPredefinedType<FwIfcPipeSegmentTypeEnumVal>
	{
		/// <summary>
		/// Same pointer path as the duct segment type. Only the type argument differs, so
		/// PredefinedType here is typed FwIfcPipeSegmentTypeEnumVal.
		/// </summary>
		internal unsafe FwPipeSegmentType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Because this class declares only these two constructors, C# generates no parameterless
		/// one. A new pipe segment style must be given both a name and a predefined type.
		/// </summary>
		public FwPipeSegmentType(string name, FwIfcPipeSegmentTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}

	}
	#endregion

	#region Duct Fitting type
	// Class
	public class FwDuctFittingType : FwStyleWithPredefinedType<FwIfcDuctFittingTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer straight through; no value for PredefinedType is taken on this path.
		/// </summary>
		internal unsafe FwDuctFittingType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Duct fittings get their own enum type, so a duct segment value cannot be stored here
		/// even though both classes share the same generic base.
		/// </summary>
		public FwDuctFittingType(string name, FwIfcDuctFittingTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region Pipe Fitting type
	// Class
	public class FwPipeFittingType : FwStyleWithPredefinedType<FwIfcPipeFittingTypeEnumVal>
	{
		/// <summary>
		/// Pointer-based construction for pipe fittings, identical in flow to the other styles in
		/// this file.
		/// </summary>
		internal unsafe FwPipeFittingType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// The name and the fitting enum value are forwarded together; nothing is validated at this
		/// level.
		/// </summary>
		public FwPipeFittingType(string name, FwIfcPipeFittingTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region AirTerminalType 
	// Class
	public class FwAirTerminalType : FwStyleWithPredefinedType<FwIfcAirTerminalTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer to the base and leaves the predefined type at the enum's zero value.
		/// </summary>
		internal unsafe FwAirTerminalType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates an air terminal style whose PredefinedType is typed FwIfcAirTerminalTypeEnumVal.
		/// </summary>
		public FwAirTerminalType(string name, FwIfcAirTerminalTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	
	#endregion
	

	#region AudioVisualApplianceType 

	// Class
	public class FwAudioVisualApplianceType : FwStyleWithPredefinedType<FwIfcAudioVisualApplianceTypeEnumVal>
	{
		/// <summary>
		/// Internal path: the caller supplies only the native id pointer.
		/// </summary>
		internal unsafe FwAudioVisualApplianceType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Public path: both the name and the appliance enum value are handed to the base in one
		/// call.
		/// </summary>
		public FwAudioVisualApplianceType(string name, FwIfcAudioVisualApplianceTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CommunicationApplianceType

	// Class
	public class FwCommunicationApplianceType : FwStyleWithPredefinedType<FwIfcCommunicationApplianceTypeEnumVal>
	{
		/// <summary>
		/// Same pointer forwarding as the other styles; this class stores nothing itself.
		/// </summary>
		internal unsafe FwCommunicationApplianceType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// The enum argument fixes the type of PredefinedType for communication appliance styles.
		/// </summary>
		public FwCommunicationApplianceType(string name, FwIfcCommunicationApplianceTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region MedicalDeviceType 
	// Class
	public class FwMedicalDeviceType : FwStyleWithPredefinedType<FwIfcMedicalDeviceTypeEnumVal>
	{
		/// <summary>
		/// The pointer is passed on untouched; this class adds no checks.
		/// </summary>
		internal unsafe FwMedicalDeviceType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards name and medical device enum value; the class body stays empty beyond these
		/// constructors.
		/// </summary>
		public FwMedicalDeviceType(string name, FwIfcMedicalDeviceTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region GasTerminalType
	// Class
	public class FwGasTerminalType : FwStyleWithPredefinedType<FwIfcGasTerminalTypeEnumVal>
	{

		/// <summary>
		/// The pointer-based constructor, like every other one here, leaves the predefined value
		/// unset.
		/// </summary>
		internal unsafe FwGasTerminalType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a gas terminal style from a name and an FwIfcGasTerminalTypeEnumVal value.
		/// </summary>
		public FwGasTerminalType(string name, FwIfcGasTerminalTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	
	#endregion

	#region AirTerminalBoxType

	// Class
	public class FwAirTerminalBoxType : FwStyleWithPredefinedType<FwIfcAirTerminalBoxTypeEnumVal>
	{
		/// <summary>
		/// Only code inside this assembly can build an air terminal box style from a native id
		/// pointer.
		/// </summary>
		internal unsafe FwAirTerminalBoxType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// A distinct enum type keeps air terminal box values apart from plain air terminal values
		/// at compile time.
		/// </summary>
		public FwAirTerminalBoxType(string name, FwIfcAirTerminalBoxTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region DamperType

	// Class
	public class FwDamperType : FwStyleWithPredefinedType<FwIfcDamperTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding, unchanged from the generic base's own internal constructor.
		/// </summary>
		internal unsafe FwDamperType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Name and damper enum value go to the base together.
		/// </summary>
		public FwDamperType(string name, FwIfcDamperTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region FlowMeterType

	// Class
	public class FwFlowMeterType : FwStyleWithPredefinedType<FwIfcFlowMeterTypeEnumVal>
	{
		/// <summary>
		/// Passes the native id pointer on; PredefinedType reads zero until it is assigned.
		/// </summary>
		internal unsafe FwFlowMeterType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a flow meter style; the PredefinedType setter can change the value afterwards
		/// with no check.
		/// </summary>
		public FwFlowMeterType(string name, FwIfcFlowMeterTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ValveType

	// Class
	public class FwValveType : FwStyleWithPredefinedType<FwIfcValveTypeEnumVal>
	{
		/// <summary>
		/// Internal pointer constructor for valve styles.
		/// </summary>
		internal unsafe FwValveType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// The valve enum value is forwarded alongside the name; no other state is kept here.
		/// </summary>
		public FwValveType(string name, FwIfcValveTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region VibrationIsolatorType

	// Class
	public class FwVibrationIsolatorType : FwStyleWithPredefinedType<FwIfcVibrationIsolatorTypeEnumVal>
	{
		/// <summary>
		/// The pointer goes straight to the generic base.
		/// </summary>
		internal unsafe FwVibrationIsolatorType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a vibration isolator style from its name and typed predefined value.
		/// </summary>
		public FwVibrationIsolatorType(string name, FwIfcVibrationIsolatorTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region UnitaryEquipmentType

	// Class
	public class FwUnitaryEquipmentType : FwStyleWithPredefinedType<FwIfcUnitaryEquipmentTypeEnumVal>
	{
		/// <summary>
		/// The same unsafe pointer path as its siblings, so an unsafe context is required to call
		/// it.
		/// </summary>
		internal unsafe FwUnitaryEquipmentType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the unitary equipment enum value.
		/// </summary>
		public FwUnitaryEquipmentType(string name, FwIfcUnitaryEquipmentTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region TubeBundleType

	// Class
	public class FwTubeBundleType : FwStyleWithPredefinedType<FwIfcTubeBundleTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer on; nothing is read from it here.
		/// </summary>
		internal unsafe FwTubeBundleType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a tube bundle style whose PredefinedType is typed FwIfcTubeBundleTypeEnumVal.
		/// </summary>
		public FwTubeBundleType(string name, FwIfcTubeBundleTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region SpaceHeaterType

	// Class
	public class FwSpaceHeaterType : FwStyleWithPredefinedType<FwIfcSpaceHeaterTypeEnumVal>
	{
		/// <summary>
		/// Internal construction from a native id pointer only.
		/// </summary>
		internal unsafe FwSpaceHeaterType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Name and space heater enum value are forwarded as a pair.
		/// </summary>
		public FwSpaceHeaterType(string name, FwIfcSpaceHeaterTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region HumidifierType

	// Class
	public class FwHumidifierType : FwStyleWithPredefinedType<FwIfcHumidifierTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding; the predefined value stays at its default.
		/// </summary>
		internal unsafe FwHumidifierType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a humidifier style from managed values.
		/// </summary>
		public FwHumidifierType(string name, FwIfcHumidifierTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region HeatExchangerType

	// Class
	public class FwHeatExchangerType : FwStyleWithPredefinedType<FwIfcHeatExchangerTypeEnumVal>
	{
		/// <summary>
		/// Same internal pointer path as the other styles.
		/// </summary>
		internal unsafe FwHeatExchangerType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the heat exchanger enum value to the generic base.
		/// </summary>
		public FwHeatExchangerType(string name, FwIfcHeatExchangerTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region EvaporatorType

	// Class
	public class FwEvaporatorType : FwStyleWithPredefinedType<FwIfcEvaporatorTypeEnumVal>
	{
		/// <summary>
		/// The pointer is handed unchanged to the base.
		/// </summary>
		internal unsafe FwEvaporatorType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates an evaporator style; its enum is separate from the evaporative cooler's below.
		/// </summary>
		public FwEvaporatorType(string name, FwIfcEvaporatorTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region EvaporativeCoolerType

	// Class
	public class FwEvaporativeCoolerType : FwStyleWithPredefinedType<FwIfcEvaporativeCoolerTypeEnumVal>
	{
		/// <summary>
		/// Internal pointer constructor for evaporative cooler styles.
		/// </summary>
		internal unsafe FwEvaporativeCoolerType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the evaporative cooler enum value.
		/// </summary>
		public FwEvaporativeCoolerType(string name, FwIfcEvaporativeCoolerTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CoolingTowerType

	// Class
	public class FwCoolingTowerType : FwStyleWithPredefinedType<FwIfcCoolingTowerTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding with no checks at this level.
		/// </summary>
		internal unsafe FwCoolingTowerType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a cooling tower style from a name and a typed predefined value.
		/// </summary>
		public FwCoolingTowerType(string name, FwIfcCoolingTowerTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CooledBeamType

	// Class
	public class FwCooledBeamType : FwStyleWithPredefinedType<FwIfcCooledBeamTypeEnumVal>
	{
		/// <summary>
		/// The pointer goes straight to the generic base.
		/// </summary>
		internal unsafe FwCooledBeamType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the cooled beam enum value.
		/// </summary>
		public FwCooledBeamType(string name, FwIfcCooledBeamTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CondenserType

	// Class
	public class FwCondenserType : FwStyleWithPredefinedType<FwIfcCondenserTypeEnumVal>
	{
		/// <summary>
		/// Internal path taking only the native id pointer.
		/// </summary>
		internal unsafe FwCondenserType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a condenser style; PredefinedType is typed FwIfcCondenserTypeEnumVal.
		/// </summary>
		public FwCondenserType(string name, FwIfcCondenserTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CoilType

	// Class
	public class FwCoilType : FwStyleWithPredefinedType<FwIfcCoilTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding; this class keeps no fields.
		/// </summary>
		internal unsafe FwCoilType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the coil enum value together.
		/// </summary>
		public FwCoilType(string name, FwIfcCoilTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ChillerType

	// Class
	public class FwChillerType : FwStyleWithPredefinedType<FwIfcChillerTypeEnumVal>
	{
		/// <summary>
		/// Same unsafe pointer path as its siblings.
		/// </summary>
		internal unsafe FwChillerType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a chiller style from managed values.
		/// </summary>
		public FwChillerType(string name, FwIfcChillerTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region BoilerType

	// Class
	public class FwBoilerType : FwStyleWithPredefinedType<FwIfcBoilerTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer on untouched.
		/// </summary>
		internal unsafe FwBoilerType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the boiler enum value.
		/// </summary>
		public FwBoilerType(string name, FwIfcBoilerTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region AirToAirHeatRecoveryType

	// Class
	public class FwAirToAirHeatRecoveryType : FwStyleWithPredefinedType<FwIfcAirToAirHeatRecoveryTypeEnumVal>
	{
		/// <summary>
		/// Internal pointer constructor for heat recovery styles.
		/// </summary>
		internal unsafe FwAirToAirHeatRecoveryType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Name and air-to-air heat recovery enum value are forwarded as a pair.
		/// </summary>
		public FwAirToAirHeatRecoveryType(string name, FwIfcAirToAirHeatRecoveryTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CompressorType

	// Class
	public class FwCompressorType : FwStyleWithPredefinedType<FwIfcCompressorTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding, leaving PredefinedType at the enum's zero value.
		/// </summary>
		internal unsafe FwCompressorType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a compressor style typed by FwIfcCompressorTypeEnumVal.
		/// </summary>
		public FwCompressorType(string name, FwIfcCompressorTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region FanType

	// Class
	public class FwFanType : FwStyleWithPredefinedType<FwIfcFanTypeEnumVal>
	{
		/// <summary>
		/// The pointer goes straight to the base.
		/// </summary>
		internal unsafe FwFanType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the fan enum value.
		/// </summary>
		public FwFanType(string name, FwIfcFanTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region PumpType

	// Class
	public class FwPumpType : FwStyleWithPredefinedType<FwIfcPumpTypeEnumVal>
	{
		/// <summary>
		/// Internal path from a native id pointer.
		/// </summary>
		internal unsafe FwPumpType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a pump style; only pump enum values fit its PredefinedType.
		/// </summary>
		public FwPumpType(string name, FwIfcPumpTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region TankType

	// Class
	public class FwTankType : FwStyleWithPredefinedType<FwIfcTankTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding with no local state.
		/// </summary>
		internal unsafe FwTankType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the tank enum value.
		/// </summary>
		public FwTankType(string name, FwIfcTankTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region DuctSilencerType

	// Class
	public class FwDuctSilencerType : FwStyleWithPredefinedType<FwIfcDuctSilencerTypeEnumVal>
	{
		/// <summary>
		/// Same unsafe pointer path.
		/// </summary>
		internal unsafe FwDuctSilencerType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a duct silencer style from a name and a typed value.
		/// </summary>
		public FwDuctSilencerType(string name, FwIfcDuctSilencerTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region FilterType

	// Class
	public class FwFilterType : FwStyleWithPredefinedType<FwIfcFilterTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer on unchanged.
		/// </summary>
		internal unsafe FwFilterType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the filter enum value.
		/// </summary>
		public FwFilterType(string name, FwIfcFilterTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CableCarrierSegmentType

	// Class
	public class FwCableCarrierSegmentType : FwStyleWithPredefinedType<FwIfcCableCarrierSegmentTypeEnumVal>
	{
		/// <summary>
		/// Internal pointer constructor for cable carrier segment styles.
		/// </summary>
		internal unsafe FwCableCarrierSegmentType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Uses a separate enum from the cable segment and cable carrier fitting types.
		/// </summary>
		public FwCableCarrierSegmentType(string name, FwIfcCableCarrierSegmentTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CableSegmentType

	// Class
	public class FwCableSegmentType : FwStyleWithPredefinedType<FwIfcCableSegmentTypeEnumVal>
	{
		/// <summary>
		/// The pointer goes straight to the generic base.
		/// </summary>
		internal unsafe FwCableSegmentType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the cable segment enum value.
		/// </summary>
		public FwCableSegmentType(string name, FwIfcCableSegmentTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region CableCarrierFittingType

	// Class
	public class FwCableCarrierFittingType : FwStyleWithPredefinedType<FwIfcCableCarrierFittingTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding; the predefined value stays at its default.
		/// </summary>
		internal unsafe FwCableCarrierFittingType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a cable carrier fitting style from managed values.
		/// </summary>
		public FwCableCarrierFittingType(string name, FwIfcCableCarrierFittingTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ElectricApplianceType

	// Class
	public class FwElectricApplianceType : FwStyleWithPredefinedType<FwIfcElectricApplianceTypeEnumVal>
	{
		/// <summary>
		/// Same internal pointer path as the other styles.
		/// </summary>
		internal unsafe FwElectricApplianceType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the electric appliance enum value.
		/// </summary>
		public FwElectricApplianceType(string name, FwIfcElectricApplianceTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ElectricHeaterType

	// Class
	public class FwElectricHeaterType : FwStyleWithPredefinedType<FwIfcElectricHeaterTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer on untouched.
		/// </summary>
		internal unsafe FwElectricHeaterType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates an electric heater style typed by FwIfcElectricHeaterTypeEnumVal.
		/// </summary>
		public FwElectricHeaterType(string name, FwIfcElectricHeaterTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region LightFixtureType

	// Class
	public class FwLightFixtureType : FwStyleWithPredefinedType<FwIfcLightFixtureTypeEnumVal>
	{
		/// <summary>
		/// Internal construction from a native id pointer.
		/// </summary>
		internal unsafe FwLightFixtureType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the light fixture enum value; lamps use their own type below.
		/// </summary>
		public FwLightFixtureType(string name, FwIfcLightFixtureTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region OutletType

	// Class
	public class FwOutletType : FwStyleWithPredefinedType<FwIfcOutletTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding with no checks.
		/// </summary>
		internal unsafe FwOutletType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds an outlet style from a name and a typed value.
		/// </summary>
		public FwOutletType(string name, FwIfcOutletTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region LampType

	// Class
	public class FwLampType : FwStyleWithPredefinedType<FwIfcLampTypeEnumVal>
	{
		/// <summary>
		/// The pointer goes straight to the base.
		/// </summary>
		internal unsafe FwLampType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the lamp enum value.
		/// </summary>
		public FwLampType(string name, FwIfcLampTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region StackTerminalType

	// Class
	public class FwStackTerminalType : FwStyleWithPredefinedType<FwIfcStackTerminalTypeEnumVal>
	{
		/// <summary>
		/// Same unsafe pointer path.
		/// </summary>
		internal unsafe FwStackTerminalType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a stack terminal style.
		/// </summary>
		public FwStackTerminalType(string name, FwIfcStackTerminalTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ActuatorType

	// Class
	public class FwActuatorType : FwStyleWithPredefinedType<FwIfcActuatorTypeEnumVal>
	{
		/// <summary>
		/// Internal pointer constructor for actuator styles.
		/// </summary>
		internal unsafe FwActuatorType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the actuator enum value.
		/// </summary>
		public FwActuatorType(string name, FwIfcActuatorTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ControllerType

	// Class
	public class FwControllerType : FwStyleWithPredefinedType<FwIfcControllerTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding; PredefinedType reads zero until it is set.
		/// </summary>
		internal unsafe FwControllerType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a controller style typed by FwIfcControllerTypeEnumVal.
		/// </summary>
		public FwControllerType(string name, FwIfcControllerTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region DistributionChamberElementType

	// Class
	public class FwDistributionChamberElementType : FwStyleWithPredefinedType<FwIfcDistributionChamberElementTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer on unchanged.
		/// </summary>
		internal unsafe FwDistributionChamberElementType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the distribution chamber enum value.
		/// </summary>
		public FwDistributionChamberElementType(string name, FwIfcDistributionChamberElementTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ElectricTimeControlType

	// Class
	public class FwElectricTimeControlType : FwStyleWithPredefinedType<FwIfcElectricTimeControlTypeEnumVal>
	{
		/// <summary>
		/// Internal path from a native id pointer.
		/// </summary>
		internal unsafe FwElectricTimeControlType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates an electric time control style.
		/// </summary>
		public FwElectricTimeControlType(string name, FwIfcElectricTimeControlTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ProtectiveDeviceType

	// Class
	public class FwProtectiveDeviceType : FwStyleWithPredefinedType<FwIfcProtectiveDeviceTypeEnumVal>
	{
		/// <summary>
		/// The pointer goes straight to the generic base.
		/// </summary>
		internal unsafe FwProtectiveDeviceType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the protective device enum value.
		/// </summary>
		public FwProtectiveDeviceType(string name, FwIfcProtectiveDeviceTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region SwitchingDeviceType

	// Class
	public class FwSwitchingDeviceType : FwStyleWithPredefinedType<FwIfcSwitchingDeviceTypeEnumVal>
	{
		/// <summary>
		/// Same internal pointer path.
		/// </summary>
		internal unsafe FwSwitchingDeviceType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a switching device style from managed values.
		/// </summary>
		public FwSwitchingDeviceType(string name, FwIfcSwitchingDeviceTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ElectricFlowStorageDeviceType

	// Class
	public class FwElectricFlowStorageDeviceType : FwStyleWithPredefinedType<FwIfcElectricFlowStorageDeviceTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding with no local state.
		/// </summary>
		internal unsafe FwElectricFlowStorageDeviceType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the electric flow storage device enum value.
		/// </summary>
		public FwElectricFlowStorageDeviceType(string name, FwIfcElectricFlowStorageDeviceTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ElectricGeneratorType

	// Class
	public class FwElectricGeneratorType : FwStyleWithPredefinedType<FwIfcElectricGeneratorTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer on untouched.
		/// </summary>
		internal unsafe FwElectricGeneratorType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates an electric generator style; motors use a separate enum below.
		/// </summary>
		public FwElectricGeneratorType(string name, FwIfcElectricGeneratorTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region ElectricMotorType

	// Class
	public class FwElectricMotorType : FwStyleWithPredefinedType<FwIfcElectricMotorTypeEnumVal>
	{
		/// <summary>
		/// Internal pointer constructor for electric motor styles.
		/// </summary>
		internal unsafe FwElectricMotorType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the electric motor enum value.
		/// </summary>
		public FwElectricMotorType(string name, FwIfcElectricMotorTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region MotorConnectionType

	// Class
	public class FwMotorConnectionType : FwStyleWithPredefinedType<FwIfcMotorConnectionTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding; the predefined value stays at its default.
		/// </summary>
		internal unsafe FwMotorConnectionType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a motor connection style typed by FwIfcMotorConnectionTypeEnumVal.
		/// </summary>
		public FwMotorConnectionType(string name, FwIfcMotorConnectionTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region TransformerType

	// Class
	public class FwTransformerType : FwStyleWithPredefinedType<FwIfcTransformerTypeEnumVal>
	{
		/// <summary>
		/// Same unsafe pointer path.
		/// </summary>
		internal unsafe FwTransformerType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the transformer enum value.
		/// </summary>
		public FwTransformerType(string name, FwIfcTransformerTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region JunctionBoxType

	// Class
	public class FwJunctionBoxType : FwStyleWithPredefinedType<FwIfcJunctionBoxTypeEnumVal>
	{
		/// <summary>
		/// The pointer goes straight to the base.
		/// </summary>
		internal unsafe FwJunctionBoxType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a junction box style from a name and a typed value.
		/// </summary>
		public FwJunctionBoxType(string name, FwIfcJunctionBoxTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region AlarmType

	// Class
	public class FwAlarmType : FwStyleWithPredefinedType<FwIfcAlarmTypeEnumVal>
	{
		/// <summary>
		/// Internal path from a native id pointer.
		/// </summary>
		internal unsafe FwAlarmType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the alarm enum value.
		/// </summary>
		public FwAlarmType(string name, FwIfcAlarmTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region BuildingElementProxyType

	// Class
	public class FwBuildingElementProxyType : FwStyleWithPredefinedType<FwIfcBuildingElementProxyTypeEnumVal>
	{
		/// <summary>
		/// Passes the pointer on unchanged.
		/// </summary>
		internal unsafe FwBuildingElementProxyType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a building element proxy style; any value of its enum, named or cast, is
		/// accepted.
		/// </summary>
		public FwBuildingElementProxyType(string name, FwIfcBuildingElementProxyTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region SanitaryTerminalType

	// Class
	public class FwSanitaryTerminalType : FwStyleWithPredefinedType<FwIfcSanitaryTerminalTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding with no checks.
		/// </summary>
		internal unsafe FwSanitaryTerminalType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the sanitary terminal enum value.
		/// </summary>
		public FwSanitaryTerminalType(string name, FwIfcSanitaryTerminalTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region FireSuppressionTerminalType

	// Class
	public class FwFireSuppressionTerminalType : FwStyleWithPredefinedType<FwIfcFireSuppressionTerminalTypeEnumVal>
	{
		/// <summary>
		/// Same internal pointer path.
		/// </summary>
		internal unsafe FwFireSuppressionTerminalType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a fire suppression terminal style.
		/// </summary>
		public FwFireSuppressionTerminalType(string name, FwIfcFireSuppressionTerminalTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region WasteTerminalType

	// Class
	public class FwWasteTerminalType : FwStyleWithPredefinedType<FwIfcWasteTerminalTypeEnumVal>
	{
		/// <summary>
		/// The pointer goes straight to the generic base.
		/// </summary>
		internal unsafe FwWasteTerminalType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the waste terminal enum value.
		/// </summary>
		public FwWasteTerminalType(string name, FwIfcWasteTerminalTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region TransportElementType

	// Class
	public class FwTransportElementType : FwStyleWithPredefinedType<FwIfcTransportElementTypeEnumVal>
	{
		/// <summary>
		/// Internal pointer constructor for transport element styles.
		/// </summary>
		internal unsafe FwTransportElementType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Builds a transport element style typed by FwIfcTransportElementTypeEnumVal.
		/// </summary>
		public FwTransportElementType(string name, FwIfcTransportElementTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region FlowInstrumentType

	// Class
	public class FwFlowInstrumentType : FwStyleWithPredefinedType<FwIfcFlowInstrumentTypeEnumVal>
	{
		/// <summary>
		/// Pointer forwarding; PredefinedType reads zero until it is assigned.
		/// </summary>
		internal unsafe FwFlowInstrumentType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Forwards the name and the flow instrument enum value.
		/// </summary>
		public FwFlowInstrumentType(string name, FwIfcFlowInstrumentTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	#region SensorType

	// Class
	public class FwSensorType : FwStyleWithPredefinedType<FwIfcSensorTypeEnumVal>
	{
		/// <summary>
		/// The last enum-typed style; it follows the same pointer path as all the others.
		/// </summary>
		internal unsafe FwSensorType(OdDAIObjectId *hOdStyle): base(hOdStyle)
		{
		}

		/// <summary>
		/// Creates a sensor style from a name and an FwIfcSensorTypeEnumVal value, both handed to
		/// the base in one call.
		/// </summary>
		public FwSensorType(string name, FwIfcSensorTypeEnumVal predefinedType): base(name, predefinedType)
		{
		}
	}
	#endregion

	// Null style
	public class FwStyleNull : FwStyleBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public FwStyleNull(ref string name) :
			base(ref name)
		{
		}

		//-------------------------------------------------
		// Public functions
		//-------------------------------------------------
		/// <summary>
		/// Retrieve properties from IFCOBJECTS table
		/// </summary>
		public override void Retrieve()
		{
		}

		/// <summary>
		/// Generate IFC Object
		/// </summary>
		public override void Generate()
		{
		}
	}
}
