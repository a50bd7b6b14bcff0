/*
 * Exposes AutoCAD tables to the AEC property manager through nine descriptors that TableProperties
 * registers for every table. Each descriptor is its own value provider: given an object,
 * getPropertyValue returns null unless the object is a Table or derives from one. The content and
 * data-link descriptors return wrapper objects whose Equals and == overrides compare two tables
 * cell by cell. The rotation, break-height and break-spacing descriptors return plain numbers, and
 * the four break-option descriptors return a bool for one flag each. The text-style comparison
 * opens both style records inside short-lived transactions that are committed or aborted, then
 * disposed.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.Geometry;
using AecProvider = Autodesk.Aec.PropertyManagement;
using AutoCADDatabase = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Property set for one Table; unlike the surface properties, it adds no descriptors based on
    /// the runtime type.
    /// </summary>
    public class TableProperties : _GSimpleObjectProperties<AutoCADDatabase.Table>
    {
        internal enum Constants
        {
            IDS_OPM_TABLE = 341
        }

        public TableProperties() { }
        public TableProperties(object obj) : base(obj) { }
        public TableProperties(object obj, IObjectProperties parent) : base(obj, parent) { }

        /// <summary>
        /// Localized display name, read from the common string resources each time it is requested.
        /// </summary>
        protected override string getLocalString()
        {
            LocalizableString localString = new LocalizableString(LocalizableString.CommonStringResources,
                (uint)TableProperties.Constants.IDS_OPM_TABLE);

            return localString.LocalText;
        }

        /// <summary>
        /// All nine descriptors are added unconditionally and in this order, which is the order
        /// they have in m_properties.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new TableContentDescriptor());
            m_properties.Add(new TableRotationDescriptor());
            m_properties.Add(new TableDataLinkDescriptor());
            m_properties.Add(new TableBreakHeightDescriptor());
            m_properties.Add(new TableBreakSpacingDescriptor());
            m_properties.Add(new TableBreakOptionRepeatTopLabelsDescriptor());
            m_properties.Add(new TableBreakOptionRepeatBottomLabelsDescriptor());
            m_properties.Add(new TableBreakOptionManualPositionDescriptor());
            m_properties.Add(new TableBreakOptionManualHeightsDescriptor());
        }
    }

    /// <summary>
    /// Holds only a reference to the table, so the cells are read when Equals runs and not when the
    /// wrapper is built.
    /// </summary>
    public class TableContentDescriptorValue
    {
        protected AutoCADDatabase.Table m_Table;
        public AutoCADDatabase.Table Table
        {
            get { return m_Table; }
        }

        /// <summary>
        /// obj must be non-null, because GetType is called on it. Only the exact Table class is
        /// accepted; any other type, including a class derived from Table, leaves m_Table null and
        /// throws InvalidCastException.
        /// </summary>
        public TableContentDescriptorValue(object obj)
        {
            if (obj.GetType() == typeof(AutoCADDatabase.Table))
            {
                m_Table = obj as AutoCADDatabase.Table;
            }

            if (null == m_Table)
            {
                throw new InvalidCastException();
            }
        }

        /// <summary>
        /// The casts to object test for null by reference, so this operator does not call itself.
        /// Two null operands compare equal, and a non-null x defers to Equals.
        /// </summary>
        public static bool operator ==(TableContentDescriptorValue x, TableContentDescriptorValue y)
        {
            if ((object)x != null)
            {
                return (x.Equals(y));
            }

            return ((object)y == null);
        }

        /// <summary>
        /// Mirror of ==; a null x is unequal only to a non-null y.
        /// </summary>
        public static bool operator !=(TableContentDescriptorValue x, TableContentDescriptorValue y)
        {
            if ((object)x != null)
            {
                return (!x.Equals(y));
            }

            return ((object)y != null);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns false at the first difference found, checking in this order: null, exact wrapper
        /// type, missing table, row count, column count, then each cell's content. Two tables with
        /// the same text but a different border margin in one cell are therefore unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (obj.GetType() != typeof(TableContentDescriptorValue))
            {
                return false;
            }

            TableContentDescriptorValue tdcValueToCompare = (TableContentDescriptorValue)obj;
            if (null == tdcValueToCompare.Table)
            {
                return false;
            }

            // Sizes are compared before any cell is read, so the loops below index only cells that
            // exist in both tables.
            if (Table.Rows.Count != tdcValueToCompare.Table.Rows.Count)
            {
                return false;
            }

            if (Table.Columns.Count != tdcValueToCompare.Table.Columns.Count)
            {
                return false;
            }

            // Cells are visited row by row. For two 2x3 tables, a difference in cell (1,0) is
            // found after (0,0), (0,1) and (0,2) have matched.
            for (int row = 0; row < Table.Rows.Count; row++)
            {
                for (int col = 0; col < Table.Columns.Count; col++)
                {
                    Cell thisCell = Table.Cells[row, col];
                    Cell otherCell = tdcValueToCompare.Table.Cells[row, col];

                    string thisCellTxt = thisCell.TextString;
                    string otherCellTxt = otherCell.TextString;
                    // string.Equals is an ordinal, case-sensitive comparison, so "Total" and
                    // "total" differ.
                    if (!thisCellTxt.Equals(otherCellTxt))
                    {
                        return false;
                    }

                    if (thisCell.Contents.Count != otherCell.Contents.Count)
                    {
                        return false;
                    }
                    // Content items are paired by index, so the same rotations stored in a
                    // different order count as a difference.
                    for (int i = 0; i < thisCell.Contents.Count; i++)
                    {
                        if (thisCell.Contents[i].Rotation != otherCell.Contents[i].Rotation)
                        {
                            return false;
                        }
                    }

                    // Doubles are compared exactly, with no tolerance; a height of 2.5 against
                    // 2.5000001 makes the tables unequal.
                    if (!(thisCell.TextHeight == otherCell.TextHeight &&
                        thisCell.Borders.Top.Margin == otherCell.Borders.Top.Margin &&
                        thisCell.Borders.Bottom.Margin == otherCell.Borders.Bottom.Margin &&
                        thisCell.Borders.Left.Margin == otherCell.Borders.Left.Margin &&
                        thisCell.Borders.Right.Margin == otherCell.Borders.Right.Margin))
                    {
                        return false;
                    }
                    // The style is checked only when both cells report a style id. If either side
                    // has no value, the style is not compared and the cell can still match.
                    if (thisCell.TextStyleId != null)
                    {
                        if (otherCell.TextStyleId != null)
                        {
                            ObjectId thisTextStyle = thisCell.TextStyleId.Value;
                            ObjectId otherTextStyle = otherCell.TextStyleId.Value;
                            // A Null id on one side only is a mismatch. Two Null ids pass, and
                            // only two real ids go on to the record comparison.
                            if ((thisTextStyle == ObjectId.Null && otherTextStyle != ObjectId.Null) ||
                                (thisTextStyle != ObjectId.Null && otherTextStyle == ObjectId.Null))
                            {
                                return false;
                            }
                            if (thisTextStyle != ObjectId.Null && otherTextStyle != ObjectId.Null)
                            {
                                if (!areTextStylesEquivalent(thisTextStyle, otherTextStyle))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Two style ids count as equivalent when both name TextStyleTableRecord objects whose
        /// size, orientation, scale, flags, obliquing, font and big-font settings match, and, for
        /// shape files, whose file names match too. The ids themselves may differ.
        /// </summary>
        private bool areTextStylesEquivalent(ObjectId textStyle1, ObjectId textStyle2)
        {
            if (PropertyUtilities.getType(textStyle1) != typeof(AutoCADDatabase.TextStyleTableRecord))
            {
                return false;
            }

            if (PropertyUtilities.getType(textStyle2) != typeof(AutoCADDatabase.TextStyleTableRecord))
            {
                return false;
            }

            // Each id gets the transaction manager looked up for it and its own transaction, and
            // the record is opened through that manager.
            TransactionManager tmgr1 = PropertyUtilities.getTransactionManager(textStyle1);
            Transaction trans1 = PropertyUtilities.startTransaction(tmgr1);

            TransactionManager tmgr2 = PropertyUtilities.getTransactionManager(textStyle2);
            Transaction trans2 = PropertyUtilities.startTransaction(tmgr2);

            bool eq = true;

            try
            {
                TextStyleTableRecord t1 = (TextStyleTableRecord)PropertyUtilities.getObject(textStyle1, tmgr1);
                TextStyleTableRecord t2 = (TextStyleTableRecord)PropertyUtilities.getObject(textStyle2, tmgr2);
                // Each later test runs only while eq is still true, so the first mismatch stops
                // any further property reads.
                eq = (t1.TextSize == t2.TextSize);
                if (eq) eq = (t1.IsVertical == t2.IsVertical);
                if (eq) eq = (t1.XScale == t2.XScale);
                if (eq) eq = (t1.PriorSize == t2.PriorSize);
                if (eq) eq = (t1.FlagBits == t2.FlagBits);
                if (eq) eq = (t1.ObliquingAngle == t2.ObliquingAngle);

                if (eq) eq = (t1.Font == t2.Font);
                if (eq) eq = (t1.BigFontFileName == t2.BigFontFileName);

                if (eq) eq = (t1.IsShapeFile == t2.IsShapeFile);
                if (eq)
                {
                    // t2.IsShapeFile already equals t1.IsShapeFile at this point, so testing t1
                    // alone decides for both records.
                    if (t1.IsShapeFile)
                    {
                        eq = (t1.FileName == t2.FileName);
                    }
                }

                // Committed in the reverse order of starting, because a transaction started later
                // must end before an earlier one.
                PropertyUtilities.commit(trans2);
                PropertyUtilities.commit(trans1);
            }
            catch
            {
                // On any exception both transactions are aborted in the same reverse order, and
                // the method returns whatever eq held when the exception was thrown.
                PropertyUtilities.abort(trans2);
                PropertyUtilities.abort(trans1);
            }
            finally
            {
                // Runs after commit and after abort, so both transactions are disposed on every
                // path, inner one first.
                PropertyUtilities.dispose(trans2);
                PropertyUtilities.dispose(trans1);
            }

            return (eq);
        }
    }

    /// <summary>
    /// Supplies the table-content value as a wrapper object rather than text, so the comparison
    /// rules in TableContentDescriptorValue decide equality.
    /// </summary>
    public class TableContentDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_MTEXTCONTENTS = 57
        }

        public TableContentDescriptor()
            : base()
        {
            Name = "TableContent";

            LocalizableString ls = new LocalizableString(LocalizableString.CommonStringResources,
                (uint)Constants.IDS_OPM_MTEXTCONTENTS);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            // Custom comparison goes with the wrapper value returned below, which carries its own
            // Equals and == overrides.
            CompareType = PropertyManagement.CompareType.Custom;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            // isDerivedFrom also admits subclasses of Table, but the wrapper constructor throws
            // InvalidCastException for anything other than the exact Table class.
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                return new TableContentDescriptorValue(obj);
            }

            return null;
        }
    }

    /// <summary>
    /// Reports the table's rotation as an angle value, using the angle unit and the angle editor.
    /// </summary>
    public class TableRotationDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_AECXBASE_OPM_ROTATION = 21572
        }

        public TableRotationDescriptor()
            : base()
        {
            Name = "TableRotation";

            LocalizableString ls = new LocalizableString(LocalizableString.AutomapStringResources,
                (uint)Constants.IDS_AECXBASE_OPM_ROTATION);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            CompareType = PropertyManagement.CompareType.Object;
            UnitType = Autodesk.Aec.BuiltinType.Angle;
            // EditorType holds the enum member's name as a string, here "AngleEdit", not the enum
            // value itself.
            EditorType = System.Enum.GetName(typeof(Autodesk.Aec.UserInterfaceEditorType),
                Autodesk.Aec.UserInterfaceEditorType.AngleEdit);
            ValueProvider = this;
        }

        /// <summary>
        /// Rotation is the angle of the table direction from the world X axis, counter-clockwise about
        /// Z, in 0 to 2 pi. Example: a direction of (0,1,0) gives pi/2, and (0,-1,0) gives 3 pi/2.
        /// </summary>
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                AutoCADDatabase.Table table = obj as AutoCADDatabase.Table;
                Vector3d dir = table.Direction;
                return dir.AngleOnPlane(new Plane());
            }

            return null;
        }
    }

    /// <summary>
    /// Same shape as TableContentDescriptorValue, but equality is decided by data links instead of
    /// cell content.
    /// </summary>
    public class TableDataLinkDescriptorValue
    {
        protected AutoCADDatabase.Table m_Table;
        public AutoCADDatabase.Table Table
        {
            get { return m_Table; }
        }

        public TableDataLinkDescriptorValue(object obj)
        {
            if (obj.GetType() == typeof(AutoCADDatabase.Table))
            {
                m_Table = obj as AutoCADDatabase.Table;
            }

            if (null == m_Table)
            {
                throw new InvalidCastException();
            }
        }

        public static bool operator ==(TableDataLinkDescriptorValue x, TableDataLinkDescriptorValue y)
        {
            if ((object)x != null)
            {
                return (x.Equals(y));
            }

            return ((object)y == null);
        }

        public static bool operator !=(TableDataLinkDescriptorValue x, TableDataLinkDescriptorValue y)
        {
            if ((object)x != null)
            {
                return (!x.Equals(y));
            }

            return ((object)y != null);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Tables are equal when neither has data links, or when both have the same number of
        /// links, the same size, and the same link id in every cell.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (obj.GetType() != typeof(TableDataLinkDescriptorValue))
            {
                return false;
            }

            TableDataLinkDescriptorValue tddcValueToCompare = (TableDataLinkDescriptorValue)obj;
            if (null == tddcValueToCompare.Table)
            {
                return false;
            }

            // Both collections are created before the try block so that the finally block can
            // dispose them on every exit, including the early returns.
            ObjectIdCollection thisDataLinks = Table.GetDataLink();
            ObjectIdCollection otherDataLinks = tddcValueToCompare.Table.GetDataLink();

            try
            {
                // With no data links on either table, the cells are not inspected at all.
                if (thisDataLinks.Count == 0 && otherDataLinks.Count == 0)
                {
                    return true;
                }

                if (thisDataLinks.Count != otherDataLinks.Count)
                {
                    return false;
                }

                // Tables of different size are not equal, so the loop below stays within the other
                // table's rows and columns.
                if (Table.Rows.Count != tddcValueToCompare.Table.Rows.Count ||
                    Table.Columns.Count != tddcValueToCompare.Table.Columns.Count)
                {
                    return false;
                }

                for (int row = 0; row < Table.Rows.Count; row++)
                {
                    for (int col = 0; col < Table.Columns.Count; col++)
                    {
                        // ObjectId equality, so two cells without a link (both Null) match, while
                        // a link to different objects does not.
                        ObjectId thisCellDataLink = Table.Cells[row, col].DataLink;
                        ObjectId otherCellDataLink = tddcValueToCompare.Table.Cells[row, col].DataLink;

                        if (!thisCellDataLink.Equals(otherCellDataLink))
                        {
                            return false;
                        }
                    }
                }
            }
            finally
            {
                // The finally block also runs after the returns inside the try block, so neither
                // collection is left undisposed.
                PropertyUtilities.disposeOfObject(thisDataLinks);
                PropertyUtilities.disposeOfObject(otherDataLinks);
            }

            return true;
        }
    }

    public class TableDataLinkDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableDataLinkDescriptor()
            : base()
        {
            Name = "CellDataLink";

            // The display name comes from a string key through StringResourceManager, not from a
            // numeric resource id.
            DisplayName = StringResourceManager.GetString("Table.CellDataLink");

            Description = DisplayName;
            CompareType = PropertyManagement.CompareType.Custom;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                return new TableDataLinkDescriptorValue(obj);
            }

            return null;
        }
    }


    // --------------------------------------
    // TableBreakHeight
    // --------------------------------------
    public class TableBreakHeightDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_TABLEBREAKHEIGHT = 147
        }

        public TableBreakHeightDescriptor()
            : base()
        {
            Name = "TableBreakHeight";

            LocalizableString ls = new LocalizableString(LocalizableString.CommonStringResources,
                                                         (uint)Constants.IDS_OPM_TABLEBREAKHEIGHT);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            // Real unit and no CompareType, so comparison is left to the base descriptor's
            // default.
            UnitType = Autodesk.Aec.BuiltinType.Real;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                AutoCADDatabase.Table table = obj as AutoCADDatabase.Table;
                // Only the break height at index 0 is reported.
                return table.GetBreakHeight(0);
            }

            return null;
        }
    }

    // --------------------------------------
    // TableBreakSpacing
    // --------------------------------------
    public class TableBreakSpacingDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_TABLEBREAKSPACING = 319
        }

        public TableBreakSpacingDescriptor()
            : base()
        {
            Name = "TableBreakSpacing";

            LocalizableString ls = new LocalizableString(LocalizableString.CommonStringResources,
                                                         (uint)Constants.IDS_OPM_TABLEBREAKSPACING);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            UnitType = Autodesk.Aec.BuiltinType.Real;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                AutoCADDatabase.Table table = obj as AutoCADDatabase.Table;
                // A single spacing value for the whole table, returned as the property value.
                return table.GetBreakSpacing();
            }

            return null;
        }
    }

    // --------------------------------------
    // TableBreakOptionRepeatTopLabels
    // --------------------------------------
    public class TableBreakOptionRepeatTopLabelsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_TABLEBREAKOPT_REPEATTOPLABELS = 709
        }

        public TableBreakOptionRepeatTopLabelsDescriptor()
            : base()
        {
            Name = "TableBreakOptionRepeatToLabels";

            LocalizableString ls = new LocalizableString(LocalizableString.CommonStringResources,
                                                         (uint)Constants.IDS_OPM_TABLEBREAKOPT_REPEATTOPLABELS);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                AutoCADDatabase.Table table = obj as AutoCADDatabase.Table;
                TableBreakOptions options = table.BreakOptions;
                // Masking keeps only the RepeatTopLabels bit, so the result is true whenever that
                // flag is set, whatever other break options are also set.
                return ((options & TableBreakOptions.RepeatTopLabels) == TableBreakOptions.RepeatTopLabels);
            }

            return null;
        }
    }

    // --------------------------------------
    // TableBreakOptionRepeatBottomLabels
    // --------------------------------------
    public class TableBreakOptionRepeatBottomLabelsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_TABLEBREAKOPT_REPEATBOTTOMLABELS = 144
        }

        public TableBreakOptionRepeatBottomLabelsDescriptor()
            : base()
        {
            Name = "TableBreakOptionRepeatBottomLabels";

            LocalizableString ls = new LocalizableString(LocalizableString.CommonStringResources,
                                                         (uint)Constants.IDS_OPM_TABLEBREAKOPT_REPEATBOTTOMLABELS);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                AutoCADDatabase.Table table = obj as AutoCADDatabase.Table;
                TableBreakOptions options = table.BreakOptions;
                // Same mask test as the top-labels descriptor, applied to RepeatBottomLabels.
                return ((options & TableBreakOptions.RepeatBottomLabels) == TableBreakOptions.RepeatBottomLabels);
            }

            return null;
        }
    }

    // --------------------------------------
    // TableBreakOptionManualPosition
    // --------------------------------------
    public class TableBreakOptionManualPositionDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_TABLEBREAKOPT_MANUALPOSITION = 713
        }

        public TableBreakOptionManualPositionDescriptor()
            : base()
        {
            Name = "TableBreakOptionManualPosition";

            LocalizableString ls = new LocalizableString(LocalizableString.CommonStringResources,
                                                         (uint)Constants.IDS_OPM_TABLEBREAKOPT_MANUALPOSITION);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                AutoCADDatabase.Table table = obj as AutoCADDatabase.Table;
                TableBreakOptions options = table.BreakOptions;
                // True when AllowManualPositions is among the break options, regardless of the
                // other flags.
                return ((options & TableBreakOptions.AllowManualPositions) == TableBreakOptions.AllowManualPositions);
            }

            return null;
        }
    }

    // --------------------------------------
    // TableBreakOptionManualHeights
    // --------------------------------------
    public class TableBreakOptionManualHeightsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_TABLEBREAKOPT_MANUALHEIGHTS = 146
        };

        public TableBreakOptionManualHeightsDescriptor()
            : base()
        {
            Name = "TableBreakOptionManualHeights";

            LocalizableString ls = new LocalizableString(LocalizableString.CommonStringResources,
                                                         (uint)Constants.IDS_OPM_TABLEBREAKOPT_MANUALHEIGHTS);

            DisplayName = ls.LocalText;
            Description = DisplayName;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(AutoCADDatabase.Table)))
            {
                AutoCADDatabase.Table table = obj as AutoCADDatabase.Table;
                TableBreakOptions options = table.BreakOptions;
                // True when AllowManualHeights is set in BreakOptions.
                return ((options & TableBreakOptions.AllowManualHeights) == TableBreakOptions.AllowManualHeights);
            }

            return null;
        }
    }
}
