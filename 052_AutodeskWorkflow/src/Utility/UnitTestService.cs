/*
 * Keeps raw pointers to native objects of many kinds and frees them in one pass, from a package
 * file and design component to collections and per-category data tables. Every field starts null.
 * Cleanup deletes each non-null one through its matching NativeModule delete function and nulls
 * it, so running it twice deletes nothing twice. Dispose(), Dispose(true) and Destroy all lead to
 * Cleanup, and File wraps the current package pointer in a managed PackageFile on each read.
 */
using Autodesk.Workflow.BuildingComponent;
using Autodesk.Workflow.BuildingComponent.Data;
using Autodesk.Workflow.BuildingSite;
using Autodesk.Workflow.BuildingSite.Data;
using Autodesk.Workflow.Connectors;
using Autodesk.Workflow.Data;
using Autodesk.Workflow.Graphics;
using Autodesk.Workflow.Package;
using Autodesk.Workflow.Representations;
using Autodesk.Workflow.Resources;
using System;

namespace Autodesk.Workflow.Utility
{
    internal partial class UnitTestService : IDisposable
    {
        /// <summary>
        /// Each pointer below is null until set and is freed only by Cleanup; the field's type
        /// decides which delete function Cleanup uses.
        /// </summary>
        private unsafe prirorio.IDesignComponent * _comp = null;
        private unsafe global::Workflow.Package.PackageFile * _pkg = null;
        private unsafe global::Workflow.Connectors.ConnectorCollection * _connectorCol = null;
        private unsafe global::Workflow.Data.Table * _table = null;
        private unsafe global::Workflow.Data.StandardData * _standardData = null;
        /// <summary>
        /// Declared as DirectionVector but freed by Cleanup with GenericCollection_Delete.
        /// </summary>
        private unsafe global::Workflow.Collections.DirectionVector * _genericCol = null;
        private unsafe global::Workflow.Graphics.GraphicsIdCollection * _graphicsIdCol = null;
        private unsafe global::Workflow.Resources.ResourceCollection * _resourceCol = null;
        private unsafe global::Workflow.Resources.GraphicsResourceCollection * _graphicsResCol = null;
        private unsafe global::Workflow.Resources.DataResourceCollection * _dataResCol = null;
        private unsafe global::Workflow.Representations.RepresentationCollection * _repCol = null;
        private unsafe global::Workflow.BuildingSite.BuildingCollection * _bldCol = null;
        /// <summary>
        /// The base point, building and footprint data are freed as Table pointers rather than by
        /// type-specific delete calls.
        /// </summary>
        private unsafe global::Workflow.BuildingSite.Data.BasePoint * _basePt = null;
        private unsafe global::Workflow.BuildingSite.Data.BuildingData * _bldData = null;
        private unsafe global::Workflow.BuildingSite.Data.FootprintData * _fpData = null;
        /// <summary>
        /// These four Collections-typed fields are freed by the door, floor, roof and roof drain
        /// collection deletes, in that order.
        /// </summary>
        private unsafe global::Workflow.Collections.Coordinate3 * _doorCol = null;
        private unsafe global::Workflow.Collections.Coordinate4 * _floorCol = null;
        private unsafe global::Workflow.Collections.ExtentBox * _roofCol = null;
        private unsafe global::Workflow.Collections.AnchorPoint * _rdCol = null;
        private unsafe global::Workflow.BuildingComponent.ComponentCollection * _componentCol = null;
        /// <summary>
        /// Every category data field from here to _windowData is freed through Table_Delete after a
        /// cast to Table*.
        /// </summary>
        private unsafe global::Workflow.BuildingComponent.Data.AirTerminalData * _airTermData = null;
        private unsafe global::Workflow.BuildingComponent.Data.CaseworkData * _caseWrkData = null;
        private unsafe global::Workflow.BuildingComponent.Data.CommDeviceData * _commDeviceData = null;
        private unsafe global::Workflow.BuildingComponent.Data.ComponentData * _componentData = null;
        private unsafe global::Workflow.BuildingComponent.Data.DataDeviceData * _dataDeviceData = null;
        private unsafe global::Workflow.BuildingComponent.Data.DuctAccessoryData * _ductAccData = null;
        private unsafe global::Workflow.BuildingComponent.Data.DoorData * _doorData = null;
        private unsafe global::Workflow.BuildingComponent.Data.ElectricalEquipmentData * _elecEquipData = null;
        private unsafe global::Workflow.BuildingComponent.Data.ElectricalFixtureData * _elecFixData = null;
        private unsafe global::Workflow.BuildingComponent.Data.FireAlarmDeviceData * _fireAlarmDevData = null;
        private unsafe global::Workflow.BuildingComponent.Data.GenericModelData * _genModelData = null;
        private unsafe global::Workflow.BuildingComponent.Data.LightingFixtureData * _lightingFixtureData = null;
        private unsafe global::Workflow.BuildingComponent.Data.MechanicalEquipmentData * _mechEquipData = null;
        private unsafe global::Workflow.BuildingComponent.Data.PipeAccessoryData * _pipeAccData = null;
        private unsafe global::Workflow.BuildingComponent.Data.PlumbingFixtureData * _plumbFixData = null;
        private unsafe global::Workflow.BuildingComponent.Data.SecurityDeviceData * _secDevData = null;
        private unsafe global::Workflow.BuildingComponent.Data.SpecialityEquipmentData * _specEquipData = null;
        private unsafe global::Workflow.BuildingComponent.Data.TelephoneDeviceData * _teleDevData = null;
        private unsafe global::Workflow.BuildingComponent.Data.WindowData * _windowData = null;
        
