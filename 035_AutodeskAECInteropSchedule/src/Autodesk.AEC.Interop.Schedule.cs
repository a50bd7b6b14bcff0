/*
 * Declares the COM contract for a dictionary of schedule table styles, which the runtime binds to
 * the native object as a dual interface. Callers reach entries through Item, Has, Add, Remove and
 * Rename, or walk them with foreach through GetEnumerator. Base IAecDictionary and object members
 * are declared again here because a ComImport interface does not inherit its base's vtable slots.
 * Vtable-bound calls follow declaration order, so reordering members would call the wrong slots.
 */
namespace Autodesk.AEC.Interop.Schedule
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Autodesk.AEC.Interop.Base;
    using System;
    using System.Collections;
    using Autodesk.AutoCAD.Interop.Common;

    /// <summary>
    /// The Guid is the interface ID the runtime requests from the native object. FDual allows calls
    /// both through IDispatch by DispId and directly through the vtable.
    /// </summary>
    [Guid("E8CDE617-BF69-431B-9153-1FF0DEF8F613"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IAecScheduleTableStyles : IAecDictionary
    {
        /// <summary>
        /// The returned BSTR is copied into a managed string by the marshaler.
        /// </summary>
        [DispId(0x400)]
        string Handle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x400), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x401)]
        string ObjectName { [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall), DispId(0x401)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// AppName selects which application's extended data is read; both results come back as
        /// VARIANTs, boxed here as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x402)]
        void GetXData([MarshalAs(UnmanagedType.BStr), In] string AppName, [MarshalAs(UnmanagedType.Struct)] out object XDataType, [MarshalAs(UnmanagedType.Struct)] out object XDataValue);

        /// <summary>
        /// Both arguments are passed in as VARIANTs.
        /// </summary>
        [DispId(0x403), MethodImpl(MethodImplOptions.InternalCall)]
        void SetXData([MarshalAs(UnmanagedType.Struct), In] object XDataType, [MarshalAs(UnmanagedType.Struct), In] object XDataValue);

        [DispId(0x404), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// The LONG_PTR alias marks a pointer-sized value in the type library; here it is always
        /// held in a 64-bit long.
        /// </summary>
        [DispId(0x405), ComAliasName("AXDBLib.LONG_PTR")]
        long ObjectID { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x405)] [return: ComAliasName("AXDBLib.LONG_PTR")] get; }

        [DispId(0x406)]
        object Application { [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x406), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x407)]
        AcadDatabase Database { [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), DispId(0x407), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x408)]
        bool HasExtensionDictionary { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x408)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x409)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AcadDictionary GetExtensionDictionary();

        [DispId(0x40a), ComAliasName("AXDBLib.LONG_PTR")]
        long OwnerID { [DispId(0x40a), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)] [return: ComAliasName("AXDBLib.LONG_PTR")] get; }

        [DispId(0x40b)]
        object Document { [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall), DispId(0x40b)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Erase uses DispId 0x475, outside the 0x400 run used by the other object members.
        /// </summary>
        [DispId(0x475), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void Erase();

        /// <summary>
        /// DispId -4 is the standard new-enumerator ID. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach can walk it.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(0x10c00)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10c00)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10c01)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10c02)]
        bool Has([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0x10c03), MethodImpl(MethodImplOptions.InternalCall)]
        void Rename([In, MarshalAs(UnmanagedType.BStr)] string OrigName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);

        /// <summary>
        /// Index is passed as a VARIANT, so any boxed value the native side accepts can be used as
        /// the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x31400)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecScheduleTableStyle Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Returns the style object created under Name.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x31401), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecScheduleTableStyle Add([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
