/*
 * Gives managed views of a set of COM schedule interfaces and connects their Modified event to
 * .NET delegates. The event provider holds a weak reference to an object used as an
 * IConnectionPointContainer. The first handler added looks up the connection point, and each
 * handler then gets its own sink object, advised on that point, whose cookie is kept for Unadvise.
 * The sink forwards each Modified call from the COM side to its delegate. The collection
 * interfaces expose Count, Item, enumeration and Add/Remove through dispatch IDs, and the two
 * enums fix the numeric values the type library uses.
 */
namespace Autodesk.AEC.Interop.Schedule
{
    using Autodesk.AEC.Interop.Base;
    using Autodesk.AutoCAD.Interop.Common;
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// Not exposed to COM; it is the managed handler shape that each sink stores and invokes with
    /// the AcadObject the COM source passes in.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAcadObjectEvents_ModifiedEventHandler([In, MarshalAs(UnmanagedType.Interface)] AcadObject pObject);

    /// <summary>
    /// The connection point receives this object in Advise, and one instance serves exactly one
    /// handler. ClassInterfaceType.None means COM sees it only through the interfaces it
    /// implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IAcadObjectEvents_SinkHelper : IAcadObjectEvents
    {
        /// <summary>
        /// Zero until the provider writes in the cookie returned by Advise.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// May stay null, in which case Modified ignores the event.
        /// </summary>
        public IAcadObjectEvents_ModifiedEventHandler m_ModifiedDelegate;

        internal IAcadObjectEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ModifiedDelegate = null;
        }

