/*
 * Holds the inputs for a solid built from a profile: a brep kind, a profile, an extrusion
 * direction and a transformation matrix, plus a first operand and a list of second operands that
 * are other cache nodes. The full constructor fills in the geometry and leaves the operand list
 * null. The empty constructor only creates that list, which callers then fill through
 * SecondOperands and the FirstOperand setter.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.Ifc.FrameWork
{
   public class AecIfcBrepData : AecIfcCustomData
   {
      private BrepDataType m_brepType;
      private FwProfile m_profile;
      private Vector3d m_zDir;
      private Point3d m_origin;
      private Matrix3d m_transformation;
      private bool m_aggreement;
      private AecIfcCacheNode m_firstOperand;
      private List<AecIfcCacheNode> m_secondOperands;

      public AecIfcBrepData(BrepDataType brepType, System.ValueType extrusionVector, FwProfile profile, System.ValueType transformation)
         : base(CustomCacheNodeType.BrepData)
      {
         m_brepType = brepType;
         // Both casts unbox, so the arguments must be a boxed Vector3d and a boxed Matrix3d
         // respectively. Any other boxed type throws InvalidCastException, and null throws
         // NullReferenceException.
         m_zDir = (Vector3d)extrusionVector;
         m_profile = profile;
         m_transformation = (Matrix3d)transformation;
      }

      public AecIfcBrepData()
         : base(CustomCacheNodeType.BrepData)
      {
         m_secondOperands = new List<AecIfcCacheNode>();
      }


      public BrepDataType BrepType
      {
         get
         {
            return m_brepType;
         }
      }

      public FwProfile Profile
      {
         get
         {
            return m_profile;
         }
      }

      public Vector3d ZDir
      {
         get
         {
            return m_zDir;
         }
      }

      public Matrix3d Transformation
      {
         get
         {
            return m_transformation;
         }
      }

      public Point3d Origin
      {
         get
         {
            return m_origin;
         }
      }

      public bool Agreement
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            return m_aggreement;
         }
      }

      public AecIfcCacheNode FirstOperand
      {
         get
         {
            return m_firstOperand;
         }
         set
         {
            m_firstOperand = value;
         }
      }

      public List<AecIfcCacheNode> SecondOperands
      {
         get
         {
            return m_secondOperands;
         }
      }
   }
}
