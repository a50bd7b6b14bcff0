/*
 * Reconnects a drawing view's unattached balloons to curves of the view's components. Reattach
 * builds a ComponentBalloonEligibility from balloons already attached in the view and, for
 * assembly models, from the names given to AttachToComponent and DoNotAttachToComponent. It then
 * makes two passes: leaf nodes already lying on a wanted curve are attached in place, and the
 * remaining balloons are attached to the closest wanted curve, nearest first. Every attachment
 * adds its component definition to the shared exclusions, which keeps later balloons off that
 * component. Curves of the view and their sampled geometry are cached on the instance.
 */
using System;
using System.Collections.Generic;
using Inventor;
using Autodesk.iLogic.Interfaces;

namespace Autodesk.iLogic.Runtime
{
    // Internal class corresponding to ICadViewBalloons.
    internal class CadViewBalloons : ICadViewBalloons
    {
        /// <summary>
        /// Names are stored for the next Reattach. Both lists ignore duplicates, and they are
        /// applied only when the view's model is an assembly.
        /// </summary>
        private List<string> m_doNotAttachToComponentNames = new List<string>();
        private List<string> m_attachToComponentNames = new List<string>();

        private CadDrawingView m_cadView;
        private HiddenLayerMover m_hiddenLayerMover;

        public CadViewBalloons(CadDrawingView cadView)
        {
            m_cadView = cadView;
            m_hiddenLayerMover = new HiddenLayerMover(m_cadView.Document);

            // Turns on preservation of orphaned annotations in the drawing settings. This is a
            // document-wide change, made when the balloons object is created.
            DrawingSettings drawingSettings = m_cadView.Document.DrawingSettings;
            if (drawingSettings.PreserveOrphanedAnnotations == false)
                drawingSettings.PreserveOrphanedAnnotations = true;
        }

        // The component can be specified by a model document name or a component
        // name.
        public void DoNotAttachToComponent(string componentName)
        {
            if (!m_doNotAttachToComponentNames.Contains(componentName))
                m_doNotAttachToComponentNames.Add(componentName);
        }

        public void AttachToComponent(string componentName)
        {
            if (!m_attachToComponentNames.Contains(componentName))
                m_attachToComponentNames.Add(componentName);
        }

        // Without a prior call to DoNotAttachToComponent or
        // AttachToComponent, it will choose automatically the components to
        // attach balloons to, placing a balloon at each component when
        // possible.
        public void Reattach()
        {
            if (((int)m_cadView.Sheet.Status & 65) != 0)
                return;

            // text view does not have components.
            if (!DrawingUtil.IsModelView(m_cadView.View))
                return;

            Balloons balloons = m_cadView.Sheet.Balloons;
            int nonAttachedCount = 0;
            foreach (Balloon balloon in balloons)
            {
                if (BalloonIsOfInterest(balloon))
                    nonAttachedCount++;
            }
            // With no unattached balloon in this view there is nothing to do, and the eligibility
            // data is never built.
            if (nonAttachedCount == 0)
                return;

            // Components that already carry an attached balloon of this view are excluded from the
            // start.
            ComponentBalloonEligibility componentTest = new ComponentBalloonEligibility();
            componentTest.AlreadyBallooned(balloons, m_cadView.View);
            // For a model that is not an assembly, the name lists are not applied.
            AssemblyDocument assemDoc = m_cadView.ModelDocument as AssemblyDocument;
            if (assemDoc != null)
            {
                componentTest.DoNotAttachTo(m_doNotAttachToComponentNames, assemDoc);
                componentTest.AttachTo(m_attachToComponentNames, assemDoc);
            }

            // First test for balloons that can attach very close to the
            // leader node location.
            foreach (Balloon balloon in balloons)
            {
                // Each attachment here adds its component definition to the exclusions, so the
                // nearest pass below skips those components.
                if (BalloonIsOfInterest(balloon))
                    ReconnectBalloonVeryClose(balloon, componentTest);
            }

            // Then look for balloons that would attach nearest when checking
            // each balloon, consider just one balloon at a time so that only
            // one balloon is placed at each component, the nearest.
            ReconnectBalloonsToNearest(balloons, componentTest);

            m_hiddenLayerMover.MoveBalloons(m_cadView.Sheet);
        }

