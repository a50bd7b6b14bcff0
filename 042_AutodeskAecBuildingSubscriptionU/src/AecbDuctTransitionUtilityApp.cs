/*
 * Provides a modal host command that asks the user for two duct parts and inserts a transition
 * fitting between them. Initialize only writes a loading message to the active editor. The command
 * calls promptSelectEnt twice, and a pick is accepted only when hasValidDuctDomainConnector finds
 * a free HVAC connector on it. A rejected pick re-prompts until a usable part is picked or the
 * prompt is left. Two distinct ids are handed to AecbTransitionInsert, and errors from insertion
 * or prompting are shown in a message box rather than reaching the host.
 */
namespace Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility
{  
    using System;
    using System.Windows.Forms;

    using Autodesk.AutoCAD.Runtime;
    using Autodesk.Aec.Building.DatabaseServices;
    using Autodesk.Aec.Building.Hvac.DatabaseServices;
    using Autodesk.AutoCAD.DatabaseServices;

    using Autodesk.AutoCAD.ApplicationServices.Core;
    using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
    using Autodesk.AutoCAD.EditorInput;

    #region Class AecbDuctTransitionUtilityApp
    /// <summary>
    /// Serves as the extension application entry point and holds the command handler the host finds
    /// through its CommandMethod attribute.
    /// </summary>
    internal class AecbDuctTransitionUtilityApp : IExtensionApplication
    {
        /// <summary>
        /// Returns true if a member part has at least one Hvac Duct domain connector that is not a curve connector and
        /// is unconnected.
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        private static bool hasValidDuctDomainConnector(ObjectId memberId)
        {
            // Stays false when the part has no connectors, none in the HVAC domain, or every HVAC
            // non-curve connector is already attached.
            bool bRet = false;
            Database db = HostApplicationServices.WorkingDatabase;
            // Opens its own short transaction on the working database; the part is only read, and
            // the commit just ends the transaction.
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                Member member = trans.GetObject(memberId, OpenMode.ForRead) as Member;

                Autodesk.Aec.Building.DatabaseServices.ConnectionComponentMemberCollection connCompMemberColl = member.ConnectionComponentMembers;
                foreach (Autodesk.Aec.Building.DatabaseServices.ConnectionComponentMember loopConnCompMbr in connCompMemberColl)
                {
                    // Connectors flagged as curve connectors are skipped, as are connectors of any
                    // other domain.
                    if ((loopConnCompMbr.Domain == Domain.DomainHvac) && (loopConnCompMbr.IsCurveConnector == false))
                    {
                        Autodesk.AutoCAD.Geometry.Point3d connPt = loopConnCompMbr.Point;
                        // A connector counts as free when nothing is attached at its point; the
                        // loop stops at the first free one.
                        if (member.GetConnectedObjectsAtPoint(connPt).Count == 0)
                        {
                            bRet = true;
                            break;
                        }
                    }
                }
                trans.Commit();
            }
            return bRet;
        }

