/*
 * Keeps placement details for one element instance: a direction-sense flag and an offset given at
 * construction, then a layer-set usage flag, a layer-set axis and links to an aggregating parent
 * node and a spatial container node, all settable later. A new object reports no layer-set usage
 * and the Z axis, and both node links stay null until assigned. Each setter only stores its own
 * value, so changing one field never updates another.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
   public class AecIfcInstanceData : AecIfcCustomData
   {
      private bool m_hasLayerSetUsage;
      private bool m_directionSense;
      private double m_offset;
      private enumMaterialLayerSetAxis m_layerSetDirection;
      private AecIfcCacheNode m_aggregatedParent;
      private AecIfcCacheNode m_spatialContainer;

      /// <summary>
      /// The MarshalAs U1 attributes here and on the bool accessors describe each bool as a single
      /// byte for native callers.
      /// </summary>
      public AecIfcInstanceData([MarshalAs(UnmanagedType.U1)] System.Boolean directionSense, System.Double offset)
         : base(CustomCacheNodeType.InstanceData)
      {
         m_hasLayerSetUsage = false;
         m_directionSense = directionSense;
         m_offset = offset;
         m_layerSetDirection = enumMaterialLayerSetAxis.kZaxis;
      }

      public bool HasLayerSetUsage
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_hasLayerSetUsage;
         }
         [param: MarshalAs(UnmanagedType.U1)]
         set
         {
            m_hasLayerSetUsage = value;
         }
      }

      public bool DirectionSense
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_directionSense;
         }
         [param: MarshalAs(UnmanagedType.U1)]
         set
         {
            m_directionSense = value;
         }
      }

      public double Offset
      {
         get
         {
            return m_offset;
         }
         set
         {
            m_offset = value;
         }
      }

      public enumMaterialLayerSetAxis LayerSetDirection
      {
         get
         {
            return m_layerSetDirection;
         }
         set
         {
            m_layerSetDirection = value;
         }
      }

      public AecIfcCacheNode AggregatedParent
      {
         get
         {
            return m_aggregatedParent;
         }
         set
         {
            m_aggregatedParent = value;
         }
      }

      public AecIfcCacheNode SpatialContainer
      {
         get
         {
            return m_spatialContainer;
         }
         set
         {
            m_spatialContainer = value;
         }
      }
   }
}
