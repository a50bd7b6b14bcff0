/*
 * Reports a block reference's scale as a property value. The abstract base sets itself as its own
 * value provider, passes only objects derived from BlockReference to a subclass hook, and returns
 * null for anything else. The scale subclass splits on annotative state. Annotative references go
 * to a per-scale descriptor. For other references, it reads the raw scale factors, then opens the
 * block definition in a transaction. If both the definition's units and the drawing's insertion
 * units are defined, it divides each factor by the conversion factor between them and wraps the
 * result.
 */
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Aec.PropertyManagement;
using Autodesk.Aec;
using System;

namespace Autodesk.Aec.PropertyManagement.CustomPropertyProviders
{
    public abstract class BlockRefDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Subclass hook that getPropertyValue calls only after the object has passed the
        /// BlockReference type check.
        /// </summary>
        protected abstract object getValue(BlockReference AcadBlockRef);

        public BlockRefDescriptor() : base()
        {
            // The value provider is this instance, so the framework reads values through
            // getPropertyValue below.
            ValueProvider = this;
        }
        public virtual object getPropertyValue(Object obj)
        {
            // An object that does not derive from BlockReference yields null instead of an
            // exception.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
            {
                return null;
            }
            BlockReference blockRef = obj as BlockReference;
            return getValue(blockRef);
        }
        public Type supportedClassType()
        {
            return typeof(BlockReference);
        }
    }

    public class BlockRefScalePropertyDescriptor : BlockRefDescriptor
    {
        public BlockRefScalePropertyDescriptor()
        {
            Name = "Scale";
            DisplayName = StringResourceManager.GetString("BlockRef.Scale");
            Description = DisplayName;
            UnitType = BuiltinType.BT_Unitless;
            EditorType = System.Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.UIET_Unitless);
        }

        protected override object getValue(BlockReference blockRef)
        {
            if(null == blockRef)
            {
                return null;
            }

            // Any annotative state other than True, such as False, takes the unit-adjusted
            // raw-scale path.
            if (blockRef.Annotative != AnnotativeStates.True)
            {
                return getNonAnnotativeScale(blockRef);
            }
            else
            {
                return getAnnotativeScale(blockRef);
            }
        }
        object getNonAnnotativeScale(BlockReference blockRef)
        {
            // Indices 0, 1 and 2 of Scale3d are the X, Y and Z factors.
            Scale3d AcadScale = blockRef.ScaleFactors;
            double sx = AcadScale[0];
            double sy = AcadScale[1];
            double sz = AcadScale[2];

            TransactionManager Tm = Autodesk.Aec.PropertyManagement.PropertyUtilities.getTransactionManager(blockRef.ObjectId);
            // The transaction is started before the block table record is opened, so the record is
            // read under it.
            Transaction tr = PropertyUtilities.startTransaction(Tm);
            DBObject blockTableRecord = null;

            try
            {
                blockTableRecord = PropertyUtilities.getObject(blockRef.BlockTableRecord, Tm);
                BlockTableRecord BTR = blockTableRecord as BlockTableRecord;

                Database blkRefDb = blockRef.Database;
                UnitsValue blKRefUnit = blkRefDb.Insunits;
                UnitsValue blkUnit = BTR.Units;
                double conversionFactor = 1;
                // If either unit is Undefined, no conversion happens and the raw factors are
                // reported unchanged.
                if ((blkUnit != UnitsValue.Undefined) && (blKRefUnit != UnitsValue.Undefined))
                {
                    // The factor converts from the definition's units to the drawing's insertion
                    // units. For example, a block drawn in meters inserted into a millimeter
                    // drawing gets a factor of 1000, so a raw X scale of 1000 is reported as 1.
                    conversionFactor = UnitsConverter.GetConversionFactor(blkUnit, blKRefUnit);

                    // A zero factor would divide by zero, so in that case the raw factors are
                    // kept.
                    if (conversionFactor != 0)
                    {
                        sx = sx / conversionFactor;
                        sy = sy / conversionFactor;
                        sz = sz / conversionFactor;
                    }

                }
                PropertyUtilities.commit(tr);
            }
            catch (System.Exception)
            {
                // On any exception the transaction is aborted and the exception is rethrown to the
                // caller.
                PropertyUtilities.abort(tr);
                throw;
            }
            finally
            {
                // Runs on both the success path and the failure path, releasing the opened record
                // and then the transaction.
                PropertyUtilities.disposeOfObject(blockTableRecord);
                PropertyUtilities.dispose(tr);
            }

            return new AnnoPerScaleRep.Scale3d(new Scale3d(sx, sy, sz));
        }

        object getAnnotativeScale(BlockReference blockRef)
        {
            // Annotative references read the ScaleFactors property through the per-scale
            // descriptor instead of doing their own unit conversion.
            AnnoPerScaleRepScale3dDescriptor descriptor = new AnnoPerScaleRepScale3dDescriptor(typeof(BlockReference), "ScaleFactors");
            return descriptor.getPropertyValue(blockRef);
        }
    }    
}
