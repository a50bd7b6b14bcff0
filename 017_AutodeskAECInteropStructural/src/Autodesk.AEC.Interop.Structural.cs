/*
 * Declares the .NET view of a COM type library for structural members: one event sink class, its
 * delegate, several integer enums and three collection interfaces. The sink class implements
 * IAcadObjectEvents, so COM calls its Modified method, and Modified passes the AcadObject on to
 * whatever delegate is stored in m_ModifiedDelegate. Each collection interface offers Count, a
 * default Item indexer that takes a VARIANT, and an enumerator marshaled so that foreach works.
 * Each also has a non-browsable get/set property, and the components collection adds Add and
 * Remove.
 */
namespace Autodesk.AEC.Interop.Structural
{

    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using Autodesk.AutoCAD.Interop.Common;
    
    /// <summary>
    /// FHidden keeps the class out of type-library browsers. ClassInterfaceType.None means COM sees
    /// only the IAcadObjectEvents interface it implements, with no class interface generated for
    /// it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IAcadObjectEvents_SinkHelper : IAcadObjectEvents
    {
        /// <summary>
        /// This is the delegate that Modified invokes. While it is null the callback does nothing,
        /// so a sink with no handler never throws.
        /// </summary>
        public IAcadObjectEvents_ModifiedEventHandler m_ModifiedDelegate;
        /// <summary>
        /// The constructor sets this to zero, and nothing else in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// This is the COM callback from IAcadObjectEvents. It forwards the same AcadObject
        /// reference it receives, unchanged.
        /// </summary>
        public void Modified (AcadObject pObject)
        {
            if ((this.m_ModifiedDelegate != null))
            {
                this.m_ModifiedDelegate(pObject);
                return;
            }
        }
        
        /// <summary>
        /// Being internal, only code in this assembly can create a sink. Both fields start empty,
        /// so the sink stays silent until a delegate is assigned.
        /// </summary>
        internal IAcadObjectEvents_SinkHelper ()
        {
            this.m_dwCookie = 0;
            this.m_ModifiedDelegate = null;
        }
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM exports. The In and Interface attributes
    /// marshal the AcadObject as a one-way COM interface pointer.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAcadObjectEvents_ModifiedEventHandler ([In()] [MarshalAs(UnmanagedType.Interface)] AcadObject pObject);
    
    /// <summary>
    /// Each enum keeps the GUID and integer values of its type-library counterpart. The numbers
    /// cross the COM boundary as they are, so renumbering any member would change what the other
    /// side receives.
    /// </summary>
    [Guid("E7BDD506-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecsComponentsJustify
    {
        
        aecsJustifyHighestPriority = 0,
        
        aecsAll = 1,
    }
    
    [Guid("E7BDD510-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecsConnectionType
    {
        
        /// <summary>
        /// Numbering starts at 1, so default(AecsConnectionType), which is 0, matches no named
        /// member.
        /// </summary>
        aecsConnectionTypeStart = 1,
        
        aecsConnectionTypeEnd = 2,
        
        aecsConnectionTypeBoth = 3,
        
        aecsConnectionTypeMiddle = 4,
        
        aecsConnectionTypeNone = 5,
    }
    
    [Guid("E7BDD502-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecsJustification
    {
        
        aecsJustificationBaseline = 0,
        
        aecsJustificationTopLeft = 1,
        
        aecsJustificationTopCenter = 2,
        
        aecsJustificationTopRight = 3,
        
        aecsJustificationCenterLeft = 4,
        
        aecsJustificationCenterCenter = 5,
        
        aecsJustificationCenterRight = 6,
        
        aecsJustificationBottomLeft = 7,
        
        aecsJustificationBottomCenter = 8,
        
        aecsJustificationBottomRight = 9,
    }
    
    [Guid("E7BDD508-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecsMemberType
    {
        
        aecsMemberTypeBeam = 0,
        
        aecsMemberTypeColumn = 1,
        
        aecsMemberTypeBrace = 2,
    }
    
    [Guid("E7BDD50A-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecsMemberVertex
    {
        
        /// <summary>
        /// Start and End are negative, so they cannot clash with any non-negative value up to Max,
        /// 32767, the largest 16-bit signed integer.
        /// </summary>
        aecsMemberVertexStart = -1,
        
        aecsMemberVertexEnd = -2,
        
        aecsMemberVertexMax = 32767,
    }
    
    [Guid("E7BDD504-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecsOverallJustify
    {
        
        aecsJustifyMaximum = 0,
        
        aecsJustifyEachNode = 1,
    }
    
    [Guid("E7BDD50E-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecsShapeDetailLevel
    {
        
        aecsDetailLevelSketch = 0,
        
        aecsDetailLevelDesign = 1,
        
        aecsDetailLevelDetail = 2,
    }
    
    /// <summary>
    /// Together, ComImport, FDual and FDispatchable let calls go either through the vtable or
    /// through IDispatch by DispId. DefaultMember("Item") lets late-bound callers index the
    /// collection directly.
    /// </summary>
    [ComImport()]
    [Guid("E7BDE519-BF69-431B-9153-1FF0DEF8F613")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface IAecsConnectionNodes : IEnumerable
    {
        /// <summary>
        /// TypeLibFunc FNonBrowsable hides the property from type-library browsers, yet it stays callable
        /// through its DispId.
        /// </summary>
        [DispId(330497)]
        object Member
        {
            // The value is marshaled as a bare IUnknown, so callers get an untyped object and must
            // cast it themselves.
            [DispId(330497)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(330497)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Count is read-only, and its getter has the same DispId as the property.
        /// </summary>
        [DispId(330496)]
        int Count
        {
            [DispId(330496)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member. The index is marshaled as a VARIANT, so
        /// any VARIANT-compatible value can be passed; which kinds the server accepts is up to the
        /// COM server.
        /// </summary>
        [DispId(0)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecsConnectionNode Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT the server
        /// returns as a .NET IEnumerator, which is what makes the IEnumerable base usable in
        /// foreach.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }
    
    [ComImport()]
    [Guid("E7BDE50F-BF69-431B-9153-1FF0DEF8F613")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface IAecsMemberComponentShapes : IEnumerable
    {
        /// <summary>
        /// Unlike Member in the previous interface, this property is marshaled as a typed
        /// interface, so no cast is needed.
        /// </summary>
        [DispId(329472)]
        AecsMemberComponent Component
        {
            [DispId(329472)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(329472)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(329473)]
        int Count
        {
            [DispId(329473)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Item follows the same DISPID_VALUE and VARIANT-index pattern as the other collections,
        /// but it returns shape objects.
        /// </summary>
        [DispId(0)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecsMemberComponentShape Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }
    
    [ComImport()]
    [Guid("E7BDE50B-BF69-431B-9153-1FF0DEF8F613")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface IAecsMemberComponents : IEnumerable
    {
        /// <summary>
        /// This is a hidden get/set property typed as AecsMemberStyle and marshaled as an interface
        /// pointer.
        /// </summary>
        [DispId(328704)]
        AecsMemberStyle Style
        {
            [DispId(328704)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(328704)]
            [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(328705)]
        int Count
        {
            [DispId(328705)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecsMemberComponent Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add takes no arguments and returns the component it creates, so any set-up of the new
        /// component happens on the returned object.
        /// </summary>
        [DispId(328706)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecsMemberComponent Add();
        
        /// <summary>
        /// Remove takes the same VARIANT index form as Item, so the same kinds of value select the
        /// component to remove.
        /// </summary>
        [DispId(328707)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
