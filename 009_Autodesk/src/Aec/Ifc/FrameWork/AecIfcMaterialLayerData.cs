/*
 * Describes one material layer: its name, a link to the material's cache node, a thickness, an
 * offset direction, start and end offsets and a ventilation flag. The constructor fixes every
 * value except Name, which has a setter. The layer-set payload reads Name and Thickness from its
 * only layer when the set itself has no name or a zero total thickness.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
   public class AecIfcMaterialLayerData : AecIfcCustomData
   {
      private String m_name;
      private AecIfcCacheNode m_materialNode;
      private System.Double m_thickness;
      /// <summary>
      /// Held as a boxed value of whatever type the caller passes; nothing here unboxes or checks
      /// it, so readers of OffsetDir must know its concrete type.
      /// </summary>
      private System.ValueType m_offsetDir;
      private System.Double m_startOffset;
      private System.Double m_endOffset;
      private System.Boolean m_isVentilated;

      public AecIfcMaterialLayerData(String name, AecIfcCacheNode materialNode, System.Double thickness, System.ValueType offsetDir, System.Double startOffset, System.Double endOffset, [MarshalAs(UnmanagedType.U1)] System.Boolean isVentilated)
         : base(CustomCacheNodeType.MaterialLayerData)
      {
         m_name = name;
         m_materialNode = materialNode;
         m_thickness = thickness;
         m_offsetDir = offsetDir;
         m_startOffset = startOffset;
         m_endOffset = endOffset;
         m_isVentilated = isVentilated;
      }

      public String Name
      {
         get
         {
            return m_name;
         }
         set
         {
            m_name = value;
         }
      }

      public AecIfcCacheNode MaterialNode
      {
         get
         {
            return m_materialNode;
         }
      }

      public System.Double Thickness
      {
         get
         {
            return m_thickness;
         }
      }

      public System.ValueType OffsetDir
      {
         get
         {
            return m_offsetDir;
         }
      }

      public System.Double StartOffset
      {
         get
         {
            return m_startOffset;
         }
      }

      public System.Double EndOffset
      {
         get
         {
            return m_endOffset;
         }
      }

      public System.Boolean IsVentilated
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_isVentilated;
         }
      }
   }
}
