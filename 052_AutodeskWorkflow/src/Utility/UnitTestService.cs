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
        /// Every native pointer starts null; Cleanup must handle fields that were never set.
        /// </summary>
        private unsafe prirorio.IDesignComponent * _comp = null;
        private unsafe global::Workflow.Package.PackageFile * _pkg = null;
        private unsafe global::Workflow.Connectors.ConnectorCollection * _connectorCol = null;
        private unsafe global::Workflow.Data.Table * _table = null;
        private unsafe global::Workflow.Data.StandardData * _standardData = null;
        private unsafe global::Workflow.Collections.DirectionVector * _genericCol = null;
        private unsafe global::Workflow.Graphics.GraphicsIdCollection * _graphicsIdCol = null;
        private unsafe global::Workflow.Resources.ResourceCollection * _resourceCol = null;
        private unsafe global::Workflow.Resources.GraphicsResourceCollection * _graphicsResCol = null;
        private unsafe global::Workflow.Resources.DataResourceCollection * _dataResCol = null;
        private unsafe global::Workflow.Representations.RepresentationCollection * _repCol = null;
        private unsafe global::Workflow.BuildingSite.BuildingCollection * _bldCol = null;
        private unsafe global::Workflow.BuildingSite.Data.BasePoint * _basePt = null;
        private unsafe global::Workflow.BuildingSite.Data.BuildingData * _bldData = null;
        private unsafe global::Workflow.BuildingSite.Data.FootprintData * _fpData = null;
        private unsafe global::Workflow.Collections.Coordinate3 * _doorCol = null;
        private unsafe global::Workflow.Collections.Coordinate4 * _floorCol = null;
        private unsafe global::Workflow.Collections.ExtentBox * _roofCol = null;
        private unsafe global::Workflow.Collections.AnchorPoint * _rdCol = null;
        private unsafe global::Workflow.BuildingComponent.ComponentCollection * _componentCol = null;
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
        
        public unsafe UnitTestService()
        {
        }

        private void Destroy()
        {
            Cleanup();
        }

        /// <summary>
        /// Each read creates a new wrapper over the same native package; the false argument is
        /// passed so that this wrapper is not treated as the owner, leaving the pointer to this
        /// service.
        /// </summary>
        public unsafe PackageFile File
        {
            get
            {
                // If _pkg was never assigned, the wrapper receives a null pointer.
                return new Autodesk.Workflow.Package.PackageFile(_pkg, false);
            }
        }

        /// <summary>
        /// Native memory is released only when disposing is true, so a call from a finalizer path
        /// releases nothing here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing) {
                Cleanup();
            }
        }

        public void Dispose()
        {
            // Cleanup runs through Dispose(true), and finalization is then suppressed because the
            // native data has already been released.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
