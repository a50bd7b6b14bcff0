namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    using System;
    using Autodesk.AutoCAD.DatabaseServices;

    #region Property Descriptors
    /// <summary>
    /// To display the number of cells in GridAssembly
    /// </summary>
    public abstract class CellsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="name">name for the new SimpleObjectProperties</param>
        /// <param name="displayName">display name for the new SimpleObjectProperties</param>
        protected CellsDescriptor(string name, string displayName)
        {
            // Every cell descriptor shares this setup. Subclasses supply only the internal name,
            // the display text and the value calculation.
            Name = name;
            DisplayName = displayName;
            // The description reuses the display name, so there is no separate description string
            // to localize.
            Description = DisplayName;
            // CompareAll is set for every descriptor built from this base.
            CompareType = CompareType.CompareAll;
            // The value is a plain count, so no unit type applies.
            UnitType = BuiltinType.None;
            // The editor type is stored as the enum member's name, not its number. It shows the
            // value as a read-only label.
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Label);
            // The descriptor is also its own value provider, so getPropertyValue on the subclass
            // is what computes the value.
            ValueProvider = this;
        }

        /// <summary>
        /// Return a localized string for "Dimensions".
        /// The category for specialized property for objects with a Dimension (GridAssemblyAnchor, etc).
        /// </summary>
        internal static string DimensionsDisplayName
        {
            get
            {
                // The category text comes from the shared base resource library by numeric id.
                // This means it follows the host's UI language.
                LocalizableString ds = new LocalizableString(
                    LocalizableString.CommonResourceDll.kAecXBase, /*MSG0*/(uint)Constants.IDS_AECXBASE_OPM_CATEGORY_DIMENSION);
                return ds.LocalText;
            }
        }


        /// <summary>
        /// Get the obj's class type that can use this PropertyDescriptor.  The viewId and
        /// repId for the specific property are obtained for that class type.
        /// </summary>
        public new Type supportedClassType()
        {
            // Marked new, not override, so this method is only used when the caller's static type
            // is this descriptor class.
            return typeof(DatabaseServices.GridAssembly);
        }
        /// <summary>
        /// This function returns the value which matches the PropertyDescriptor.  If the matching fails
        /// it returns null.
        /// </summary>
        /// <param name="obj">object from which to get the named property value</param>
        /// <returns>The value of the named property</returns>
        public abstract object getPropertyValue(object obj);

        #region Private Unrelated Types
        /// <summary>
        /// The resource string constants that need to be defined per each individual resource dll.
        /// </summary>
        private enum Constants : int
        {
            /// <summary>The Dimensions category</summary>
            IDS_AECXBASE_OPM_CATEGORY_DIMENSION = 21485,
        }
        #endregion
    }
    /// <summary>
    /// To display the number of cells in GridAssembly
    /// </summary>
    public class GridAssemblyCellsDescriptor : CellsDescriptor
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GridAssemblyCellsDescriptor()
            : base("NumberCells", StringResourceManager.GetString("GridAssembly.NumberCells"))
        { }


        /// <summary>
        /// This function returns the value which matches the PropertyDescriptor.  If the matching fails
        /// it returns null.
        /// </summary>
        /// <param name="obj">object from which to get the named property value</param>
        /// <returns>The value of the named property</returns>
        public override object getPropertyValue(object obj)
        {
            // Any object other than a grid assembly gives null, which callers read as no value for
            // this property.
            if (obj is DatabaseServices.GridAssembly)
            {
                DatabaseServices.GridAssembly gridAssembly = obj as DatabaseServices.GridAssembly;
                // CellCount includes every stored cell. The loop below counts only some of them.
                int cellCount = gridAssembly.CellCount;
                int result = 0;
                for (int i = 0; i < cellCount; i++)
                {
                    DatabaseServices.GridAssemblyCell gridAssemblyCell = gridAssembly.GetCellAt(i);
                    // A cell is counted only if it is not void, was not transferred, and is a leaf
                    // cell. For example, 6 stored cells with 1 void and 1 non-leaf parent give 4.
                    if (!gridAssemblyCell.IsVoid && !gridAssemblyCell.WasTransfered && gridAssemblyCell.IsLeafCell)
                    {
                        result++;
                    }
                }

                // The count is boxed as an int. An assembly with no cells gives 0, not null.
                return result;
            }
            return null;
        }
    }

    #endregion

    #region Properties Providers
    /// <summary>
    /// ObjectProperties class for GridAssembly
    /// </summary>
    public class GridAssemblyProperties : _GSimpleObjectProperties<DatabaseServices.GridAssembly>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GridAssemblyProperties() { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="obj">the object to show the custom GridAssembly properties</param>
        public GridAssemblyProperties(object obj) : base(obj) { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="obj">the object to show the custom GridAssembly properties</param>
        /// <param name="parent">the parent properties for this object</param>
        public GridAssemblyProperties(object obj, IObjectProperties parent) : base(obj, parent) { }

        /// <summary>
        /// Add localized category string, such as "Dimension".
        /// </summary>
        /// <returns>The localized category string for the properties</returns>
        protected override string getLocalString() => CellsDescriptor.DimensionsDisplayName;

        /// <summary>
        /// Add the number of cells property.
        /// </summary>
        protected override void addPropertyDescriptors() => m_properties.Add(new GridAssemblyCellsDescriptor());
    }

    /// <summary>
    /// PropertyProvider class for GridAssembly
    /// </summary>
    public class GridAssemblyPropertyProvider : _GSimplePropertyProvider<GridAssemblyProperties, DatabaseServices.GridAssembly>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="obj1">The object selected</param>
        /// <param name="obj2">The object selected</param>
        /// <param name="parentProvider">The parent provider for these properties</param>
        public GridAssemblyPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, true, true) { }

        /// <summary>
        /// Constructor
        /// </summary>
        public GridAssemblyPropertyProvider() : base(true) { }

        /// <summary>
        /// The name of the category
        /// </summary>
        protected override string getLocalString() => CellsDescriptor.DimensionsDisplayName;
    }

    /// <summary>
    /// Properties Provider Factory class for GridAssembly
    /// </summary>
    public class GridAssemblyPropertyProviderFactory : _GPropertyProviderFactory<GridAssemblyPropertyProvider, DatabaseServices.GridAssembly>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GridAssemblyPropertyProviderFactory() : base(PropertyCollectionBehaviorType.ShowPrimaryOnly) { }
        /// <summary>
        /// Whether the object type and the version(if include) are what we want to support.
        /// </summary>
        /// <param name="obj">The object</param>
        protected override bool isValid(object obj) => base.isValid(obj, true);
    }
    #endregion

    #region UV Property Descriptors
    /// <summary>
    /// To display the numeber of Bays in X or U direction for a grid UV
    /// </summary>
    public abstract class BaysDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="name">name for the new SimpleObjectProperties</param>
        /// <param name="displayName">display name for the new SimpleObjectProperties</param>
        protected BaysDescriptor(string name, string displayName)
        {
            // This matches the cell descriptor setup: the description is the display name, the
            // editor is a read-only label, and the descriptor is its own value provider.
            Name = name;
            DisplayName = displayName;
            Description = DisplayName;
            CompareType = CompareType.CompareAll;
            UnitType = BuiltinType.None;
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.Label);
            ValueProvider = this;
        }

        /// <summary>
        /// Return a localized string for "Dimensions".
        /// The category for specialized property for objects with a Dimension (GridAssemblyAnchor, etc).
        /// </summary>
        internal static string DimensionsDisplayName
        {
            get
            {
                // The same category id is looked up here as in the cell descriptor, so both show
                // the same Dimensions category text.
                LocalizableString ds = new LocalizableString(
                    LocalizableString.CommonResourceDll.kAecXBase, /*MSG0*/(uint)Constants.IDS_AECXBASE_OPM_CATEGORY_DIMENSION);
                return ds.LocalText;
            }
        }

        /// <summary>
        /// This function returns the value which matches the PropertyDescriptor.  If the matching fails
        /// it returns null.
        /// </summary>
        /// <param name="obj">object from which to get the named property value</param>
        /// <returns>The value of the named property</returns>
        public abstract object getPropertyValue(object obj);

        #region Private Unrelated Types
        /// <summary>
        /// The resource string constants that need to be defined per each individual resource dll.
        /// </summary>
        private enum Constants : int
        {
            /// <summary>The Dimensions category</summary>
            IDS_AECXBASE_OPM_CATEGORY_DIMENSION = 21485,
        }
        #endregion
    }
    /// <summary>
    /// To display the numeber of Bays in X direction for a grid UV
    /// </summary>
    public class GridUvBaysXDescriptor : BaysDescriptor
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GridUvBaysXDescriptor()
            : base("NumberBaysX", StringResourceManager.GetString("Grid.NumberBaysX"))
        { }

        /// <summary>
        /// This function returns the value which matches the PropertyDescriptor.  If the matching fails
        /// it returns null.
        /// </summary>
        /// <param name="obj">object from which to get the named property value</param>
        /// <returns>The value of the named property</returns>
        public override object getPropertyValue(object obj)
        {
            if (obj is DatabaseServices.GridUv)
            {
                DatabaseServices.GridUv grid = obj as DatabaseServices.GridUv;
                // Bays are the spaces between grid lines, so there is one fewer than the number of
                // U parameters. For example, 5 U lines give 4 bays in X.
                return grid.UParameters.Count - 1;
            }
            // Objects that are not UV grids give null, meaning no value.
            return null;
        }
    }

    /// <summary>
    /// To display the numeber of Bays in Y direction for a grid UV
    /// </summary>
    public class GridUvBaysYDescriptor : BaysDescriptor
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GridUvBaysYDescriptor()
            : base("NumberBaysY", StringResourceManager.GetString("Grid.NumberBaysY"))
        { }

        /// <summary>
        /// This function returns the value which matches the PropertyDescriptor.  If the matching fails
        /// it returns null.
        /// </summary>
        /// <param name="obj">object from which to get the named property value</param>
        /// <returns>The value of the named property</returns>
        public override object getPropertyValue(object obj)
        {
            if (obj is DatabaseServices.GridUv)
            {
                DatabaseServices.GridUv grid = obj as DatabaseServices.GridUv;
                // The Y direction counts V parameters the same way. For example, 3 V lines give 2
                // bays in Y.
                return grid.VParameters.Count - 1;
            }
            // Objects that are not UV grids give null, meaning no value.
            return null;
        }
    }
    #endregion

}
