/*
 * Shows a modal picker of block parameter properties that can be added as table columns. The
 * constructor fixes one of two modes: lookup table or block properties table. Each refresh opens a
 * transaction on the table's database and walks the nodes of the owning EvalGraph;
 * properties-table mode also walks the attribute definitions in the current space. It filters out
 * properties already used or of unsupported data types and fills ParameterList with items whose
 * Tag is an ItemDescription. An OK close turns the selection into Columns or ItemDescriptions and
 * saves window bounds, column widths and the input/output choice. Properties-table mode also shows
 * timer-driven column header tooltips.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.DatabaseServices;
using Autodesk.AutoCAD.Internal.Forms;
using Autodesk.Internal.Windows;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
	/// <summary>
	/// Summary description for AddParameterDialog.
	/// </summary>
	internal class AddParameterDialog : System.Windows.Forms.Form 
	{
		/// <summary>
		/// Per-row payload kept in ListViewItem.Tag and returned to callers. Lookup mode fills all
		/// four fields. Properties mode leaves mNodeId 0 and mPropDesc null; mObjId is the
		/// attribute definition or parameter id, and msParamName is null for attributes or the
		/// property name for parameters.
		/// </summary>
		internal struct ItemDescription
		{
			public uint                                          mNodeId;
			public string                                        msParamName;
			public Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptor mPropDesc;
			public Autodesk.AutoCAD.DatabaseServices.ObjectId                mObjId;
		}

		/// <summary>
		/// Created only by InitializeColumnHeaderToolTip, so it is non-null only in
		/// properties-table mode; it owns the tooltip timer so Dispose tears it down.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Built only when the dialog closes with OK in lookup mode; stays null after Cancel or in
		/// the other mode.
		/// </summary>
		private LookupColumnCollection          mColumns              = null;
		/// <summary>
		/// Built only when the dialog closes with OK in properties-table mode; stays null
		/// otherwise.
		/// </summary>
		private ItemDescription[]               mItems                = null;
		private LookupTable                     mLookupTable          = null;
		private BlockPropertiesTable            mBlockTable           = null;
		/// <summary>
		/// Set by the constructor and never changed; it chooses the refresh routine and which
		/// result the Closing handler produces.
		/// </summary>
		private readonly bool                   mForLookupTable       = false;

		#region Controls

		private System.Windows.Forms.Label      label1;
		private System.Windows.Forms.ListView   ParameterList;
		private System.Windows.Forms.Button     CancelBtn;
		private System.Windows.Forms.Button     HelpBtn;
		private System.Windows.Forms.Button     OkBtn;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton AddInputPropBtn;
		private System.Windows.Forms.ColumnHeader ParameterName;
		private System.Windows.Forms.ColumnHeader PropertyName;

		#endregion

		private Autodesk.AutoCAD.Internal.Forms.HelpProvider mHelpProvider = null;
		private const string            msRegistryKeyName     = "AddParameterDialog";
		private System.Windows.Forms.RadioButton AddOutputPropBtn;
		private ListViewItemComparer    mListViewItemSorter   = null;
		/// <summary>
		/// Static so the input/output choice carries over to the next dialog instance; SaveSettings
		/// stores 1 when the output button was checked at an OK close, else 0.
		/// </summary>
		private static int              mnLastSel             = 0;

		// for column header tooltips
		private Timer                   mToolTipTimer         = null;
		/// <summary>
		/// Half the list view's border thickness, taken from the first header paint and used to
		/// line the cursor up with header bounds.
		/// </summary>
		private int                     mnListViewBorderX     = 0;
		private int                     mnListViewBorderY     = 0;
		/// <summary>
		/// Header height captured once in ParameterList_DrawColumnHeader; it is 0 until that paint
		/// has happened.
		/// </summary>
		private int                     mnColumnHeaderHeight  = 0;
		/// <summary>
		/// True from ColumnHeaderEnter until ColumnHeaderLeave, i.e. while the tooltip timer is
		/// meant to be running.
		/// </summary>
		private bool                    mbColumnHeaderOwns    = false;
		/// <summary>
		/// Header whose tooltip was shown on the last tick, so staying over the same header does
		/// not re-show it every 500 ms.
		/// </summary>
		private ColumnHeader            mCurToolTipSource     = null;
		private Autodesk.Internal.Windows.ToolTip mTooltip    = null;

		/// <summary>
		/// Help context ids handed to mHelpProvider for each control.
		/// </summary>
		private static string           HIDC_ADDPARAMDIALOG_PARAMETERLIST = "HIDC_ADDPARAMDIALOG_PARAMETERLIST";
        private static string           HIDC_ADDPARAMDIALOG_ADDINPUTPROP  = "HIDC_ADDPARAMDIALOG_ADDINPUTPROP";
        private static string           HIDC_ADDPARAMDIALOG_ADDOUTPUTPROP = "HIDC_ADDPARAMDIALOG_ADDOUTPUTPROP";
        private static string           HIDOK     = "HIDOK";
        private static string           HIDCANCEL = "HIDCANCEL";
        private static string           HIDHELP   = "HIDHELP";

		/// <summary>
		/// Lookup-table mode: the input/output radio buttons stay visible and no header tooltips
		/// are installed. Setting AddOutputPropBtn.Checked raises CheckedChanged, whose handler
		/// already refreshes the list before the explicit refresh below.
		/// </summary>
		public AddParameterDialog(LookupTable lookupTable) 
		{
			mLookupTable = lookupTable;
			mForLookupTable = true;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
			mHelpProvider.HelpTopic = "AddParameterPropertiesDialog";

			mHelpProvider.Add(ParameterList, HIDC_ADDPARAMDIALOG_PARAMETERLIST);
			mHelpProvider.Add(AddInputPropBtn, HIDC_ADDPARAMDIALOG_ADDINPUTPROP);
			mHelpProvider.Add(AddOutputPropBtn, HIDC_ADDPARAMDIALOG_ADDOUTPUTPROP);
			mHelpProvider.Add(OkBtn, HIDOK);
			mHelpProvider.Add(CancelBtn, HIDCANCEL);
			mHelpProvider.Add(HelpBtn, HIDHELP);

			// Reopen in output mode if the last OK close was in output mode.
			if(AddParameterDialog.mnLastSel != 0)
			{
				this.AddOutputPropBtn.Checked = true;
			}

			this.RefreshParameterList();
			this.OkBtn.Enabled = (ParameterList.SelectedItems.Count > 0);
		}

		/// <summary>
		/// Properties-table mode: help ids are registered for the list and buttons only. The
		/// input/output group is hidden, and the list is stretched into the space the group used.
		/// </summary>
		public AddParameterDialog(BlockPropertiesTable blockTable)
		{
			mBlockTable = blockTable;
			mForLookupTable = false;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mHelpProvider = new Autodesk.AutoCAD.Internal.Forms.HelpProvider();
			mHelpProvider.HelpTopic = "AddParameterPropertiesDialog";

			mHelpProvider.Add(ParameterList, HIDC_ADDPARAMDIALOG_PARAMETERLIST);
			mHelpProvider.Add(OkBtn, HIDOK);
			mHelpProvider.Add(CancelBtn, HIDCANCEL);
			mHelpProvider.Add(HelpBtn, HIDHELP);

			// Must run after InitializeComponent because it hooks events on ParameterList and
			// label1.
			InitializeColumnHeaderToolTip();

			if(AddParameterDialog.mnLastSel != 0)
			{
				this.AddOutputPropBtn.Checked = true;
			}

			this.groupBox1.Visible = false;
			this.AddInputPropBtn.Visible = false;
			this.AddOutputPropBtn.Visible = false;

	
			// Grows the list so its bottom meets the hidden group's bottom; for example, list
			// bottom 200 and group bottom 260 add 60 pixels of height.
			this.ParameterList.Height += groupBox1.Bottom - ParameterList.Bottom;

			this.RefreshParameterList();
			this.OkBtn.Enabled = (ParameterList.SelectedItems.Count > 0);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal; the container then also disposes the tooltip timer it
			// owns.
			if( disposing )
			{
				// Invoking components.Dispose() will cause our InitializeColumnHeaderToolTip()
				// Dispose handlers to get called.
				if(this.components != null)
				{
					this.components.Dispose();			// clean up any components being used
				}
			}
			base.Dispose( disposing );
		}

		#region Initialization

		/// <summary>
		/// Single refresh entry point used by both constructors and both radio button handlers.
		/// </summary>
		private void RefreshParameterList()
		{
			if(mForLookupTable)
			{
				RefreshParameterListForLookupTable();
			}
			else
			{
				RefreshParameterListForPropertiesTable();
			}
		}

		/// <summary>
		/// Rebuilds the list for a lookup table. Only nested-type parameters are considered. Output
		/// mode keeps only BlockLookupParameter nodes that no other lookup action already uses;
		/// input mode keeps every other parameter type. Each property must still be missing from
		/// mLookupTable, have a connection name, and have one of four data types. In input mode it
		/// must also not already be a column of a block properties table in the graph.
		/// </summary>
		private void RefreshParameterListForLookupTable()
		{
			this.ParameterList.Items.Clear();

			bool					              bOutput  = this.AddOutputPropBtn.Checked;
			Type                                  blockLookupParameter = typeof(BlockLookupParameter);
			// The transaction starts outside the try, so the finally block disposes it even when
			// reading an object throws; Commit is reached only on success.
			Autodesk.AutoCAD.DatabaseServices.Transaction                trans    = mLookupTable.LookupActionId.Database.TransactionManager.StartTransaction();
			BlockLookupAction                     blockLookup = null;

			try
			{
				blockLookup = (BlockLookupAction)trans.GetObject(mLookupTable.LookupActionId, OpenMode.ForRead);
				// The lookup action's owner is the evaluation graph that holds every node checked
				// below.
				EvalGraph                         evalGraph = (EvalGraph)trans.GetObject(blockLookup.OwnerId, OpenMode.ForRead);				
				Array                             nodeIds = evalGraph.GetAllNodes();

				foreach(uint nodeId in nodeIds)
				{
					using(DBObject evalNode = evalGraph.GetNode(nodeId, OpenMode.ForRead, trans))
					{
						BlockParameter              parameter = evalNode as BlockParameter;

						if(parameter == null)
						{
							continue;
						}

						Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptorCollection propDescriptors;
						AcAeNetServices.BlockParameterType type = AcAeNetServices.GetBlockParameterType(parameter);

						// Bit-flag test: the Nested bit must be set, whatever other bits the type
						// has.
						if((type & AcAeNetServices.BlockParameterType.Nested) != AcAeNetServices.BlockParameterType.Nested)
						{
							continue;
						}

						// Compares exact runtime types, so output mode lists only
						// BlockLookupParameter nodes and input mode lists everything else.
						if(bOutput && (evalNode.GetType() != blockLookupParameter) ||
						  !bOutput && (evalNode.GetType() == blockLookupParameter))
						{
							continue;
						}
						// In output mode, a lookup parameter already wired to a column of another
						// lookup action is left out.
						if(bOutput == true)
						{
							bool bFound = false;
							foreach(uint outParamId in nodeIds)
							{
								if(nodeId != outParamId)
								{
									using(DBObject outputNode = evalGraph.GetNode(outParamId, OpenMode.ForRead, trans))
									{
										// Skips the action being edited so its own columns do not
										// hide the parameter.
										if (outputNode.Id == this.mLookupTable.LookupActionId)
											continue;
										BlockLookupAction otherLookup = outputNode as BlockLookupAction;
										if (otherLookup == null)
											continue;

										Array entries = null;
										LookupColumnDescriptorCollection allDescriptors = null;
										otherLookup.GetLookupTable(ref entries, ref allDescriptors);
										foreach(LookupColumnDescriptor desc in allDescriptors)
										{
											if(desc.ConnectableId == nodeId)
											{
												bFound = true;
												break;
											}
										}
									}
									if(bFound)
									{
										break;
									}
								}
							}
							if(bFound)
							{
								continue;
							}
						}

						propDescriptors = parameter.PropertyDescription;

						foreach(Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptor propDesc in propDescriptors)
						{
							string                              sPropName = parameter.GetPropertyConnectionName(propDesc.PropertyName);

							// Already-added properties are matched by node id and connection name;
							// an empty connection name means the property cannot be connected, so
							// it is skipped.
							if(mLookupTable.ContainsColumn((uint)nodeId, sPropName) || sPropName == "")
							{
								continue;
							}

							// In input mode, a property that is already a column of any block
							// properties table in the graph is left out.
							if(!bOutput)
							{
								bool bFound = false;
								foreach(uint outParamId in nodeIds)
								{
									if(nodeId != outParamId)
									{
										using(DBObject outputNode = evalGraph.GetNode(outParamId, OpenMode.ForRead, trans))
										{
											BlockPropertiesTable propertiesTable = outputNode as BlockPropertiesTable;
											if(propertiesTable != null &&
											   propertiesTable.Columns.ContainsColumn(evalNode.Id, propDesc.PropertyName))
											{
												bFound = true;
											}
										}
										if(bFound)
										{
											break;
										}
									}
								}
								if(bFound)
								{
									continue;
								}
							}

							// Only real, 16-bit integer, 32-bit integer and text properties are
							// offered; any other type hits the default branch, whose continue
							// moves on to the next property.
							DwgDataType                         dataType = (DwgDataType)propDesc.PropertyType;

							switch(dataType)
							{
								case DwgDataType.DwgReal:
								case DwgDataType.DwgInt16:
								case DwgDataType.DwgInt32:
								case DwgDataType.DwgText:
									break;

								default:
									continue;
							}

							string                              sParamName = parameter.Name;

							// A placeholder is shown for an unnamed parameter so the second column
							// is never blank.
							if(sParamName == "")
							{
								sParamName = "<ParamName>";
							}

							// The first column shows the property name, or the connection name
							// when the property name is empty.
							ListViewItem                        item = new ListViewItem(propDesc.PropertyName != "" ? propDesc.PropertyName : sPropName);
							ItemDescription                     itemDesc;

							item.SubItems.Add(sParamName);

							itemDesc.mNodeId = nodeId;
							itemDesc.msParamName = sParamName;
							itemDesc.mPropDesc = propDesc;
							itemDesc.mObjId = evalNode.Id;
							item.Tag = itemDesc;

							ParameterList.Items.Add(item);
						}
					}
				}
				trans.Commit();
			}
			finally
			{
				if(trans != null)
				{
					trans.Dispose();
				}
			}

			// Preselects the first row; with an empty list nothing is selected and OK stays
			// disabled.
			if(ParameterList.Items.Count > 0)
			{
				ParameterList.Items[0].Selected = true;
				ParameterList.Focus();
			}

			this.OkBtn.Enabled = (ParameterList.SelectedItems.Count > 0);
		}

		/// <summary>
		/// Rebuilds the list for a block properties table in two passes. First come attribute
		/// definitions in the current space that expose a parameter interface and are not yet
		/// columns. Then come graph parameters that are not the properties table itself and not
		/// lookup parameters, and that no lookup table with an output column uses. Their properties
		/// must have a connection name, not be a column yet, and have one of the four data types.
		/// </summary>
		private void RefreshParameterListForPropertiesTable()
		{
			ParameterList.Items.Clear();

			Type blockPropertiesTable = typeof(BlockPropertiesTable);
		
			using(Autodesk.AutoCAD.DatabaseServices.Transaction trans = mBlockTable.Database.TransactionManager.StartTransaction())
			{
				// Attributes are read from the record at the database's current space id; if that
				// object is not a BlockTableRecord, the attribute pass is skipped.
				Autodesk.AutoCAD.DatabaseServices.ObjectId blockDefId = mBlockTable.Database.CurrentSpaceId;
				BlockTableRecord blockDef = trans.GetObject(blockDefId, OpenMode.ForRead) as BlockTableRecord;
				if (blockDef != null)
				{
					foreach(Autodesk.AutoCAD.DatabaseServices.ObjectId id in blockDef)
					{
						using(DBObject entity = trans.GetObject(id, OpenMode.ForRead))
						{
							AttributeDefinition attDef = entity as AttributeDefinition;
							if (attDef != null)
							{
								using(IParameter parameter = entity.GetParameterInterface(string.Empty, false))
                                {
                                    if (parameter == null)
									{
										continue;
									}

									// A null property name asks whether the attribute itself is
									// already a column.
									if(mBlockTable.Columns.ContainsColumn(id, null))
									{
										continue;
									}

									ListViewItem item = new ListViewItem(parameter.Name);

									// Attribute rows show a fixed localized type label instead of
									// a parameter type.
									item.SubItems.Add(LocalResources.GetString("ParameterTypeAttribute"));

									ItemDescription itemDesc;

									itemDesc.mObjId = id;		// attribute id
									itemDesc.msParamName = null;
									itemDesc.mNodeId = 0;
									itemDesc.mPropDesc = null;
									item.Tag = itemDesc;

									ParameterList.Items.Add(item);
								}
							}
						}
					}
				}

				// The table's owner is cast to EvalGraph; any other owner type throws
				// InvalidCastException here.
				EvalGraph evalGraph = (EvalGraph)trans.GetObject(mBlockTable.OwnerId, OpenMode.ForRead);				
				Array nodeIds = evalGraph.GetAllNodes();

				foreach(uint nodeId in nodeIds)
				{
					using(DBObject node = evalGraph.GetNode(nodeId, OpenMode.ForWrite, trans))
					{
						BlockParameter parameter = node as BlockParameter;
						if(parameter == null)
						{
							continue;
						}
						// Exact type match, so only the BlockPropertiesTable node itself is
						// excluded.
						if(node.GetType() == blockPropertiesTable)
						{
							continue;
						}

						DBObject evalNode = ((EvalGraph)evalGraph).GetNode(nodeId, OpenMode.ForRead, trans);
						BlockLookupParameter lookupParam = evalNode as BlockLookupParameter;
						if (lookupParam != null)
						{
							continue;
						}

						// Parameters already driven by a lookup table that has an output column
						// are not offered.
						if(IsUsedInAnyLookupTable(evalGraph, nodeIds, (uint)nodeId, trans))
						{
							continue;
						}

						Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptorCollection propDescriptors = parameter.PropertyDescription;

						foreach(Autodesk.AutoCAD.Internal.DatabaseServices.BlockParameterPropertyDescriptor propDesc in propDescriptors)
						{
							string sPropName = parameter.GetPropertyConnectionName(propDesc.PropertyName);

							// This mode matches existing columns by parameter id and property
							// name, unlike the node id and connection name used in lookup mode.
							if(mBlockTable.Columns.ContainsColumn(parameter.Id, propDesc.PropertyName) || sPropName == "")
							{
								continue;
							}

							DwgDataType dataType = (DwgDataType)propDesc.PropertyType;

							switch(dataType)
							{
								case DwgDataType.DwgReal:
								case DwgDataType.DwgInt16:
								case DwgDataType.DwgInt32:
								case DwgDataType.DwgText:
									break;

								default:
									continue;
							}

							// The second column shows a localized parameter type name rather than
							// the parameter's own name.
							string sParamTypeName = GetBlockParameterTypeName(parameter);

							ListViewItem item = new ListViewItem(propDesc.PropertyName != "" ? propDesc.PropertyName : sPropName);

							item.SubItems.Add(sParamTypeName);

							ItemDescription itemDesc;

							itemDesc.mObjId = parameter.Id;
							itemDesc.msParamName = propDesc.PropertyName;
							itemDesc.mNodeId = 0;
							itemDesc.mPropDesc = null;
							item.Tag = itemDesc;

							ParameterList.Items.Add(item);
						}
					}
				}
				trans.Commit();
			}

			if(ParameterList.Items.Count > 0)
			{
				ParameterList.Items[0].Selected = true;
				ParameterList.Focus();
			}

			this.OkBtn.Enabled = (ParameterList.SelectedItems.Count > 0);
		}

		/// <summary>
		/// Builds a localized type label. If the Basic flag is set, the resource key is
		/// "BlockParameterType." plus the flag value's text; otherwise a user parameter type other
		/// than None gives "UserParameterType." plus its text. When no key applies or the lookup
		/// returns null or empty, it falls back to the parameter's name.
		/// </summary>
		private string GetBlockParameterTypeName(BlockParameter parameter)
		{
			string                sParamTypeName = null;
			AcAeNetServices.BlockParameterType    blockType = AcAeNetServices.GetBlockParameterType(parameter);
            string resName;

			if((blockType & AcAeNetServices.BlockParameterType.Basic) != 0)
			{
				resName = "BlockParameterType." + blockType.ToString();
				sParamTypeName = LocalResources.GetString(resName);
			}
			else
			{
				AcAeNetServices.UserParameterType    userType = AcAeNetServices.GetUserParameterType(parameter);

				if(userType != AcAeNetServices.UserParameterType.None)
				{					
					resName = "UserParameterType." + userType.ToString();
					sParamTypeName = LocalResources.GetString(resName);
				}	
			}

			if(string.IsNullOrEmpty( sParamTypeName ) )
			{
				return parameter.Name;
			}

			return sParamTypeName;
		}

		/// <summary>
		/// Scans every node except nodeId itself for BlockLookupAction objects. An action counts
		/// only if it has at least one output column; then any of its columns whose ConnectableId
		/// equals nodeId returns true. Actions with only input columns are ignored, and an empty
		/// node array returns false.
		/// </summary>
		private static bool IsUsedInAnyLookupTable( EvalGraph graph, 
												   Array nodes, 
												   uint nodeId,
												   Autodesk.AutoCAD.DatabaseServices.Transaction trans )
		{
			BlockLookupAction        lookupAction;
			LookupColumnDescriptorCollection  descriptors;
			Array                    values;
			bool                     bFound;

			foreach(uint lookupNodeId in nodes)
			{
				if(nodeId != lookupNodeId)
				{
					using(DBObject lookupNode = ((EvalGraph)graph).GetNode(lookupNodeId, OpenMode.ForRead, trans))
					{
						lookupAction = lookupNode as BlockLookupAction;
						if (lookupAction == null) continue;

						values = null;
						descriptors = null;

						lookupAction.GetLookupTable(ref values, ref descriptors);

						bFound = false;

						foreach(LookupColumnDescriptor desc in descriptors)
						{
							if(desc.IsOutputColumn)
							{
								bFound = true;
								break;
							}
						}

						if(!bFound)
						{
							continue;
						}

						foreach( LookupColumnDescriptor desc in descriptors )
						{
							if(desc.ConnectableId == nodeId)
							{
								return true;
							}
						}
					}
				}
			}

			return false;
		}
		
		/// <summary>
		/// Called only from the Closing handler on OK, so a cancelled dialog saves nothing. It
		/// writes the bounds as "left,top,width,height" (e.g. "100,50,400,300") and the column
		/// widths under the profile's Dialogs\AddParameterDialog key for the current user. It also
		/// records the output choice in mnLastSel.
		/// </summary>
		private void SaveSettings()
		{
			try
			{
				string sKey = Util.GetProfileKey();

				sKey += "\\";
				sKey += RegistryKeys.Dialogs;
				sKey += "\\";
				sKey += AddParameterDialog.msRegistryKeyName;

				Autodesk.AutoCAD.Runtime.RegistryKey rootKey = Autodesk.AutoCAD.Runtime.Registry.CurrentUser;
				Autodesk.AutoCAD.Runtime.RegistryKey subKey = rootKey.CreateSubKey(sKey);
				string      sBounds = string.Format("{0},{1},{2},{3}", 
												DesktopBounds.Left,
												DesktopBounds.Top,
												DesktopBounds.Width,
												DesktopBounds.Height);

				subKey.SetValue(RegistryKeys.DialogRectangle, sBounds);
				subKey.SetValue(RegistryKeys.ColumnWidths, GetColumnWidths());

				AddParameterDialog.mnLastSel = AddOutputPropBtn.Checked ? 1 : 0;
			}
			catch(System.Security.SecurityException)
			{
				throw;
			}			
		}

		/// <summary>
		/// Runs on Load, after a constructor has filled the list. A missing key leaves the designer
		/// layout unchanged. Bounds are applied only when exactly four comma-separated parts are
		/// stored; a non-numeric part makes Convert.ToInt32 throw FormatException.
		/// </summary>
		private void RestoreSettings()
		{
			try
			{
				string sKey = Util.GetProfileKey();

				sKey += "\\";
				sKey += RegistryKeys.Dialogs;
				sKey += "\\";
				sKey += AddParameterDialog.msRegistryKeyName;

				Autodesk.AutoCAD.Runtime.RegistryKey rootKey = Autodesk.AutoCAD.Runtime.Registry.CurrentUser;
				Autodesk.AutoCAD.Runtime.RegistryKey subKey = rootKey.OpenSubKey(sKey);

				if(null == subKey)
				{
					return;
				}

				//[Bounds]
				string sBounds = (string)subKey.GetValue(RegistryKeys.DialogRectangle, "");

				if(sBounds != null && sBounds != "")
				{
					string[]    vs = sBounds.Split(new char[] {','});

					if(vs.Length == 4)
					{			
						DesktopBounds = new Rectangle(
														Convert.ToInt32(vs[0]),
														Convert.ToInt32(vs[1]),
														Convert.ToInt32(vs[2]),
														Convert.ToInt32(vs[3])
													);
					}
				}

				// --- [Column widths]
				string sWidths = (string)subKey.GetValue(RegistryKeys.ColumnWidths, "");

				// The "" default means a missing value leaves the widths unchanged.
				if(sWidths.Length > 0)
				{
					SetColumnWidths(sWidths);
				}
			}
			catch(System.Security.SecurityException)
			{
				throw;
			}
		}

		/// <summary>
		/// Joins widths in column display order, e.g. widths 150 and 120 give "150,120"; with no
		/// columns it returns "".
		/// </summary>
		public string GetColumnWidths()
		{
			if(ParameterList.Columns.Count < 1)
			{
				return "";
			}

			string sWidths = "";

			foreach(ColumnHeader header in ParameterList.Columns)
			{
				if(sWidths.Length > 0)
				{
					sWidths += ",";
				}
				sWidths += header.Width.ToString();
			}
			
			return sWidths;
		}
		
		/// <summary>
		/// Applies widths in column order and stops when the values run out. Empty entries leave
		/// that column unchanged and extra values are ignored. With two columns, "150,,90" sets the
		/// first to 150, leaves the second as is and ignores 90.
		/// </summary>
		public void SetColumnWidths(string sWidths)
		{
			if(	ParameterList.Columns.Count < 1 ||
				sWidths.Length < 1)
			{
				return;
			}

			string[] vs = sWidths.Split(new char[] {','});

			int i = 0;

			foreach(ColumnHeader header in ParameterList.Columns)
			{
				if(i >= vs.Length)
				{
					return;
				}

				string s = vs[i++];

				if(s.Length < 1)
				{
					continue;
				}

				header.Width = Convert.ToInt32(s);
			}
		}

		#endregion

		/// <summary>
		/// Restoring on Load, not in the constructor, lets the saved bounds override the designer's
		/// position before the form is shown.
		/// </summary>
		private void AddParameterDialog_Load(object sender, System.EventArgs e)
		{
			this.RestoreSettings();
		}

		/// <summary>
		/// Switching radio buttons raises CheckedChanged on both the newly checked and the
		/// unchecked button, so one switch can rebuild the list twice.
		/// </summary>
		private void AddInputPropBtn_CheckedChanged(object sender, System.EventArgs e)
		{
			this.RefreshParameterList();
		}

		private void AddOutputPropBtn_CheckedChanged(object sender, System.EventArgs e)
		{
			this.RefreshParameterList();
		}

		/// <summary>
		/// Null unless the dialog closed with OK in lookup mode with at least one row selected.
		/// </summary>
		public LookupColumnCollection Columns
		{
			get
			{
				return mColumns;
			}
		}

		/// <summary>
		/// Null unless the dialog closed with OK in properties-table mode with at least one row
		/// selected.
		/// </summary>
		public ItemDescription[] ItemDescriptions
		{
			get
			{
				return mItems;
			}
		}

		/// <summary>
		/// Keeps OK enabled only while at least one row is selected.
		/// </summary>
		private void ParameterList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.OkBtn.Enabled = (this.ParameterList.SelectedItems.Count > 0);
		}

		private void HelpBtn_Click(object sender, System.EventArgs e)
		{
			mHelpProvider.InvokeHelp();
		}

		/// <summary>
		/// A double-click on a selected row acts like OK; Close still goes through the Closing
		/// handler that builds the results.
		/// </summary>
		private void ParameterList_DoubleClick(object sender, System.EventArgs e)
		{
			if(ParameterList.SelectedItems.Count > 0)
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Clicking the same column while it is ascending flips it to descending; any other click
		/// sorts ascending on the clicked column. Clicking column 0 twice gives ascending then
		/// descending, and clicking column 1 next gives ascending on column 1. The first click
		/// installs the comparer, which triggers a sort; later clicks call Sort explicitly.
		/// </summary>
		private void ParameterList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if(mListViewItemSorter == null)
			{
				mListViewItemSorter = new ListViewItemComparer();
			}
			if(mListViewItemSorter.ColumnIndex == e.Column &&
			   mListViewItemSorter.SortOrder == SortOrder.Ascending)
			{
				mListViewItemSorter.SortOrder = SortOrder.Descending;
			}
			else
			{
				mListViewItemSorter.SortOrder = SortOrder.Ascending;
			}

			mListViewItemSorter.ColumnIndex = e.Column;

			if(ParameterList.ListViewItemSorter == null)
			{
				ParameterList.ListViewItemSorter = mListViewItemSorter;
			}
			else
			{
				ParameterList.Sort();
			}
		}

		/// <summary>
		/// Results are built only for an OK close with a selection; an OK close with nothing
		/// selected returns without results or saved settings. Lookup mode makes one LookupColumn
		/// per selected row, marked output if the output button is checked and tied to the edited
		/// lookup action. Properties mode copies the row tags in selection order.
		/// </summary>
		private void AddParameterDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				if(ParameterList.SelectedItems.Count < 1)
				{
					return;
				}

				if(this.mForLookupTable)
				{
					bool                      bOutput = this.AddOutputPropBtn.Checked;

					mColumns = new LookupColumnCollection();

					foreach(ListViewItem item in ParameterList.SelectedItems)
					{
						ItemDescription desc = (ItemDescription)item.Tag;
						LookupColumn    column = new LookupColumn(desc.mNodeId, 
																  desc.mPropDesc, 
																  bOutput, 
																  mLookupTable.LookupActionId);
						
						mColumns.Add(column);
					}
				}
				else
				{
					mItems = new ItemDescription[ParameterList.SelectedIndices.Count];
					for(int i=0; i<mItems.Length; ++i)
					{
						mItems[i] = (ItemDescription)ParameterList.SelectedItems[i].Tag;
					}
				}
				SaveSettings();
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the controls from localized resources. Columns are added PropertyName first, so
		/// item text lands under the property header and the sub-item under the parameter header.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddParameterDialog));
			this.label1 = new System.Windows.Forms.Label();
			this.ParameterList = new System.Windows.Forms.ListView();
			this.ParameterName = new System.Windows.Forms.ColumnHeader();
			this.PropertyName = new System.Windows.Forms.ColumnHeader();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.HelpBtn = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.AddOutputPropBtn = new System.Windows.Forms.RadioButton();
			this.AddInputPropBtn = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// ParameterList
			// 
			this.ParameterList.AccessibleDescription = resources.GetString("ParameterList.AccessibleDescription");
			this.ParameterList.AccessibleName = resources.GetString("ParameterList.AccessibleName");
			this.ParameterList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("ParameterList.Alignment")));
			this.ParameterList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ParameterList.Anchor")));
			this.ParameterList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ParameterList.BackgroundImage")));
			this.ParameterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.PropertyName,
																							 this.ParameterName});
			this.ParameterList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ParameterList.Dock")));
			this.ParameterList.Enabled = ((bool)(resources.GetObject("ParameterList.Enabled")));
			this.ParameterList.Font = ((System.Drawing.Font)(resources.GetObject("ParameterList.Font")));
			this.ParameterList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ParameterList.ImeMode")));
			this.ParameterList.LabelWrap = ((bool)(resources.GetObject("ParameterList.LabelWrap")));
			this.ParameterList.Location = ((System.Drawing.Point)(resources.GetObject("ParameterList.Location")));
			this.ParameterList.Name = "ParameterList";
			this.ParameterList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ParameterList.RightToLeft")));
			this.ParameterList.Size = ((System.Drawing.Size)(resources.GetObject("ParameterList.Size")));
			this.ParameterList.TabIndex = ((int)(resources.GetObject("ParameterList.TabIndex")));
			this.ParameterList.Text = resources.GetString("ParameterList.Text");
			this.ParameterList.View = System.Windows.Forms.View.Details;
			this.ParameterList.Visible = ((bool)(resources.GetObject("ParameterList.Visible")));
			this.ParameterList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			this.ParameterList.DoubleClick += new System.EventHandler(this.ParameterList_DoubleClick);
			this.ParameterList.SelectedIndexChanged += new System.EventHandler(this.ParameterList_SelectedIndexChanged);
			this.ParameterList.FullRowSelect = ((bool)(resources.GetObject("ParameterList.FullRowSelect")));
			this.ParameterList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ParameterList_ColumnClick);
			// 
			// ParameterName
			// 
			this.ParameterName.Text = resources.GetString("ParameterName.Text");
			this.ParameterName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ParameterName.TextAlign")));
			this.ParameterName.Width = ((int)(resources.GetObject("ParameterName.Width")));
			// 
			// PropertyName
			// 
			this.PropertyName.Text = resources.GetString("PropertyName.Text");
			this.PropertyName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("PropertyName.TextAlign")));
			this.PropertyName.Width = ((int)(resources.GetObject("PropertyName.Width")));
			// 
			// OkBtn
			// 
			this.OkBtn.AccessibleDescription = resources.GetString("OkBtn.AccessibleDescription");
			this.OkBtn.AccessibleName = resources.GetString("OkBtn.AccessibleName");
			this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OkBtn.Anchor")));
			this.OkBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OkBtn.BackgroundImage")));
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OkBtn.Dock")));
			this.OkBtn.Enabled = ((bool)(resources.GetObject("OkBtn.Enabled")));
			this.OkBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("OkBtn.FlatStyle")));
			this.OkBtn.Font = ((System.Drawing.Font)(resources.GetObject("OkBtn.Font")));
			this.OkBtn.Image = ((System.Drawing.Image)(resources.GetObject("OkBtn.Image")));
			this.OkBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OkBtn.ImageAlign")));
			this.OkBtn.ImageIndex = ((int)(resources.GetObject("OkBtn.ImageIndex")));
			this.OkBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OkBtn.ImeMode")));
			this.OkBtn.Location = ((System.Drawing.Point)(resources.GetObject("OkBtn.Location")));
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OkBtn.RightToLeft")));
			this.OkBtn.Size = ((System.Drawing.Size)(resources.GetObject("OkBtn.Size")));
			this.OkBtn.TabIndex = ((int)(resources.GetObject("OkBtn.TabIndex")));
			this.OkBtn.Text = resources.GetString("OkBtn.Text");
			this.OkBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OkBtn.TextAlign")));
			this.OkBtn.Visible = ((bool)(resources.GetObject("OkBtn.Visible")));
			this.OkBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// CancelBtn
			// 
			this.CancelBtn.AccessibleDescription = resources.GetString("CancelBtn.AccessibleDescription");
			this.CancelBtn.AccessibleName = resources.GetString("CancelBtn.AccessibleName");
			this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CancelBtn.Anchor")));
			this.CancelBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CancelBtn.BackgroundImage")));
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CancelBtn.Dock")));
			this.CancelBtn.Enabled = ((bool)(resources.GetObject("CancelBtn.Enabled")));
			this.CancelBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CancelBtn.FlatStyle")));
			this.CancelBtn.Font = ((System.Drawing.Font)(resources.GetObject("CancelBtn.Font")));
			this.CancelBtn.Image = ((System.Drawing.Image)(resources.GetObject("CancelBtn.Image")));
			this.CancelBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelBtn.ImageAlign")));
			this.CancelBtn.ImageIndex = ((int)(resources.GetObject("CancelBtn.ImageIndex")));
			this.CancelBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CancelBtn.ImeMode")));
			this.CancelBtn.Location = ((System.Drawing.Point)(resources.GetObject("CancelBtn.Location")));
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CancelBtn.RightToLeft")));
			this.CancelBtn.Size = ((System.Drawing.Size)(resources.GetObject("CancelBtn.Size")));
			this.CancelBtn.TabIndex = ((int)(resources.GetObject("CancelBtn.TabIndex")));
			this.CancelBtn.Text = resources.GetString("CancelBtn.Text");
			this.CancelBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CancelBtn.TextAlign")));
			this.CancelBtn.Visible = ((bool)(resources.GetObject("CancelBtn.Visible")));
			this.CancelBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// HelpBtn
			// 
			this.HelpBtn.AccessibleDescription = resources.GetString("HelpBtn.AccessibleDescription");
			this.HelpBtn.AccessibleName = resources.GetString("HelpBtn.AccessibleName");
			this.HelpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HelpBtn.Anchor")));
			this.HelpBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpBtn.BackgroundImage")));
			this.HelpBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HelpBtn.Dock")));
			this.HelpBtn.Enabled = ((bool)(resources.GetObject("HelpBtn.Enabled")));
			this.HelpBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HelpBtn.FlatStyle")));
			this.HelpBtn.Font = ((System.Drawing.Font)(resources.GetObject("HelpBtn.Font")));
			this.HelpBtn.Image = ((System.Drawing.Image)(resources.GetObject("HelpBtn.Image")));
			this.HelpBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpBtn.ImageAlign")));
			this.HelpBtn.ImageIndex = ((int)(resources.GetObject("HelpBtn.ImageIndex")));
			this.HelpBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HelpBtn.ImeMode")));
			this.HelpBtn.Location = ((System.Drawing.Point)(resources.GetObject("HelpBtn.Location")));
			this.HelpBtn.Name = "HelpBtn";
			this.HelpBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HelpBtn.RightToLeft")));
			this.HelpBtn.Size = ((System.Drawing.Size)(resources.GetObject("HelpBtn.Size")));
			this.HelpBtn.TabIndex = ((int)(resources.GetObject("HelpBtn.TabIndex")));
			this.HelpBtn.Text = resources.GetString("HelpBtn.Text");
			this.HelpBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpBtn.TextAlign")));
			this.HelpBtn.Visible = ((bool)(resources.GetObject("HelpBtn.Visible")));
			this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
			this.HelpBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.AddOutputPropBtn);
			this.groupBox1.Controls.Add(this.AddInputPropBtn);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// AddOutputPropBtn
			// 
			this.AddOutputPropBtn.AccessibleDescription = resources.GetString("AddOutputPropBtn.AccessibleDescription");
			this.AddOutputPropBtn.AccessibleName = resources.GetString("AddOutputPropBtn.AccessibleName");
			this.AddOutputPropBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddOutputPropBtn.Anchor")));
			this.AddOutputPropBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AddOutputPropBtn.Appearance")));
			this.AddOutputPropBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddOutputPropBtn.BackgroundImage")));
			this.AddOutputPropBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddOutputPropBtn.CheckAlign")));
			this.AddOutputPropBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddOutputPropBtn.Dock")));
			this.AddOutputPropBtn.Enabled = ((bool)(resources.GetObject("AddOutputPropBtn.Enabled")));
			this.AddOutputPropBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddOutputPropBtn.FlatStyle")));
			this.AddOutputPropBtn.Font = ((System.Drawing.Font)(resources.GetObject("AddOutputPropBtn.Font")));
			this.AddOutputPropBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddOutputPropBtn.Image")));
			this.AddOutputPropBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddOutputPropBtn.ImageAlign")));
			this.AddOutputPropBtn.ImageIndex = ((int)(resources.GetObject("AddOutputPropBtn.ImageIndex")));
			this.AddOutputPropBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddOutputPropBtn.ImeMode")));
			this.AddOutputPropBtn.Location = ((System.Drawing.Point)(resources.GetObject("AddOutputPropBtn.Location")));
			this.AddOutputPropBtn.Name = "AddOutputPropBtn";
			this.AddOutputPropBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddOutputPropBtn.RightToLeft")));
			this.AddOutputPropBtn.Size = ((System.Drawing.Size)(resources.GetObject("AddOutputPropBtn.Size")));
			this.AddOutputPropBtn.TabIndex = ((int)(resources.GetObject("AddOutputPropBtn.TabIndex")));
			this.AddOutputPropBtn.Text = resources.GetString("AddOutputPropBtn.Text");
			this.AddOutputPropBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddOutputPropBtn.TextAlign")));
			this.AddOutputPropBtn.Visible = ((bool)(resources.GetObject("AddOutputPropBtn.Visible")));
			this.AddOutputPropBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			this.AddOutputPropBtn.CheckedChanged += new System.EventHandler(this.AddOutputPropBtn_CheckedChanged);
			// 
			// AddInputPropBtn
			// 
			this.AddInputPropBtn.AccessibleDescription = resources.GetString("AddInputPropBtn.AccessibleDescription");
			this.AddInputPropBtn.AccessibleName = resources.GetString("AddInputPropBtn.AccessibleName");
			this.AddInputPropBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddInputPropBtn.Anchor")));
			this.AddInputPropBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AddInputPropBtn.Appearance")));
			this.AddInputPropBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddInputPropBtn.BackgroundImage")));
			this.AddInputPropBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddInputPropBtn.CheckAlign")));
			this.AddInputPropBtn.Checked = true;
			this.AddInputPropBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddInputPropBtn.Dock")));
			this.AddInputPropBtn.Enabled = ((bool)(resources.GetObject("AddInputPropBtn.Enabled")));
			this.AddInputPropBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddInputPropBtn.FlatStyle")));
			this.AddInputPropBtn.Font = ((System.Drawing.Font)(resources.GetObject("AddInputPropBtn.Font")));
			this.AddInputPropBtn.Image = ((System.Drawing.Image)(resources.GetObject("AddInputPropBtn.Image")));
			this.AddInputPropBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddInputPropBtn.ImageAlign")));
			this.AddInputPropBtn.ImageIndex = ((int)(resources.GetObject("AddInputPropBtn.ImageIndex")));
			this.AddInputPropBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddInputPropBtn.ImeMode")));
			this.AddInputPropBtn.Location = ((System.Drawing.Point)(resources.GetObject("AddInputPropBtn.Location")));
			this.AddInputPropBtn.Name = "AddInputPropBtn";
			this.AddInputPropBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddInputPropBtn.RightToLeft")));
			this.AddInputPropBtn.Size = ((System.Drawing.Size)(resources.GetObject("AddInputPropBtn.Size")));
			this.AddInputPropBtn.TabIndex = ((int)(resources.GetObject("AddInputPropBtn.TabIndex")));
			this.AddInputPropBtn.TabStop = true;
			this.AddInputPropBtn.Text = resources.GetString("AddInputPropBtn.Text");
			this.AddInputPropBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddInputPropBtn.TextAlign")));
			this.AddInputPropBtn.Visible = ((bool)(resources.GetObject("AddInputPropBtn.Visible")));
			this.AddInputPropBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownForHelp);
			this.AddInputPropBtn.CheckedChanged += new System.EventHandler(this.AddInputPropBtn_CheckedChanged);
			// 
			// AddParameterDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AcceptButton = this.OkBtn;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.CancelBtn;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.HelpBtn);
			this.Controls.Add(this.ParameterList);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = AddParameterDialog.msRegistryKeyName;
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AddParameterDialog_Closing);
			this.Load += new System.EventHandler(this.AddParameterDialog_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Plain F1 on any control wired to this handler opens the same help as the Help button and
		/// marks the key handled.
		/// </summary>
		private void KeyDownForHelp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.F1 &&
				e.Modifiers == 0        )
			{
				HelpBtn_Click( sender, e );
				e.Handled = true;
			}
		}

		#region Column header tooltip code

		/// <summary>
		/// Uses the MouseLeave and MouseEnter events of the form, the list and the label to decide
		/// when the cursor may be over the header band. A leave with the cursor inside the band
		/// starts the 500 ms timer; an enter while the band was active stops it. Owner draw is
		/// turned on only long enough to get one DrawColumnHeader call that measures the header.
		/// </summary>
		private void InitializeColumnHeaderToolTip()
		{
			// We need this components container so we have a Dispose() point (see Dispose() above) for our stuff.
			if(this.components == null)
			{
				this.components = new System.ComponentModel.Container();
			}
			mToolTipTimer = new Timer(this.components);
			mToolTipTimer.Interval = 500;
			mToolTipTimer.Tick += new System.EventHandler(this.mToolTipTimer_Tick);

			// use 'this.MouseLeave' since cursor entering the ListView client area will fire
			// MouseLeave event for the dialog itself (since mouse will no longer be over the dialog itself).
			//
			EventHandler handlerColHdrLeave = new System.EventHandler((sender,e) =>
				{
					// Start polling only if the cursor actually lies in the header band.
					if( ColumnHeaderOwnsCursor )
					{
						ColumnHeaderEnter();
					}
				} );

			EventHandler handlerColHdrEnter = new System.EventHandler((sender,e) =>
				{
					if( mbColumnHeaderOwns )		// if we still had it, then...
					{
						ColumnHeaderLeave();
					}
				} );

			
								// cursor leaving dialog
			this.MouseLeave += handlerColHdrLeave;
								// cursor entering dialog
			this.MouseEnter += handlerColHdrEnter;

								// cursor leaving ListView.
								// If we move right over the column header
								// above, no leave on dialog is triggered
								// so we can just check our bound when leaving dialog.
			ParameterList.MouseLeave += handlerColHdrLeave;
								// cursor entering ListView.
			ParameterList.MouseEnter += handlerColHdrEnter;

								// cursor leaving label.
								// ListView is anchored under/next to label.
			label1.MouseLeave += handlerColHdrLeave;
								// cursor entering label
			label1.MouseEnter += handlerColHdrEnter;

			ParameterList.OwnerDraw = true;		// we have to own the header drawing so the
												// DrawListViewColumnHeaderEvent gets fired
												// off so we can grab the column header bounds.
			ParameterList.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler( ParameterList_DrawColumnHeader );
		}

		/// <summary>
		/// Runs once: it computes the per-side border as half the gap between bounds and client
		/// size, so bounds 300x200 and client 296x196 give 2 pixels. It also records the header
		/// height, then turns owner draw off and unhooks itself.
		/// </summary>
		private void ParameterList_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			// The size of this control includes the control border (in addition to the owner drawn content)
			// and this exceeds the ClientRectangle (where content lives for Forms), so we have to find this border size
			// to compensate for it.

			Size borderSizes = ParameterList.Bounds.Size - ParameterList.ClientSize;
			mnListViewBorderX = borderSizes.Width / 2;
			mnListViewBorderY = borderSizes.Height / 2;
			mnColumnHeaderHeight = e.Bounds.Height;

			ParameterList.OwnerDraw = false;
			ParameterList.DrawColumnHeader -= new DrawListViewColumnHeaderEventHandler( ParameterList_DrawColumnHeader );
		}

		/// <summary>
		/// Tests the cursor, in form client coordinates, against a band at the list's top edge
		/// whose height is the header height plus the border. With the list at y=40, header height
		/// 20 and border 2, the band covers y 40 through 61.
		/// </summary>
		bool ColumnHeaderOwnsCursor		// this is in terms of client space of the form
		{
			get
			{
				Point clientPt = this.PointToClient( Cursor.Position );
				Rectangle rect = (Rectangle)ParameterList.Bounds;
				rect.Height = mnColumnHeaderHeight + mnListViewBorderX;		// add in border thickness.
												
				return rect.Contains( clientPt );
			}
		}

		private void ColumnHeaderEnter()
		{
			mbColumnHeaderOwns = true;
			mToolTipTimer.Start();
		}

		private void ColumnHeaderLeave()
		{
			mbColumnHeaderOwns = false;
			mCurToolTipSource = null;
			mToolTipTimer.Stop();

			if( mTooltip != null )
			{
				mTooltip.Close();
			}
		}

		/// <summary>
		/// Closes the tooltip once the cursor leaves the band. Otherwise it adds up column widths
		/// to find the first column whose right edge passes the cursor. With widths 150 and 120 and
		/// x=170, the running total 150 fails and 270 passes, so the second column is hovered. Past
		/// the last column the tooltip is closed. A tooltip is shown only when the hovered header
		/// changes.
		/// </summary>
		private void mToolTipTimer_Tick(object sender, System.EventArgs e)
		{
			if( ! ColumnHeaderOwnsCursor )
			{
				ColumnHeaderLeave();
				return;
			}

							// translate cursor from form client coords to listview
			Point ptClient = ParameterList.PointToClient( Cursor.Position );
							// remove the listview border offset so the header bounds and point are in the same space
			ptClient.X -= mnListViewBorderX;

			int    ccHeader = 0;
			ColumnHeader obj = null;

			foreach(ColumnHeader hdr in ParameterList.Columns)
			{
				ccHeader += hdr.Width;
				if( ccHeader > ptClient.X )
				{
					obj = hdr;
					break;
				}
			}
			

			if( obj == null )
			{
				if( mTooltip != null )
				{
					mTooltip.Close();
				}
			}
			else if( obj != mCurToolTipSource )
			{
				if( mTooltip == null )
				{
					// Created lazily and reused for every later header change.
					mTooltip = new Autodesk.Internal.Windows.ToolTip();
                }
				// Any header other than PropertyName gets the parameter-name hint.
				mTooltip.Content = LocalResources.GetString( (obj == PropertyName ) ? "PropertyName.ToolTip" : "ParameterName.ToolTip");
				mTooltip.Show();
			}
			mCurToolTipSource = obj;
		}
		#endregion


    }       // End class AddParameterDialog
}           // End namespace