        private bool BalloonIsOfInterest(Balloon balloon)
		{
            // must test for parent view because the collection is
            // all balloons on sheet.
			return !balloon.Attached && (balloon.ParentView == m_cadView.View);
		}

        /// <summary>
        /// Repeats rounds until a round attaches nothing. Each round takes every still-unattached
        /// balloon of this view that has not failed and collects a near point from its first leaf
        /// node that yields one. Balloons with no wanted curve go into failedBalloons and are not
        /// tried again. Candidates are sorted by ascending DistanceSquared and attached in that
        /// order while their component is still wanted. A skipped balloon stays unattached and is
        /// reconsidered in the next round against the updated exclusions.
        /// </summary>
        private void ReconnectBalloonsToNearest(Balloons balloons, ComponentBalloonEligibility componentTest)
        {
            List<BalloonWithNearPoint> nearPoints = new List<BalloonWithNearPoint>();
            List<Balloon> failedBalloons = new List<Balloon>();
            int newAttachments = 0;
            do
            {
                foreach (Balloon balloon in balloons)
                {
                    if (BalloonIsOfInterest(balloon) && !failedBalloons.Contains(balloon))
                    {
                        GPoint2dOnCurve nearPoint = null;
                        foreach (LeaderNode node in balloon.Leader.AllLeafNodes)
                        {
                            // balloon.Position is passed as the base point. The curve is therefore
                            // chosen by the node position, but the attach point is the curve point
                            // closest to the balloon itself.
                            nearPoint = FindClosestPoint(node.Position, balloon.Position, componentTest);
                            if (nearPoint != null)
                                break;
                        }
                        if (nearPoint == null)
                            failedBalloons.Add(balloon);
                        else
                            nearPoints.Add(new BalloonWithNearPoint(balloon, nearPoint));
                    }
                }

                // No candidates means every remaining balloon has failed or none is left.
                if (nearPoints.Count == 0)
                    break;

                nearPoints.Sort(BalloonWithNearPoint.Compare);
                newAttachments = 0;
                foreach (BalloonWithNearPoint balloonNearPoint in nearPoints)
                {
                    ComponentOccurrence compOcc = BalloonUtil.GetCurveComponent(balloonNearPoint.NearPoint.Curve);
                    // Checked again for each candidate, because an earlier attachment in this same
                    // round may have excluded the component definition.
                    if (componentTest.BalloonWanted(compOcc))
                    {
                        ReconnectBalloonToNearPoint(balloonNearPoint.Balloon, balloonNearPoint.NearPoint, componentTest);
                        ++newAttachments;
                    }
                }

                nearPoints.Clear();
            } while (newAttachments > 0);
        }

        /// <summary>
        /// Attaches every leaf node that sits on a wanted curve within FindPointOnCurve's
        /// tolerance. Each attachment immediately adds its component definition to the exclusions,
        /// which later leaf nodes and balloons then see.
        /// </summary>
        private void ReconnectBalloonVeryClose(Balloon balloon, ComponentBalloonEligibility componentTest)
        {
            foreach (LeaderNode node in balloon.Leader.AllLeafNodes)
            {
                GPoint2dOnCurve pointOnCurve = FindCurvePointAtPosition(node.Position, componentTest);
                if (pointOnCurve != null)
                {
                    node.AttachedEntity = pointOnCurve.CreateGeometryIntent(m_cadView.Sheet, m_cadView.InventorServerObject);
                    componentTest.AddAlreadyBallooned(pointOnCurve.Curve);
                }
            }
        }

