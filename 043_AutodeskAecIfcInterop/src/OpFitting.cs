/*
 * Exports building-services fitting objects to IFC as IfcFlowFitting entities, preferring a shared
 * mapped body over geometry built for each instance. When the style is exported,
 * createStyleBaseGeometry turns the fitting definition's body, or failing that the fitting's own
 * body, into a representation map with an identity placement. GenerateBody then refers to that map
 * through CreateMappedRepresentation and CreateMappedGeometry. The bUseMappedItem flag ties these
 * steps together: once it is cleared, the base class generates the body instead.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.Ifc.FrameWork;
using System.Collections.Generic;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.Ifc.Customized;

namespace Autodesk.Aec.Ifc.Interop
{
    public class OpFitting : OpBldSrvMember
    {
        public static readonly String s_propIfcFlowFitting = "IfcFlowFitting";
        /// <summary>
        /// Defaults to false, and only the ObjectId constructor sets it to true, so objects built
        /// from an FwProductBase always take the base body path in GenerateBody.
        /// </summary>
        private bool bUseMappedItem;

        protected override String IfcAttributePPSetString()
        {
            return OpFitting.s_propIfcFlowFitting;
        }

        public OpFitting(ObjectId id, Matrix3d transformation)
            : base(id, transformation)
        {
            bUseMappedItem = true;
            IfcObjEnt = IFCMEPObjEnt.IfcFlowFitting;
        }

        /// <summary>
        /// Leaves bUseMappedItem false, so no mapped representation is attempted for these objects.
        /// </summary>
        public OpFitting(FwProductBase obj)
            : base(obj)
        {
        }

        protected override void GenerateBody(Member aecbObj)
        {
            if (bUseMappedItem)
            {
                // Only HVAC and piping members are screened further; members of other domains keep
                // the mapped path while the flag is still true.
                if (aecbObj.Domain == Domain.DomainHvac || aecbObj.Domain == Domain.DomainPiping)
                {
                    if (aecbObj.InsulationThickness > 0.0)
                        bUseMappedItem = false;
                    else
                    {
                        // If reading the connection members throws, the error is logged and the
                        // flag is left unchanged, so the mapped representation is still attempted.
                        try
                        {
                            ConnectionComponentMemberCollection connMemCol = aecbObj.ConnectionComponentMembers;
                            foreach (ConnectionComponentMember connMem in connMemCol)
                            {
                                ConnectionType connType = connMem.ConnectionType;
                                // Elbows, crosses, transitions and perpendicular taps force
                                // instance geometry; the first such connection clears the flag and
                                // ends the loop.
                                if (connType == ConnectionType.Elbow45 ||
                                    connType == ConnectionType.Elbow90 ||
                                    connType == ConnectionType.Elbow15 ||
                                    connType == ConnectionType.Elbow30 ||
                                    connType == ConnectionType.Cross ||
                                    connType == ConnectionType.Transition ||
                                    connType == ConnectionType.Transition_Concentric ||
                                    connType == ConnectionType.Transition_Eccentric ||
                                    connType == ConnectionType.TapPerpendicular ||
                                    connType == ConnectionType.TapPerpendicularLateral ||
                                    connType == ConnectionType.TapPerpendicularSaddle)
                                {
                                    bUseMappedItem = false;
                                    break;
                                }
                            }
                        }
                        catch (Autodesk.AutoCAD.Runtime.Exception ex)
                        {
                            OpLogger.LogAppException(this, ex);
                        }
                        catch (System.Exception ex)
                        {
                            OpLogger.LogAppException(this, ex);
                        }
                    }
                }
            }

            if (bUseMappedItem)
            {
                FwRepresentation bodyRep = this.CreateMappedRepresentation("Body");
                // A null result, for example when the style has no representation map, clears the
                // flag so the base body is generated below instead.
                if (bodyRep != null)
                {
                    FwProductBase fwObj = FwObject;
                    fwObj.GeoRep.Add(bodyRep);
                }
                else
                    bUseMappedItem = false;

            }
            // Reached when any earlier check cleared the flag, including a failed mapped
            // representation.
            if (bUseMappedItem == false)
                base.GenerateBody(aecbObj);
        }

        protected override void createStyleBaseGeometry(DictionaryRecord bsStyle, FwStyleBase fwBsStyle)
        {

            FittingStyle fittStyle = bsStyle as FittingStyle;
            // Cross-referenced styles get no shared map and switch this exporter to instance
            // geometry.
            if (fittStyle.Type == ObjectOverrideBasicEnumType.CrossReferenced)
            {
                bUseMappedItem = false;
                return;
            }


            Fitting fitt = AcadObjectId.GetObject(OpenMode.ForRead) as Fitting;
            ObjectId mddefid = fitt.FittingDefinition;
            // With no valid definition no map is added, so CreateMappedGeometry later returns an
            // empty list and GenerateBody falls back to the base body.
            if (OpUtils.IsValidObjectId(mddefid) == false) return;

            FittingDefinition fitdef = mddefid.GetObject(OpenMode.ForRead) as FittingDefinition;
            // The map is built only when the fitting's definition belongs to the style being
            // exported.
            if (fitdef != null && fitdef.StyleId == fittStyle.ObjectId)
            {
                Autodesk.Aec.Modeler.Body body = null;


                try
                {
                    body = fitdef.Body;
                }
                catch (Autodesk.AutoCAD.Runtime.Exception acadEx)
                {
                    // NotInDatabase and InvalidInput are not logged; the body stays null and the
                    // fitting's own body is tried next.
                    if (acadEx.ErrorStatus != ErrorStatus.NotInDatabase
                        && acadEx.ErrorStatus != ErrorStatus.InvalidInput)
                        OpLogger.LogAppException(this, acadEx);
                }
                catch (System.Exception ex)
                {
                    OpLogger.LogAppException(this, ex);
                }

                if (null == body || false == body.IsValid || true == body.IsNull)
                {
                    try
                    {
                        // The instance body is moved through the inverse of its ECS into the
                        // fitting's local frame, which the identity placement of the map below
                        // expects.
                        body = fitt.Body;
                        body.Transform(fitt.Ecs.Inverse());
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception acadEx)
                    {
                        if (acadEx.ErrorStatus != ErrorStatus.NotInDatabase)
                            OpLogger.LogAppException(this, acadEx);
                    }
                    catch (System.Exception ex)
                    {
                        OpLogger.LogAppException(this, ex);
                    }
                }


                // If neither body is usable, the style gets no representation map.
                if (null == body || false == body.IsValid || true == body.IsNull)
                    return;

                IList<FwGeometry> geoList = new List<FwGeometry>();

                FwGeometry fittingGeo = CmStream.CreateFwGeometryFromAModelerBody(body);
                if (fittingGeo == null) return;

                geoList.Add(fittingGeo);

                FwRepresentation rep = new FwRepresentation("Body");
                rep.GeometryList = geoList;

                // Identity placement: origin at zero and unit X, Y and Z axes, so the stored body
                // keeps its local coordinates.
                FwCoordinate coord = new FwCoordinate(new FwPoint(0.0, 0.0, 0.0),
                        new FwVector(1, 0, 0),
                        new FwVector(0, 1, 0),
                        new FwVector(0, 0, 1));

                FwRepresentationMap map = new FwRepresentationMap(coord, rep);
                // CreateMappedGeometry reads this map back as the first entry of the style's
                // RepresentationMaps.
                fwBsStyle.AddRepresentationMap(map);

            }
        }


        protected IList<FwGeometry> CreateMappedGeometry(Fitting fitting)
        {
            IList<FwGeometry> geos = new List<FwGeometry>();

            FwPoint origin = new FwPoint(0, 0, 0);

            // Only the first map is used; an absent or empty list yields an empty geometry list.
            IList<FwRepresentationMap> repMaps = FwObject.Style.RepresentationMaps;
            if (repMaps != null && repMaps.Count > 0)
            {
                FwRepresentationMap repMap = repMaps[0];
                if (repMap != null)
                {
                    FwMappedGeometry mappedGeo = new FwMappedGeometry(repMap, origin);
                    mappedGeo.Scale1 = 1.0;
                    mappedGeo.Scale2 = 1.0;
                    mappedGeo.Scale3 = 1.0;

                    mappedGeo.Axis1 = new FwVector(1.0, 0, 0);
                    // For a mirrored fitting, IsRightHand returns false and Axis2 becomes (0, -1,
                    // 0), mirroring the shared body across its local X-Z plane; all scales stay at
                    // 1.
                    mappedGeo.Axis2 = new FwVector(0.0, OpUtils.IsRightHand(fitting.Ecs) ? 1 : -1, 0);
                    mappedGeo.Axis3 = new FwVector(0.0, 0, 1.0);

                    mappedGeo.Axis1.VectorType = enumVectorType.kDirection;
                    mappedGeo.Axis2.VectorType = enumVectorType.kDirection;
                    mappedGeo.Axis3.VectorType = enumVectorType.kDirection;

                    geos.Add(mappedGeo);
                }
            }

            return geos;
        }


        protected FwRepresentation CreateMappedRepresentation(String repIdentifier)
        {
            Fitting fitting = AcadObjectId.GetObject(OpenMode.ForRead) as Fitting;
            if (fitting == null) return null;

            IList<FwGeometry> geoList = CreateMappedGeometry(fitting);
            // No mapped geometry means no representation, which tells GenerateBody to fall back to
            // the base body.
            if (geoList.Count == 0) return null;

            FwRepresentation rep = new FwRepresentation(repIdentifier);
            rep.GeometryList = geoList;

            return rep;
        }
    }
}
