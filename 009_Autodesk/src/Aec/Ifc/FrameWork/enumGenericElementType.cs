/*
 * Categories of generic element. No underlying type is given, so the enum is int and members count
 * from 0 in declaration order.
 */
namespace Autodesk.Aec.Ifc.FrameWork
{
    public enum enumGenericElementType
    {
        /// <summary>
        /// kIfcBuildingElementProxy is 0 and is therefore the default value of the type.
        /// </summary>
        kIfcBuildingElementProxy,
        kIfcCovering,
        kIfcDistributionElement,
        kIfcElementAssembly,
        kIfcFurnishingElement,
        kIfcProjectionElement,
        kIfcTransportElement,
        kIfcZone,
        kIfcRampFlight,
        kIfcStairFlight,
        kIfcDistributionChamberElement,
        kIfcDistributionControlElement,
        kIfcDistributionFlowElement,
        kIfcEnergyConversionDevice,
        kIfcFlowController,
        kIfcFlowFitting,
        kIfcFlowMovingDevice,
        kIfcFlowSegment,
        kIfcFlowStorageDevice,
        kIfcFlowTerminal,
        kIfcFlowTreatmentDevice,
        kIfcChamferEdgeFeature,
        kIfcRoundedEdgeFeature,
        kIfcDiscreteAccessory,
        kIfcFastener,
        kIfcMechanicalFastener,
        kIfcBuildingElementPart,
        kIfcFooting,
        kIfcPile,
        kIfcReinforcingBar,
        kIfcReinforcingMesh,
        kIfcTendon,
        kIfcTendonAnchor,
        kIfcStair,
        kIfcRamp,
        kIfcRoof,
        kIfcRailing,
        kIfcPlate,
        /// <summary>
        /// This is the 39th member, with value 38. Inserting a member above it shifts its number
        /// and every number before it down to the insertion point.
        /// </summary>
        kIfcUndefined
    }
}