        /// <summary>
        /// Attaches every leaf node to the same near point. It then shifts the leader's other nodes
        /// by the distance the first leaf node jumped on attaching, so the leader keeps its shape.
        /// Old positions are captured before AttachedEntity is set so that Move can measure that
        /// jump.
        /// </summary>
        private void ReconnectBalloonToNearPoint(Balloon balloon, GPoint2dOnCurve nearPoint, ComponentBalloonEligibility componentTest)
        {
            List<LeaderNodeWithOldPos> nodes = new List<LeaderNodeWithOldPos>();
            foreach (LeaderNode node in balloon.Leader.AllLeafNodes)
            {
                nodes.Add(new LeaderNodeWithOldPos(node));
                node.AttachedEntity = nearPoint.CreateGeometryIntent(m_cadView.Sheet, m_cadView.InventorServerObject);
                componentTest.AddAlreadyBallooned(nearPoint.Curve);
            }
            if (nodes.Count == 0)
                return;
            GVector2d move = nodes[0].Move;
            // A jump with LengthSquared below 0.001 needs no follow-up shift.
            if (move.LengthSquared < 0.001)
                return;
            foreach (LeaderNode node in balloon.Leader.AllNodes)
            {
                // not move the first node, already there
                if (node != nodes[0].LeaderNode)
                    node.Position = m_cadView.InventorServerObject.TransientGeometry.CreatePoint2d(
                        node.Position.X + move.X, node.Position.Y + move.Y);
            }
        }

