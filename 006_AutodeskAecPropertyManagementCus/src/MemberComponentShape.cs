/*
 * Takes a read-only snapshot of one structural member node component. It copies the component's
 * placement values and, when a shape id is available, the shape's style name and its low, medium
 * and high detail profiles. Both constructors run initialize. The second constructor also falls
 * back to a caller-supplied shape id when the component has none. Each shape is opened in its own
 * short transaction, and profile reads swallow errors, so an undefined or unreadable profile shows
 * up as null. The low-detail result is either a Profile or, when the profile type is not
 * recognized, a Curve2dCollection built from the shape's curves.
 */
using System;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;

using AecPM = Autodesk.Aec.PropertyManagement;
namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Summary description for MemberComponentShape.
    /// </summary>
    public class MemberComponentShape
    {
        /// <summary>
        /// This stays null when neither the component nor the fallback id names a shape. In that
        /// case the name and all three profiles also stay null.
        /// </summary>
        private ObjectId m_nodeShapeId;
        private string m_nodeShapeName;
        private Structural.DatabaseServices.RelativeEnd m_relativeTo;
        private short m_nodeIndex;
        private bool m_mirror;
        private double m_rotation;
        private double m_scale;
        private double m_xOffset;
        private double m_yOffset;
        private double m_zOffset;

        private object m_lowProfile;  // low profile database object is either Autodesk.Aec.Geometry.Profile
                                               // or Autodesk.AutoCAD.Geometry.Curve2dCollection.
        private Autodesk.Aec.Geometry.Profile m_mediumProfile;
        private Autodesk.Aec.Geometry.Profile m_highProfile;

        /// <summary>
        /// The X offset comes from the caller, not from the component.
        /// </summary>
        public MemberComponentShape(Structural.DatabaseServices.MemberNodeComponent comp, double xOffset)
        {
            initialize(comp, xOffset);
        }

        /// <summary>
        /// startShapeId is used only when the component has no shape of its own. Otherwise it is
        /// ignored.
        /// </summary>
        public MemberComponentShape(Structural.DatabaseServices.MemberNodeComponent comp, double xOffset, ObjectId startShapeId)
        {
            initialize(comp, xOffset);
            if (m_nodeShapeId.IsNull
                && !startShapeId.IsNull)
            {
                // The fallback loads the same data that initialize loads for the component's own
                // shape.
                m_nodeShapeId = startShapeId;
                m_nodeShapeName = Autodesk.Aec.PropertyManagement.PropertyUtilities.getStyleName(m_nodeShapeId);
                MemberNodeShape nodeShape = getMemberNodeShape(m_nodeShapeId);
                m_lowProfile = GetLowShape(nodeShape);
                m_mediumProfile = GetProfile(nodeShape, DetailLevel.MediumDetail);
                m_highProfile = GetProfile(nodeShape, DetailLevel.HighDetail);
            }
        }

        public bool Mirror
        {
            get { return m_mirror; }
        }

        public short NodeIndex
        {
            get { return m_nodeIndex; }
        }

        public Structural.DatabaseServices.RelativeEnd RelativeTo
        {
            get { return m_relativeTo; }
        }

        public double Rotation
        {
            get { return m_rotation; }
        }

        public double Scale
        {
            get { return m_scale; }
        }

        public ObjectId ShapeId
        {
            get { return m_nodeShapeId; }
        }

        public String ShapeName
        {
            get { return m_nodeShapeName; }
        }

        /// <summary>
        /// This offset is measure along the member plane away from the member end.
        /// </summary>
        public double XOffset
        {
            get { return m_xOffset; }
        }

        /// <summary>
        /// This offset is measure along the member plane
        /// away from the member center and perpendicular to the member axis.
        /// </summary>
        public double YOffset
        {
            get { return m_yOffset; }
        }
        
		/// <summary>
        /// This offset is measured along the member plane normal.
        /// </summary>
        public double ZOffset
        {
            get { return m_zOffset; }
        }

        /// <summary>
        /// Callers must test the type of this value: it may be a Profile, a Curve2dCollection or
        /// null.
        /// </summary>
        public object LowShape
        {
            get { return m_lowProfile; }
        }

        public Autodesk.Aec.Geometry.Profile MediumProfile
        {
            get { return m_mediumProfile; }
        }

        public Autodesk.Aec.Geometry.Profile HighProfile
        {
            get { return m_highProfile; }
        }

        /// <summary>
        /// The component's 2D translation is mapped onto the member plane: Translation.X becomes
        /// YOffset and Translation.Y becomes ZOffset. For example, a translation of (2, 5) gives a
        /// YOffset of 2 and a ZOffset of 5.
        /// </summary>
        private void initialize(Structural.DatabaseServices.MemberNodeComponent comp, double xOffset)
        {
            m_relativeTo = comp.ReferenceNodeId.RelativeEnd;
            m_nodeIndex = comp.ReferenceNodeId.Index;
            m_mirror = comp.Mirror;
            m_scale = comp.Scale;
            m_rotation = comp.Rotation;
            m_xOffset = xOffset;
            m_yOffset = comp.Translation.X;
            m_zOffset = comp.Translation.Y;
            m_nodeShapeId = comp.ShapeId;

            // With a null shape id the name and profiles are left unset, which lets the second
            // constructor apply its fallback.
            if (!m_nodeShapeId.IsNull)
            {
                m_nodeShapeName = Autodesk.Aec.PropertyManagement.PropertyUtilities.getStyleName(m_nodeShapeId);
                MemberNodeShape nodeShape = getMemberNodeShape(m_nodeShapeId);
                m_lowProfile = GetLowShape(nodeShape);
                m_mediumProfile = GetProfile(nodeShape, DetailLevel.MediumDetail);
                m_highProfile = GetProfile(nodeShape, DetailLevel.HighDetail);
            }
        }

        /// <summary>
        /// Every exception is swallowed and turns into null, so a caller cannot tell an undefined
        /// profile from a failed read.
        /// </summary>
        private Autodesk.Aec.Geometry.Profile GetProfile(Structural.DatabaseServices.MemberNodeShape nodeShape, 
                                                         Structural.DatabaseServices.DetailLevel dLevel)
        {
            Autodesk.Aec.Geometry.Profile prof = null;
            try
            {
                prof = nodeShape.GetProfile(dLevel);
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                // ignore error
            }
            catch (Exception ex)
            {
                // ignore error
            }
            return prof;
        }

        /// <summary>
        /// The result is null when no low-detail profile is defined, the Profile when it can be
        /// read, and a Curve2dCollection of copied curves when reading fails with BadEntityType.
        /// Any other error also gives null.
        /// </summary>
        private object GetLowShape(Structural.DatabaseServices.MemberNodeShape nodeShape)
        {
            object lowShape = null;
            Autodesk.Aec.Geometry.Profile prof = null;
            // Returning early here skips the try block entirely when no low-detail profile exists.
            if (!nodeShape.IsProfileDefined(Structural.DatabaseServices.DetailLevel.LowDetail))
                return null;

            try
            {
                //GetProfile may throw exception:eBadEntityType if Shape 
                //is created on newer version of ACA and opened on older version
                prof = nodeShape.GetProfile(Structural.DatabaseServices.DetailLevel.LowDetail);
                lowShape = prof;
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                if (ex.ErrorStatus == Autodesk.AutoCAD.Runtime.ErrorStatus.BadEntityType)
                {
                    // The returned profile is of a type we are not aware of.
                    // We will try to work with the curves of the profile.
                    Autodesk.AutoCAD.Geometry.Curve2dCollection curve2dCollection = new Autodesk.AutoCAD.Geometry.Curve2dCollection();
                    int curveCount = nodeShape.GetCurveCount(Structural.DatabaseServices.DetailLevel.LowDetail);
                    // If the shape reports no curves, lowShape stays null rather than becoming an
                    // empty collection.
                    if (curveCount != 0)
                    {
                        for (int i = 0; i < curveCount; i++)
                        {
                            Autodesk.AutoCAD.Geometry.Curve2d curve2d  =
                                nodeShape.GetCurveAt(Structural.DatabaseServices.DetailLevel.LowDetail, 
                                                     i) as Autodesk.AutoCAD.Geometry.Curve2d;
                            // Each curve is cloned, so the collection does not share the curve
                            // objects returned by GetCurveAt.
                            Autodesk.AutoCAD.Geometry.Curve2d newCurve = curve2d.Clone() as Autodesk.AutoCAD.Geometry.Curve2d;
                            curve2dCollection.Add(newCurve);
                        }
                        lowShape = curve2dCollection;
                    }
                }
            }
            catch (Exception ex)
            {
                // ignore error
            }
            return lowShape;
        }

        /// <summary>
        /// This opens the object in its own transaction and returns it only if it is a
        /// MemberNodeShape. A null id, an object of another type, or an exception gives null, and
        /// an exception also aborts the transaction.
        /// </summary>
        private MemberNodeShape getMemberNodeShape(ObjectId objId)
        {
            MemberNodeShape nodeShape = null;
            if (!objId.IsNull)
            {
                TransactionManager manager = PropertyUtilities.getTransactionManager(objId);
                Transaction trans = PropertyUtilities.startTransaction(manager);
                try
                {
                    DBObject obj = PropertyUtilities.getObject(objId, manager);
                    if (obj is MemberNodeShape)
                        nodeShape = (obj as MemberNodeShape);
                    PropertyUtilities.commit(trans);
                }
                catch
                {
                    PropertyUtilities.abort(trans);
                }
                finally
                {
                    PropertyUtilities.dispose(trans);
                }
            }

            return nodeShape;
        }
    }
}
