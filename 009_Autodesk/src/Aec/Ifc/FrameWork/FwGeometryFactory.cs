/*
 * Wraps native IFC geometry handles in managed geometry objects. Most Create methods build a new
 * wrapper on every call, but local placements go through one shared instance that caches a single
 * FwPlacement per numeric object id, so repeated requests for the same handle return the same
 * object. The cache is a static dictionary created by the protected constructor, emptied by
 * Initialize and emptied with disposal by Cleanup, and RegisterMe hands the instance to the
 * cleanup controller. IsExtrudedAreaBase separately walks CSG and mapped geometry looking for an
 * extruded area solid.
 */
using Autodesk.Aec.Ifc.FrameWork.OdDaiUtil;
using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common.Interface;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwGeometryFactory : ICleanable, IRegistable
    {
        /// <summary>
        /// Placement cache keyed by the id from AecOdUtils.OdDAIObjectIdToUInt; it is assigned only
        /// in the constructor, so it stays null until an instance exists, and each construction
        /// replaces it.
        /// </summary>
        static IDictionary<ulong, FwPlacement> m_odDictionary;

        /// <summary>
        /// Created lazily by GetInstance and returned on every later call.
        /// </summary>
        static FwGeometryFactory m_instance = null;

        //Methods 
        public static unsafe FwCompositeCurve CreateCompositCurve(OdDAIObjectId* hOdCurveId)
        {
            return new FwCompositeCurve(hOdCurveId);
        }
        public static unsafe FwCoordinate CreateCoordinate(OdDAIObjectId* hOdPlacement)
        {
            return new FwCoordinate(hOdPlacement);
        }
        public static unsafe FwVector CreateVector(OdDAIObjectId* hVector)
        {
            return new FwVector(hVector);
        }
        public static unsafe FwPoint CreatePoint(OdDAIObjectId* hOdPoint)
        {
            return new FwPoint(hOdPoint);
        }
        public static unsafe FwBlock CreateBlock(OdDAIObjectId* hOdBlock)
        {
            return new FwBlock(hOdBlock);
        }
        public static unsafe FwRepresentationMap CreateRepresentationMap(OdDAIObjectId* hOdMap)
        {
            return new FwRepresentationMap(hOdMap);
        }
        public static unsafe FwRepresentation CreateRepresentation(OdDAIObjectId* hOdRep)
        {
            return new FwRepresentation(hOdRep);
        }
        /// <summary>
        /// Unlike the other Create methods this one goes through the cache, so the returned
        /// placement is shared between callers and is disposed by Cleanup.
        /// </summary>
        public static unsafe FwPlacement CreateLocalPlacement(OdDAIObjectId* hOdLocalPlacement)
        {
            return GetInstance().CreatePlacement(hOdLocalPlacement);
        }

        public static unsafe FwFace CreateFace(OdDAIObjectId* hOdFace)
        {
            return new FwFace(hOdFace);
        }
        public static unsafe FwFaceSet  CreateFaceSet(OdDAIObjectId* hOdFaceSet)
        {
            return new FwFaceSet(hOdFaceSet);
        }
        public static unsafe FwPolygonalHalfSpace CreatePolygonalHalfSpace(OdDAIObjectId* hOdHalfSpace)
        {
            return new FwPolygonalHalfSpace(hOdHalfSpace);
        }
        public static unsafe FwBoxedHalfSpace CreateBoxedHalfSpace(OdDAIObjectId* hOdHalfSpace)
        {
            return new FwBoxedHalfSpace(hOdHalfSpace);
        }

        public static unsafe FwFaceBound CreateFaceBound(OdDAIObjectId* hOdFaceBound)
        {
            return new FwFaceBound(hOdFaceBound);
        }
        public static unsafe FwBrepShell CreateBrepShell(OdDAIObjectId* hOdFaceModel)
        {
            return new FwBrepShell(hOdFaceModel);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool IsExtrudedAreaBase(FwGeometry geom, ref FwExtrudedAreaSolid extrudedAreaSolid)
        {
            // On a true result extrudedAreaSolid holds the match; on false it may be left
            // unchanged.
            if (geom.GeometryType == enumGeoType.kExtrudedAreaSolid)
            {
                extrudedAreaSolid = (FwExtrudedAreaSolid)geom;
                return true;
            }
            else if (geom.GeometryType == enumGeoType.kCsgSolid)
            {
                // Direct operands are checked first; recursion then goes only into the first
                // operand that is itself a CSG solid, and the second operand is searched only when
                // the first is not one.
                FwCSGSolid csgSolid = (FwCSGSolid)geom;
                FwSolid firstOperand = csgSolid.FirstOperand;
                FwSolid secondOperand = csgSolid.SecondOperand;
                if (firstOperand.GeometryType == enumGeoType.kExtrudedAreaSolid)
                {
                    extrudedAreaSolid = (FwExtrudedAreaSolid)firstOperand;
                    return true;
                }
                else if (secondOperand.GeometryType == enumGeoType.kExtrudedAreaSolid)
                {
                    extrudedAreaSolid = (FwExtrudedAreaSolid)secondOperand;
                    return true;
                }
                if (firstOperand.GeometryType == enumGeoType.kCsgSolid)
                {
                    return IsExtrudedAreaBase(firstOperand, ref extrudedAreaSolid);
                }
                else if (secondOperand.GeometryType == enumGeoType.kCsgSolid)
                {
                    return IsExtrudedAreaBase(secondOperand, ref extrudedAreaSolid);
                }

                return false;
            }
            else if (geom.GeometryType == enumGeoType.kMappedGeometry)
            {
                // Every item in the mapped representation must pass; extrudedAreaSolid ends up
                // holding the match from the last item, and an empty geometry list returns true
                // without setting it.
                FwMappedGeometry mpGeometry = (FwMappedGeometry)geom;
                FwRepresentationMap repMap = mpGeometry.MappingSource;
                FwRepresentation mpRep = repMap.MappedRepresentation;
                foreach (FwGeometry curr in mpRep.GeometryList)
                {
                    if (!IsExtrudedAreaBase(curr, ref extrudedAreaSolid))
                        return false;
                }
                return true;
            }
            return false;
        }

        //Methods 

        //초기화~
        public virtual void Initialize()
        {
            // Clears the cache without disposing the cached placements, unlike Cleanup.
            m_odDictionary.Clear();
        }
        //해재
        public virtual void Cleanup()
        {
            // Disposes each cached placement, skipping null entries, before emptying the
            // dictionary.
            foreach(FwPlacement curr in m_odDictionary.Values)
            {
                FwPlacement T_temp = curr;
                if (T_temp != null)
                    ((IDisposable)T_temp).Dispose();


            }
            m_odDictionary.Clear();
        }
        //클리너 등록
        public virtual void RegisterMe()
        {
            // Registers this instance with the cleanup controller under both its initialize and
            // its overall registrations.
            FwCleanupController.GetInstance().RegisterIntialize(this);
            FwCleanupController.GetInstance().RegisterOverall(this);
        }

        public static FwGeometryFactory GetInstance()
        {
			if (m_instance == null)
			{
				m_instance = new FwGeometryFactory();
			}
			return m_instance;
        }

        protected FwGeometryFactory()
        {
            // Creates the shared placement cache; the field is static, so a second construction
            // would replace it.
            m_odDictionary = new Dictionary<ulong, FwPlacement>();
        }

        unsafe FwPlacement CreatePlacement(OdDAIObjectId* hOdLocalPlacement)
        {
            // Example: asking twice for the same handle yields the same key, so the second call
            // finds the entry and returns the first wrapper without building a new FwPlacement.
            ulong odLineNo = AecOdUtils.OdDAIObjectIdToUInt(hOdLocalPlacement);

            if (!m_odDictionary.ContainsKey(odLineNo))
            {
                FwPlacement newObj = new FwPlacement(hOdLocalPlacement);
                m_odDictionary.Add(odLineNo, newObj);
            }
            FwPlacement RVal = m_odDictionary[odLineNo];
            // Keeps the factory reachable until the lookup has finished.
            GC.KeepAlive(this);
            return RVal;

        }
    }

}
