/*
 * Models a space element that stores an elevation, an interior/exterior flag and five thickness
 * and height measures. Every one of these starts at zero or kNotDefined through Initialize, which
 * both constructors call. Each value is read and written only through its property.
 * CreatePropertySet packs the five thickness and height values, but not the elevation or the flag,
 * into single-value properties. It adds them together under a property set name derived from
 * s_customPsetName.
 */
using System;
using System.Collections.Generic;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwSpace: FwSpatialElementBase
    {
        /// <summary>
        /// Exposed through ElevationWithFlooring. It is not among the values CreatePropertySet
        /// exports.
        /// </summary>
        private double m_elevationWithFlooring;
        private enumInteriorOrExterior m_interiorOrExterior;
        private double m_ceilingThickness;
        private double m_floorThickness;
        private double m_ceilingHeight;
        private double m_heightAboveCeiling;
        private double m_heightBelowFloor;
        /// <summary>
        /// Base name handed to Globals.GetDefaultCustomPsetName to form the property set name used
        /// in CreatePropertySet.
        /// </summary>
        public static readonly string s_customPsetName = "Space";
        public unsafe FwSpace(OdDAIObjectId* hSpace): base(hSpace)
        {
            // Becomes true only after Initialize returns; if Initialize throws, the finally block
            // disposes the base object.
            bool constructed = false;
            try
            {
                // Sets all seven fields before the object is handed to the caller.
                this.Initialize();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
           
        }

        public FwSpace(ref string globalId, ref string name) : base(ref globalId, ref name)
        {
            bool constructed = false;
            try
            {
                this.Initialize();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
            
        }

        public double ElevationWithFlooring
        {
            get
            {
                return this.m_elevationWithFlooring;
            }
            set
            {
                this.m_elevationWithFlooring = value;
            }
        }

        public enumInteriorOrExterior InteriorOrExterior
        {
            get
            {
                return this.m_interiorOrExterior;
            }
            set
            {
                this.m_interiorOrExterior = value;
            }
        }

        public double CeilingThickness
        {
            get
            {
                return this.m_ceilingThickness;
            }
            set
            {
                this.m_ceilingThickness = value;
            }
        }

        public double FloorThickness
        {
            get
            {
                return this.m_floorThickness;
            }
            set
            {
                this.m_floorThickness = value;
            }
        }

        public double CeilingHeight
        {
            get
            {
                return this.m_ceilingHeight;
            }
            set
            {
                this.m_ceilingHeight = value;
            }
        }

        public double HeightAboveCeiling
        {
            get
            {
                return this.m_heightAboveCeiling;
            }
            set
            {
                this.m_heightAboveCeiling = value;
            }
        }

        public double HeightBelowFloor
        {
            get
            {
                return this.m_heightBelowFloor;
            }
            set
            {
                this.m_heightBelowFloor = value;
            }
        }

        /// <summary>
        /// These defaults are what callers see until a setter runs. For example, CeilingHeight
        /// reads 0.0 on a new space.
        /// </summary>
        private void Initialize()
        {
            this.m_elevationWithFlooring = 0.0;
            this.m_interiorOrExterior = enumInteriorOrExterior.kNotDefined;
            this.m_ceilingThickness = 0.0;
            this.m_floorThickness = 0.0;
            this.m_ceilingHeight = 0.0;
            this.m_heightAboveCeiling = 0.0;
            this.m_heightBelowFloor = 0.0;
        }

        private void Destroy()
        {
            
        }

        /// <summary>
        /// Reads the fields when it is called, so it exports whatever the setters have stored by
        /// then. Because each value is a double passed into a new FwValue, later changes to a field
        /// do not change the properties already built.
        /// </summary>
        private void CreatePropertySet()
        {
            string schemeName = Globals.GetDefaultCustomPsetName(FwSpace.s_customPsetName);
            // Collects the five properties so they can be added to the property set in one call.
            IList<FwProperty> properties = new List<FwProperty>();

            // propertyName is reused for each property. Each FwPropertySingleValue is built before
            // the local is reassigned, and a ref parameter cannot be kept past its call.
            string propertyName = "CeilingThickness";
            FwPropertySingleValue ceilingThicknessProperty = new FwPropertySingleValue(ref propertyName);
            ceilingThicknessProperty.Value = new FwValue(this.m_ceilingThickness);
            properties.Add(ceilingThicknessProperty);

            propertyName = "FloorThickness";
            FwPropertySingleValue floorThicknessProperty = new FwPropertySingleValue(ref propertyName);
            floorThicknessProperty.Value = new FwValue(this.m_floorThickness);
            properties.Add(floorThicknessProperty);

            propertyName = "CeilingHeight";
            FwPropertySingleValue ceilingHeightProperty = new FwPropertySingleValue(ref propertyName);
            ceilingHeightProperty.Value = new FwValue(this.m_ceilingHeight);
            properties.Add(ceilingHeightProperty);

            propertyName = "HeightAboveCeiling";
            FwPropertySingleValue heightAboveCeilingProperty = new FwPropertySingleValue(ref propertyName);
            heightAboveCeilingProperty.Value = new FwValue(this.m_heightAboveCeiling);
            properties.Add(heightAboveCeilingProperty);

            propertyName = "HeightBelowFloor";
            FwPropertySingleValue heightBelowFloorProperty = new FwPropertySingleValue(ref propertyName);
            heightBelowFloorProperty.Value = new FwValue(this.m_heightBelowFloor);
            properties.Add(heightBelowFloorProperty);

            // All five properties are added in one call under schemeName.
            this.m_propertySets.AddList(ref schemeName, properties);
            // Keeps this object reachable until the property set has been added.
            GC.KeepAlive(this);
        }
    }
}
