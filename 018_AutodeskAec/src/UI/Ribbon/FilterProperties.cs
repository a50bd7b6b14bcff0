/*
 * Two ribbon helpers decide whether a command button on certain contextual tabs is enabled,
 * re-checked each time a tab raises the host event that calls their handler. Each class keeps a
 * fixed list of tab ids with a Contain test, and a handler that finds its button on the sending
 * tab, inspects the current selection and sets IsEnabled. Join faces needs exactly one mass
 * element whose body has at most 2000 faces and which has faces to join. Slab edge profile editing
 * needs exactly one slab base with an edge whose style carries a fascia or soffit profile. In
 * every other case that reaches the button, it is disabled.
 */
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using ADWDataServices = Autodesk.AutoCAD.Windows.Data;
using System.Windows.Controls;
using Autodesk.AutoCAD.Ribbon;
using WindowsControls = System.Windows.Controls;
using Autodesk.Windows;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Runtime;
using System;
using Autodesk.Aec.UI.Ribbon.Data;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.Aec.UI.Ribbon
{
    public class JoinFacesProps
    {
        /// <summary>
        /// Item id searched for with FindItem on the sending tab; the handler does nothing if that
        /// tab has no RibbonCommandButton with this id.
        /// </summary>
        public const string JoinFacesBtnId = "AECID_MassElementFaceJoin";
        //This array is also included in RibbonTab.cs because those tabs are all derived 
        //from a single file in AEC.Arch.  The array has to be duplicated in order to avoid
        //loading other tabs that must include AEC.Arch .

        private static readonly string[] JoinFacesTabSet 
            = { "AECID_Contextual_MassElementTab",
                "AECID_IPE_WallBodyModifierTab",
                "AECID_IPE_SpaceTab",
                "AECID_IPE_SlabTab",
                "AECID_IPE_StructuralMemberTab",
                "AECID_IPE_StairTab",
                "AECID_IPE_MassGroupTab" };

        /// <summary>
        /// The array is viewed as an IList, so Contains uses string equality, which is case
        /// sensitive: "AECID_IPE_SlabTab" matches, "aecid_ipe_slabtab" does not.
        /// </summary>
        public static bool Contain(string tabId)
        {
            IList tabs = JoinFacesTabSet;
            return tabs.Contains(tabId);
        }

        /// <summary>
        /// The sender must be a RibbonTab; any other sender, or a tab without the button, leaves
        /// everything unchanged.
        /// </summary>
        public static void JoinFacesCmdBtn_HostEvent(object sender, EventArgs e)
        {
            RibbonTab rtab = sender as RibbonTab;
            if (rtab != null)
            {
                RibbonCommandButton button = rtab.FindItem(JoinFacesBtnId) as RibbonCommandButton;
                if (button != null)
                {
                    bool isEnabled = false;
                    ADWDataServices.Selection sel = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Selection;

                    // With an empty selection or with two or more items, isEnabled stays false.
                    if (sel != null && sel.Count == 1)
                    {
                        ADWDataServices.IDataItem selItem = sel[0] as ADWDataServices.IDataItem;
                        ObjectId massElemId = selItem.ObjectId;
                        if ((selItem != null) && (massElemId.IsValid))
                        {
                            // The RXClass comparison is exact, so a class derived from MassElement
                            // does not match.
                            if (selItem.ObjectId.ObjectClass == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.Aec.DatabaseServices.MassElement)))
                            {
                                // The "as" cast yields null when the property value is not a Body,
                                // which skips the test below.
                                Autodesk.Aec.Modeler.Body body = sel.CommonProperties["Body"].GetValue() as Autodesk.Aec.Modeler.Body;
                                //Don't do this test unless body is valid
                                //Don't do this test unless body has few faces
                                if ((body != null) && (body.Faces.Count <= 2000)) 
                                {
                                    // The face cap keeps large bodies off this call: a body with
                                    // 2001 faces leaves the button disabled without asking the
                                    // utility.
                                    isEnabled = Autodesk.Aec.DatabaseServices.Utility.MassElementHasFacesToJoin(selItem.ObjectId); 
                                }
                            }
                        }
                    }

                    //when more than 1 MassElem is selected or when MassElems do not have faces to join, disable button
                    button.IsEnabled = isEnabled;
                }
            }
        }
    }

    public class SlabEdgeEditProfileInPlace
    {
        public const string RoofSlabEditProfileInPlaceBtn = "AECID_RoofSlabEdgeProfileEdit";
        public const string SlabEditProfileInPlaceBtn = "AECID_SlabEdgeProfileEdit";
        //This array is also included in RibbonTab.cs because those tabs are all derived 
        //from a single file in AEC.Arch.  The array has to be duplicated in order to avoid
        //loading other tabs that must include AEC.Arch .

        private static readonly string[] SlabBaseTabSet =
                       { "AECID_Contextual_RoofSlabTab", 
                         "AECID_Contextual_SlabTab" };

        /// <summary>
        /// Same case-sensitive IList membership test as JoinFacesProps.Contain, over the two slab
        /// tab ids.
        /// </summary>
        public static bool Contain(string tabId)
        {
            IList tabs = SlabBaseTabSet;
            return tabs.Contains(tabId);
        }

        public static void SlabBaseEditProfileInPlaceCmdBtn_HostEvent(object sender, EventArgs e)
        {
            // Without an active document the handler returns before touching the button, so it
            // keeps its previous state; the database read further down needs this document.
            if (Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument == null)
            {
                return;
            }

            RibbonTab rtab = sender as RibbonTab;
            if (rtab != null)
            {
                string btnId = string.Empty;
                // Only the two slab tab ids, after passing through removeGroupId, pick a button
                // id; any other tab returns early with the button untouched.
                string id = AecRibbonServices.removeGroupId(rtab.Id);
                if(id == "AECID_Contextual_RoofSlabTab")
                {
                    btnId = RoofSlabEditProfileInPlaceBtn;
                }
                else if(id == "AECID_Contextual_SlabTab")
                {
                    btnId = SlabEditProfileInPlaceBtn;
                }

                if(btnId == string.Empty)
                {
                    return;
                }

                RibbonCommandButton button = rtab.FindItem(btnId) as RibbonCommandButton;
                if (button != null)
                {
                    bool isEnabled = false;
                    ADWDataServices.Selection sel = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Selection;

                    // As for join faces, only a selection of exactly one item is checked; anything
                    // else disables the button.
                    if (sel != null && sel.Count == 1)
                    {
                        ADWDataServices.IDataItem selItem = sel[0] as ADWDataServices.IDataItem;
                        ObjectId slabBaseId = selItem.ObjectId;
                        Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                        Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = db.TransactionManager;
                        // The slab and each edge style are opened read-only inside an open-close
                        // transaction, and the using blocks dispose them.
                        using (Transaction transaction = transactionManager.StartOpenCloseTransaction())
                        {
                            try
                            {   
                                using (Autodesk.Aec.Arch.DatabaseServices.SlabBase slabBase = transaction.GetObject(slabBaseId, OpenMode.ForRead, false) as Autodesk.Aec.Arch.DatabaseServices.SlabBase)
                                {
                                    if (slabBase != null)
                                    {
                                        Autodesk.Aec.Arch.Geometry.SlabFace face = slabBase.Face;
                                        int edgeCount = face.EdgeCount;
                                        // Edges that are null or have no style are skipped, and
                                        // the loop stops at the first edge whose style qualifies.
                                        for (int i = 0; i < edgeCount; i++)
                                        {
                                            Autodesk.Aec.Arch.Geometry.SlabEdge edge = face.EdgeAt(i);
                                            if (edge == null) continue;
                                            if (edge.HasStyle)
                                            {
                                                using (Autodesk.Aec.Arch.DatabaseServices.SlabEdgeStyle es = transaction.GetObject(edge.StyleId, OpenMode.ForRead, false) as Autodesk.Aec.Arch.DatabaseServices.SlabEdgeStyle)
                                                {
                                                    if (es == null) continue;
                                                    // A profile flag counts only with a non-null profile
                                                    // id: HasFascia true with a null FasciaProfileId and
                                                    // HasSoffit false does not enable the button.
                                                    if ((es.HasFascia && es.FasciaProfileId != ObjectId.Null) ||
                                                        (es.HasSoffit && es.SoffitProfileId != ObjectId.Null))
                                                    {
                                                        isEnabled = true;
                                                        break;
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // Any exception while reading is swallowed; the transaction is
                                // aborted and isEnabled keeps the value it had so far.
                                if (transaction != null)
                                {
                                    transaction.Abort();
                                }
                            }
                        }
                    }

                    // Every path that finds the button ends here, so the result of the checks
                    // above always replaces the button's previous state.
                    button.IsEnabled = isEnabled;
                }
            }
        }
    }
}
