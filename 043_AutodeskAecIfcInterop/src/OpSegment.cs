/*
 * Base for MEP segments exported as IFC flow segments. createStyleBaseGeometry gives the IFC type
 * a representation map: each of the style's profiles extruded as a solid. GenerateBody then tries
 * CreateMappedRepresentation, which uses CreateMappedGeometry to place the type's first map at the
 * segment start, aligned and scaled along the start-to-end direction. If the style has no map, the
 * segment has zero length or the body is ruled out, the base class's body is used instead.
 */
using System;
using System.Collections.Generic;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Aec.DatabaseServices;
using ObjectId = Autodesk.AutoCAD.DatabaseServices.ObjectId;
using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.Ifc.FrameWork;

using Autodesk.Aec.Ifc.Interop.res;


namespace Autodesk.Aec.Ifc.Interop
{
	public class OpSegment : OpBldSrvMember
	{
		protected override string IfcAttributePPSetString()
		{
			return s_propIfcFlowSegment;
		}

		/// <summary>
		/// Returned by IfcAttributePPSetString as this object's property set name.
		/// </summary>
		public static readonly string s_propIfcFlowSegment = "IfcFlowSegment";

		/// <summary>
		/// Sets only the object entity; subclasses set the resource name and type entity.
		/// </summary>
		public OpSegment(ObjectId id, Matrix3d transformation)
		: base(id, transformation)
		{
			IfcObjEnt = IFCMEPObjEnt.IfcFlowSegment;
		}

		public OpSegment(Autodesk.Aec.Ifc.FrameWork.FwProductBase obj)
		:base(obj)
		{
		}

		/// <summary>
		/// Returns null when the object is not a member or no mapped item results, and GenerateBody
		/// then falls back to the base body.
		/// </summary>
		protected FwRepresentation CreateMappedRepresentation(string repIdentifier)
		{
			Member mepObj = AcadObjectId.GetObject(OpenMode.ForRead) as Member;
			if (null == mepObj)
			{
				return null;
			}

			Curve curve = mepObj.BaseCurve;

			// Maps the whole member from its start point to its end point.
			IList<FwGeometry> geometryItemList = CreateMappedGeometry(mepObj.StartPoint, mepObj.EndPoint, 0, 1);
			if (0 == geometryItemList.Count)
			{
				return null;
			}

			FwRepresentation fwRep = new FwRepresentation(repIdentifier);
			fwRep.GeometryList = geometryItemList;

			return fwRep;
		}

