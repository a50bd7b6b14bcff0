/*
 * Holds an ordered list of points that callers append through AddPoint or the exposed Points list;
 * StartPoint and EndPoint read its first and last entries.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.Aec.Ifc.FrameWork
{
   public class AecIfcPolylineData : AecIfcCustomData
   {
      private List<AecIfcPoint3D> m_points;

      public AecIfcPolylineData()
         : base(CustomCacheNodeType.PolylineData)
      {
         m_points = new List<AecIfcPoint3D>();
      }

      public List<AecIfcPoint3D> Points
      {
         get
         {
            return m_points;
         }
      }

      public AecIfcPoint3D StartPoint
      {
         get
         {
            // Both ends return null for an empty list; with a single point, StartPoint and
            // EndPoint return the same object.
            AecIfcPoint3D result = null;
            if (m_points.Count > 0)
            {
               result = m_points[0];
            }

            GC.KeepAlive(this);
            return result;
         }
      }

      public AecIfcPoint3D EndPoint
      {
         get
         {
            AecIfcPoint3D result = null;
            if (m_points.Count > 0)
            {
               result = m_points[m_points.Count - 1];
            }

            GC.KeepAlive(this);
            return result;
         }
      }

      public void AddPoint(AecIfcPoint3D point)
      {
         // Appends without checking for null or repeated points, so consecutive equal points stay
         // in the list.
         m_points.Add(point);
         GC.KeepAlive(this);
      }
   }
}