        /// <summary>
        /// The COM source calls this through the connection point, and it runs the handler
        /// synchronously on that call.
        /// </summary>
        public void Modified(AcadObject pObject)
        {
            if (this.m_ModifiedDelegate != null)
            {
                this.m_ModifiedDelegate(pObject);
            }
        }
    }

    /// <summary>
    /// Implements the event interface for one COM object. It stays unconnected until the first
    /// handler is added and goes back to that state after the last one is removed.
    /// </summary>
    internal sealed class IAcadObjectEvents_EventProvider : IAcadObjectEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds one sink per added handler, in the order they were added. It is null before Init
        /// and again after the last sink is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Held weakly, so it does not keep the container alive. Init only works while the
        /// container still lives elsewhere, because Target is null once it has been collected.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        public IAcadObjectEvents_EventProvider(object connectionPointContainer)
        {
            // The cast runs here, so an object that is not an IConnectionPointContainer throws
            // InvalidCastException at construction rather than at the first add.
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) connectionPointContainer, false);
        }

        /// <summary>
        /// Handlers attached with += and -= go through the locked add and remove paths below, not a
        /// delegate field.
        /// </summary>
        public event IAcadObjectEvents_ModifiedEventHandler Modified
        {
            add { this.AddModified(value); }
            remove { this.RemoveModified(value); }
        }

        private void AddModified(IAcadObjectEvents_ModifiedEventHandler handler)
        {
            // Add and remove both lock this instance. The lazy Init, the Advise and the list
            // update therefore act as one step with respect to other adds and removes.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A fresh sink is made on every add. Adding the same handler twice advises two
                // sinks and runs it twice per event, and removing it once drops only one of them.
                IAcadObjectEvents_SinkHelper helper = new IAcadObjectEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the sink is never put in the list, and the finally block still
                // releases the lock.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // The cookie is kept so that RemoveModified can Unadvise exactly this sink.
                helper.m_dwCookie = pdwCookie;
                helper.m_ModifiedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void Dispose()
        {
            // The class has no finalizer of its own, so object's (which does nothing) was the only one to call.
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            IConnectionPoint point = null;
            // Interface ID of the outgoing event interface whose connection point is looked up.
            Guid riid = new Guid(new byte[] { 0x5d, 0x68, 0x71, 0xb6, 0x31, 0x0e, 0x4b, 0x48, 0x91, 230, 30, 0x57, 60, 0x49, 0xbd, 150 });
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            // The list and the connection point are set together here and cleared together in
            // RemoveModified. Code that checks one relies on the other matching it.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Only the first sink whose handler equals the given one is removed. Delegate equality
        /// compares target and method, so a separately created delegate for the same method and
        /// target also matches. Removing a handler that was never added, or removing before any
        /// add, changes nothing.
        /// </summary>
        private void RemoveModified(IAcadObjectEvents_ModifiedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IAcadObjectEvents_SinkHelper helper = (IAcadObjectEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ModifiedDelegate != null) && helper.m_ModifiedDelegate.Equals(handler))
                        {
                            // The sink leaves the list before Unadvise. The break right after
                            // means the loop never reads the shifted list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The count was read before RemoveAt, so a value of 1 means the sink
                            // just removed was the last one. The connection point is then released
                            // and the list nulled, so the next AddModified runs Init again. With
                            // three sinks the count is 3, and the other two stay advised.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Property-set collection interface. It is dual, so the declaration order here is the vtable
    /// order the COM object expects and must not change. Item has DispId 0, the standard default
    /// member. GetEnumerator has DispId -4, the standard new-enum ID, and its marshaler turns the
    /// COM enumerator into an IEnumerator.
    /// </summary>
    [ComImport, Guid("E8CDE605-BF69-431B-9153-1FF0DEF8F613"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Item")]
    public interface IAecSchedulePropertySets : IEnumerable
    {
        [DispId(0x30000)]
        AcadObject Owner
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30000)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x30001)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30001)]
            get;
        }

        /// <summary>
        /// Index is marshaled as a VARIANT, so its type is checked only by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecSchedulePropertySet Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Takes an existing definition object, not a name, and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x30002)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] AecSchedulePropertySetDef pVal);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30003), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }

    /// <summary>
    /// Follows the same Owner, Count, Item and enumerator pattern as the property-set collection
    /// but has no Add or Remove. Its Owner is typed as the property set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), DefaultMember("Item"), ComImport, Guid("E8CDE609-BF69-431B-9153-1FF0DEF8F613")]
    public interface IAecScheduleProperties : IEnumerable
    {
        [DispId(0x30300)]
        AecSchedulePropertySet Owner
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30300)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30300)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x30301)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30301)]
            get;
        }

        [DispId(0), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecScheduleProperty Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Interop needs a derived COM interface to redeclare every base member, marked new, in the
    /// base vtable order and ahead of its own members. Item and Add come after them here. Removing
    /// or reordering any redeclared member shifts every later slot.
    /// </summary>
    [Guid("E8CDE60D-BF69-431B-9153-1FF0DEF8F613"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface IAecSchedulePropertySetDefs : IAecDictionary
    {
        [DispId(0x400)]
        new string Handle
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x400), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x401)]
        new string ObjectName
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x401)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x402)]
        new void GetXData([In, MarshalAs(UnmanagedType.BStr)] string AppName, [MarshalAs(UnmanagedType.Struct)] out object XDataType, [MarshalAs(UnmanagedType.Struct)] out object XDataValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x403)]
        new void SetXData([In, MarshalAs(UnmanagedType.Struct)] object XDataType, [In, MarshalAs(UnmanagedType.Struct)] object XDataValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x404)]
        new void Delete();

        /// <summary>
        /// ComAliasName keeps the type library's pointer-sized type name, while the managed side
        /// always uses a 64-bit long.
        /// </summary>
        [DispId(0x405), ComAliasName("AXDBLib.LONG_PTR")]
        new long ObjectID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x405), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [return: ComAliasName("AXDBLib.LONG_PTR")]
            get;
        }

        [DispId(0x406)]
        new object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x406)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(0x407)]
        new AcadDatabase Database
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable), DispId(0x407)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x408)]
        new bool HasExtensionDictionary
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x408)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x409)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new AcadDictionary GetExtensionDictionary();

        [ComAliasName("AXDBLib.LONG_PTR"), DispId(0x40a)]
        new long OwnerID
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40a), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [return: ComAliasName("AXDBLib.LONG_PTR")]
            get;
        }

        [DispId(0x40b)]
        new object Document
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x40b), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x475), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void Erase();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(0x10b00)]
        new int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10b00)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10b01)]
        new void Remove([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10b02)]
        new bool Has([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10b03)]
        new void Rename([In, MarshalAs(UnmanagedType.BStr)] string OrigName, [In, MarshalAs(UnmanagedType.BStr)] string NewName);

        /// <summary>
        /// First member of this interface's own part of the vtable, placed right after the
        /// inherited dictionary members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecSchedulePropertySetDef Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Unlike Item, Add takes the new entry's name as a BSTR and returns the created
        /// definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30500), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecSchedulePropertySetDef Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// The values are set explicitly to the numbers the COM side uses. Declaration order does not
    /// matter, but the numbers must not change.
    /// </summary>
    [Guid("E8CDD602-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecSchedulePropertyDefType
    {
        aecSchedulePropertyTypeAutoIncrement = 4,
        aecSchedulePropertyTypeInteger = 0,
        aecSchedulePropertyTypeReal = 1,
        aecSchedulePropertyTypeText = 2,
        aecSchedulePropertyTypeTrueFalse = 3
    }

    /// <summary>
    /// Right is 0, so it is also the value of default(AecScheduleTableDirection) and of an unset
    /// field.
    /// </summary>
    [Guid("E8CDD604-BF69-431B-9153-1FF0DEF8F613")]
    public enum AecScheduleTableDirection
    {
        aecScheduleTableDirectionDown = 1,
        aecScheduleTableDirectionRight = 0
    }

    /// <summary>
    /// Definitions collection owned by a property-set definition. Add takes a name and returns the
    /// new definition, while Remove takes a VARIANT index like Item does.
    /// </summary>
    [ComImport, Guid("E8CDE611-BF69-431B-9153-1FF0DEF8F613"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IAecSchedulePropertyDefs : IEnumerable
    {
        [DispId(0x30700)]
        AecSchedulePropertySetDef Owner
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30700)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30700)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x30701)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30701)]
            get;
        }

        [DispId(0), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecSchedulePropertyDef Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x30702)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AecSchedulePropertyDef Add([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0x30703), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