		/// <summary>
		/// Electrical and HVAC segments skip the mapped body when they have insulation or any
		/// connector of type Connector1 to Connector11. Segments in any other domain always try the
		/// mapped body first.
		/// </summary>
		protected override void GenerateBody(Autodesk.Aec.Building.DatabaseServices.Member aecbObj)
		{
			bool bCreateBody = true;
			if ((aecbObj.Domain == Autodesk.Aec.Building.DatabaseServices.Domain.Electrical) || (aecbObj.Domain == Autodesk.Aec.Building.DatabaseServices.Domain.HVAC))
			{
				if (aecbObj.InsulationThickness > 0.0)
				{
					bCreateBody = false;
				}
				else
				{
					// An exception while reading connectors is logged and leaves bCreateBody true,
					// so the mapped body is still tried.
					try
					{
						ConnectionComponentMemberCollection comps = aecbObj.ConnectionComponentMembers;

						foreach (ConnectionComponentMember comp in comps)
						{
							Autodesk.Aec.Building.DatabaseServices.ConnectionType ct1 = comp.ConnectionType;

							if ((ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector1) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector2) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector3) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector4) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector5) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector6) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector7) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector8) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector9) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector10) ||
								(ct1 == Autodesk.Aec.Building.DatabaseServices.ConnectionType.Connector11))
							{
								bCreateBody = false;
								break;
							}
						}
					}
					catch (Autodesk.AutoCAD.Runtime.Exception e)
					{
						OpLogger.LogAppException((OpObjectBase)this, e);
					}
					catch (System.Exception e)
					{
						OpLogger.LogAppException((OpObjectBase)this, e);
					}
				}
			}

			if (bCreateBody)
			{
				FwRepresentation fwRep = CreateMappedRepresentation("Body");
				if (null != fwRep)
				{
					FwProductBase fwObj = FwObject;
					fwObj.GeoRep.Add(fwRep);
				}
				else
				{
					// A null representation lets the base body be generated instead.
					bCreateBody = false;
				}
			}

			if ((!bCreateBody))
			{
				base.GenerateBody(aecbObj);
			}
		}

		/// <summary>
		/// Only a segment style with a valid profile definition and a non-null profile gets a map.
		/// Otherwise the type has no maps, and CreateMappedGeometry produces nothing.
		/// </summary>
		protected override void createStyleBaseGeometry(Autodesk.Aec.Building.DatabaseServices.DictionaryRecord bsStyle, FwStyleBase fwBsStyle)
		{
			SegmentStyle segmentStyle = bsStyle as SegmentStyle;
			if (null != segmentStyle)
			{
				ObjectId id = segmentStyle.ProfileDefinitionId;
				if (OpUtils.IsValidObjectId(id))
				{
					Autodesk.Aec.Building.DatabaseServices.ProfileDefinition profileDef = id.GetObject(OpenMode.ForRead) as Autodesk.Aec.Building.DatabaseServices.ProfileDefinition;
					Autodesk.Aec.Geometry.Profile profile = profileDef.Profile;
					if (null != profile)
					{
						IList<Autodesk.Aec.Ifc.FrameWork.FwProfile> fwProfileList = OpGeometryFactory.GetInstance().CreateProfile(profile);
						// Offsets the profile by its negated centroid; for example, a centroid at
						// (2, 3) gives an insert point of (0, -2, -3).
						FwPoint insertPoint = new FwPoint(0, -profile.Centroid.X, -profile.Centroid.Y);

						FwVector longitudinalAxis = new FwVector(0, 1, 0);
						FwVector depthAxis = new FwVector(0.0, 0.0, 1.0);
						FwVector widthAxis = new FwVector(1.0, 0.0, 0.0);
						FwCoordinate coordinate = new FwCoordinate(insertPoint, longitudinalAxis, depthAxis, widthAxis);

						IList<FwGeometry> fwGeometryList = new List<FwGeometry>();
						// One extruded solid is added per profile returned by the factory, and all
						// share the same placement.
						foreach (FwProfile fwProfile in fwProfileList)
						{
							fwProfile.Name = "segment";
							FwExtrudedAreaSolid extrudedAreaSolid = new FwExtrudedAreaSolid(new FwVector(0, 0, 1), coordinate, fwProfile);
							fwGeometryList.Add(extrudedAreaSolid);
						}

						FwRepresentation fwRep = new FwRepresentation("Body");
						fwRep.GeometryList = fwGeometryList;

						// The representation map itself is defined at the origin with identity
						// axes.
						FwPoint basePoint = new FwPoint(0, 0, 0);
						FwVector longAxis = new FwVector(1, 0, 0);
						FwVector depAxis = new FwVector(0, 1, 0);
						FwVector wdtAxis = new FwVector(0, 0, 1);
						FwCoordinate bsCoordinate = new FwCoordinate(basePoint, longAxis, depAxis, wdtAxis);
						FwRepresentationMap repMap = new FwRepresentationMap(bsCoordinate, fwRep);
						fwBsStyle.AddRepresentationMap(repMap);
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty list when the points coincide, the style has no maps, or its first map
		/// is null; otherwise it returns one mapped item.
		/// </summary>
		protected IList<FwGeometry> CreateMappedGeometry(Point3d s, Point3d e, int startNodeIndex, int endNodeIndex)
		{
			IList<FwGeometry> geometryLst = new List<FwGeometry>();

			// Both points are taken into the segment's geometry ECS through its inverse, so every
			// axis below is in that frame.
			Segment segment = AcadObjectId.GetObject(OpenMode.ForRead) as Segment;
			Matrix3d geoEcs = segment.GeoEcs;
			Matrix3d geoEcsInvert = geoEcs.Inverse();
			bool bIsRightHand = OpUtils.IsRightHand(geoEcs);
			s = s.TransformBy(geoEcsInvert);
			e = e.TransformBy(geoEcsInvert);

			Vector3d longAxis = new Vector3d(e.X - s.X, e.Y - s.Y, e.Z - s.Z);
			Vector3d zVector = new Vector3d(0, 0, 1);
			// Atan(1) * 2 is pi/2, so verAxis is the long axis turned a quarter turn about Z; for
			// example, (1, 0, 0) becomes (0, 1, 0).
			Vector3d verAxis = longAxis.RotateBy(Math.Atan(1.0) * 2.0, zVector);
			// Normalisation is skipped for zero-length vectors, which avoids dividing by zero.
			if (longAxis.Length != 0)
			{
				longAxis = longAxis.DivideBy(longAxis.Length);
			}
			if (verAxis.Length != 0)
			{
				verAxis = verAxis.DivideBy(verAxis.Length);
			}
			Vector3d wdtAxis = new Vector3d(e.X - s.X, e.Y - s.Y, e.Z - s.Z);
			if (wdtAxis.Length != 0)
			{
				wdtAxis = wdtAxis.DivideBy(wdtAxis.Length);
			}

			double length = s.DistanceTo(e);
			if (length > 0.0)
			{
				FwPoint targetPoint = new FwPoint(s.X, s.Y, s.Z);
				IList<FwRepresentationMap> repMaps = FwObject.Style.RepresentationMaps;
				if (repMaps.Count > 0)
				{
					FwRepresentationMap repMap = repMaps[0];
					if (null != repMap)
					{
						FwMappedGeometry geometryItem = new FwMappedGeometry(repMap, targetPoint);
						// Only Axis1 is stretched, to the segment length. For example, s = (0, 0,
						// 0) and e = (3, 4, 0) give length 5, Axis1 (0.6, 0.8, 0) and, for a
						// right-handed ECS, Axis2 (-0.8, 0.6, 0).
						geometryItem.Scale1 = length;
						geometryItem.Scale2 = 1.0;
						geometryItem.Scale3 = 1.0;

						geometryItem.Axis1 = new FwVector(longAxis.X, longAxis.Y, longAxis.Z);
						// A left-handed geometry ECS reverses Axis2.
						if (bIsRightHand)
						{
							geometryItem.Axis2 = new FwVector(verAxis.X, verAxis.Y, verAxis.Z);
						}
						else
						{
							geometryItem.Axis2 = new FwVector(-verAxis.X, -verAxis.Y, -verAxis.Z);
						}
						// Axis3 is always local Z, whatever the slope of the segment.
						geometryItem.Axis3 = new FwVector(0, 0, 1);

						geometryItem.Axis1.VectorType = enumVectorType.kDirection;
						geometryItem.Axis2.VectorType = enumVectorType.kDirection;
						geometryItem.Axis3.VectorType = enumVectorType.kDirection;

						geometryLst.Add(geometryItem);
					}
				}
			}

			return geometryLst;
		}
	}
}
