// Native half of the mixed-mode module (the IFC toolkit's Express entities): absent here; declared as the
// module declares its native types, so the managed half compiles. They cannot run here.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.Express
{
    /// <summary>
    /// [NativeCppClass] marks this as a native C++ type for the runtime, and Size = 8 fixes how
    /// many bytes the runtime reserves for it, whatever its declared fields add up to.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcBeamType
    {
        /// <summary>
        /// Never read; the long only gives the struct 8-byte alignment, so a value or pointer of
        /// this type lines up in native memory as the C++ object does.
        /// </summary>
        private long alignment;

        /// <summary>
        /// The nested handle type is 4 bytes, the same size NativeTypes.cs declares for
        /// IfcProduct_Hnd; every nested Hnd in this namespace has that width.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            /// <summary>
            /// The int gives the handle 4-byte alignment; it holds no value that managed code
            /// reads.
            /// </summary>
            private int alignment;
        }
    }
    /// <summary>
    /// Same layout as the struct above: an opaque 8-byte native class with a 4-byte nested handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcBuildingElementPart
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle, sized to match every other Hnd here.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class; the explicit Size, not the field, sets its size.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcBuildingElementProxyType
    {
        private long alignment;

        /// <summary>
        /// Nested 4-byte handle, laid out like the others.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with the same two-level layout as the types above.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcColumnType
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle whose only field provides alignment.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class; managed code can only take its size or point at it.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcCurtainWall
    {
        private long alignment;

        /// <summary>
        /// Nested 4-byte handle of the same shape as the others.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class, declared like every other entity in this namespace.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcCurtainWallType
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle; its int is never read.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with a nested 4-byte handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcDoor
    {
        private long alignment;

        /// <summary>
        /// Same 4-byte handle layout as the other nested types.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class; Size = 8 keeps it at 8 bytes even if fields change.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcElement
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle, matching IfcProduct_Hnd's declared size.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with the usual nested handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcFeatureElementSubtraction
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle; the int fixes alignment only.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class, sized by its StructLayout.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcGroup
    {
        private long alignment;

        /// <summary>
        /// Nested 4-byte handle of the shared layout.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with a 4-byte nested handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcMemberType
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle like every other Hnd here.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class; its long field only gives alignment.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcObjectDefinition
    {
        private long alignment;

        /// <summary>
        /// Nested 4-byte handle, same shape as the rest.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class declared like its neighbours.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcRailing
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle whose field is never read.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with the shared two-level layout.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcRamp
    {
        private long alignment;

        /// <summary>
        /// Nested 4-byte handle.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class; Size sets the bytes reserved for it.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcRightCircularCone
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle matching the others.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with a nested 4-byte handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcRightCircularCylinder
    {
        private long alignment;

        /// <summary>
        /// Same 4-byte handle layout as above.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class declared like the rest.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcRoot
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle; its int only provides alignment.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with the usual nested handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcSite
    {
        private long alignment;

        /// <summary>
        /// Nested 4-byte handle of the shared width.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class, sized explicitly to 8 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcSpace
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle like all the others.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with a 4-byte nested handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcSpaceType
    {
        private long alignment;

        /// <summary>
        /// Nested handle, 4 bytes wide.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class; its field is never read.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcSpatialStructureElement
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle of the same layout.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class declared like its neighbours.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcStair
    {
        private long alignment;

        /// <summary>
        /// Nested 4-byte handle.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with the shared two-level layout.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcWall
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle matching every other Hnd.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Opaque 8-byte native class with a nested 4-byte handle.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcWindow
    {
        private long alignment;

        /// <summary>
        /// Same 4-byte handle layout as above.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
    /// <summary>
    /// Last of the opaque 8-byte native classes, laid out exactly like the others.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct IfcZone
    {
        private long alignment;

        /// <summary>
        /// 4-byte handle whose int only gives alignment.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        public struct Hnd
        {
            private int alignment;
        }
    }
}
