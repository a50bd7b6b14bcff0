/*
 * Gathers what is needed to build a duct transition between two selected members: facing connector
 * points, system, routing preference, profile shapes, connection types, the default catalog part,
 * the connector coordinate axes, nominal sizes and the offset of the end connector from the start
 * one. The constructor runs every step inside one transaction in a fixed order, and each step
 * reads fields set by the earlier ones: the connector points pick the layout nodes, the nodes give
 * shapes and axes, and the shapes decide how sizes and axes are adjusted. Shape detection may swap
 * start and end, including the member references, so that later steps work on the reordered pair.
 * Any step that cannot produce usable data throws AecbDuctTransitionUtilityException with a
 * localized message, and callers read the results only through the read-only properties.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Aec = Autodesk.Aec;
using Hvac = Autodesk.Aec.Building.Hvac;
using Type = Autodesk.Aec.Building.DatabaseServices.Type;
using Autodesk.Aec.Building.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Aec.Building.DatabaseServices;

namespace Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility
{
    internal class AecbTransitionProperties
    {
        /// <summary>
        /// Free connector point chosen on the start member by GetStartEndPoints; it trades places
        /// with m_endPoint if GetShapesAndConnTypes reverses the pair.
        /// </summary>
        Point3d m_startPoint ;

        /// <summary>
        /// Duct direction at the start node, taken from the X axis of the node's coordinate system.
        /// </summary>
        Vector3d m_startVector;

        /// <summary>
        /// Y axis of the start node frame; the width offset is measured along it, and the oval and
        /// rectangular adjustments may rebuild it as normal × direction.
        /// </summary>
        Vector3d m_startPerpVector;

        /// <summary>
        /// Z axis of the start node frame; the height offset is measured along it, and size
        /// adjustments may replace it so that the two ends share one normal.
        /// </summary>
        Vector3d m_startNormalVector;

        BuiltInShape m_startShape = BuiltInShape.kUnknown;

        double m_startWidthorDia = 0; //this could be the width, length or diameter of the 1st duct

        double m_startHeight = 0;

        /// <summary>
        /// Stays kUnknown until GetShapesAndConnTypes runs; if only one end reports a type, that
        /// type is copied to the other end.
        /// </summary>
        ConnectionType m_startConnectionType = ConnectionType.kUnknown;

        Point3d m_endPoint ;

        Vector3d m_endVector;

        Vector3d m_endPerpVector;

        Vector3d m_endNormalVector;

        BuiltInShape m_endShape = BuiltInShape.kUnknown;

        double m_endWidthorDia = 0;

        double m_endHeight = 0;

        ConnectionType m_endConnectionType = ConnectionType.kUnknown;

        /// <summary>
        /// Set by GetSystem from the first member that has a system, otherwise from the standard
        /// duct system definition.
        /// </summary>
        ObjectId m_systemId ;

        ObjectId m_routingPreferenceId;

        /// <summary>
        /// Name of the part catalog preference style; it stays empty until GetDefaultTransitionGUID
        /// reads the style, and it is used only in the error message.
        /// </summary>
        string m_strRPName = string.Empty;

        /// <summary>
        /// Coordinates of the end point in the start connector frame, filled last by
        /// GetConnectionOffsets: Y gives the width offset, Z the height offset and X the length.
        /// </summary>
        double m_offsetWidth = 0;
        double m_offsetHeight = 0;
        double m_offsetLength = 0;

        /// <summary>
        /// Ids of the two members; they are swapped together with the shapes when the default part
        /// is defined in the reverse direction.
        /// </summary>
        ObjectId m_startId;

        ObjectId m_endId;

        /// <summary>
        /// Catalog part GUID accepted by CheckGuid; it stays null if no preference entry was looked
        /// up.
        /// </summary>
        string m_defaultGUID;

        DataRawTable m_defaultRawTable;

        /// <summary>
        /// Set by CheckGuid only when the part has both the 2D and the 3D plan data sources and
        /// neither of the justified-dimension sources; otherwise an exception is thrown instead.
        /// </summary>
        bool m_bDIN = false;

        /// <summary>
        /// Indexes of the layout nodes nearest the chosen connector points; GetCoordinates and
        /// GetSizes read profiles and frames at these nodes.
        /// </summary>
        int m_startNodeMember;

        int m_endNodeMember;

        /// <summary>
        /// Needs the working database; the order of the calls matters because each step depends on
        /// fields filled by the previous ones.
        /// </summary>
        public AecbTransitionProperties(ObjectId memberId1, ObjectId memberId2 )
        {
            Database db = HostApplicationServices.WorkingDatabase;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                m_startId = memberId1;
                m_endId = memberId2;
                Member member1 = trans.GetObject(memberId1, OpenMode.ForRead) as Member;
                Member member2 = trans.GetObject(memberId2, OpenMode.ForRead) as Member;

                // Must come first, because every later step locates layout nodes from m_startPoint
                // and m_endPoint.
                GetStartEndPoints(member1, member2);

                GetSystem(db, member1, member2);

                // Must run before GetShapesAndConnTypes, which needs the routing preference to
                // find the default part.
                GetRoutingPreference(member1, member2);

                // The members are passed by ref so that a start/end swap inside also reorders the
                // locals used by GetCoordinates and GetSizes.
                GetShapesAndConnTypes(db, trans, ref member1, ref member2);

                GetCoordinates(member1, member2);

                GetSizes(db, trans, member1, member2);

                // Runs last because it needs the final axes left after GetSizes has adjusted them.
                GetConnectionOffsets();

                trans.Commit();
            }
        }

        public ObjectId StartId
        {
            get
            {
                return m_startId;
            }
        }

        public ObjectId EndId
        {
            get
            {
                return m_endId;
            }
        }

        public ObjectId SystemId
        {
            get
            {
                return m_systemId;
            }
        }

        public ObjectId RoutingPreferenceId
        {
            get
            {
                return m_routingPreferenceId;
            }
        }

        public ConnectionType StartConnectionType
        {
            get
            {
                return m_startConnectionType;
            }
        }

        public ConnectionType EndConnectionType
        {
            get
            {
                return m_endConnectionType;
            }
        }

        public Point3d StartPoint
        {
            get
            {
                return m_startPoint;
            }
        }

        public Point3d EndPoint
        {
            get
            {
                return m_endPoint;
            }
        }

        public BuiltInShape StartShape
        {
            get
            {
                return m_startShape;
            }
        }

        public BuiltInShape EndShape
        {
            get
            {
                return m_endShape;
            }
        }

        public double StartHeight
        {
            get
            {
                return m_startHeight;
            }
        }

        public double StartWidthOrDia
        {
            get
            {
                return m_startWidthorDia;
            }
        }

        public double EndHeight
        {
            get
            {
                return m_endHeight;
            }
        }

        public double EndWidthOrDia
        {
            get
            {
                return m_endWidthorDia;
            }
        }

        public Vector3d StartVector
        {
            get
            {
                return m_startVector;
            }
        }

        public Vector3d StartPerpVector
        {
            get
            {
                return m_startPerpVector;
            }
        }

        public Vector3d StartNormalVector
        {
            get
            {
                return m_startNormalVector;
            }
        }

        public Vector3d EndVector
        {
            get
            {
                return m_endVector;
            }
        }

        public double OffsetWidth
        {
            get
            {
                return m_offsetWidth;
            }
        }

        public double OffsetLength
        {
            get
            {
                return m_offsetLength;
            }
        }

        public double OffsetHeight
        {
            get
            {
                return m_offsetHeight;
            }
        }

        public string DefaultFittingGUID
        {
            get
            {
                return m_defaultGUID;
            }
        }

        public DataRawTable DefaultFittingRawTable
        {
            get
            {
                return m_defaultRawTable;
            }
        }

        public bool DIN
        {
            get
            {
                return m_bDIN;
            }
        }

        /// <summary>
        /// Method which generates and exception message with the default properties of duct transition parts.
        /// </summary>
        public string PromptForValidPreference()
        {
            // Fills the localized format string with, in order, a newline, the preference name,
            // the localized start and end shapes and the start connection type.
            string strMessage = string.Format(AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_INVALID_PREFERENCE"),
                                              Environment.NewLine,
                                              m_strRPName,
                                              Autodesk.Aec.Building.DatabaseServices.Utility.GetLocalString(m_startShape),
                                              Autodesk.Aec.Building.DatabaseServices.Utility.GetLocalString(m_endShape),
                                              Autodesk.Aec.Building.DatabaseServices.Utility.GetLocalString(m_startConnectionType));

            return strMessage;
        }

        /// <summary>
        /// For example, 200.0 and 200.0005 compare equal, while 200.0 and 200.002 do not.
        /// </summary>
        bool FuzzyEqualDistParamsInCatalog(double val1, double val2)
        {
            // tolerance(1/1000 UnittedValue) is defined in the catalog - Look at $StandardRoot$\DistanceParam.xml
            return Aec.Utility.EqualityUtility.FuzzyEqualDistances(val1, val2, 0.001);
        }

        /// <summary>
        /// A null GUID is skipped and m_defaultGUID stays null; any other GUID must resolve to an
        /// HVAC raw part table that passes the data-source checks, or an exception is thrown.
        /// </summary>
        void CheckGuid(string strGuid)
        {
            if (strGuid != null)
            {
                // Reset so that a value from an earlier call cannot accept a part that fails the
                // checks below.
                m_bDIN = false;
                CatalogManager manager = new CatalogManager();
                DataPartLookup partLookup = manager.GetPartLookup(Domain.kHvac, strGuid);
                if (partLookup != null)
                {
                    DataRawTable rawTable = manager.GetRawPartTable(partLookup);
                    if (rawTable != null)
                    {
                        m_defaultRawTable = rawTable;
                        DataSource ds1 = rawTable.FindDataSourceByContextAndIndex((uint)Context.kHvac, (uint)Type.kType_2D);
                        DataSource ds2 = rawTable.FindDataSourceByContextAndIndex((uint)Context.kHvac, (uint)Type.kType_3D_Plan);
                        // Both HVAC data sources, 2D and 3D plan, must be present before the
                        // justified-dimension sources are examined.
                        if (ds1 != DataSource.kNil && ds2 != DataSource.kNil)
                        {
                            DataSource dsDINTop = rawTable.FindDataSourceByContextAndIndex((uint)Context.kHvacDuctDimensionJustified, (uint)IndexProperties.kIndex_1);
                            DataSource dsDINLeft = rawTable.FindDataSourceByContextAndIndex((uint)Context.kHvacDuctDimensionJustifiedLeft, (uint)IndexProperties.kIndex_1);
                            // The part passes only when neither the top nor the left
                            // justified-dimension source is present.
                            if (dsDINTop == DataSource.kNil && dsDINLeft == DataSource.kNil)
                            {
                                m_bDIN = true;
                            }
                        }
                    }
                }

                if (m_bDIN)
                {
                    m_defaultGUID = strGuid;
                }
                else
                {
                    // Reached when the part lookup or raw table is missing, or when the checks
                    // fail; the message lists the preference and the shapes in use.
                    throw new AecbDuctTransitionUtilityException(PromptForValidPreference());
                }
            }
        }

        /// <summary>
        /// Does nothing when either shape is still kUnknown; otherwise it finds the preference
        /// entry matching the two shapes and connection types and validates its GUID through
        /// CheckGuid.
        /// </summary>
        private void GetDefaultTransitionGUID(Database db, Transaction trans)
        {
            if (m_startShape != BuiltInShape.kUnknown &&
                m_endShape != BuiltInShape.kUnknown)
            {
                // Gets the id of the HVAC database variables object, which supplies the default
                // part catalog preference style.
                ObjectId dictId = Hvac.ApplicationServices.HvacDBVariables.GetInstance(db, true);
                Hvac.ApplicationServices.HvacDBVariables variable = trans.GetObject(dictId, OpenMode.ForRead) as Hvac.ApplicationServices.HvacDBVariables;
                if (variable != null)
                {
                    // Try to get the catalog parts for the preference used by the routing preference (because it was already chosen)
                    ObjectId routingRPId = m_routingPreferenceId.IsNull ? variable.DefaultPartCatalogPreferenceStyle : m_routingPreferenceId;

                    // If the id does not open as a duct part catalog preference style, the method
                    // returns without setting a GUID or a name.
                    Hvac.DatabaseServices.DuctPartCatalogPreferenceStyle rp = trans.GetObject(routingRPId, OpenMode.ForRead) as Hvac.DatabaseServices.DuctPartCatalogPreferenceStyle;
                    if (rp != null)
                    {
                        m_strRPName = rp.Name;
                        PartCatalogPreferenceCollection collection = rp.PartCatalogPreferences;

                        // Searches the preference collection with the start and end shapes and
                        // connection types, kUnknown shapes and wildcard connection types in the
                        // other slots, and the 3D plan type; it also passes whether the two shapes
                        // differ.
                        int idx = collection.Find(m_startShape, m_endShape,
                            BuiltInShape.kUnknown, BuiltInShape.kUnknown,
                                                  m_startConnectionType, m_endConnectionType,
                                                  ConnectionType.kWildCard, ConnectionType.kWildCard,
                                                  Type.kType_3D_Plan, m_startShape != m_endShape, true);
                        if (idx != -1)
                        {
                            string defaultGUID = collection[idx].PartGUID;
                            CheckGuid(defaultGUID);
                        }
                        else
                        {
                            // -1 means the preference has no entry for this shape and connection
                            // combination.
                            throw new AecbDuctTransitionUtilityException(PromptForValidPreference());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the nearest layout node on each member, reads the profile shapes and connection
        /// types there, makes the connection types agree, fetches the default part, and swaps start
        /// and end when the part is defined in the reverse direction.
        /// </summary>
        private void GetShapesAndConnTypes(Database db, Transaction trans, ref Member member1, ref Member member2)
        {
            // Get the shape

            m_startNodeMember = member1.GetClosestLayoutNode(m_startPoint);
            // The profile definition at that node gives the shape of the duct end being joined.
            ObjectId idProfileDef1 = member1.GetLayoutNodeProfileDefinitionId(m_startNodeMember);

            ProfileDefinition profDef1 = trans.GetObject(idProfileDef1, OpenMode.ForRead, false) as ProfileDefinition;

            m_endNodeMember = member2.GetClosestLayoutNode(m_endPoint);
            ObjectId idProfileDef2 = member2.GetLayoutNodeProfileDefinitionId(m_endNodeMember);

            ProfileDefinition profDef2 = trans.GetObject(idProfileDef2, OpenMode.ForRead, false) as ProfileDefinition;

            if (profDef1 != null && profDef2 != null)
            {
                m_startShape = profDef1.ProfileShape;
                m_endShape = profDef2.ProfileShape;

                m_startConnectionType = member1.GetConnectionTypeAtLayoutNode(m_startNodeMember);
                m_endConnectionType = member2.GetConnectionTypeAtLayoutNode(m_endNodeMember);

                
                // Only the unknown side is filled: for example, kUnknown and a known type X both
                // become X; if both are unknown they stay equal and the mismatch check below
                // passes.
                if (m_startConnectionType == ConnectionType.kUnknown && m_endConnectionType != ConnectionType.kUnknown)
                {
                    m_startConnectionType = m_endConnectionType;
                }
                else if (m_endConnectionType == ConnectionType.kUnknown && m_startConnectionType != ConnectionType.kUnknown)
                {
                    m_endConnectionType = m_startConnectionType;
                }

                // The default parts location for special fitting parts cannot handle mix of connection types.
                // The default transition parts location contain preferences set for example, Default Rect to Rect Transition, which caters to mix of slip and flange. 
                // Except that we do not install anything that handle a mix of bottom and center line top.
                // Parts cannot be installed for multiple combinations, because too many parts would have to get installed. Just for reducing footprint, we will 
                // limit the connection type constraints.
                if (m_startConnectionType != m_endConnectionType)
                {
                    throw new AecbDuctTransitionUtilityException(AecbRmAecbDuctTransitionUtility.AECSTR("ID_CONNECTION_TYPE_MISMATCH"));
                }

                // Needs the final shapes and connection types; it may set m_defaultGUID or throw.
                GetDefaultTransitionGUID(db, trans);

                // To compute properly ,the part should have a certain part. 
                if (m_startShape != m_endShape&&
                    m_defaultGUID!=null&&
                    m_defaultGUID.Length>0)
                {
                    CatalogManager manager = new CatalogManager();
                    DataPartLookup partLookup = manager.GetPartLookup(Domain.kHvac, m_defaultGUID);

                    // This is done because if the width of the ducts are same, they can be connected using rectangular or oval to oval transition.
                    // However, we need to set the primary dimension to fit the element width. To do this we switch the member and the positions
                    if (partLookup != null &&
                        partLookup.GetShape((uint)ShapePosition.kEnd) == m_startShape &&
                        partLookup.GetShape((uint)ShapePosition.kStart) == m_endShape)
                    {
                        ObjectId tempId;
                        BuiltInShape tempShape;
                        ConnectionType tempConnectionType;
                        Point3d tempPoint;
                        int tempNode;
                        Member tempMember;

                        // Every start/end pair read so far is exchanged, but the system and
                        // routing preference keep the values found with the original member order.
                        tempId = m_startId;
                        m_startId = m_endId;
                        m_endId = tempId;

                        tempShape = m_startShape;
                        m_startShape = m_endShape;
                        m_endShape = tempShape;

                        tempConnectionType = m_startConnectionType;
                        m_startConnectionType = m_endConnectionType;
                        m_endConnectionType = tempConnectionType;

                        tempPoint = m_startPoint;
                        m_startPoint = m_endPoint;
                        m_endPoint = tempPoint;

                        tempNode = m_startNodeMember;
                        m_startNodeMember = m_endNodeMember;
                        m_endNodeMember = tempNode;

                        // Reassigning the ref parameters makes the constructor's member1 and
                        // member2 follow the swap.
                        tempMember = member1;
                        member1 = member2;
                        member2 = tempMember;
                    }
                }
            }
            else
                throw new AecbDuctTransitionUtilityException(AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_UNABLE_TO_GET_INFORMATION"));
        }

        /// <summary>
        /// Copies the X, Y and Z axes of each node's coordinate system, then checks that two
        /// rectangular or oval ends are not twisted relative to each other.
        /// </summary>
        private void GetCoordinates(Member member1, Member member2)
        {
            Matrix3d matrix1 = member1.GetLayoutNodeCoordinateSystem(m_startNodeMember);
            Matrix3d matrix2 = member2.GetLayoutNodeCoordinateSystem(m_endNodeMember);

            CoordinateSystem3d coordSystem1 = matrix1.CoordinateSystem3d;
            CoordinateSystem3d coordSystem2 = matrix2.CoordinateSystem3d;

            m_startVector = coordSystem1.Xaxis;
            m_startPerpVector = coordSystem1.Yaxis;
            m_startNormalVector = coordSystem1.Zaxis;

            m_endVector = coordSystem2.Xaxis;
            m_endPerpVector = coordSystem2.Yaxis;
            m_endNormalVector = coordSystem2.Zaxis;

            // If both are rectangular or oval, they both must be aligned along the same plane. 
            if ((m_startShape == BuiltInShape.kRectangular || m_startShape == BuiltInShape.kOval) &&
                (m_endShape == BuiltInShape.kRectangular || m_endShape == BuiltInShape.kOval))
            {
                // The perpendicular axes must be parallel or at right angles; for example, an end
                // rotated 30 degrees about its duct axis relative to the other end fails this
                // test.
                if (!(m_startPerpVector.IsParallelTo(m_endPerpVector)) &&
                    !(m_startPerpVector.IsPerpendicularTo(m_endPerpVector)))
                {
                    throw new AecbDuctTransitionUtilityException(AecbRmAecbDuctTransitionUtility.AECSTR("ID_NOT_ALIGNED"));
                }
            }
        }

        /// <summary>
        /// For each rectangular end whose Y axis is closer to world Z than its Z axis is, it swaps
        /// width and height and makes the normal the upward Y axis, so height is measured
        /// vertically.
        /// </summary>
        void AlignRectangularConnectorsToWorldZ()
        {
            if (m_startShape == BuiltInShape.kRectangular)
            {
                double dotProduct = m_startPerpVector.DotProduct(Vector3d.ZAxis);
                // Compares absolute dot products: for example, with Y = (0,0,1) and Z = (0,-1,0)
                // the values are 1 and 0, so the end is reoriented.
                if (Math.Abs(dotProduct) > Math.Abs(m_startNormalVector.DotProduct(Vector3d.ZAxis)))
                {
                    // Dimension Adjustment
                    double tempHt = m_startHeight;
                    m_startHeight = m_startWidthorDia;
                    m_startWidthorDia = tempHt;

                    // Coordinate axis.
                    m_startNormalVector = (dotProduct > 0) ? m_startPerpVector : -m_startPerpVector;
                    m_startPerpVector = m_startNormalVector.CrossProduct(m_startVector);
                }
            }

            if (m_endShape == BuiltInShape.kRectangular)
            {
                double dotProduct = m_endPerpVector.DotProduct(Vector3d.ZAxis);
                // The same test as for the start, applied with the end's own axes and sizes.
                if (Math.Abs(dotProduct) > Math.Abs(m_endNormalVector.DotProduct(Vector3d.ZAxis)))
                {
                    // Dimension Adjustment
                    double tempHt = m_endHeight;
                    m_endHeight = m_endWidthorDia;
                    m_endWidthorDia = tempHt;

                    // Coordinate axis.
                    m_endNormalVector = (dotProduct > 0) ? m_endPerpVector : -m_endPerpVector;
                    m_endPerpVector = m_endNormalVector.CrossProduct(m_endVector);
                }
            }
        }

        /// <summary>
        /// Makes the width of each oval end its larger dimension: for example, width 200 and height
        /// 400 become width 400 and height 200, with the old Y axis becoming the normal and Y
        /// rebuilt as normal × direction.
        /// </summary>
        void AdjustOvalConnectors()
        {
            if (m_startShape == BuiltInShape.kOval &&
                m_startWidthorDia < m_startHeight)
            { 
                // swap height and width
                double tempHt = m_startHeight;
                m_startHeight = m_startWidthorDia;
                m_startWidthorDia = tempHt;

                m_startNormalVector = m_startPerpVector;
                m_startPerpVector = m_startNormalVector.CrossProduct(m_startVector);
            }

            if (m_endShape == BuiltInShape.kOval &&
                m_endWidthorDia < m_endHeight)
            {
                // swap height and width
                double tempHt = m_endHeight;
                m_endHeight = m_endWidthorDia;
                m_endWidthorDia = tempHt;

                m_endNormalVector = m_endPerpVector;
                m_endPerpVector = m_endNormalVector.CrossProduct(m_endVector);
            }

        }

        /// <summary>
        /// Reads nominal sizes at the chosen nodes, normalizes oval and then rectangular
        /// orientation, and finally rotates one end's frame 90 degrees when the two ends are turned
        /// against each other, so that both ends share one normal.
        /// </summary>
        private void GetSizes(Database db, Transaction trans, Member member1, Member member2)
        {
            // The profiles are read again at the current nodes, which GetShapesAndConnTypes may
            // have swapped.
            ObjectId idProfileDef1 = member1.GetLayoutNodeProfileDefinitionId(m_startNodeMember);
            ProfileDefinition profDef1 = trans.GetObject(idProfileDef1, OpenMode.ForRead, false)
                                                                                       as ProfileDefinition;
            ObjectId idProfileDef2 = member2.GetLayoutNodeProfileDefinitionId(m_endNodeMember);
            ProfileDefinition profDef2 = trans.GetObject(idProfileDef2, OpenMode.ForRead, false)
                                                                                       as ProfileDefinition;
            if (profDef1 != null && profDef2 != null)
            {
                m_startWidthorDia = profDef1.NominalWidth;
                m_startHeight = profDef1.NominalHeight;
                m_endWidthorDia = profDef2.NominalWidth;
                m_endHeight = profDef2.NominalHeight;
                // The oval adjustment runs before the rectangular one; each changes only the ends
                // of its own shape.
                AdjustOvalConnectors();
                AlignRectangularConnectorsToWorldZ();

                            
                if (m_startShape == BuiltInShape.kRectangular ||
                    m_startShape == BuiltInShape.kOval )
                {
                    if (m_endShape == BuiltInShape.kOval)
                    {
                        double dotprod = Math.Abs(m_startPerpVector.DotProduct(m_endNormalVector));
                        double dotprod2 = Math.Abs(m_startNormalVector.DotProduct(m_endNormalVector));
                        // A start Y axis closer to the end normal than the start Z axis is means
                        // the start is turned 90 degrees: for example, start Y = (0,0,1), start Z
                        // = (0,1,0) and end Z = (0,0,1) give 1 > 0.
                        if (dotprod > dotprod2)//for e.g. rect to square elbow
                        {
                            // For a rectangular oval we need to swap the normal for the two connectors if they are perpendicular
                            if (m_startShape == BuiltInShape.kRectangular)
                            {
                                // swap width and heights
                                m_startHeight = profDef1.NominalWidth;
                                // Width and height are taken again straight from the profile,
                                // transposed, replacing whatever the earlier adjustments left for
                                // the start.
                                m_startWidthorDia = profDef1.NominalHeight;

                                // The start takes over the end normal, and its Y axis is rebuilt
                                // as normal × direction so that the frame stays right-handed.
                                m_startNormalVector = m_endNormalVector;
                                m_startPerpVector = m_startNormalVector.CrossProduct(m_startVector);
                            }
                            else
                            {
                                // An oval start whose width and height agree within 0.001 is
                                // symmetric, so it can take over the end normal without changing
                                // its sizes.
                                if (FuzzyEqualDistParamsInCatalog(m_startWidthorDia, m_startHeight))
                                {
                                    m_startNormalVector = m_endNormalVector;
                                    m_startPerpVector = m_startNormalVector.CrossProduct(m_startVector);
                                }
                                else if (!FuzzyEqualDistParamsInCatalog(m_endWidthorDia, m_endHeight))
                                {
                                    // Thrown when neither oval is equal-sided, for example a
                                    // 400×200 start and a 300×150 end turned 90 degrees against
                                    // each other.
                                    throw new AecbDuctTransitionUtilityException(AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_SIZE_UNSUPPORTED"));
                                }
                            }
                        }
                    }
                    else if (m_endShape == BuiltInShape.kRectangular)
                    {
                        // Mirrors the oval case: the end Y axis is compared with the start normal
                        // to detect a 90-degree turn.
                        double dotprod = Math.Abs(m_endPerpVector.DotProduct(m_startNormalVector));
                        double dotprod2 = Math.Abs(m_endNormalVector.DotProduct(m_startNormalVector));

                        if (dotprod > dotprod2)// handles case for e.g. send the square duct end as first in the overload
                        {
                            // swap width and heights
                            m_endHeight = profDef2.NominalWidth;
                            // The end's sizes are transposed from the profile, and the end takes
                            // over the start normal.
                            m_endWidthorDia = profDef2.NominalHeight;

                            m_endNormalVector = m_startNormalVector;
                            m_endPerpVector = m_endNormalVector.CrossProduct(m_endVector);
                        }
                    }
                }
                else if (m_startShape == BuiltInShape.kRound &&
                        (m_endShape == BuiltInShape.kRectangular ||
                         m_endShape == BuiltInShape.kOval))//for e.g. a square to round elbow - target should "turn with" the source
                {
                    // A round start takes its normal from the rectangular or oval end, so both
                    // frames share one up direction for the offset calculation.
                    m_startNormalVector = m_endNormalVector;
                    m_startPerpVector = m_startNormalVector.CrossProduct(m_startVector);
                }
            }
            else
            {
                throw new AecbDuctTransitionUtilityException(AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_UNABLE_TO_GET_INFORMATION"));
            }
        }

        /// <summary>
        /// The first member's system wins, then the second's, and the database's standard duct
        /// system definition is used when neither has one.
        /// </summary>
        private void GetSystem(Database db, Member member1, Member member2)
        {
            // Looked up before the checks, although it is used only when both members lack a
            // system.
            ObjectId idDefaultSys = Hvac.DatabaseServices.DictionaryDuctSystemDefinition.GetStandardDefinition(db);

            // Get the valid system for the element for which the truck root is rendered
            ObjectId idSys1 = member1.SystemId;
            ObjectId idSys2 = member2.SystemId;

            if (idSys1 != ObjectId.Null)
            {
                m_systemId = member1.SystemId;
            }
            else if (idSys2 != ObjectId.Null)
            {
                m_systemId = idSys2;
            }
            else
            {
                m_systemId = idDefaultSys;
            }
        }

        /// <summary>
        /// The first member's routing preference wins; if both are null, GetDefaultTransitionGUID
        /// falls back to the default part catalog preference style.
        /// </summary>
        private void GetRoutingPreference(Member member1, Member member2)
        {
            // Get the valid preference for the element.
            m_routingPreferenceId = GetRoutingPreference(member1);

            if (m_routingPreferenceId.IsNull)
            {
                m_routingPreferenceId = GetRoutingPreference(member2);
            }
        }

        /// <summary>
        /// Only ducts and duct fittings carry a routing preference; any other member type yields
        /// ObjectId.Null.
        /// </summary>
        private ObjectId GetRoutingPreference(Member member)
        {
            ObjectId idRP = ObjectId.Null;

            Hvac.DatabaseServices.Duct duct = member as Hvac.DatabaseServices.Duct;
            if (duct != null)
            {
                idRP = duct.RoutingPreferenceId;
            }
            else
            {
                Hvac.DatabaseServices.DuctFitting ductFitting = member as Hvac.DatabaseServices.DuctFitting;
                if (ductFitting != null)
                {
                    idRP = ductFitting.RoutingPreferenceId;
                }
            }

            return idRP;
        }
      
        /// <summary>
        /// Expresses the end point in the start connector frame: for example, a start at (10,0,0)
        /// with world-aligned axes and an end at (30,5,2) give length 20, width offset 5 and height
        /// offset 2.
        /// </summary>
        private void GetConnectionOffsets()
        {
            // Align start node with world axis.
            Matrix3d matrixAlign = Matrix3d.AlignCoordinateSystem(m_startPoint, m_startVector, m_startPerpVector,
                                                                                 m_startNormalVector,
                                                                 Point3d.Origin,
                                                                 Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis);
            
            Point3d pt = m_endPoint;
            pt = pt.TransformBy(matrixAlign);

            m_offsetWidth = pt.Y;
            m_offsetHeight = pt.Z;
            m_offsetLength = pt.X;

        }

        /// <summary>
        /// Tries every pair of unconnected, non-curve HVAC connectors on the two members and keeps
        /// the closest pair that face each other, the second lying ahead of the first.
        /// </summary>
        void GetStartEndPoints(Member member1, Member member2)
        {
            ConnectionComponentMemberCollection collection1 = member1.ConnectionComponentMembers;
            ConnectionComponentMemberCollection collection2 = member2.ConnectionComponentMembers;
            
            // -1 marks that no pair has been accepted yet, so the first valid pair is always
            // taken.
            double minDist = -1;
            bool bFound = false;
            foreach (ConnectionComponentMember ccm1 in collection1)
            {
                if (ccm1.Domain == Domain.kHvac)
                {
                    // Curve Connectors connect along the length. 
                    if (ccm1.IsCurveConnector == false)
                    {
                        Point3d ccm1_pt = ccm1.Point;
                        // Connectors that already have connected objects are skipped, so only free
                        // ends are considered.
                        if (member1.GetConnectedObjectsAtPoint(ccm1_pt).Count == 0) // if the point is not connected already.  
                        {
                            // Pass in the inbound vector - calculating using the center line and the angle.  
                            Vector3d ccm1_dir = member1.GetLayoutNodeDirectionAtPoint(ccm1_pt);
                            foreach (ConnectionComponentMember ccm2 in collection2)
                            {
                                // Curve Connectors connect along the length. 
                                if (ccm2.Domain == Domain.kHvac)
                                {
                                    if (ccm2.IsCurveConnector == false)
                                    {
                                        Point3d ccm2_pt = ccm2.Point;
                                        if (member2.GetConnectedObjectsAtPoint(ccm2_pt).Count == 0)  // if the point is not connected already.  
                                        {
                                            // Pass in the inbound vector - calculating using the center line and the angle.  
                                            Vector3d ccm2_dir = member2.GetLayoutNodeDirectionAtPoint(ccm2_pt);

                                            Vector3d tempVect = ccm2_pt - ccm1_pt;
                                            // An angle below 90 degrees means ccm2 lies in front
                                            // of ccm1 along ccm1's direction.
                                            double Angle2 = ccm1_dir.GetAngleTo(tempVect);
            
                                            // The directions must lie on one line but point
                                            // opposite ways, for example (1,0,0) against (-1,0,0),
                                            // with ccm2 ahead of ccm1.
                                            if (ccm1_dir.IsParallelTo(ccm2_dir) && 
                                               !ccm1_dir.IsCodirectionalTo(ccm2_dir) &&
                                               Angle2 < Math.PI/2)
                                            {
                                                // Keeps the nearest pair; because the test uses <=,
                                                // a later pair at the same distance replaces an
                                                // earlier one.
                                                double dist = ccm1_pt.DistanceTo(ccm2_pt);
                                                // Look for the closest nodes. In order to prevent selecting points that are way up north  or defining a huge truck root. 
                                                if (dist <= minDist ||
                                                    minDist < 0)
                                                {
                                                    minDist = dist;
                                                    // Return the orginal point, not the normalized point returned by the method. 
                                                    m_startPoint = ccm1.Point;
                                                    m_endPoint = ccm2.Point;
                                                    bFound = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // If the parts are not aligned bottom to bottom or nothing else found - the command terminates
            if (!bFound)
            {
                // Thrown when no pair passes the tests, for example when the two free ends do not
                // face each other.
                throw new AecbDuctTransitionUtilityException(AecbRmAecbDuctTransitionUtility.AECSTR("ID_NOT_ALIGNED"));
            }
        }
    }
}
