// Native half of the mixed-mode module (AecIfcFrameworkCpp.dll): absent here. Its functions are declared
// the way the module declares its own native entry points (DllImport, this-call where the first argument
// is the native object); they cannot run here (the library is not present).
using System.Runtime.InteropServices;

/// <summary>
/// P/Invoke bindings into AecIfcFrameworkCpp.dll; each void* _this is the address of a native
/// object, and ThisCall makes the runtime pass it the way a C++ member function receives its this
/// pointer.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// ExactSpelling is true, so the runtime looks up exactly the export name given and tries no A
    /// or W suffixed variant.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmh", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    internal static extern void AttachObject(void* _this, OdDAIObjectId* hId);

    /// <summary>
    /// U1 makes the runtime read the native result as a one-byte C++ bool; the default four-byte
    /// BOOL marshaling would also pick up three unrelated bytes.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmg", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool HasObject(void* _this);

    /// <summary>
    /// Takes only the object, passed as the this pointer.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmi", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    internal static extern void DestroyObject(void* _this);

    /// <summary>
    /// Takes the byte size of the freed object along with its address, under the platform default
    /// calling convention.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "delete", ExactSpelling = true)]
    internal static extern void delete(void* pObject, ulong size);

    /// <summary>
    /// Both arguments are native objects; target is passed as the this pointer and source as the
    /// next argument.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "hgo", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    internal static extern void CopyIdSet(void* target, void* source);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "hih", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    internal static extern void DestroyIdSet(void* target);

    /// <summary>
    /// The result comes back as an unsigned 64-bit value with no conversion applied.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "GetOdIfcLineNumber", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    internal static extern ulong GetOdIfcLineNumber(void* _this);

    /// <summary>
    /// The caller supplies the OdDAIObjectId storage through the handle pointer.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "GetOdHandle", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    internal static extern void GetOdHandle(void* _this, OdDAIObjectId* handle);

    /// <summary>
    /// No CallingConvention is given, so _this goes as an ordinary first argument under the
    /// platform default convention, unlike the ThisCall entries above.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "MdCreateDAIObject", ExactSpelling = true)]
    internal static extern void MdCreateDAIObject(void* _this, OdDAIObjectId* hId);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "MdDeleteDAIObject", ExactSpelling = true)]
    internal static extern void MdDeleteDAIObject(void* _this);

    /// <summary>
    /// Takes a typed MyClassification pointer rather than void*, and returns a one-byte bool.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "MyClassification_HasOdIfcHandle", ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool MyClassification_HasOdIfcHandle(MyClassification* _this);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "MyClassification_ClassDeleted", ExactSpelling = true)]
    internal static extern void MyClassification_ClassDeleted(MyClassification* _this);
}

/// <summary>
/// Geometry-object entry points; all four take the native object as a plain first argument rather
/// than through ThisCall.
/// </summary>
internal static unsafe class NativeModule
{
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "AecGeometryObject_copyFrom", ExactSpelling = true)]
    internal static extern void AecGeometryObject_copyFrom(void* _this, OdDAIObjectId* hRoot);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "AecGeometryObject_isNull", ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool AecGeometryObject_isNull(void* _this);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "AecGeometryObject_reset", ExactSpelling = true)]
    internal static extern void AecGeometryObject_reset(void* _this);

    /// <summary>
    /// Same delete export as Module1.delete, reached through this class.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "delete", ExactSpelling = true)]
    internal static extern void delete(void* pObject, ulong size);
}

/// <summary>
/// Binds the same gmh, gmg, gmi and delete exports as Module1 under the same signatures, with the
/// last one named Delete.
/// </summary>
internal static unsafe class OdNative
{
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmh", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    internal static extern void AttachObject(void* _this, OdDAIObjectId* hId);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmg", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool HasObject(void* _this);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "gmi", CallingConvention = CallingConvention.ThisCall, ExactSpelling = true)]
    internal static extern void DestroyObject(void* _this);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "delete", ExactSpelling = true)]
    internal static extern void Delete(void* pObject, ulong size);
}

/// <summary>
/// get_ifc_static returns the pointer the other three functions take as ifcStatic, so it is called
/// before them.
/// </summary>
internal static unsafe class CommonWrapperLib
{
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "get_ifc_static", ExactSpelling = true)]
    internal static extern void* get_ifc_static();

    /// <summary>
    /// Returns a typed IfcFile pointer into native memory; the runtime neither tracks nor frees it.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "get_ifc_file", ExactSpelling = true)]
    internal static extern IfcFile* get_ifc_file(void* ifcStatic);

    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "has_ifc_filename", ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool has_ifc_filename(void* ifcStatic);

    /// <summary>
    /// Like has_ifc_filename, returns a one-byte bool.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "is_ifc_file_opened", ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool is_ifc_file_opened(void* ifcStatic);
}

/// <summary>
/// One query taking the native object as a plain first argument.
/// </summary>
internal static unsafe class ThreeDGDisplay
{
    /// <summary>
    /// Returns a one-byte bool, read through U1 marshaling.
    /// </summary>
    [DllImport("AecIfcFrameworkCpp.dll", EntryPoint = "IsDAPIValidAndNotErased", ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsDAPIValidAndNotErased(void* _this);
}
