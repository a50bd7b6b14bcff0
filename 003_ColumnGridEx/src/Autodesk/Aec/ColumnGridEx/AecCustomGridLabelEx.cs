/*
 * Creates, relabels and removes the multi-view block references ("bubbles") that show labels on
 * the edge nodes of custom column grid segments. Segments are handled in order, and a
 * StandardLabelInfoCollection built by CreateFrom supplies the next label. Each step takes the
 * collection's tail label, puts it on the segment's edge nodes through UpdateBubbleOnNode (remove,
 * then add) or SetLabelToMvBlockRef, then calls Append with the next segment's main flag and its
 * current label. Every method shares a map from node id to the bubbles on that node, built by
 * GetAllBubblesInfoOnGrid, and rebuilds it after changes because the old snapshot no longer
 * matches the drawing. The ArbitraryLabel methods read and write separate left and right
 * sub-labels per segment, in collections whose index matches the segment order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Aec;
using Autodesk.Aec.ApplicationServices;
using Autodesk.Aec.Arch.DatabaseServices;
using Autodesk.Aec.Arch.Content;
using Autodesk.Aec.ColumnGridEx;
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.DevUtils.DatabaseServices;
using Autodesk.Aec.DevUtils.Hardware;
using Autodesk.Aec.Geometry;
using Autodesk.Aec.Interop.ArchStdObjsLib;
using Autodesk.Aec.Interop.ObjectRealNcLib;
using Autodesk.Aec.Modeler;
using Autodesk.Aec.Structural.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = System.Exception;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Aec.ApplicationServices.PropertyData;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.Aec.PropertyData;

using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.Aec.ColumnGridEx
{
    public partial class AecCustomGridLabelEx
    {
        
        /// <summary>
        /// Text shown on blank bubbles: AddBubblesForNonEnhancedCustomColumnGrid puts it on nodes
        /// whose segment has no label yet.
        /// </summary>
        protected internal static string DefaultBlankLabelString = "-";
        
        public AecCustomGridLabelEx()
        {
        }

        public static void CmdAddLabels()
        {
            ForceAddAllLabels();
        }

        /// <summary>
        /// Replaces the bubbles on one node by removing what is there and adding one built from the
        /// label and extension; a null node does nothing, so no removal happens either.
        /// </summary>
        protected internal static void UpdateBubbleOnNode(ColumnGrid grid, GridCustomNode node, ObjectId mvBlockDefId, LabelInfo label, double labelExtension, bool forEnhanced)
        {
            if (null != node)
            {
                RemoveBubbleOnNode(grid, node);
                AddBubbleOnNode(grid, node, mvBlockDefId, label, labelExtension, forEnhanced);
            }
        }

        /// <summary>
        /// Same as the overload above with forEnhanced fixed to true.
        /// </summary>
        protected internal static void UpdateBubbleOnNode(ColumnGrid grid, GridCustomNode node, ObjectId mvBlockDefId, LabelInfo label, double labelExtension)
        {
            if (null != node)
            {
                RemoveBubbleOnNode(grid, node);
                AddBubbleOnNode(grid, node, mvBlockDefId, label, labelExtension, true);
            }
        }

        /// <summary>
        /// Relabels existing bubbles along an ordered run of segments and never creates new ones;
        /// nodes without bubbles are skipped. The seed label is initialLabel if given, otherwise
        /// the label read from the first segment whose start or end node already carries a bubble.
        /// </summary>
        protected internal static void RefreshBubbleOnSegments(GridCustomColumnEx gridEx, List<GridCustomSegmentEx> segmentsToRegenerate, LabelInfo initialLabel, bool inEditMode, bool isUpdateAll)
        {
            // Snapshot of the bubbles per node id taken before any change; it is rebuilt below
            // before each look-ahead.
            Dictionary<int, List<LabelOnNodeInfo>> dict = GetAllBubblesInfoOnGrid(gridEx.Grid);

            StandardLabelInfoCollection newLabelCollection = null;
            bool findInitLabel = false;
            bool mainNodeFound = true;
            bool segment_x_axis = false;
            // With an initial label, the collection is seeded at once and mainNodeFound records
            // whether that label is a main label; without one, mainNodeFound stays true and
            // seeding waits for the first existing bubble.
            if (initialLabel != null)
            {
                if (segmentsToRegenerate.Count > 0)
                {
                    segment_x_axis = segmentsToRegenerate[0].IsXAxis;
                    // The collection gets the opposite axis flag to the segment, so a segment with
                    // IsXAxis uses the Y label sort style and one without it uses the X style.
                    newLabelCollection = CreateFrom(gridEx, initialLabel, !segment_x_axis);
                    findInitLabel = true;
                    mainNodeFound = initialLabel.IsMainLabel;
                }
            }

            for (int i = 0; i < segmentsToRegenerate.Count; i++)
            {
                LabelInfo label = null;
                if (findInitLabel)
                {
                    // Each segment takes the collection's last entry, which Append at the end of
                    // the previous pass advanced to this segment's label.
                    label = newLabelCollection[newLabelCollection.Count - 1];//tail label
                }

                // Only reachable with an initial sub label, so label is non-null here. Once the
                // sequence that began from a sub label reaches a main label, the rest of the
                // segments belong to the next main label and are left unchanged unless isUpdateAll
                // is set.
                if (!isUpdateAll && !mainNodeFound && label.IsMainLabel)
                    break;//update row done

                GridCustomSegmentEx custom_segment = segmentsToRegenerate[i];
                // In edit mode a sub-label start marks every processed segment as non-main, and a
                // main-label start marks only the first segment as main.
                if (inEditMode && !mainNodeFound)
                {
                    custom_segment.IsMainSegment = false;
                }
                if (i == 0 && inEditMode && mainNodeFound)
                {
                    custom_segment.IsMainSegment = true;
                }
                GridCustomNode start_node = gridEx.GetStartNodeOnSegment(custom_segment.Segment);
                GridCustomNode end_node = gridEx.GetEndNodeOnSegment(custom_segment.Segment);
                // With no seed yet, the label of the first bubble on this node becomes both this
                // segment's label and the start of the collection; then every bubble on the node
                // gets that label.
                if (start_node != null && dict.ContainsKey(start_node.NodeId))
                {
                    List<LabelOnNodeInfo> infos_on_start_node = dict[start_node.NodeId];
                    if (!findInitLabel)
                    {
                        ObjectId tempBlockId = infos_on_start_node[0].mvBlockReference.ObjectId;
                        LabelInfo MATCHABLE_LABEL = GetLabelFromMvBlockRef(gridEx, tempBlockId);
                        newLabelCollection = CreateFrom(gridEx, MATCHABLE_LABEL, !custom_segment.IsXAxis);
                        label = MATCHABLE_LABEL;
                        findInitLabel = true;
                    }
                    for (int j = 0; j < infos_on_start_node.Count; j++)
                    {
                        SetLabelToMvBlockRef(infos_on_start_node[j].mvBlockReference.ObjectId, label, -1.0);
                    }
                }
                // If the start node already seeded the collection, findInitLabel is true here and
                // the end node reuses the same label, so both ends of a segment show the same
                // text.
                if (end_node != null && dict.ContainsKey(end_node.NodeId))
                {
                    List<LabelOnNodeInfo> infos_on_end_node = dict[end_node.NodeId];
                    if (!findInitLabel)
                    {
                        ObjectId tempBlockId = infos_on_end_node[0].mvBlockReference.ObjectId;
                        LabelInfo MATCHABLE_LABEL = GetLabelFromMvBlockRef(gridEx, tempBlockId);
                        // Like the start-node branch, this uses the segment's own axis.
                        newLabelCollection = CreateFrom(gridEx, MATCHABLE_LABEL, !custom_segment.IsXAxis);
                        label = MATCHABLE_LABEL;
                    }
                    for (int j = 0; j < infos_on_end_node.Count; j++)
                    {
                        SetLabelToMvBlockRef(infos_on_end_node[j].mvBlockReference.ObjectId, label, -1.0);
                    }
                    // Set even when the start node did the seeding; after any node with bubbles
                    // has been found, the collection is never reseeded from the drawing.
                    findInitLabel = true;
                }

                // A sub-label start in edit mode appends plain sub entries and ignores what the
                // next segment shows. Otherwise the next segment's current label and main flag
                // drive Append, read from a fresh bubble map because SetLabelToMvBlockRef has just
                // changed the drawing. If no seed has been found yet, the collection is null and
                // nothing is appended.
                if (inEditMode && !mainNodeFound)
                {
                    newLabelCollection.Append(false);
                    custom_segment.IsMainSegment = false;
                }
                else if (i < segmentsToRegenerate.Count - 1 && newLabelCollection != null)
                {
                    dict = GetAllBubblesInfoOnGrid(gridEx.Grid);
                    LabelInfo labelSeg = GetLabelOnSegment(gridEx, segmentsToRegenerate[i + 1], dict);
                    newLabelCollection.Append(segmentsToRegenerate[i + 1].IsMainSegment, labelSeg);
                }
            }
        }

        //apply heading tags to respective grid node and refresh grid
        protected internal static void RegenerateAllLabels(GridCustomColumnEx gridEx, ArbitraryLabelInfoCollection arbitraryLabels, bool isXLabels)
        {
            // Style is looked up by the grid's label style name; an unknown name gives
            // ObjectId.Null.
            ObjectId style_id = GetLabelStyleIdFrom(gridEx.LabelStyleName);
            GridCustomSegmentEx[] xGridSegs = null;
            TypeOfExtension side1, side2;
            // X labels go on vertical-direction segments and use the vertical left/right ends; Y
            // labels go on plane-direction segments and use the planar ends.
            if (isXLabels)
            {
                xGridSegs = gridEx.GetSegmentsOfVerticalDirection();
                side1 = TypeOfExtension.LeftSideOnVertical;
                side2 = TypeOfExtension.RightSideOnVertical;
            }
            else
            {
                xGridSegs = gridEx.GetSegmentsOfPlaneDirection();
                side1 = TypeOfExtension.LeftSideOnPlanar;
                side2 = TypeOfExtension.RightSideOnPlanar;
            }
            // Entry i of arbitraryLabels belongs to segment i, so the counts must match;
            // GetArbitraryLabelOnVerticalSegments and GetArbitraryLabelOnHorizontalSegments build
            // collections in this order.
            if (arbitraryLabels.Count != xGridSegs.Length)
            {
                throw new InvalidProgramException("invalid labels count.");
            }
            for (int i = 0; i < xGridSegs.Length; i++)
            {
                GridCustomSegmentEx xseg = xGridSegs[i];
                ArbitraryLabelInfo label = arbitraryLabels[i];
                GridCustomNode node1 = gridEx.GetEdgeNodeInPosition(xseg, side1);
                GridCustomNode node2 = gridEx.GetEdgeNodeInPosition(xseg, side2);
                double label_extension;
                // SubLabelP belongs to the left-side node and SubLabelN to the right-side node,
                // matching how GetArbitraryLabelOnSegment reads them. A sub-label that is missing
                // or hidden removes that node's bubble.
                if (label.SubLabelP.HasLabel && label.SubLabelP.ShowLabel)
                {
                    label_extension = label.SubLabelP.LabelExtension;
                    LabelInfo l1 = label.SubLabelP.Label;
                    UpdateBubbleOnNode(gridEx.Grid, node1, style_id, l1, label_extension, true);
                }
                else {
                    RemoveBubbleOnNode(gridEx.Grid, node1);
                }
                if (label.SubLabelN.HasLabel && label.SubLabelN.ShowLabel)
                {
                    label_extension = label.SubLabelN.LabelExtension;
                    LabelInfo l2 = label.SubLabelN.Label;
                    UpdateBubbleOnNode(gridEx.Grid, node2, style_id, l2, label_extension, true);
                }
                else {
                    RemoveBubbleOnNode(gridEx.Grid, node2);
                }
            }
        }
        
        /// <summary>
        /// Lays labels out along segments in order, keeping any label a segment already shows and
        /// continuing the sequence from it. A negative labelExtension means "use the grid
        /// settings"; any other value is used and also stored on gridEx.
        /// </summary>
        protected internal static void RegenerateAllLabels(GridCustomSegmentEx[] segments, GridCustomColumnEx gridEx, Dictionary<int, List<LabelOnNodeInfo>> idMvBlockRefsMap, bool isXLabel, bool updateFirstFromExisting, double labelExtension)
        {
            CustomConfigure gridSettings = gridEx.GetCustomSettings();
            ObjectId styleId = GetLabelStyleIdFrom(gridSettings.LabelStyleName);
            #region dealing with first label
            // The first label is either the one already on segments[0] (when
            // updateFirstFromExisting), the configured start label when segments[0] is a main
            // segment, or the entry that Insert(0, false) puts in front of the configured start
            // label.
            LabelInfo firstLabel = null;
            if (segments.Length > 0)
            {
                LabelInfo existLabel = GetLabelOnSegment(gridEx, segments[0], idMvBlockRefsMap);
                if (existLabel != null && updateFirstFromExisting)
                {
                    firstLabel = existLabel;
                }
                else
                {
                    if (segments[0].IsMainSegment)
                    {
                        if (isXLabel) firstLabel = gridSettings.StartLabelX; else firstLabel = gridSettings.StartLabelY;
                    }
                    else
                    {
                        StandardLabelInfoCollection labels;
                        if(isXLabel)
                            labels = CreateFrom(gridEx, gridSettings.StartLabelX, isXLabel);
                        else labels = CreateFrom(gridEx, gridSettings.StartLabelY, false);
                        labels.Insert(0, false);
                        firstLabel = labels[0];
                    }
                }
            }
            #endregion

            #region using matching label to start up all rest
            if (segments.Length > 0)
            {
                TypeOfExtension sideType1;
                TypeOfExtension sideType2;
                if (isXLabel)
                {
                    sideType1 = TypeOfExtension.LeftSideOnVertical;
                    sideType2 = TypeOfExtension.RightSideOnVertical;
                }
                else
                {
                    sideType1 = TypeOfExtension.LeftSideOnPlanar;
                    sideType2 = TypeOfExtension.RightSideOnPlanar;
                }
                // One collection drives the whole run; its tail entry is the label for the current
                // segment.
                StandardLabelInfoCollection labels = CreateFrom(gridEx, firstLabel, isXLabel);
                for (int i = 0; i < segments.Length; i++)
                {
                    GridCustomSegmentEx one = segments[i];
                    double label_extension;
                    if (labelExtension < 0)
                    {
                        label_extension = gridSettings.LabelExtension;
                    }
                    else
                    {
                        label_extension = labelExtension;
                        gridEx.LabelExtension = labelExtension;
                    }
                    // Segments that extend both ways get the grid line extension added. Example:
                    // LabelExtension 2 and GridLineExtension 5 give 7 on a Both segment and 2
                    // otherwise.
                    if (one.ExtendType == TypeOfExtension.Both)
                        label_extension = gridSettings.GridLineExtension + label_extension;
                    GridCustomNode node1 = gridEx.GetEdgeNodeInPosition(one, sideType1);
                    GridCustomNode node2 = gridEx.GetEdgeNodeInPosition(one, sideType2);

                    #region firstly update every bubble seperately
                    // Existing labels are read from the caller's idMvBlockRefsMap, which describes
                    // the grid as it was before this call.
                    LabelInfo labelSegment = GetLabelOnSegment(gridEx, one, idMvBlockRefsMap);
                    //get reference label for initialization
                    bool updateNodeOnSideWithoutExisting = false;
                    // A segment without a label gets the tail label on each side that
                    // isAddNodeOnSide allows.
                    if (labelSegment == null)
                    {
                        if (isAddNodeOnSide(gridSettings, sideType1, one.ExtendType))
                        {
                            LabelInfo lab = labels[labels.Count - 1];
                            UpdateBubbleOnNode(gridEx.Grid, node1, styleId, lab, label_extension);
                        }
                        if (isAddNodeOnSide(gridSettings, sideType2, one.ExtendType))
                        {
                            LabelInfo lab = labels[labels.Count - 1];
                            UpdateBubbleOnNode(gridEx.Grid, node2, styleId, lab, label_extension);
                        }
                    }
                    else
                    {
                        // A segment that already has a label keeps it on its allowed sides. If any
                        // side was updated, the collection is rebuilt from that label, so later
                        // segments continue counting from it instead of from the previous
                        // sequence.
                        if (isAddNodeOnSide(gridSettings, sideType1, one.ExtendType))
                        {
                            UpdateBubbleOnNode(gridEx.Grid, node1, styleId, labelSegment, label_extension);
                            updateNodeOnSideWithoutExisting = true;
                        }
                        if (isAddNodeOnSide(gridSettings, sideType2, one.ExtendType))
                        {
                            UpdateBubbleOnNode(gridEx.Grid, node2, styleId, labelSegment, label_extension);
                            updateNodeOnSideWithoutExisting = true;
                        }
                        if (updateNodeOnSideWithoutExisting)
                        {
                            labels = CreateFrom(gridEx, labelSegment, isXLabel);
                        }
                    }
                    #endregion

                    // The look-ahead reads the next segment's label from a freshly built map,
                    // because the updates above have changed the bubbles. Append then advances the
                    // tail using that segment's main flag and label.
                    if (i < segments.Length - 1)
                    {
                        GridCustomSegmentEx nextSeg = segments[i + 1];
                        Dictionary<int, List<LabelOnNodeInfo>> nodeIdMvBlockIdMap = GetAllBubblesInfoOnGrid(gridEx.Grid);
                        LabelInfo labelSeg = GetLabelOnSegment(gridEx, nextSeg, nodeIdMvBlockIdMap);
                        labels.Append(segments[i + 1].IsMainSegment, labelSeg);
                        ////the labels of following segments is refreshed.
                    }
                }
            }
            #endregion
        }
        
        /// <summary>
        /// Same as the overload above with labelExtension -1, so the extension always comes from
        /// the grid settings.
        /// </summary>
        protected internal static void RegenerateAllLabels(GridCustomSegmentEx[] segments, GridCustomColumnEx gridEx, Dictionary<int, List<LabelOnNodeInfo>> idMvBlockRefsMap, bool isXLabel, bool updateFirstFromExisting)
        {
            RegenerateAllLabels(segments, gridEx, idMvBlockRefsMap, isXLabel, updateFirstFromExisting, -1);
        }

        protected internal static void RegenerateAllLabels(GridCustomColumnEx gridEx, CustomConfigure customConfig, bool updateFirstFromExisting, bool updateXSegments, bool updateYSegments, bool forceRegenerateAll)
        {
            RegenerateAllLabels(gridEx, customConfig, updateFirstFromExisting, updateXSegments, updateYSegments, forceRegenerateAll, false);
        }

        /// <summary>
        /// Puts the same label on both ends of one segment, wrapping the raw grid and segment
        /// first. true asks CanConfigAddLabelOnNode about the start node and false about the end
        /// node; a Both segment adds the grid's GridLineExtension to the given extension.
        /// </summary>
        protected internal static void UpdateBubbleOnSingleSegment(ColumnGrid grid, GridCustomSegment segment, ObjectId mvBlockDefId, LabelInfo label, double labelExtension)
        {
            GridCustomColumnEx gridEx = GridCustomColumnEx.CreateFrom(grid);
            GridCustomSegmentEx one = new GridCustomSegmentEx(segment);
            ObjectId style_id = GetLabelStyleIdFrom(gridEx.LabelStyleName);
            GridCustomNode node1 = gridEx.GetStartNodeOnSegment(one.Segment);
            GridCustomNode node2 = gridEx.GetEndNodeOnSegment(one.Segment);
            //get node1: node on start, node2: node on end
            double label_extension = labelExtension;
            if (one.ExtendType == TypeOfExtension.Both)
                label_extension = gridEx.GridLineExtension + labelExtension;
            if (gridEx.CanConfigAddLabelOnNode(one, true))
            {
                UpdateBubbleOnNode(gridEx.Grid, node1, style_id, label, label_extension);
            }
            if (gridEx.CanConfigAddLabelOnNode(one, false))
            {
                UpdateBubbleOnNode(gridEx.Grid, node2, style_id, label, label_extension);
            }
        }
        
        /// <summary>
        /// Labels an ordered run of segments starting from initialLabel and adds bubbles where the
        /// configuration allows. Nodes that already have bubbles are relabeled in place, even where
        /// the configuration would not add one.
        /// </summary>
        protected internal static void UpdateBubbleOnSegments(GridCustomColumnEx gridEx, List<GridCustomSegmentEx> segmentsToRegenerate, LabelInfo initialLabel)
        {
            ObjectId style_id = GetLabelStyleIdFrom(gridEx.LabelStyleName);
            Dictionary<int, List<LabelOnNodeInfo>> dict = GetAllBubblesInfoOnGrid(gridEx.Grid);
            bool segment_x_axis = false;
            if (segmentsToRegenerate.Count > 0)
                segment_x_axis = segmentsToRegenerate[0].IsXAxis;
            // The axis flag is inverted for the sort style, as in RefreshBubbleOnSegments.
            StandardLabelInfoCollection newLabelCollection = CreateFrom(gridEx, initialLabel, !segment_x_axis);
            for (int i = 0; i < segmentsToRegenerate.Count; i++)
            {
                GridCustomSegmentEx one = segmentsToRegenerate[i];
                GridCustomNode node1 = gridEx.GetStartNodeOnSegment(one.Segment);
                GridCustomNode node2 = gridEx.GetEndNodeOnSegment(one.Segment);
                LabelInfo label = newLabelCollection[newLabelCollection.Count - 1];
                CustomConfigure gridSettings = gridEx.GetCustomSettings();
                double label_extension = gridSettings.LabelExtension;
                if (one.ExtendType == TypeOfExtension.Both)
                    label_extension = gridSettings.GridLineExtension + label_extension;
                // Set when either end of the segment received the label. Only then does the
                // collection advance, so a segment that shows nothing passes its label on.
                // Example: for segments A, B, C where B has no allowed or existing bubbles, A gets
                // L1, the look-ahead appends L2 for B, B does nothing and does not append, and C
                // shows L2.
                bool first_label_done = false;
                if (gridEx.CanConfigAddLabelOnNode(one, true))
                {
                    // A node with no bubble gets a new one; a node with bubbles has each of them
                    // relabeled, leaving its extension as passed with -1.0.
                    if (!dict.ContainsKey(node1.NodeId))
                    {
                        AddBubbleOnNode(gridEx.Grid, node1, style_id, label, label_extension, true);
                    }
                    else
                    {
                        List<LabelOnNodeInfo> infos1 = dict[node1.NodeId];
                        for (int j = 0; j < infos1.Count; j++)
                        {
                            SetLabelToMvBlockRef(infos1[j].mvBlockReference.ObjectId, label, -1.0);
                        }
                    }
                    first_label_done = true;
                }
                else if (dict.ContainsKey(node1.NodeId))
                {
                    // The configuration rules out adding here, but existing bubbles are still
                    // relabeled so the numbering along the run stays consistent.
                    List<LabelOnNodeInfo> infos1 = dict[node1.NodeId];
                    for (int j = 0; j < infos1.Count; j++)
                    {
                        SetLabelToMvBlockRef(infos1[j].mvBlockReference.ObjectId, label, -1.0);
                    }
                    first_label_done = true;
                }

                if (gridEx.CanConfigAddLabelOnNode(one, false))
                {
                    if (!dict.ContainsKey(node2.NodeId))
                    {
                        AddBubbleOnNode(gridEx.Grid, node2, style_id, label, label_extension, true);
                    }
                    else
                    {
                        List<LabelOnNodeInfo> infos2 = dict[node2.NodeId];
                        for (int j = 0; j < infos2.Count; j++)
                        {
                            SetLabelToMvBlockRef(infos2[j].mvBlockReference.ObjectId, label, -1.0);
                        }
                    }

                    first_label_done = true;
                }
                else if (dict.ContainsKey(node2.NodeId))
                {
                    List<LabelOnNodeInfo> infos2 = dict[node2.NodeId];
                    for (int j = 0; j < infos2.Count; j++)
                    {
                        SetLabelToMvBlockRef(infos2[j].mvBlockReference.ObjectId, label, -1.0);
                    }
                    first_label_done = true;
                }

                // The bubble map is rebuilt before the look-ahead because AddBubbleOnNode and
                // SetLabelToMvBlockRef have changed the grid.
                if (i < segmentsToRegenerate.Count - 1 && first_label_done)
                {
                    GridCustomSegmentEx nextSeg = segmentsToRegenerate[i + 1];
                    dict = GetAllBubblesInfoOnGrid(gridEx.Grid);
                    LabelInfo labelSeg = GetLabelOnSegment(gridEx, nextSeg, dict);
                    newLabelCollection.Append(segmentsToRegenerate[i + 1].IsMainSegment, labelSeg);
                    ////the labels of following segments is refreshed.
                }

            }
        }

        /// <summary>
        /// Same as the six-argument overload with forEnhanced true.
        /// </summary>
        protected internal static void AddBubbleOnNode(ColumnGrid grid, GridCustomNode node, ObjectId mvBlockDefId, LabelInfo label, double labelExtension)
        {
            AddBubbleOnNode(grid, node, mvBlockDefId, label, labelExtension, true);
        }
        
        /// <summary>
        /// Same as the three-argument overload with -1.0 as the extension value.
        /// </summary>
        protected internal static void SetLabelToMvBlockRef(ObjectId mvBlockRefId, LabelInfo label)
        {
            SetLabelToMvBlockRef(mvBlockRefId, label, -1.0);
        }

        /// <summary>
        /// Builds a full bubble map on each call; callers that look up many segments pass a map to
        /// the overload below instead.
        /// </summary>
        protected internal static LabelInfo GetLabelOnSegment(GridCustomColumnEx gridEx, GridCustomSegmentEx segmentEx)
        {
            Dictionary<int, List<LabelOnNodeInfo>> dict = GetAllBubblesInfoOnGrid(gridEx.Grid);
            return GetLabelOnSegment(gridEx, segmentEx, dict);
        }
        
        /// <summary>
        /// Looks at the segment's edge nodes on the sides its extension type matches (planar ends
        /// for X-axis segments, vertical ends for Y-axis segments). It returns the label of the
        /// first bubble on the first of those nodes that has any, or null when no such node or
        /// bubble exists.
        /// </summary>
        protected internal static LabelInfo GetLabelOnSegment(GridCustomColumnEx gridEx, GridCustomSegmentEx segmentEx, Dictionary<int, List<LabelOnNodeInfo>> dict)
        {
            List<GridCustomNode> nodesTocheck = new List<GridCustomNode>();
            List<LabelOnNodeInfo> infos = null;

            if (segmentEx.IsXAxis)
            {
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.LeftSideOnPlanar))
                {
                    GridCustomNode node3 = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.LeftSideOnPlanar);
                    if (null != node3) nodesTocheck.Add(node3);
                }
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.RightSideOnPlanar))
                {
                    GridCustomNode node3 = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.RightSideOnPlanar);
                    if (null != node3) nodesTocheck.Add(node3);
                }
            }

            if (segmentEx.IsYAxis)
            {
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.LeftSideOnVertical))
                {
                    GridCustomNode node3 = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.LeftSideOnVertical);
                    if (null != node3) nodesTocheck.Add(node3);
                }
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.RightSideOnVertical))
                {
                    GridCustomNode node3 = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.RightSideOnVertical);
                    if (null != node3) nodesTocheck.Add(node3);
                }
            }

            // Left-side nodes are added before right-side ones, so a left bubble wins when both
            // ends carry one.
            if (nodesTocheck.Count == 0) return null;

            for (int i = 0; i < nodesTocheck.Count; i++)
            {
                GridCustomNode node = nodesTocheck[i];
                infos = null;
                if (!dict.TryGetValue(node.NodeId, out infos))
                {
                    continue;
                }
                // Only the first bubble on the node is read; other bubbles on the same node are
                // assumed to show the same label.
                ObjectId mvBlockRefId = infos[0].mvBlockReference.ObjectId;
                return GetLabelFromMvBlockRef(gridEx, mvBlockRefId);
            }
            return null;
        }

        /// <summary>
        /// Reads each end of a segment separately: the left edge node fills SubLabelP and the right
        /// edge node fills SubLabelN, each with the label and the stored extension of the node's
        /// first bubble. A side with no edge node or no bubble gets a null Label and keeps its
        /// default extension.
        /// </summary>
        protected internal static ArbitraryLabelInfo GetArbitraryLabelOnSegment(GridCustomColumnEx gridEx, GridCustomSegmentEx segmentEx, Dictionary<int, List<LabelOnNodeInfo>> nodeIdMvBlockrefListMap)
        {
            ArbitraryLabelInfo label = new ArbitraryLabelInfo();

            List<LabelOnNodeInfo> slice = null;
            GridCustomNode smallNode = null;
            GridCustomNode bigNode = null;
            GridCustomNode xmin_node = null, ymin_node = null, xmax_node = null, ymax_node = null;
            if (segmentEx.IsXAxis)
            {
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.LeftSideOnPlanar))
                {
                    xmin_node = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.LeftSideOnPlanar);
                    if (null != xmin_node) smallNode = xmin_node;
                }
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.RightSideOnPlanar))
                {
                    xmax_node = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.RightSideOnPlanar);
                    if (null != xmax_node) bigNode = xmax_node;
                }
            }

            if (segmentEx.IsYAxis)
            {
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.LeftSideOnVertical))
                {
                    ymin_node = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.LeftSideOnVertical);
                    if (null != ymin_node) smallNode = ymin_node;
                }
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.RightSideOnVertical))
                {
                    ymax_node = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.RightSideOnVertical);
                    if (null != ymax_node) bigNode = ymax_node;
                }
            }

            slice = null;

            // The SubLabelP and SubLabelN halves are filled the same way from smallNode and
            // bigNode.
            if (null == smallNode)
            {
                label.SubLabelP.Label = null;
            }
            else
            {
                if (nodeIdMvBlockrefListMap.TryGetValue(smallNode.NodeId, out slice))
                {
                    label.SubLabelP.LabelExtension = slice[0].LabelExtension;
                    ObjectId mvBlkRefId = slice[0].mvBlockReference.ObjectId;
                    LabelInfo tmpInfo = GetLabelFromMvBlockRef(gridEx, mvBlkRefId);
                    label.SubLabelP.Label = tmpInfo;
                }
                else
                {
                    label.SubLabelP.Label = null;
                }
            }

            if (null == bigNode)
            {
                label.SubLabelN.Label = null;
            }
            else
            {
                if (nodeIdMvBlockrefListMap.TryGetValue(bigNode.NodeId, out slice))
                {
                    label.SubLabelN.LabelExtension = slice[0].LabelExtension;
                    ObjectId mvBlkRefId = slice[0].mvBlockReference.ObjectId;
                    LabelInfo tmpInfo = GetLabelFromMvBlockRef(gridEx, mvBlkRefId);
                    label.SubLabelN.Label = tmpInfo;
                }
                else
                {
                    label.SubLabelN.Label = null;
                }
            }

            return label;
        }
        
        /// <summary>
        /// Writes an ArbitraryLabelInfo back to a segment, the reverse of
        /// GetArbitraryLabelOnSegment: each side with HasLabel has its bubble replaced using that
        /// side's label and extension, and a side without one has its bubble removed. ShowLabel is
        /// not checked here, unlike the collection overload of RegenerateAllLabels.
        /// </summary>
        protected internal static void SetArbitraryLabelOnSegment(GridCustomColumnEx gridEx, GridCustomSegmentEx segmentEx, ArbitraryLabelInfo label)
        {
            GridCustomNode xmin_node = null, xmax_node = null, ymin_node = null, ymax_node = null;
            GridCustomNode smallNode = null;
            GridCustomNode bigNode = null;
            if (segmentEx.IsXAxis)
            {
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.LeftSideOnPlanar))
                {
                    xmin_node = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.LeftSideOnPlanar);
                    if (null != xmin_node) smallNode = xmin_node;
                }
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.RightSideOnPlanar))
                {
                    xmax_node = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.RightSideOnPlanar);
                    if (null != xmax_node) bigNode = xmax_node;
                }
            }

            if (segmentEx.IsYAxis)
            {
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.LeftSideOnVertical))
                {
                    ymin_node = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.LeftSideOnVertical);
                    if (null != ymin_node) smallNode = ymin_node;
                }
                if (segmentEx.ExtendTypeMatched(TypeOfExtension.RightSideOnVertical))
                {
                    ymax_node = gridEx.GetEdgeNodeInPosition(segmentEx, TypeOfExtension.RightSideOnVertical);
                    if (null != ymax_node) bigNode = ymax_node;
                }
            }

            // Style comes from the grid's label style name, so ObjectId.Null results when no
            // definition has that name.
            ObjectId styleId = GetLabelStyleIdFrom(gridEx.LabelStyleName);

            if (label.SubLabelP.HasLabel)
            {
                double labelExtension1 = label.SubLabelP.LabelExtension;
                LabelInfo l1 = label.SubLabelP.Label;
                UpdateBubbleOnNode(gridEx.Grid, smallNode, styleId, l1, labelExtension1, true);
            }
            else
            {
                RemoveBubbleOnNode(gridEx.Grid, smallNode);
            }
            if (label.SubLabelN.HasLabel)
            {
                double labelExtension2 = label.SubLabelN.LabelExtension;
                LabelInfo l2 = label.SubLabelN.Label;
                UpdateBubbleOnNode(gridEx.Grid, bigNode, styleId, l2, labelExtension2, true);
            }
            else
            {
                RemoveBubbleOnNode(gridEx.Grid, bigNode);
            }
        }
        
        /// <summary>
        /// Collects per-side labels for the plane-direction segments, in segment order. The
        /// index-aligned result can be passed to RegenerateAllLabels with isXLabels false.
        /// </summary>
        protected internal static ArbitraryLabelInfoCollection GetArbitraryLabelOnHorizontalSegments(GridCustomColumnEx gridEx, Dictionary<int, List<LabelOnNodeInfo>> nodeIdMvBlockrefListMap)
        {
            StandardLabelInfoCollection temp =  CreateFrom(gridEx, false);
            double labelExtension;
            // Radial grids add the grid line extension to the collection's default extension;
            // other grids use the label extension alone. Example: LabelExtension 3 and
            // GridLineExtension 4 give 7 on a radial grid and 3 otherwise.
            if (gridEx is GridCustomColumnRadialEx)
            {
                labelExtension = gridEx.LabelExtension +  gridEx.GridLineExtension;
            }else {
                labelExtension = gridEx.LabelExtension;
            }
            // temp is a template collection with the Y sort style; the collection itself starts
            // with no entries and is filled through RawList below.
            ArbitraryLabelInfoCollection labels = new ArbitraryLabelInfoCollection(null, temp, false, labelExtension);

            GridCustomSegmentEx[] xGridSegs = gridEx.GetSegmentsOfPlaneDirection();
            for (int i = 0; i < xGridSegs.Length; i++)
            {
                ArbitraryLabelInfo one = GetArbitraryLabelOnSegment(gridEx, xGridSegs[i], nodeIdMvBlockrefListMap);
                labels.RawList.Add(one);
            }

            return labels;
        }

        /// <summary>
        /// Vertical-direction counterpart using the X sort style and the plain label extension,
        /// aligned with RegenerateAllLabels called with isXLabels true.
        /// </summary>
        protected internal static ArbitraryLabelInfoCollection GetArbitraryLabelOnVerticalSegments(GridCustomColumnEx gridEx, Dictionary<int, List<LabelOnNodeInfo>> nodeIdMvBlockrefListMap)
        {
            StandardLabelInfoCollection temp = CreateFrom(gridEx, true);
            ArbitraryLabelInfoCollection labels = new ArbitraryLabelInfoCollection(null, temp, true, gridEx.LabelExtension);

            GridCustomSegmentEx[] yGridSegs = gridEx.GetSegmentsOfVerticalDirection();
            for (int i = 0; i < yGridSegs.Length; i++)
            {
                ArbitraryLabelInfo thr = GetArbitraryLabelOnSegment(gridEx, yGridSegs[i], nodeIdMvBlockrefListMap);
                labels.RawList.Add(thr);
            }

            return labels;
        }

        /// <summary>
        /// Finds the multi-view block definition whose name equals styleName in the active
        /// drawing's dictionary. Every record is scanned without stopping early, so if several
        /// names match the last one is returned; ObjectId.Null is returned when nothing matches or
        /// an error occurs.
        /// </summary>
        protected internal static ObjectId GetLabelStyleIdFrom(string styleName)
        {
            Autodesk.AutoCAD.ApplicationServices.Document dwg = AcadApp.DocumentManager.MdiActiveDocument;
            Database db = dwg.Database;
            Autodesk.AutoCAD.DatabaseServices.Transaction t = db.TransactionManager.StartTransaction();
            ObjectId result = ObjectId.Null;
            try
            {
                Autodesk.Aec.DatabaseServices.DictionaryMultiViewBlockDefinition dicmvblockdef = new Autodesk.Aec.DatabaseServices.DictionaryMultiViewBlockDefinition(db);
                // Records are only opened for read; Commit is reached only if the loop finishes
                // without throwing.
                for (int i = 0; i < dicmvblockdef.Records.Count; ++i)
                {
                    ObjectId id = dicmvblockdef.Records[i];
                    Autodesk.Aec.DatabaseServices.DictionaryRecord obj = (Autodesk.Aec.DatabaseServices.DictionaryRecord)t.GetObject(id, OpenMode.ForRead);
                    if (styleName == obj.Name)
                    {
                        result = id;
                    }
                }
                t.Commit();
            }
            catch (Exception ex)
            {
                // Errors are reported on the command line and not rethrown, so callers just see
                // ObjectId.Null.
                Editor ed = dwg.Editor;
                string msg = ex.Message + "\n";
                ed.WriteMessage(msg);
            }

            return result;
        }

        /// <summary>
        /// Makes a label sequence that uses the grid's main-before-sub order, skip characters,
        /// split character and the X or Y sort style, starting at iniLabel. A null grid gives null.
        /// </summary>
        protected internal static StandardLabelInfoCollection CreateFrom(GridCustomColumnEx gridEx, LabelInfo iniLabel, bool isXLabels)
        {
            if (null == gridEx) return null;
            Autodesk.Aec.Structural.DatabaseServices.LabelSortingStyle labelSortStyle;
            if (isXLabels) labelSortStyle = gridEx.XLabelSortStyle;
            else labelSortStyle = gridEx.YLabelSortStyle;
            StandardLabelInfoCollection labels = new StandardLabelInfoCollection(gridEx.IsMainBeforeSub, StandardLabelInfoCollection.ToCharArray(gridEx.SkipCharacters), gridEx.SplitChar, labelSortStyle);
            labels.SetInitialLabel(iniLabel);
            return labels;
        }

        /// <summary>
        /// Same as the overload above without setting an initial label.
        /// </summary>
        protected internal static StandardLabelInfoCollection CreateFrom(GridCustomColumnEx gridEx, bool isXLabels)
        {
            if (null == gridEx) return null;
            Autodesk.Aec.Structural.DatabaseServices.LabelSortingStyle labelSortStyle;
            if (isXLabels) labelSortStyle = gridEx.XLabelSortStyle;
            else labelSortStyle = gridEx.YLabelSortStyle;
            return new StandardLabelInfoCollection(gridEx.IsMainBeforeSub, StandardLabelInfoCollection.ToCharArray(gridEx.SkipCharacters), gridEx.SplitChar, labelSortStyle);
        }

        /// <summary>
        /// Replaces the bubbles on every layout node with a known location (NodeLocation not None),
        /// using the label its segment already shows, or a blank label whose display text is
        /// DefaultBlankLabelString. Each call passes forEnhanced false and uses the hard-wired
        /// default bubble style instead of the grid's own style.
        /// </summary>
        protected internal static void AddBubblesForNonEnhancedCustomColumnGrid(ObjectId grid, double labelExtension)
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
            Autodesk.AutoCAD.ApplicationServices.Document dwg = AcadApp.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction();
            try
            {
                ColumnGrid colGrid = transaction.GetObject(grid, OpenMode.ForWrite) as ColumnGrid;
                GridCustomColumnEx gridEx = GridCustomColumnEx.CreateFrom(colGrid);
                string tag = "";
                // Blank label: empty tag strings around the default blank display text.
                LabelInfo ini_label = new LabelInfo(null, tag, DefaultBlankLabelString, tag);
                IntegerCollection node_ids = colGrid.CustomGrid.LayoutNodeIds;
                ObjectId style_id = SystemDefaultGridLineSetting.GetHardWireGridBubble(SystemDefaultGridLineSetting.LabelStyleName);
                for (int i = 0; i < node_ids.Count; i++)
                {
                    int layoutNodeId = node_ids[i];
                    GridCustomNode node = colGrid.CustomGrid.CustomGridNode(layoutNodeId);
                    GridCustomSegment segment = gridEx.GetSegmentFromId(node.SegmentId);
                    // Each node looks up its segment's label from a fresh bubble map, so a bubble
                    // placed on one end earlier in this loop is found for the other end of the
                    // same segment.
                    LabelInfo find_label = GetLabelOnSegment(gridEx, new GridCustomSegmentEx(segment));
                    // Nodes with no location get no bubble and keep whatever they already have.
                    if (node.NodeLocation != NodeLocationType.None)
                    {
                        if (null == find_label)
                        {
                            UpdateBubbleOnNode(colGrid, node, style_id, ini_label, labelExtension, false);
                        }
                        else
                        {
                            UpdateBubbleOnNode(colGrid, node, style_id, find_label, labelExtension, false);
                        }
                    }
                }

                // Commit runs only after every node is done; on an exception the message is
                // printed and the transaction is disposed without committing, so none of the
                // changes made in this call are kept.
                transaction.Commit();
            }
            catch (Exception ex)
            {
                Editor ed = dwg.Editor;
                string msg = ex.Message + "\n";
                ed.WriteMessage(msg);
            }
            finally
            {
                transaction.Dispose();
            }
        }
        
        /// <summary>
        /// Comparison for List.Sort that puts segments in ascending Index order.
        /// </summary>
        protected internal static int sortSegmentByIndex(GridCustomSegmentEx segment1, GridCustomSegmentEx segment2)
        {
            if (segment1.Index < segment2.Index)
                return -1;
            if (segment1.Index == segment2.Index)
                return 0;
            else return 1;
        }

        /// <summary>
        /// Same as the five-argument overload with -1.0 as the extension value.
        /// </summary>
        protected internal static unsafe bool setLabelToMvBlockAttributes(AcDbObjectId* mvBlkRefId, AecRmCString* label, AecRmCString* prefix, AecRmCString* labelStringDisplay)
        {
            return setLabelToMvBlockAttributes(mvBlkRefId, label, prefix, labelStringDisplay, -1.0);
        }

        /// <summary>
        /// Returns the segments whose Index lies between the two given segments, both included,
        /// ordered from startSegment towards endSegment. Example: start Index 5 and end Index 2
        /// select indexes 2 to 5, sort them to [2,3,4,5] and reverse them to [5,4,3,2].
        /// </summary>
        protected internal static List<GridCustomSegmentEx> getSubSegmentsFrom(GridCustomSegmentEx[] segs, GridCustomSegmentEx startSegment, GridCustomSegmentEx endSegment)
        {
            //include start, end
            List<GridCustomSegmentEx> result = new List<GridCustomSegmentEx>();
            int min_index = 0, max_index = 0;
            if (startSegment.Index < endSegment.Index)
                min_index = startSegment.Index;
            else
                min_index = endSegment.Index;

            if (startSegment.Index > endSegment.Index)
                max_index = startSegment.Index;
            else
                max_index = endSegment.Index;

            for (int i = 0; i < segs.Length; i++)
            {
                GridCustomSegmentEx one = segs[i];
                if (one.Index >= min_index && one.Index <= max_index)
                {
                    result.Add(one);
                }
            }

            // Sorting ascending and then reversing when start is after end keeps the result in the
            // caller's walking direction.
            result.Sort(sortSegmentByIndex);
            if (startSegment.Index > endSegment.Index)
                result.Reverse();

            return result;
        }

        protected internal static bool isSegmentsBeforeFirstMain(GridCustomSegmentEx[] segs, GridCustomSegmentEx startSegment, GridCustomSegmentEx endSegment)
        {
            //include start, end
            int min_index = 0, max_index = 0;
            if (startSegment.Index < endSegment.Index)
            {
                min_index = startSegment.Index;
                max_index = endSegment.Index;
            }
            else
            {
                min_index = endSegment.Index;
                max_index = startSegment.Index;
            }

            for (int i = 0; i < segs.Length; i++)
            {
                GridCustomSegmentEx one = segs[i];
                if (one.Index <= min_index || one.Index <= max_index)
                {
                    if (one.IsMainSegment)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Walks segs in array order and stops at the first main segment. It collects the segments
        /// before that point whose Index is at least the smaller of the two indexes; endSegment
        /// only affects that lower bound. Example: segs with indexes 0 to 5, segment 3 main, bounds
        /// 1 and 4 give [1, 2].
        /// </summary>
        protected internal static List<GridCustomSegmentEx> getStartingSubSegmentsAfter(GridCustomSegmentEx[] segs, GridCustomSegmentEx startSegment, GridCustomSegmentEx endSegment)
        {
            //include segs after start, exclude main segments
            int min_index = 0;
            if (startSegment.Index < endSegment.Index)
                min_index = startSegment.Index;
            else
                min_index = endSegment.Index;
            List<GridCustomSegmentEx> result = new List<GridCustomSegmentEx>();
            for (int i = 0; i < segs.Length; i++)
            {
                GridCustomSegmentEx one = segs[i];
                if (one.IsMainSegment)
                    break;
                else if (one.Index >= min_index)
                {
                    result.Add(one);
                }
            }
            return result;
        }

        /// <summary>
        /// Decides whether a bubble belongs on the given side of a segment with the given extension
        /// type. Each of the four configuration flags accepts a pair in which both values come from
        /// that flag's set. Example: with AddLabelOnLeft set, a Both segment asked about
        /// LeftSideOnPlanar gives true.
        /// </summary>
        protected internal static bool isAddNodeOnSide(CustomConfigure customConfig, TypeOfExtension side, TypeOfExtension segmentExtend)
        {
            // NoExtension and RadialAll count as top or bottom sides; Surround and Both count as
            // left or right sides. So a NoExtension segment can only get labels through
            // AddLabelOnTop or AddLabelOnBottom.
            if (customConfig.AddLabelOnTop)
            {
                if ((segmentExtend == TypeOfExtension.LeftSideOnVertical || segmentExtend == TypeOfExtension.NoExtension || segmentExtend == TypeOfExtension.RadialAll) && (side == TypeOfExtension.LeftSideOnVertical || side == TypeOfExtension.NoExtension || side == TypeOfExtension.RadialAll))
                {
                    return true;
                }
            }
            if (customConfig.AddLabelOnBottom )
            {
                if ((segmentExtend == TypeOfExtension.RightSideOnVertical || segmentExtend == TypeOfExtension.NoExtension || segmentExtend == TypeOfExtension.RadialAll ) && (side == TypeOfExtension.RightSideOnVertical || side == TypeOfExtension.NoExtension || side == TypeOfExtension.RadialAll))
                {
                    return true;
                }
            }
            // Left and right share Surround and Both, so for a Both segment asked about side Both,
            // either flag returns true.
            if (customConfig.AddLabelOnLeft)
            {
                if ((segmentExtend == TypeOfExtension.LeftSideOnPlanar || segmentExtend == TypeOfExtension.Surround || segmentExtend == TypeOfExtension.Both) && (side == TypeOfExtension.LeftSideOnPlanar || side == TypeOfExtension.Surround || side == TypeOfExtension.Both))
                {
                    return true;
                }
            }
            if (customConfig.AddLabelOnRight)
            {
                if ((segmentExtend == TypeOfExtension.RightSideOnPlanar || segmentExtend == TypeOfExtension.Surround || segmentExtend == TypeOfExtension.Both) &&
                    (side == TypeOfExtension.RightSideOnPlanar || side == TypeOfExtension.Surround || side == TypeOfExtension.Both))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
