/*
 * Holds a wall's thickness, height, cleanup radius and standard-wall flag, plus the polyline of
 * its base axis. The base-curve end points are read from that polyline, and HasBaseCurve reports
 * whether it exists with at least two points.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Aec.Ifc.FrameWork
{
   public class AecIfcWallData : AecIfcCustomData
   {
      private Double m_thickness;
      private Double m_height;
      private Double m_cleaupRadius;
      private Boolean m_isStandardWall;
      private AecIfcPolylineData m_wallAxis;

      public AecIfcWallData(System.Double thickness, System.Double height, System.Double cleanupRadius, [MarshalAs(UnmanagedType.U1)] System.Boolean isStandardWall, AecIfcPolylineData wallAxis)
         : base(CustomCacheNodeType.WallData)
      {
         m_thickness = thickness;
         m_height = height;
         m_cleaupRadius = cleanupRadius;
         m_isStandardWall = isStandardWall;
         m_wallAxis = wallAxis;
      }

      public Double Thickness
      {
         get
         {
            return m_thickness;
         }
      }

      public Double Height
      {
         get
         {
            return m_height;
         }
      }

      public Double CleanupRadius
      {
         get
         {
            return m_cleaupRadius;
         }
      }

      public Boolean IsStandardWall
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_isStandardWall;
         }
      }

      public AecIfcPoint3D StartPointBC
      {
         get
         {
            // Needs a non-null axis. It returns null when the axis has no points, and with one
            // point StartPointBC and EndPointBC return the same object.
            var result = m_wallAxis.StartPoint;
            GC.KeepAlive(this);
            return result;
         }
      }

      public AecIfcPoint3D EndPointBC
      {
         get
         {
            var result = m_wallAxis.EndPoint;
            GC.KeepAlive(this);
            return result;
         }
      }

      [return: MarshalAs(UnmanagedType.U1)]
      public System.Boolean HasBaseCurve()
      {
         // Needs at least two points, so an axis with one point gives false even though
         // StartPointBC returns that point; a null axis gives false instead of throwing.
         System.Boolean result = m_wallAxis != null && m_wallAxis.Points.Count > 1;
         GC.KeepAlive(this);
         return result;
      }
   }
}
