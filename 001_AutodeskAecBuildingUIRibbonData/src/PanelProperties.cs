/*
 * Keeps the ribbon's remove-connection button in step with the single selected electrical panel.
 * The refresh runs when the tab is activated, or after AecbConnectToPanel or AecbRemoveConnectTo
 * ends. It first looks up the name of the panel the selection is connected to. It then formats
 * that name into the button's text from a resource string, and sets RemoveConnEnabled to true only
 * when a name was found. The name is read inside an open-close transaction that is disposed on
 * every path, and an exception during the read leaves the name empty.
 */
using System;
using System.ComponentModel;
using System.Text;

using Autodesk.Windows;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Aec.Building.DatabaseServices;
using Autodesk.Aec.Building.Elec.DatabaseServices;
using Autodesk.Aec.UI.Ribbon;

namespace Autodesk.Aec.Building.UI.Ribbon.Data
{
    public class PanelProperties : INotifyPropertyChanged
    {
        /// <summary>
        /// Resource key of the format string that String.Format fills with the panel name for the
        /// button text.
        /// </summary>
        private const string sPanelRemoveConnectToResId = "PanelRemoveConnectToString";
        /// <summary>
        /// Item id used to find the remove-connection button on the currently active tab.
        /// </summary>
        private const string sRemoveConnectionId = "AECBID_RemoveConnectionTo";

        private bool m_removeConnEnabled;

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        //
        // Remove connection button 
        //
        public bool RemoveConnEnabled
        {
            get { return m_removeConnEnabled; }
            set
            {
                // Bound controls only hear about real changes, so a refresh that keeps the same
                // state raises nothing.
                if (value != m_removeConnEnabled)
                {
                    m_removeConnEnabled = value;
                    NotifyPropertyChanged("RemoveConnEnabled");
                }
            }
        }


        public void PanelTab_ActivatedEvent(object sender, EventArgs e)
        {
            RefreshPanelProperties();
        }

        //
        // End of command event handler
        //
        public void PanelTab_CommandEnded(object sender, Autodesk.AutoCAD.ApplicationServices.CommandEventArgs e)
        {
            // Command names are compared case-insensitively, and any other command leaves the
            // button and its state untouched.
            string strCommand = e.GlobalCommandName;
            if (strCommand.Equals("AecbConnectToPanel", System.StringComparison.OrdinalIgnoreCase) ||
                strCommand.Equals("AecbRemoveConnectTo", System.StringComparison.OrdinalIgnoreCase))
            {
                RefreshPanelProperties();
            }
        }

        private void RefreshPanelProperties()
        {
            // Empty when the selection isn't exactly one item, no circuit field exists, or the
            // lookup throws.
            string nameOfPanel = getNameOfConnectedPanel();

            // update text of remove connection button
            RibbonTab activeTab = RibbonServices.RibbonPaletteSet.RibbonControl.ActiveTab;
            // If the item is missing from the active tab or isn't a RibbonCommandButton, the text
            // is left alone, but the enabled state below is still updated.
            RibbonCommandButton removeConnectionButton = activeTab.FindItem(sRemoveConnectionId) as RibbonCommandButton;
            if (null != removeConnectionButton)
            {
                string str = StringResourceManager.GetString(sPanelRemoveConnectToResId);
                removeConnectionButton.Text = String.Format(str, nameOfPanel);
            }

            // The button is enabled only when a name was found. For example, an empty name gives
            // Length 0, so RemoveConnEnabled becomes false.
            if (nameOfPanel.Length > 0)
            {
                RemoveConnEnabled = true;
            }
            else
            {
                RemoveConnEnabled = false;
            }
        }

        private string getNameOfConnectedPanel()
        {
            string str = "";

            // Get the selection
            Selection selection = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Selection;
            // Zero or several selected items skip the lookup and return the empty string.
            if( selection.Count == 1 )
            {
                IDataItem item = selection[0] as IDataItem;
                if( null != item )
                {
                    // Get the first object in the selection
                    ObjectId objPanelId = item.ObjectId;

                    Database db = objPanelId.Database;
                    TransactionManager tm = db.TransactionManager;
                    // The transaction only reads objects, and it must be disposed whether the
                    // lookup succeeds or fails.
                    Transaction trans = tm.StartOpenCloseTransaction();
                    try
                    {
                        // get the data field from the panel that contains the ID of the connected circuit
                        Panel panel = (Panel)trans.GetObject(objPanelId, OpenMode.ForRead);
                        DataRecord rec = PartManager.GetEngineeringData(panel);
                        // A panel with no engineering-circuit field leaves str empty, but the
                        // transaction still commits.
                        DataField df = rec.DataFields.FindByContext(Context.EngineeringCircuit);
                        if( df != null )
                        {
                            // get the circuit that the panel is connected to
                            ObjectId objCktId = df.ValueObjectId;
                            // The circuit is the object whose id is stored in the panel's
                            // engineering-circuit field.
                            Circuit circuit = (Circuit)trans.GetObject(objCktId, OpenMode.ForRead);
                            if (circuit.PanelId.IsNull)
                            {
                                // circuit is not connected to a panel, get the name of the panel the circuit belongs to
                                str = circuit.BelongsToPanelName;
                            }
                            else
                            {
                                // circuit is connected to a panel, get the name of the panel that the circuit is connected to
                                Panel connectedPanel = (Panel)trans.GetObject(circuit.PanelId, OpenMode.ForRead);
                                str = connectedPanel.Name;
                            }
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        // Every exception is swallowed here. The method then returns whatever str
                        // held at that point, which is empty unless the failure came after the
                        // name was read.
                        trans.Abort();
                    }
                    finally
                    {
                        trans.Dispose();
                    }
                }
            }

            return str;
        }
    }        
}
