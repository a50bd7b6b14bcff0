/*
 * Wraps a native building component in the DisposableWrapper ownership scheme. The constructor
 * passes the pointer and ownership flag to the base, whose Dispose or finalizer calls
 * DeleteUnmanagedObject only for an owned object. GetImpObj casts the stored IntPtr back to the
 * native type.
 */
using System.ComponentModel;
using System.Security.Permissions;
using Autodesk.Workflow.Runtime;
using Autodesk.Workflow.Connectors;
using Autodesk.Workflow.Data;
using Autodesk.Workflow.Resources;
using Autodesk.Workflow.Representations;
using ImpObj = Workflow.BuildingComponent.Component;

namespace Autodesk.Workflow.BuildingComponent
{
    public partial class Component : DisposableWrapper
    {
        /// <summary>
        /// A zero pointer makes the base throw InvalidOperationException; with autoDelete true this
        /// wrapper frees the object.
        /// </summary>
        internal unsafe Component(ImpObj* unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete) : base(new System.IntPtr(unmanagedPointer), autoDelete)
        {
        }

        /// <summary>
        /// Deletes the native object; DisposableWrapper calls this only while this wrapper owns it.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            global::NativeModule.Component_Delete(GetImpObj());
        }

        internal unsafe ImpObj* GetImpObj()
        {
            // After Dispose the stored IntPtr is zero, so this returns a null pointer.
            return (ImpObj*) UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// Native data category
        /// </summary>
        public enum DataCategory
        {
            /// <summary>
            /// Values count up from 0 in declaration order, so AirTerminal is 0, Door 5 and Other
            /// 20; inserting or reordering members shifts every later number.
            /// </summary>
            AirTerminal,
            Casework,
            CommunicationDevice,
            DataDevice,
            DuctAccessory,
            Door,
            ElectricalEquipment,
            ElectricalFixture,
            FireAlarmDevice,
            GenericModel,
            LightingFixture,
            MechanicalEquipment,
            PipeAccessory,
            PlumbingFixture,
            SecurityDevice,
            SpecialityEquipment,
            TelephoneDevice,
            Furniture,
            FurnitureSystem,
            Window,
            Other,
        };
    }
}
