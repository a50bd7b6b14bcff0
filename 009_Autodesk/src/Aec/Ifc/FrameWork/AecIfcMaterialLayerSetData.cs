/*
 * Groups material layers under a set name, a total thickness and a link to the set's cache node.
 * AddMaterialLayer appends layers in order. The Name and TotalThickness getters fall back to the
 * single layer's own values when the set's value is unset.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
   public class AecIfcMaterialLayerSetData : AecIfcCustomData
   {
      private String m_name;
      private AecIfcCacheNode m_materialSetNode;
      private System.Double m_totalThickness;
      private List<AecIfcMaterialLayerData> m_materialLayers;

      public AecIfcMaterialLayerSetData(String name, System.Double totalThickness, AecIfcCacheNode materialSetNode)
         : base(CustomCacheNodeType.MaterialLayerSetData)
      {
         m_name = name;
         m_totalThickness = totalThickness;
         m_materialSetNode = materialSetNode;
         m_materialLayers = new List<AecIfcMaterialLayerData>();
      }

      public String Name
      {
         get
         {
            System.String result;
            // The fallback needs a null stored name and exactly one layer: with one layer named
            // "A" it returns "A", while with zero or two layers it returns null.
            if (null == m_name && 1 == m_materialLayers.Count)
            {
               result = m_materialLayers[0].Name;
               GC.KeepAlive(this);
            }
            else
            {
               GC.KeepAlive(this);
               result = m_name;
            }

            return result;
         }
         set
         {
            m_name = value;
         }
      }

      public System.Double TotalThickness
      {
         get
         {
            System.Double result;
            // Only an exact 0.0 with one layer falls back. A stored 0.0 and one 200.0 layer gives
            // 200.0, but with two layers 0.0 is returned, because layer thicknesses are never
            // summed.
            if (0.0 == m_totalThickness && 1 == m_materialLayers.Count)
            {
               result = m_materialLayers[0].Thickness;
               GC.KeepAlive(this);
            }
            else
            {
               GC.KeepAlive(this);
               result = m_totalThickness;
            }

            return result;
         }
         set
         {
            m_totalThickness = value;
         }
      }

      public AecIfcCacheNode MaterialSetNode
      {
         get
         {
            return m_materialSetNode;
         }
         set
         {
            m_materialSetNode = value;
         }
      }

      public List<AecIfcMaterialLayerData> MaterialLayers
      {
         get
         {
            return m_materialLayers;
         }
      }

      /// <summary>
      /// There is no duplicate check, and adding a second layer turns off both getter fallbacks.
      /// </summary>
      public void AddMaterialLayer(AecIfcMaterialLayerData materialLayer)
      {
         m_materialLayers.Add(materialLayer);
         GC.KeepAlive(this);
      }
   }
}