        /// <summary>
        /// Prompt user to select an entity
        /// </summary>
        /// <param name="prompt">prompt string</param>
        /// <returns></returns>
        private static ObjectId promptSelectEnt(string prompt)
        {
            // Returned when the prompt ends with any status other than OK, such as a cancel, so
            // callers test for ObjectId.Null.
            ObjectId id = ObjectId.Null;
            Autodesk.AutoCAD.ApplicationServices.Document mdiDoc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = mdiDoc.Editor;

            PromptEntityOptions entopts = new PromptEntityOptions("\n" + prompt);
            entopts.SetRejectMessage(Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_DUCT_SELECT"));
            // With the second argument true, only these exact classes are accepted; for any other
            // pick the editor shows the reject message and asks again.
            entopts.AddAllowedClass(typeof(Duct), true);
            entopts.AddAllowedClass(typeof(DuctFitting), true);
            entopts.AddAllowedClass(typeof(DuctFlex), true);
            entopts.AddAllowedClass(typeof(DuctCustomFitting), true);
            entopts.AddAllowedClass(typeof(MultiViewPart), true);
            PromptEntityResult PrResult = ed.GetEntity(entopts);
            bool bValid = false;
            // Loops until a pick passes the connector check or the prompt ends without OK; each
            // failed pick prints a message and asks again with the same options.
            while (PrResult.Status == PromptStatus.OK)
            {
                bValid = hasValidDuctDomainConnector(PrResult.ObjectId);
                if (bValid)
                {
                    return PrResult.ObjectId;
                }
                else
                {
                    ed.WriteMessage(Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_NO_VALID_DUCT_DOMAIN_CONNECTOR") + "\n");
                    PrResult = ed.GetEntity(entopts);
                }
            }
            return id;
        }

        #region IExtensionApplication Members

        /// <summary>
        /// Only announces that the module is loaded; any exception while reaching the active editor
        /// is caught and shown in a message box instead of being rethrown to the host.
        /// </summary>
        void IExtensionApplication.Initialize()
        {
            try
            {
                Autodesk.AutoCAD.ApplicationServices.Document mdiDoc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = mdiDoc.Editor;

                String LoadString = Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_LOADING");
                ed.WriteMessage(LoadString);
            }
            catch( System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        void IExtensionApplication.Terminate()
        {
        }

        #endregion

        /// <summary>
        /// Registers the modal command AecbDuctTransitionUtility in the AecbSubscriptionUtilities
        /// group; the third argument is the id of the localized command name.
        /// </summary>
        [CommandMethod("AecbSubscriptionUtilities", "AecbDuctTransitionUtility", "DuctTransitionUtility",
CommandFlags.Modal)]
        public void CmdBlendDucts()
        {
            try
            {
                //- Retrieve the document editor first
                Autodesk.AutoCAD.ApplicationServices.Document mdiDoc = Application.DocumentManager.MdiActiveDocument;
                Editor ed = mdiDoc.Editor;

                // Entry from command line as well as from Toolbar button.
                ObjectId id1 = promptSelectEnt(Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_SELECT_FIRST_DUCT"));
                // A Null id means the first prompt ended without a valid pick, so the command
                // stops without asking for the second part.
                if (id1 != ObjectId.Null)
                {
                    ObjectId id2 = promptSelectEnt(Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_SELECT_SECOND_DUCT"));
                    if (id2 != ObjectId.Null)
                    {
                        // Picking the same part twice writes a message and inserts nothing.
                        if (id1 == id2)
                        {
                            ed.WriteMessage(Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_SAME_OBJ_SELECTED"));
                        }
                        else
                        {
                            try
                            {
                                // Construction gathers both parts' properties and Insert queries
                                // and adds the fitting; either step may throw the three exception
                                // types caught below.
                                AecbTransitionInsert trans = new AecbTransitionInsert(id1, id2);
                                trans.Insert();
                            }
                            catch (BuildingException ex)
                            {
                                // Insertion errors get a transition-specific caption; no fitting
                                // is added, since Insert aborts its transaction on any exception.
                                System.Windows.Forms.MessageBox.Show(ex.Message, Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_INSERTING_TRANSITION"));
                            }
                            catch (Autodesk.AutoCAD.Runtime.Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_INSERTING_TRANSITION"));
                            }
                            catch (AecbDuctTransitionUtilityException ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_INSERTING_TRANSITION"));
                            }
                        }
                    }
                }
            }
            catch (BuildingException ex)
            {
                // Reached for building or runtime errors thrown outside the inner block, for
                // example while prompting; the message is formatted into the localized error
                // string.
                System.Windows.Forms.MessageBox.Show(String.Format(Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_STR"), ex.Message));
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(String.Format(Autodesk.Aec.Building.SubscriptionUtilities.AecbDuctTransitionUtility.AecbRmAecbDuctTransitionUtility.AECSTR("ID_ERR_STR"), ex.Message));
            }
        }
    }
    #endregion
}
