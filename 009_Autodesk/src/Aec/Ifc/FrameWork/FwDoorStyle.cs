/*
 * Holds a door style: its operation and construction types, an owned frame, profile and material
 * selection, a list of panels, and several flags and dimensions. Each constructor calls Initialize
 * before applying any caller values, so every field has a defined default. GenerateOdCustomPset
 * turns the flags and dimensions into a custom property set and writes it onto a native style
 * handle. Dispose(true) runs Destroy at most once, through ReleaseResources and m_alreadyDisposed.
 * Destroy disposes the profile, the frame, the materials and every panel, then empties the panel
 * list, and after that it hands off to the base class.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwDoorStyle : FwStyleBase
    { 
        /// <summary>
        /// Uses the same guard as the other constructors: if Initialize throws, only the base is
        /// disposed. The call goes to base.Dispose directly, so Destroy does not run on fields that
        /// were never initialized.
        /// </summary>
        unsafe internal FwDoorStyle(OdDAIObjectId* hOdStyle) : base(hOdStyle)
        {
            bool succeeded = false;
            try
            {
                Initialize();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }
        public FwDoorStyle(
            ref string name,
            ref enumDoorOperationType operationType,
            ref enumDoorConstructionType constructionType,
            ref FwFrameDoor frame,
            ref IList<FwDoorPanel> panels)
            : base(ref name)
        {
            bool succeeded = false;
            try
            {
                Initialize();
                m_operationType = operationType;
                m_constructionType = constructionType;
                m_frame = frame;
                // The style stores the caller's list reference, not a copy. When Destroy later
                // disposes the panels and clears the list, the caller's list is emptied as well,
                // unless it is read-only. If panels is null, m_panels stays null and Destroy skips
                // it.
                m_panels = panels;
                // These repeat what Initialize has just set; values set here are what a new style
                // reports until changed.
                m_adjustToWallWidth = false;
                m_bParameterTakesPrecedence = false;
                m_bSizeable = false;
                this.IsBoundaryForAutomaticSpaces = false;
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        public FwDoorStyle(
            ref string name)
            : base(ref name)
        {
            bool succeeded = false;
            try
            {
                Initialize();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// m_alreadyDisposed makes Destroy run once even if Dispose(true) is called several times.
        /// A second call would otherwise dispose the panels in the list again.
        /// </summary>
        private void ReleaseResources() 
        {
            if (!m_alreadyDisposed) {
                Destroy ();
                m_alreadyDisposed = true;
            }
        }
        public bool ParameterTakesPrecedence 
        {
            set {
                m_bParameterTakesPrecedence = value;
            }
            get {
                return m_bParameterTakesPrecedence;
            }
        }
        public bool Sizeable {
            set {
                m_bSizeable = value;
            }
            get {
                return m_bSizeable;
            }
        }
        public enumDoorOperationType OperationType {
            set {
                m_operationType = value;
            }
            get {
                return m_operationType;
            }
        }

        public enumDoorConstructionType ConstructionType {
            set {
                m_constructionType = value;
            }
            get {
                return m_constructionType;
            }
        }
        public FwProfile Profile {
            set {
                m_profile = value;
            }
            get {
                return m_profile;
            }
        }
        public FwFrameDoor DoorFrame {
            set {
                m_frame = value;
            }
            get {
                return m_frame;
            }
        }
        public IList<FwDoorPanel> DoorPanels {
            set {
                m_panels = value;
            }
            get {
                return m_panels;
            }
        }
        public FwMaterialSelect MaterialList {
            set {
                m_materials = value;
            }
            get {
                return m_materials;
            }
        }
        public bool AdjustToWallWidth
        {
            set {
                m_adjustToWallWidth = value;
            }
            get {
                return m_adjustToWallWidth;
            }
        }
        public double StopDepth {
            set {
                m_doorStopDepth = value;
            }
            get {
                return m_doorStopDepth;
            }
        }
        public double StopWidth {
            set {
                m_doorStopWidth = value;
            }
            get {
                return m_doorStopWidth;
            }
        }
        public double GlassThickness {
            set {
                m_glassThickness = value;
            }
            get {
                return m_glassThickness;
            }
        }
        public double DoorThickness {
            set {
                m_doorThickness = value;
            }
            get {
                return m_doorThickness;
            }
        }
        /**************************** Implementation ***************************/
        public static FwDoorStyle TestImport()
        {
            // Always returns null.
            return null;
        }
        // Initializer
        void Initialize()
        {
            m_profile = null;
            m_frame = null;
            m_materials = null;
            m_operationType = enumDoorOperationType.kUndefined;
            m_constructionType = enumDoorConstructionType.kUndefined;
            // A fresh empty list means DoorPanels is non-null for styles built from a handle or a
            // name alone.
            m_panels = new List<FwDoorPanel>();
            m_adjustToWallWidth = false;
            m_bParameterTakesPrecedence = false;
            m_bSizeable = false;
            m_doorStopDepth = 0.0;
            m_doorStopWidth = 0.0;
            m_glassThickness = 0.0;
            m_doorThickness = 0.0;
            this.IsBoundaryForAutomaticSpaces = false;
        }

        // Destructor, called by Dispose
        void Destroy()
        {
            // Destroy disposes each owned object and nulls its field, so a getter called after
            // disposal returns null instead of a disposed instance.
            if (m_profile != null)
            {
                m_profile.Dispose();
                m_profile = null;
            }
            if (m_frame != null)
            {
                m_frame.Dispose();
                m_frame = null;
            }
            if (m_materials != null)
            {
                m_materials.Dispose();
                m_materials = null;
            }
            // Null entries trip the Debug.Assert in debug builds. In release builds they are
            // skipped, so one null panel does not stop the others from being disposed.
            if (m_panels != null)
            {
                foreach (var item in m_panels)
                {
                    Debug.Assert (item!=null);
                    if (item != null)
                    {   
                        item.Dispose();
                    }
                }
                // Clear drops the disposed panels but keeps the list instance; a read-only list is
                // replaced by an empty one. Either way the DoorPanels getter never returns null
                // after disposal.
                if (m_panels.IsReadOnly)
                {
                    m_panels = new List<FwDoorPanel>();
                }
                else
                {
                    m_panels.Clear();
                }
            }
            // Keeps this object reachable until every field has been released.
            GC.KeepAlive(this);
        }

        /**************************** Implementation ***************************/
        public static readonly string s_customPsetName = "DoorStyle";

        /**************************** Implementation ***************************/
        unsafe OdDAIObjectId* GenerateOdCustomPset (OdDAIObjectId* hOdStyle)
        {
            string name = null;
            string strValue = null;
            string psetName = null;            

            /*** Generate default propertyset ***/
            FwPropertySet definedProperty = new FwPropertySet();
            psetName = Autodesk.Aec.Ifc.Common.Globals.GetDefaultCustomPsetName(s_customPsetName);
            IList<FwProperty> fwIfcProperties = new List<FwProperty>();
            name = null;

            FwValue.SingleValue singleValue = new FwValue.SingleValue();
            // Create KeyNote value
            strValue = null;
            if (!string.IsNullOrEmpty(this.KeyNote))
            {
                name = "KeyNote";
                FwPropertySingleValue fwKeyNoteValue = new FwPropertySingleValue(ref name);
                strValue = this.KeyNote;
                fwKeyNoteValue.Value = new FwValue(FwValue.enumSimpleValue.kIfcText, ref strValue);
                fwIfcProperties.Add(fwKeyNoteValue);
            }
            // Written in every case, so the set never has fewer than six entries.
            name = "IsBoundaryForAutomaticSpaces";
            FwPropertySingleValue fwIsBoundaryForAutomaticSpacesVal = new FwPropertySingleValue(ref name);
            fwIsBoundaryForAutomaticSpacesVal.Value = new FwValue(FwValue.enumSimpleValue.kIfcBoolean, this.IsBoundaryForAutomaticSpaces);
            fwIfcProperties.Add(fwIsBoundaryForAutomaticSpacesVal);

            if (!string.IsNullOrEmpty(this.Notes))
            {
                name = "Notes";
                FwPropertySingleValue fwNotesValue = new FwPropertySingleValue(ref name);
                strValue = this.Notes;
                fwNotesValue.Value = new FwValue(FwValue.enumSimpleValue.kIfcText, ref strValue);
                fwIfcProperties.Add(fwNotesValue);
            }
            name = "AdjustToWallWidth";
            FwPropertySingleValue fwAdjustToWallWidthVal = new FwPropertySingleValue(ref name);
            bool bAdjustToWallWidth = m_adjustToWallWidth;
            fwAdjustToWallWidthVal.Value = new FwValue(FwValue.enumSimpleValue.kIfcBoolean, bAdjustToWallWidth);
            fwIfcProperties.Add(fwAdjustToWallWidthVal);

            // Each of the four dimensions goes out as a plain double FwValue, with no simple-value
            // kind given, unlike the text and boolean entries above.
            name = "StopDepth";
            FwPropertySingleValue fwStopDepth = new FwPropertySingleValue(ref name);
            double stopDepth = m_doorStopDepth;
            fwStopDepth.Value = new FwValue(stopDepth);
            fwIfcProperties.Add(fwStopDepth);

            name = "StopWidth";
            FwPropertySingleValue fwStopWidth = new FwPropertySingleValue(ref name);
            double stopWidth = m_doorStopWidth;
            fwStopWidth.Value = new FwValue(stopWidth);
            fwIfcProperties.Add(fwStopWidth);

            name = "GlassThickness";
            FwPropertySingleValue fwGlassThickness = new FwPropertySingleValue(ref name);
            double glassThickness = m_glassThickness;
            fwGlassThickness.Value = new FwValue(glassThickness);
            fwIfcProperties.Add(fwGlassThickness);

            name = "DoorThickness";
            FwPropertySingleValue fwDoorThickness = new FwPropertySingleValue(ref name);
            double doorThickness = m_doorThickness;
            fwDoorThickness.Value = new FwValue(doorThickness);
            fwIfcProperties.Add(fwDoorThickness);
            // A profile does not stop generation; the profile is left out of the set and a warning
            // is logged.
            if (m_profile != null)
            {
                AppLogger.LogWarning("Exporting door style profile is not supported.");
            }

            // All properties are collected before AddList, so the set is handed over complete,
            // under the single name psetName.
            definedProperty.AddList(ref psetName, fwIfcProperties);
            GC.KeepAlive(this);
            // Generate the property set to Od type
            GenerateOdPropertySet(hOdStyle, definedProperty);
         
            return hOdStyle;
        }

        private bool m_alreadyDisposed = false;
        /// <summary>
        /// On the finalizer path (disposing false) only the base is disposed, because the owned
        /// managed objects may already have been finalized. On the disposing path the base still
        /// runs if ReleaseResources throws.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing) {
                try {
                    ReleaseResources ();
                } finally {
                    base.Dispose (disposing);
                }
            } else {
                base.Dispose (disposing);
            }
        }
        /************************** Data members *****************************/
        FwProfile m_profile;
        FwFrameDoor m_frame;
        FwMaterialSelect m_materials;

        enumDoorOperationType m_operationType;
        enumDoorConstructionType m_constructionType;
        /// <summary>
        /// Can be the caller's own list (see the full constructor) and can be null if null was
        /// passed in.
        /// </summary>
        IList<FwDoorPanel> m_panels;

        bool m_adjustToWallWidth;
        bool m_bParameterTakesPrecedence;
        bool m_bSizeable;

        double m_doorStopDepth;
        double m_doorStopWidth;
        double m_glassThickness;
        double m_doorThickness;
    }
}
