/*
 * Converts numeric length, angle, area and volume values from a source set of units to a target
 * set, by multiplying with a factor looked up in a table. The length and angle units of each side
 * are read lazily from the IUnitMeasurements objects and cached, and kUnknown means the unit has
 * not been read yet. The factor table is filled on the first conversion that needs it, from an
 * embedded resource whose keys join a source and a target unit name with c_KEY_SEP. A conversion
 * returns the input unchanged when it is zero, when the relevant units are unknown or equal, or
 * when no factor is found. Dispose clears the table and resets all unit state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using Autodesk.Aec.Ifc.Common;

namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwUnitConverter : IDisposable
    {
        /// <summary>
        /// Separator between the source and target unit names in table keys, as in
        /// "kRadian|kDegree", which the angle lookup builds.
        /// </summary>
        public const string c_KEY_SEP = "|";
        private IUnitMeasurements m_sourceUnits;
        private FwUnit.enumDrawingUnits m_sourceLengthUnit;
        private FwUnit.enumAngleMeasure m_sourceAngleUnit;
        private IUnitMeasurements m_targetUnits;
        private FwUnit.enumDrawingUnits m_targetLengthUnit;
        private FwUnit.enumAngleMeasure m_targetAngleUnit;

        /// <summary>
        /// Factor table keyed "source|target". An empty table counts as not yet loaded, so if
        /// loading yields no entries, every conversion tries to load it again.
        /// </summary>
        private IDictionary<string, double> m_unitConversionData;

        bool m_alreadyDisposed;

        public FwUnitConverter(IUnitMeasurements sourceUnits, IUnitMeasurements desiredUnits)
        {
            m_alreadyDisposed = false;

            m_sourceUnits = sourceUnits;
            m_targetUnits = desiredUnits;

            m_sourceLengthUnit = FwUnit.enumDrawingUnits.kUnknown;
            m_sourceAngleUnit = FwUnit.enumAngleMeasure.kUnknown;
            m_targetLengthUnit = FwUnit.enumDrawingUnits.kUnknown;
            m_targetAngleUnit = FwUnit.enumAngleMeasure.kUnknown;

            m_unitConversionData = new Dictionary<string, double>();
        }

        private void ReleaseResources()
        {
            if (!m_alreadyDisposed)
            {
                Destroy();

                m_alreadyDisposed = true;
            }
        }

        public IUnitMeasurements SourceUnits
        {
            get { return m_sourceUnits; }
            set { m_sourceUnits = value; }
        }

        /// <summary>
        /// On the first read the unit is taken from SourceUnits and cached; if SourceUnits also
        /// gives kUnknown, each later read queries again. A null SourceUnits throws here. Replacing
        /// SourceUnits later does not refresh a unit that is already cached, so set this property
        /// as well.
        /// </summary>
        public FwUnit.enumDrawingUnits SourceLengthUnit
        {
            get
            {
                if (FwUnit.enumDrawingUnits.kUnknown == m_sourceLengthUnit)
                {
                    FwLengthMeasure lengthMeasure = m_sourceUnits.LengthUnit;
                    m_sourceLengthUnit = lengthMeasure.LengthUnit;
                }
                GC.KeepAlive(this);
                return m_sourceLengthUnit;
            }
            set { m_sourceLengthUnit = value; }
        }

        /// <summary>
        /// Resolved lazily like SourceLengthUnit; a value set to anything other than kUnknown is
        /// kept and is not refreshed from SourceUnits.
        /// </summary>
        public FwUnit.enumAngleMeasure SourceAngleUnit
        {
            get
            {
                if (FwUnit.enumAngleMeasure.kUnknown == m_sourceAngleUnit)
                {
                    FwAngleMeasure angleMeasure = m_sourceUnits.AngleUnit;
                    m_sourceAngleUnit = angleMeasure.AngleUnit;
                }
                GC.KeepAlive(this);
                return m_sourceAngleUnit;
            }
            set { m_sourceAngleUnit = value; }
        }


        public IUnitMeasurements TargetUnits
        {
            get { return m_targetUnits; }
            set { m_targetUnits = value; }
        }

        /// <summary>
        /// Resolved the same way as SourceLengthUnit, but from TargetUnits. Its cached value
        /// decides whether length, area and volume conversions run at all.
        /// </summary>
        public FwUnit.enumDrawingUnits TargetLengthUnit
        {
            get
            {
                if (FwUnit.enumDrawingUnits.kUnknown == m_targetLengthUnit)
                {
                    FwLengthMeasure lengthMeasure = m_targetUnits.LengthUnit;
                    m_targetLengthUnit = lengthMeasure.LengthUnit;
                }
                GC.KeepAlive(this);
                return m_targetLengthUnit;
            }
            set { m_targetLengthUnit = value; }
        }

        /// <summary>
        /// Resolved lazily like the length units. The angle factor lookup also reads it, both to
        /// build its key and to decide whether a custom unit is scaled to degrees.
        /// </summary>
        public FwUnit.enumAngleMeasure TargetAngleUnit
        {
            get
            {
                if (FwUnit.enumAngleMeasure.kUnknown == m_targetAngleUnit)
                {
                    FwAngleMeasure angleMeasure = m_targetUnits.AngleUnit;
                    m_targetAngleUnit = angleMeasure.AngleUnit;
                }
                GC.KeepAlive(this);
                return m_targetAngleUnit;
            }
            set { m_targetAngleUnit = value; }
        }

        /// <summary>
        /// Converts a length whose unit is given explicitly and ignores SourceLengthUnit. Example:
        /// if the table maps sourceUnit to the target with 1000, 2.5 returns 2500; with no entry
        /// the factor is 0 and 2.5 comes back as 2.5.
        /// </summary>
        public double Convert(FwUnit.enumDrawingUnits sourceUnit, double originalValue)
        {
            double convertedValue = originalValue;
            // Zero is returned before any unit is resolved, so a zero input never touches the unit
            // sources or the table.
            if (originalValue == 0)
            {
                return 0;
            }
            else if (TargetLengthUnit == FwUnit.enumDrawingUnits.kUnknown)
            {
                return originalValue;
            }
            else if (TargetLengthUnit == sourceUnit)
            {
                return originalValue;
            }
            else
            {
                if (m_unitConversionData.Count == 0)
                {
                    PopulateConversionTable();
                    if (m_unitConversionData.Count == 0)
                    {
                        GC.KeepAlive(this);
                        return originalValue;
                    }
                }

                // get conversion factor
                double conversionFactor = GetConversionFactor(sourceUnit);
                // A factor of 0 marks a missing key, so the value is left as it is instead of
                // becoming 0.
                if (0 != conversionFactor)
                {
                    convertedValue = conversionFactor * originalValue;
                }
                return convertedValue;
            }
        }

        /// <summary>
        /// Uses the cached source and target angle units. The source is checked first, so the
        /// target is not resolved when the source is unknown. The factor comes from the angle
        /// overload, which can fall back to a conversion-based source unit.
        /// </summary>
        public double ConvertAngleValue(double originalValue)
        {
            double convertedValue = originalValue;
            if (originalValue == 0)
            {
                return 0;
            }
            else if((SourceAngleUnit != FwUnit.enumAngleMeasure.kUnknown)
                    && (TargetAngleUnit != FwUnit.enumAngleMeasure.kUnknown))
            {
                if (TargetAngleUnit == SourceAngleUnit)
                {
                    return originalValue;
                }
                else
                {
                    if (m_unitConversionData.Count == 0)
                    {
                        PopulateConversionTable();
                        if (m_unitConversionData.Count == 0)
                        {
                            GC.KeepAlive(this);
                            return originalValue;
                        }
                    }

                    // get conversion factor
                    double conversionFactor = GetConversionFactor(SourceAngleUnit);
                    if (0 != conversionFactor)
                    {
                        convertedValue = conversionFactor * originalValue;
                    }
                    return convertedValue;
                }
            }
            return originalValue;
        }

        /// <summary>
        /// Same checks as Convert but for angles, with the source unit given explicitly. A
        /// kConversionBased source still takes its factor from SourceUnits.
        /// </summary>
        public double ConvertAngleValue(FwUnit.enumAngleMeasure sourceAngleUnit, double originalValue)
        {
            double convertedValue = originalValue;
            if (originalValue == 0)
            {
                return 0;
            }
            else if (TargetAngleUnit == FwUnit.enumAngleMeasure.kUnknown)
            {
                return originalValue;
            }
            else if (TargetAngleUnit == sourceAngleUnit)
            {
                return originalValue;
            }
            else
            {
                if (m_unitConversionData.Count == 0)
                {
                    PopulateConversionTable();
                    if (m_unitConversionData.Count == 0)
                    {
                        GC.KeepAlive(this);
                        return originalValue;
                    }
                }

                // get conversion factor
                double conversionFactor = GetConversionFactor(sourceAngleUnit);
                if (0 != conversionFactor)
                {
                    convertedValue = conversionFactor * originalValue;
                }
                return convertedValue;
            }
        }

        /// <summary>
        /// Unlike Convert, both the source and the target length unit come from the cached
        /// properties, and an unknown source leaves the value unchanged.
        /// </summary>
        public double ConvertLengthValue(double originalValue)
        {
            double convertedValue = originalValue;
            if (originalValue == 0)
            {
                return 0;
            }
            else if ((SourceLengthUnit != FwUnit.enumDrawingUnits.kUnknown)
                    && (TargetLengthUnit != FwUnit.enumDrawingUnits.kUnknown))
            {
                if (TargetLengthUnit == SourceLengthUnit)
                {
                    return originalValue;
                }
                else
                {
                    if (m_unitConversionData.Count == 0)
                    {
                        PopulateConversionTable();
                        if (m_unitConversionData.Count == 0)
                        {
                            GC.KeepAlive(this);
                            return originalValue;
                        }
                    }

                    // get conversion factor
                    double conversionFactor = GetConversionFactor(SourceLengthUnit);
                    if (0 != conversionFactor)
                    {
                        convertedValue = conversionFactor * originalValue;
                    }
                    return convertedValue;
                }
            }
            return originalValue;
        }

        /// <summary>
        /// The skip checks compare length units, but the factor is keyed by area units. The source
        /// length unit is wrapped in a temporary FwAreaMeasure, which is disposed after the lookup,
        /// and paired with the target set's area unit.
        /// </summary>
        public double ConvertAreaValue(FwUnit.enumDrawingUnits sourceLengthUnit, double originalValue)
        {
            double convertedValue = originalValue;
            if (originalValue == 0)
            {
                return 0;
            }
            else if (TargetLengthUnit == FwUnit.enumDrawingUnits.kUnknown)
            {
                return originalValue;
            }
            else if (TargetLengthUnit == sourceLengthUnit)
            {
                return originalValue;
            }
            else
            {
                if (m_unitConversionData.Count == 0)
                {
                    PopulateConversionTable();
                    if (m_unitConversionData.Count == 0)
                    {
                        GC.KeepAlive(this);
                        return originalValue;
                    }
                }

                using (FwAreaMeasure sourceAreaUnit = new FwAreaMeasure(sourceLengthUnit))
                {
                    // get conversion factor
                    double conversionFactor = GetConversionFactor(sourceAreaUnit);
                    if (0 != conversionFactor)
                    {
                        convertedValue = conversionFactor * originalValue;
                    }
                }
                return convertedValue;
            }
        }

        /// <summary>
        /// Works like ConvertAreaValue, but keys the factor by a temporary FwVolumeMeasure for the
        /// source and by the target set's volume unit.
        /// </summary>
        public double ConvertVolumeValue(FwUnit.enumDrawingUnits sourceLengthUnit, double originalValue)
        {
            double convertedValue = originalValue;
            if (originalValue == 0)
            {
                return 0;
            }
            else if (TargetLengthUnit == FwUnit.enumDrawingUnits.kUnknown)
            {
                return originalValue;
            }
            else if (TargetLengthUnit == sourceLengthUnit)
            {
                return originalValue;
            }
            else
            {
                if (m_unitConversionData.Count == 0)
                {
                    PopulateConversionTable();
                    if (m_unitConversionData.Count == 0)
                    {
                        GC.KeepAlive(this);
                        return originalValue;
                    }
                }

                using (FwVolumeMeasure sourceVolumeUnit = new FwVolumeMeasure(sourceLengthUnit))
                {
                    // get conversion factor
                    double conversionFactor = GetConversionFactor(sourceVolumeUnit);
                    if (0 != conversionFactor)
                    {
                        convertedValue = conversionFactor * originalValue;
                    }
                }
                return convertedValue;
            }
        }

        /// <summary>
        /// Clears the table but keeps the dictionary, sets both unit sets to null and resets the
        /// cached units to kUnknown. After this, reading an unresolved unit property dereferences a
        /// null unit set and throws.
        /// </summary>
        private void Destroy()
        {
            IDictionary<string, double> unitConversionData = m_unitConversionData;
            if (null != unitConversionData)
            {
                unitConversionData.Clear();
            }
            m_sourceUnits = null;
            m_targetUnits = null;

            m_sourceLengthUnit = FwUnit.enumDrawingUnits.kUnknown;
            m_sourceAngleUnit = FwUnit.enumAngleMeasure.kUnknown;
            m_targetLengthUnit = FwUnit.enumDrawingUnits.kUnknown;
            m_targetAngleUnit = FwUnit.enumAngleMeasure.kUnknown;
        }
        /// <summary>
        /// Reads only the invariant-culture resource set, with no fallback to parent cultures, and
        /// adds each entry whose value parses as an invariant float, so "1.5" means one and a half
        /// under any current culture. Entries whose key and value are both empty are skipped, and
        /// for a repeated key the first one read is kept.
        /// </summary>
        private void PopulateConversionTable()
        {
            ResourceManager resourceManager = null;
            ResourceSet resourceSet = null;

            try
            {

                Assembly myAssembly = Assembly.GetExecutingAssembly();

                resourceManager = new ResourceManager("AecIfcFramework.UnitConversionData", myAssembly);
                if (null != resourceManager)
                {
                    resourceSet = resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false);
                    if (null != resourceSet)
                    {
                        System.Collections.IDictionaryEnumerator resEnumerator = resourceSet.GetEnumerator();
                        if (null != resEnumerator)
                        {
                            string key = string.Empty;
                            string valueStr = string.Empty;
                            double value = 0;
                            while (resEnumerator.MoveNext())
                            {
                                key = (string)resEnumerator.Key;
                                // Each resource value is cast to string. A non-string value
                                // throws, and the catch below logs it and stops loading, keeping
                                // the entries already added.
                                valueStr = (string)resEnumerator.Value;
                                if (string.IsNullOrEmpty(key) && string.IsNullOrEmpty(valueStr))
                                {
                                    // just continue to next one
                                }
                                else
                                {
                                    if (double.TryParse(valueStr, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && false == m_unitConversionData.ContainsKey(key))
                                    {
                                        m_unitConversionData.Add(key, value);
                                    }
                                }
                            }

                        }
                    }


                }
            }
            catch (Exception eX)
            {
                // Failures are logged and not rethrown, so callers see an empty or partial table
                // and fall back to unconverted values.
                AppLogger.LogException(eX);
            }
            finally
            {
                // The finally block runs on both paths and releases the set and the manager's
                // cached resources, since the table already holds the parsed values.
                if (null != resourceSet)
                {
                    resourceSet.Dispose();
                }

                if (null != resourceManager)
                {
                    // Releases all resources used by this ResourceManager instance.
                    resourceManager.ReleaseAllResources();
                }
            }
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Returns 0 when the key "sourceVolume|targetVolume" is missing. The target part is read
        /// from TargetUnits on every call and is not cached.
        /// </summary>
        private double GetConversionFactor(FwVolumeMeasure sourceVolumeUnit)
        {
            double conversionFactor = 0;

            string key;
            string targetVolumeUnit = m_targetUnits.VolumeUnit.ToString();
            string separator = FwUnitConverter.c_KEY_SEP;

            key = sourceVolumeUnit.ToString() + separator + targetVolumeUnit;

            if (m_unitConversionData.TryGetValue(key, out conversionFactor))
            {
                return conversionFactor;
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Same as the volume overload, with the target set's area unit in the key.
        /// </summary>
        private double GetConversionFactor(FwAreaMeasure sourceAreaUnit)
        {
            double conversionFactor = 0;

            string key;
            string targetAreaUnit = m_targetUnits.AreaUnit.ToString();
            string separator = FwUnitConverter.c_KEY_SEP;

            key = sourceAreaUnit.ToString() + separator + targetAreaUnit;

            if (m_unitConversionData.TryGetValue(key, out conversionFactor))
            {
                return conversionFactor;
            }
            GC.KeepAlive(this);
            return 0;
        }
        /// <summary>
        /// Looks up "source|target" first. If that fails and the source is kConversionBased, the
        /// factor comes from the source set's FwAngleMeasureConversionBased unit, and for a kDegree
        /// target it is multiplied by the table's kRadian|kDegree entry when that entry exists.
        /// Example: a custom factor of 0.5 with an entry of 10 gives 5; with no such entry, 0.5 is
        /// used as is.
        /// </summary>
        private double GetConversionFactor(FwUnit.enumAngleMeasure sourceAngleUnit)
        {
            double conversionFactor = 0;

            string key;
            string targetAngleUnit = TargetAngleUnit.ToString();

            string separator = FwUnitConverter.c_KEY_SEP;

            key = sourceAngleUnit.ToString() + separator + targetAngleUnit;

            if (m_unitConversionData.TryGetValue(key, out conversionFactor))
            {
                GC.KeepAlive(this);
                return conversionFactor;
            }

            // get convertion factor from custom units
            if ((FwUnit.enumAngleMeasure.kConversionBased == sourceAngleUnit)
               && (null != m_sourceUnits) && (null != m_sourceUnits.AngleUnit))
            {
                FwAngleMeasureConversionBased angleMeasureConversionBased = m_sourceUnits.AngleUnit as FwAngleMeasureConversionBased;
                if (null != angleMeasureConversionBased)
                {
                    conversionFactor = angleMeasureConversionBased.ConversionFactor;
                    if (FwUnit.enumAngleMeasure.kDegree == TargetAngleUnit)
                    {
                        // in our computation we are normally use degress instead of radians
                        string separatorStr = FwUnitConverter.c_KEY_SEP;
                        string keyStr = FwUnit.enumAngleMeasure.kRadian.ToString() + separatorStr + FwUnit.enumAngleMeasure.kDegree.ToString();
                        double conversionFactorDegree;
                        conversionFactorDegree = 0;
                        if (m_unitConversionData.TryGetValue(keyStr, out conversionFactorDegree))
                        {
                            conversionFactor = conversionFactorDegree * conversionFactor;
                        }
                    }
                }
            }

            // With no table hit and no conversion-based source, this returns 0, which callers
            // treat as no conversion.
            GC.KeepAlive(this);
            return conversionFactor;
        }

        /// <summary>
        /// Uses the cached TargetLengthUnit to build the key and returns 0 when the pair is not in
        /// the table.
        /// </summary>
        private double GetConversionFactor(FwUnit.enumDrawingUnits sourceLengthUnit)
        {
            double conversionFactor = 0;

            string key;
            string targetLengthUnit = TargetLengthUnit.ToString();
            string separator = FwUnitConverter.c_KEY_SEP;

            key = sourceLengthUnit.ToString() + separator + targetLengthUnit;

            if (m_unitConversionData.TryGetValue(key, out conversionFactor))
            {
                return conversionFactor;
            }
            GC.KeepAlive(this);
            return 0;
        }
        /// <summary>
        /// Only the disposing path does any work, and m_alreadyDisposed makes a second call a
        /// no-op.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