        // The first to be found at the position.
        private GPoint2dOnCurve FindCurvePointAtPosition(
            Point2d pos, ComponentBalloonEligibility componentTest)
        {
            DrawingView currentView = m_cadView.View;

            // The view's curves are fetched once and reused by both passes and by all balloons for
            // the life of this object.
            if (m_curves == null)
                m_curves = currentView.get_DrawingCurves(null);
            // Enumeration order decides: the first wanted curve that is close enough is returned,
            // even if a later one is closer.
            foreach (DrawingCurve curve in m_curves)
            {
                if (componentTest.BalloonWanted(curve))
                {
                    GPoint2dOnCurve pointOnCurve = FindPointOnCurve(pos, curve);
                    if (pointOnCurve != null)
                        return pointOnCurve;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null only when no curve of the view is wanted. The winning curve is the one
        /// whose close point to pos has the smallest DistanceSquared. When basePoint is given, the
        /// returned point is then recomputed on that curve, nearest to basePoint.
        /// </summary>
        private GPoint2dOnCurve FindClosestPoint(
            Point2d pos, Point2d basePoint, ComponentBalloonEligibility componentTest)
        {
            DrawingView currentView = m_cadView.View;

            if (m_curves == null)
                m_curves = currentView.get_DrawingCurves(null);
            GPoint2dOnCurve closest = null;
            DrawingCurve closestCurve = null;
            foreach (DrawingCurve curve in m_curves)
            {
                if (componentTest.BalloonWanted(curve))
                {
                    GPoint2dOnCurve thisPoint = FindClosePointOnCurve(pos, curve);
                    if (closest == null || thisPoint.DistanceSquared < closest.DistanceSquared)
                    {
                        closest = thisPoint;
                        closestCurve = curve;
                    }
                }
            }
            if (basePoint != null && closestCurve != null)
                closest = FindClosePointOnCurve(basePoint, closestCurve);

            return closest;
        }

        /// <summary>
        /// Line and line-segment curves become a GLine2d built from their end points, and any other
        /// curve is sampled into a GPolyline2d. The geometry is cached per DrawingCurve in
        /// m_curveGeom, so each curve is evaluated once.
        /// </summary>
        private GPoint2dOnCurve FindClosePointOnCurve(Point2d pos, DrawingCurve curve)
        {
            IGCurve2d thisCurveGeom;
            if (!m_curveGeom.TryGetValue(curve, out thisCurveGeom))
            {
                if (curve.CurveType == CurveTypeEnum.kLineCurve ||
                    curve.CurveType == CurveTypeEnum.kLineSegmentCurve)
                    thisCurveGeom = new GLine2d(new GPoint2d(curve.StartPoint), new GPoint2d(curve.EndPoint));
                else
                {
                    Curve2dEvaluator evaluator = curve.Evaluator2D;
                    double param_start, param_end;
                    evaluator.GetParamExtents(out param_start, out param_end);
                    // Uses 25 parameters evenly spaced from start to end inclusive, which gives 24
                    // intervals. For extents 0 to 1 the step is 1/24, and the parameters run 0,
                    // 0.0417, and so on up to 1.
                    int nSegments = 25;
                    double segmentParam = param_start;
                    double paramRange = (param_end - param_start) / (nSegments - 1);
                    double[] evalParams = new double[nSegments];
                    double[] evalPoints = new double[0];
                    for (int ind = 0; ind < nSegments; ++ind)
                    {
                        evalParams[ind] = segmentParam;
                        segmentParam += paramRange;
                    }
                    // evalPoints starts empty and is filled by the evaluator through the ref
                    // argument.
                    evaluator.GetPointAtParam(ref evalParams, ref evalPoints);
                    thisCurveGeom = new GPolyline2d(nSegments, evalPoints);
                }
                m_curveGeom[curve] = thisCurveGeom;
            }
            double curveParam;
            // The value GetClosePoint returns through curveParam is stored as the result's
            // DistanceSquared. Callers compare and threshold that value.
            GPoint2d closePoint = thisCurveGeom.GetClosePoint(new GPoint2d(pos), out curveParam);
            return new GPoint2dOnCurve(closePoint, curve, curveParam);
        }

        private GPoint2dOnCurve FindPointOnCurve(Point2d pos, DrawingCurve curve)
        {
            GPoint2dOnCurve closePoint = FindClosePointOnCurve(pos, curve);
            // A point counts as lying on the curve only when its DistanceSquared is at most 0.001.
            // Otherwise the method returns null.
            if (closePoint.DistanceSquared > 0.001)
                return null;

            return closePoint;
        }

        // cached curves of the view and their geometry.
        private DrawingCurvesEnumerator m_curves = null;
        /// <summary>
        /// Keyed by DrawingCurve reference. Like m_curves, the cache lives as long as this object.
        /// </summary>
        private Dictionary<DrawingCurve, IGCurve2d> m_curveGeom = new Dictionary<DrawingCurve, IGCurve2d>();
    }

    /// <summary>
    /// Pairs a point with the curve it came from and with the value used for ranking and
    /// thresholding.
    /// </summary>
    internal class GPoint2dOnCurve
    {
        public readonly GPoint2d Point;
        public readonly DrawingCurve Curve;
        public readonly double DistanceSquared;
        public GPoint2dOnCurve(GPoint2d pt, DrawingCurve curve, double dSq)
        {
            Point = pt;
            Curve = curve;
            DistanceSquared = dSq;
        }

        /// <summary>
        /// The intent that attaches a leader node to this point of the curve.
        /// </summary>
        public GeometryIntent CreateGeometryIntent(Sheet sheet, InventorServerObject app)
        {
            // Copies the point into a transient Point2d, since Sheet.CreateGeometryIntent takes
            // Inventor geometry.
            return sheet.CreateGeometryIntent(Curve, app.TransientGeometry.CreatePoint2d(Point.X, Point.Y));
        }
    }

    /// <summary>
    /// Takes a snapshot of a leader node's position at construction. Move reports the current
    /// position minus the snapshot, so it must be read after the node has been changed.
    /// </summary>
    internal class LeaderNodeWithOldPos
    {
        public readonly LeaderNode LeaderNode;
        private Point2d OldPosition;
        public LeaderNodeWithOldPos(LeaderNode leaderNode)
        {
            LeaderNode = leaderNode;
            OldPosition = leaderNode.Position;
        }
        public GVector2d Move
        {
            get
            {
                Point2d newPosition = LeaderNode.Position;
                return new GVector2d(newPosition.X - OldPosition.X, newPosition.Y - OldPosition.Y);
            }
        }
    }

    internal class BalloonWithNearPoint
    {
        public readonly Balloon Balloon;
        public readonly GPoint2dOnCurve NearPoint;
        public BalloonWithNearPoint(Balloon balloon, GPoint2dOnCurve nearPoint)
        {
            Balloon = balloon;
            NearPoint = nearPoint;
        }
        public double DistanceSquared { get { return NearPoint.DistanceSquared; } }

        /// <summary>
        /// Returns only -1, 0 or 1 instead of casting the difference, because a cast would truncate
        /// small gaps: 0.3 - 0.1 cast to int is 0 and would treat unequal entries as equal. Sorting
        /// with it puts the smallest DistanceSquared first.
        /// </summary>
        public static int Compare(BalloonWithNearPoint a, BalloonWithNearPoint b)
        {
            double compare = a.DistanceSquared - b.DistanceSquared;
            if (compare > 0.0)
                return 1;
            if (compare < 0.0)
                return -1;
            return 0;
        }
    }

    /// <summary>
    /// Decides which component occurrences may receive a balloon. Exclusions are kept by
    /// ComponentDefinition, so excluding one occurrence also excludes every occurrence that shares
    /// its definition. The attach-to list is kept by occurrence and, when non-empty, limits
    /// balloons to its members.
    /// </summary>
    internal class ComponentBalloonEligibility
    {
        private List<ComponentDefinition> m_balloonedCompoDefs =
            new List<ComponentDefinition>();
        private List<ComponentOccurrence> m_componentsToBeBallooned =
            new List<ComponentOccurrence>();

        /// <summary>
        /// Seeds the exclusions from balloons of the given view that are already attached.
        /// </summary>
        internal void AlreadyBallooned(Balloons balloons, DrawingView view)
        {
            foreach (Balloon balloon in balloons)
            {
                if (balloon.Attached && balloon.ParentView == view)
                {
                    List<ComponentDefinition> compoDefs = BalloonUtil.GetComponentDefinitions(balloon);
                    if (compoDefs != null && compoDefs.Count > 0)
                        m_balloonedCompoDefs.AddRange(compoDefs);
                }
            }
        }

        internal void AddAlreadyBallooned(DrawingCurve curve)
        {
            ComponentOccurrence compOcc = BalloonUtil.GetCurveComponent(curve);
            if (compOcc == null)
                return;
            m_balloonedCompoDefs.Add(compOcc.Definition);
        }

        /// <summary>
        /// Do-not-attach names go into the same exclusion list as already ballooned components.
        /// Names that FindOccurrence cannot resolve are dropped.
        /// </summary>
        internal void DoNotAttachTo(List<string> doNotAttachToComponentNames, AssemblyDocument assemDoc)
        {
            foreach (string componentName in doNotAttachToComponentNames)
            {
                ComponentOccurrence compOcc = AssemblyUtil.FindOccurrence(assemDoc, componentName);
                if (compOcc != null)
                    m_balloonedCompoDefs.Add(compOcc.Definition);
            }
        }

        internal void AttachTo(List<string> attachToComponentNames, AssemblyDocument assemDoc)
        {
            foreach (string componentName in attachToComponentNames)
            {
                ComponentOccurrence compOcc = AssemblyUtil.FindOccurrence(assemDoc, componentName);
                if (compOcc != null)
                    m_componentsToBeBallooned.Add(compOcc);
            }
        }

        /// <summary>
        /// A curve without a component occurrence is never wanted. With both lists empty, the
        /// occurrence checks are skipped.
        /// </summary>
        internal bool BalloonWanted(DrawingCurve curve)
        {
            ComponentOccurrence compOcc = BalloonUtil.GetCurveComponent(curve);
            if (compOcc == null)
                return false;
            if (m_balloonedCompoDefs.Count == 0 && m_componentsToBeBallooned.Count == 0)
                return true;
            return BalloonWanted(compOcc);
        }

        internal bool BalloonWanted(ComponentOccurrence compOcc)
        {
            if (compOcc == null)
                return false;
            if (m_balloonedCompoDefs.Contains(compOcc.Definition))
                return false;
            // A non-empty attach-to list acts as an allow list. An excluded definition is still
            // refused even when its occurrence is listed there.
            if (m_componentsToBeBallooned.Count > 0 && !m_componentsToBeBallooned.Contains(compOcc))
                return false;
            return true;
        }
    }
}
