/*
 * Provides property descriptors that show nested-grid override data as text.
 * OverridePathDescriptor.getPropertyValue asks a subclass's getPath for an integer path from a
 * cell merge, a cell override or an edge override object, then formatPath turns it into a dotted
 * string. Each path subclass takes its name and display name from a ClassDescriptor member found
 * by a fixed member name, so that descriptor must expose the member. EdgeProfileNameDescriptor
 * stands apart and returns the style name of the profile that an edge profile override or an edge
 * definition refers to.
 */
using System;
using System.Text;

using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
{
#region Path Descriptors
    /// <summary>
    /// Base class for any path descriptor.
    /// </summary>
    public abstract class OverridePathDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Subclasses return the path of the one or two override types they handle and null for any
        /// other object.
        /// </summary>
        protected abstract IntegerCollection getPath(object obj);

        /// <summary>
        /// Constructor.
        /// </summary>
        protected OverridePathDescriptor() : base()
        {
            // The value is a formatted string, so it is compared exactly, carries no unit and is
            // edited as plain text.
            CompareType = CompareType.Exactly;
            UnitType = BuiltinType.NotUsed;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Text);
            ValueProvider = this;

        } // .ctor

        /// <summary>
        /// Initialze the names from another property.
        /// </summary>
        /// <param name="propDesc">A property descriptor.</param>
        protected void initializeNames(IPropertyDescriptor propDesc)
        {
            // Name and display name are copied from the class's own localizable property, so the
            // palette label matches the built-in one; the description reuses the display name.
            Name = propDesc.Name;
            DisplayName = propDesc.DisplayName;
            Description = DisplayName;

        } // initializeNames

        /// <summary>
        /// Get the object value.
        /// </summary>
        /// <param name="obj">An object instance.</param>
        /// <returns>The object value or null.</returns>
        public virtual object getPropertyValue(object obj)
        {
            // A null object yields no value before getPath is called.
            if (obj == null)
                return null;

            return formatPath(getPath(obj));
        } // getPropertyValue

        /// <summary>
        /// Format the path string.
        /// </summary>
        protected object formatPath(IntegerCollection path)
        {
            // A path with fewer than two entries gives null, because index 0 is never shown and at
            // least one index is needed to build the string.
            int count = path.Count;

            // Path needs at least two entries
            if (count < 2)
                return null;

            // First is easy
            StringBuilder sb = new StringBuilder();
            // Index 0 is skipped, and each shown entry is raised by one, so stored indices come
            // out starting at 1. Example: path [0, 2, 0] becomes "3" here and "3.1" after the
            // loop.
            sb.Append(++path[1]);

            // count the rest
            for (int i=2; i<count; i++)
            {
                sb.Append(".");
                sb.Append(++path[i]);
            } // for

            return sb.ToString();

        } // formatPath
    } // OverridePathDescriptor

    public class OverridePrimaryPathDescriptor : OverridePathDescriptor
    {
        public OverridePrimaryPathDescriptor(ClassDescriptor classDesc) : base()
        {
            // findLocalizableMember gives the position of the named member, which is then used to
            // index LocalizableProperties.
            int propId = classDesc.findLocalizableMember("PrimaryCellPath");
            initializeNames(classDesc.LocalizableProperties[propId] as IPropertyDescriptor);

        } // .ctor

        protected override IntegerCollection getPath(object obj)
        {
            if (obj is NestedGridCellMergeData)
            {
                NestedGridCellMergeData cell = obj as NestedGridCellMergeData;
                return cell.PrimaryCellPath;
            } // if

            return null;

        } // getPath
    } // OverridePrimaryPathDescriptor

    public class OverrideSecondaryPathDescriptor : OverridePathDescriptor
    {
        public OverrideSecondaryPathDescriptor(ClassDescriptor classDesc) : base()
        {
            int propId = classDesc.findLocalizableMember("SecondaryCellPath");
            initializeNames(classDesc.LocalizableProperties[propId] as IPropertyDescriptor);

        } // .ctor

        protected override IntegerCollection getPath(object obj)
        {
            if (obj is NestedGridCellMergeData)
            {
                NestedGridCellMergeData cell = obj as NestedGridCellMergeData;
                return cell.SecondaryCellPath;
            } // if

            return null;

        } // getPath
    } // OverrideSecondaryPathDescriptor

    public class CellPathDescriptor : OverridePathDescriptor
    {
        public CellPathDescriptor(ClassDescriptor classDesc) : base()
        {
            int propId = classDesc.findLocalizableMember("CellPath");
            initializeNames(classDesc.LocalizableProperties[propId] as IPropertyDescriptor);

        } // .ctor

        protected override IntegerCollection getPath(object obj)
        {
            if (obj is NestedGridCellOverride)
            {
                NestedGridCellOverride cell = obj as NestedGridCellOverride;
                return cell.CellPath;
            } // if

            return null;

        } // getPath
    } // CellPathDescriptor

    public class EdgePathDescriptor : OverridePathDescriptor
    {
        public EdgePathDescriptor(ClassDescriptor classDesc) : base()
        {
            int propId = classDesc.findLocalizableMember("EdgePath");
            initializeNames(classDesc.LocalizableProperties[propId] as IPropertyDescriptor);

        } // .ctor

        protected override IntegerCollection getPath(object obj)
        {
            // Both edge override types carry an EdgePath, so one descriptor serves each of them.
            if (obj is NestedGridEdgeOverride)
            {
                NestedGridEdgeOverride edge = obj as NestedGridEdgeOverride;
                return edge.EdgePath;
            } // if
            else if (obj is NestedGridEdgeProfileOverride)
            {
                NestedGridEdgeProfileOverride edge = obj as NestedGridEdgeProfileOverride;
                return edge.EdgePath;
            } // if

            return null;

        } // getPath
    } // EdgePathDescriptor

    public class EdgeProfileNameDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        internal enum Constants
        {
            IDS_SDA_QUERY_PROFILE_NAME = 0x3CD2,
        }

        public EdgeProfileNameDescriptor() : base()
        {
            Name = "ProfileName";
            // Display name and description both come from the same string in the AecPropertyUI
            // resource module.
            LocalizableString displayName =
                new LocalizableString(
                    LocalizableString.CommonResourceDll.AecPropertyUI,
                    (uint)Constants.IDS_SDA_QUERY_PROFILE_NAME);
            DisplayName = displayName.LocalText;
            Description = displayName.LocalText;
            CompareType = CompareType.Exactly;
            UnitType = BuiltinType.NotUsed;
            // The style-property editor is used because the value is the name of a profile style.
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.VisualStyleProperty);
            ValueProvider = this;

        } // .ctor

        public virtual object getPropertyValue(object obj)
        {
            // Only edge profile overrides and edge definitions hold a ProfileId; any other object
            // gives null.
            if (obj is NestedGridEdgeProfileOverride)
            {
                NestedGridEdgeProfileOverride edge = obj as NestedGridEdgeProfileOverride;
                return PropertyUtilities.getStyleName(edge.ProfileId);
            } // if
            else if (obj is NestedGridEdgeDefinition)
            {
                NestedGridEdgeDefinition edge = obj as NestedGridEdgeDefinition;
                return PropertyUtilities.getStyleName(edge.ProfileId);
            } // if

            return null;

        } // getPropertyValue

    } // EdgeProfileNameDescriptor
#endregion // Path Descriptors
} // namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders.NestedGrid