        /// <summary>
        /// Creates no native objects; every pointer field keeps its null initializer.
        /// </summary>
        public unsafe UnitTestService()
        {
        }

        /// <summary>
        /// Runs the same Cleanup as Dispose(true) but does not call GC.SuppressFinalize.
        /// </summary>
        private void Destroy()
        {
            Cleanup();
        }

        /// <summary>
        /// Deletes each native object this service holds and sets its field back to null; fields
        /// that were never set are skipped. The data tables are deleted through their Table base.
        /// </summary>
        private unsafe void Cleanup()
        {
            // Nulling right after each delete means a repeated Cleanup, say Destroy followed by
            // Dispose, skips the field instead of deleting the same native object again.
            if (_comp != null) { global::NativeModule.IDesignComponent_Delete(_comp); _comp = null; }
            // The package file is deleted right after the component and before any collection;
            // reordering these lines changes the native teardown order.
            if (_pkg != null) { global::NativeModule.PackageFile_Delete(_pkg); _pkg = null; }
            if (_connectorCol != null) { global::NativeModule.ConnectorCollection_Delete(_connectorCol); _connectorCol = null; }
            // The plain Table is deleted with Table_Delete directly, the same entry point the cast
            // data fields use further down.
            if (_table != null) { global::NativeModule.Table_Delete(_table); _table = null; }
            if (_standardData != null) { global::NativeModule.StandardData_Delete(_standardData); _standardData = null; }
            if (_genericCol != null) { global::NativeModule.GenericCollection_Delete(_genericCol); _genericCol = null; }
            if (_graphicsIdCol != null) { global::NativeModule.GraphicsIdCollection_Delete(_graphicsIdCol); _graphicsIdCol = null; }
            // Any Resource or GraphicsResource wrappers made from these collections are not
            // tracked or released by this class.
            if (_resourceCol != null) { global::NativeModule.ResourceCollection_Delete(_resourceCol); _resourceCol = null; }
            if (_graphicsResCol != null) { global::NativeModule.GraphicsResourceCollection_Delete(_graphicsResCol); _graphicsResCol = null; }
            // The resource, graphics resource and data resource collections are each freed by
            // their own delete function.
            if (_dataResCol != null) { global::NativeModule.DataResourceCollection_Delete(_dataResCol); _dataResCol = null; }
            if (_repCol != null) { global::NativeModule.RepresentationCollection_Delete(_repCol); _repCol = null; }
            if (_bldCol != null) { global::NativeModule.BuildingCollection_Delete(_bldCol); _bldCol = null; }
            // A C# pointer cast keeps the address, so Table_Delete receives the same object; only
            // the declared type changes to match the delete signature.
            if (_basePt != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _basePt); _basePt = null; }
            if (_bldData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _bldData); _bldData = null; }
            if (_fpData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _fpData); _fpData = null; }
            if (_doorCol != null) { global::NativeModule.DoorCollection_Delete(_doorCol); _doorCol = null; }
            if (_floorCol != null) { global::NativeModule.FloorCollection_Delete(_floorCol); _floorCol = null; }
            if (_roofCol != null) { global::NativeModule.RoofCollection_Delete(_roofCol); _roofCol = null; }
            if (_rdCol != null) { global::NativeModule.RoofDrainCollection_Delete(_rdCol); _rdCol = null; }
            // The component collection is freed before the component data tables that follow it.
            if (_componentCol != null) { global::NativeModule.ComponentCollection_Delete(_componentCol); _componentCol = null; }
            if (_airTermData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _airTermData); _airTermData = null; }
            if (_caseWrkData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _caseWrkData); _caseWrkData = null; }
            if (_commDeviceData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _commDeviceData); _commDeviceData = null; }
            if (_componentData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _componentData); _componentData = null; }
            if (_dataDeviceData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _dataDeviceData); _dataDeviceData = null; }
            if (_ductAccData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _ductAccData); _ductAccData = null; }
            if (_doorData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _doorData); _doorData = null; }
            if (_elecEquipData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _elecEquipData); _elecEquipData = null; }
            if (_elecFixData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _elecFixData); _elecFixData = null; }
            if (_fireAlarmDevData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _fireAlarmDevData); _fireAlarmDevData = null; }
            if (_genModelData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _genModelData); _genModelData = null; }
            if (_lightingFixtureData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _lightingFixtureData); _lightingFixtureData = null; }
            if (_mechEquipData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _mechEquipData); _mechEquipData = null; }
            if (_pipeAccData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _pipeAccData); _pipeAccData = null; }
            if (_plumbFixData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _plumbFixData); _plumbFixData = null; }
            if (_secDevData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _secDevData); _secDevData = null; }
            if (_specEquipData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _specEquipData); _specEquipData = null; }
            if (_teleDevData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _teleDevData); _teleDevData = null; }
            // After this last step every field is null, so a later read of File wraps a null
            // package pointer.
            if (_windowData != null) { global::NativeModule.Table_Delete((global::Workflow.Data.Table*) _windowData); _windowData = null; }
        }

        /// <summary>
        /// Each read builds a new PackageFile around the current _pkg, passing false as the second
        /// argument; two reads give two distinct wrappers over one native file.
        /// </summary>
        public unsafe PackageFile File
        {
            get
            {
                return new Autodesk.Workflow.Package.PackageFile(_pkg, false);
            }
        }

        /// <summary>
        /// Only the disposing path frees native memory; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing) {
                Cleanup();
            }
        }

        /// <summary>
        /// Public entry for using blocks; it may be called more than once because Cleanup skips
        /// fields already nulled.
        /// </summary>
        public void Dispose()
        {
            // Frees the native objects first, then tells the runtime not to run a finalizer for
            // this object, since Cleanup already ran.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
