/// <summary>
/// Native helpers and handlers of the module that the managed code calls and that Module1.cs does
/// not declare, with the statics it reads and writes. Declared the way the module declares its other
/// native functions; the native half is absent, so they cannot run here. bgp, bgr and bgz are
/// called in two forms each, so each has both.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Native static: the frame host, created once by CreateApplicationFrameHost.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe AdApplicationFrameHost* ok;

    /// <summary>
    /// Native static: the application menu, created once by GetApplicationMenu.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe AdApplicationMenu* qa;

    /// <summary>
    /// Native static: the hideable-dialog settings wrapper, created once by GetHideableDialogSettings.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe AdHideableDialogSettingsDictionary* ze;

    /// <summary>
    /// Native static: the single web-services sign-in wrapper.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe WebServicesWrapper* amz;

    /// <summary>
    /// Native static: the flag GetGlobalFlag reports.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool ur;

    /// <summary>
    /// Native static: the stored tooltips flag.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int aag;

    /// <summary>
    /// Native static: the stored tooltip delay.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint aaf;

    /// <summary>
    /// Unmanaged marks the body as native code, and PreserveSig hands the return value back exactly
    /// as declared rather than turning a failure code into an exception. This same attribute pair
    /// sits on every declaration in this class. arc itself takes one unsigned 64-bit value and
    /// returns an untyped pointer, so each caller must cast the result to the type it expects.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* arc(ulong p0);
    /// <summary>
    /// Takes no arguments and returns nothing, so whatever it does happens outside its signature,
    /// and the caller gets no value back that could show success or failure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ark();
    /// <summary>
    /// The second argument is the address of an HWND__ pointer, not the handle itself. The callee
    /// can therefore read or write the handle slot, and the caller must pass a live location. A
    /// bare handle value would not compile here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.br* ask(std.bq* p0, HWND__** p1);
    /// <summary>
    /// Returns nothing, so anything the call produces can only come back through the memory that
    /// the two pointers address. Both targets must stay valid until the call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void asl(std.bs* p0, std.bt* p1);
    /// <summary>
    /// The result has the same pointer type as the first argument, so the caller can use the
    /// returned frame-host pointer directly. The window handle is passed by value as a pointer to
    /// the opaque HWND__ block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AdApplicationFrameHostImp* auv(AdApplicationFrameHostImp* p0, HWND__* p1);
    /// <summary>
    /// Produces a window-handle pointer from a frame-host pointer. Because PreserveSig passes the
    /// raw result through, a null handle arrives as a null pointer and not as an exception, so
    /// callers have to test it before use.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HWND__* aux(AdApplicationFrameHostImp* p0);
    /// <summary>
    /// A void call on one frame-host pointer. Its only input is that object, and any change it
    /// makes lives in native memory behind the pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void auy(AdApplicationFrameHostImp* p0);
    /// <summary>
    /// Takes no receiver, unlike most declarations around it, so it cannot be tied to any
    /// particular frame-host object through its arguments.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void auz();
    /// <summary>
    /// The bool is marshalled as U1, a single byte where zero is false and nonzero is true. Without
    /// that attribute, default interop bool marshalling would use the four-byte Win32 BOOL, and the
    /// two sides would disagree about the width.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avg(AdApplicationFrameHostImp* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
    /// <summary>
    /// Both the incoming flag and the returned flag are declared as one-byte values, so the native
    /// side must write exactly one byte for the result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool avh(AdApplicationFrameHostImp* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
    /// <summary>
    /// Takes a plain 32-bit int next to the frame-host pointer and gives back a one-byte bool. The
    /// int passes through with no range check on the managed side.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool avi(AdApplicationFrameHostImp* p0, int p1);
    /// <summary>
    /// The point and size are passed by address, so the callee can read or fill them. The caller
    /// owns both structures and must keep them at a fixed address for the call; stack locals meet
    /// that need.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool avj(AdApplicationFrameHostImp* p0, tagPOINT* p1, tagSIZE* p2);
    /// <summary>
    /// Two doubles are passed by address, with the same ownership rule as the point and size pair:
    /// the caller supplies storage that stays fixed until the call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool avk(AdApplicationFrameHostImp* p0, double* p1, double* p2);
    /// <summary>
    /// The frame-host pointer is the only input, and the one-byte bool is the only output.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool avl(AdApplicationFrameHostImp* p0);
    /// <summary>
    /// Passes a service pointer into the frame host. avn returns a pointer of the same
    /// IAdApplicationFrameService type from the same kind of receiver, so the two calls form a
    /// matching in-and-out pair by signature.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avm(AdApplicationFrameHostImp* p0, IAdApplicationFrameService* p1);
    /// <summary>
    /// Returns the IAdApplicationFrameService pointer type that avm accepts. A null result reaches
    /// the caller unchanged because PreserveSig is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe IAdApplicationFrameService* avn(AdApplicationFrameHostImp* p0);
    /// <summary>
    /// A one-byte flag goes in and nothing comes back, so the caller cannot confirm the effect from
    /// this call alone.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avo(AdApplicationFrameHostImp* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
    /// <summary>
    /// Returns a one-byte bool from the frame host alone. It has the same shape as avl and awe, so
    /// the compiler cannot catch a mix-up between the three; only the name tells them apart.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool avp(AdApplicationFrameHostImp* p0);
    /// <summary>
    /// Another flag setter shape: a frame-host pointer plus a one-byte bool, with no result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avq(AdApplicationFrameHostImp* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
    /// <summary>
    /// Has exactly the same signature as avk: two doubles by address and a one-byte bool result.
    /// Swapping one for the other would still compile.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool avu(AdApplicationFrameHostImp* p0, double* p1, double* p2);
    /// <summary>
    /// Same shape as avo, avq, avy and awf, so the compiler cannot distinguish these flag calls by
    /// their parameters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avv(AdApplicationFrameHostImp* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
    /// <summary>
    /// One frame-host pointer and a one-byte flag. The bool is converted to a single byte, so true
    /// arrives as a nonzero byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void avy(AdApplicationFrameHostImp* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
    /// <summary>
    /// Reads a one-byte bool from the frame host without any other input.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool awe(AdApplicationFrameHostImp* p0);
    /// <summary>
    /// Last of the frame-host flag calls that take a one-byte bool and return nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void awf(AdApplicationFrameHostImp* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1);
    /// <summary>
    /// The parameter list matches System.EventHandler (object sender, EventArgs e) with a void
    /// result, so the method can be attached as a handler to an event of that delegate type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void aye(object p0, System.EventArgs p1);
    /// <summary>
    /// Same EventHandler-compatible shape as aye. The two are interchangeable as far as the
    /// compiler can tell, so the correct one must be chosen by name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ayf(object p0, System.EventArgs p1);
    /// <summary>
    /// A third EventHandler-shaped entry point. Like aye and ayf, it takes managed objects rather
    /// than pointers, so no pinning is needed to call it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void ayg(object p0, System.EventArgs p1);
    /// <summary>
    /// Takes the same point and size pair as avj, but on the application-menu type and with no
    /// result, so the callee can only report through the two structures.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void aym(AdApplicationMenuImp* p0, tagPOINT* p1, tagSIZE* p2);
    /// <summary>
    /// The second argument is the address of an AdVisualElementBase pointer, which lets the callee
    /// read or write the pointer slot itself rather than only the element.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bbs(std.w* p0, AdVisualElementBase** p1);
    /// <summary>
    /// Receives only the pointer it acts on and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcf(std.w* p0);
    /// <summary>
    /// Takes two slots of the same AdVisualElementBase pointer type, so their order is not checked
    /// by the compiler; passing them reversed still compiles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcn(std.de* p0, AdVisualElementBase** p1, AdVisualElementBase** p2);
    /// <summary>
    /// Has the same layout as bcn, but its two slots hold AdApplicationFrameReactor pointers, and
    /// its order is likewise unchecked by type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bco(std.v* p0, AdApplicationFrameReactor** p1, AdApplicationFrameReactor** p2);
    /// <summary>
    /// Two pointer arguments with no result. Any output goes through the memory they address.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcr(std.dp* p0, std.dh* p1);
    /// <summary>
    /// Same two-pointer, void shape as bcr and bct, with different pointee types, so the compiler
    /// does catch a wrong pairing here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcs(std.ac* p0, std.aa* p1);
    /// <summary>
    /// The last of the two-pointer void calls. Both pointers must address valid blocks for the
    /// length of the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bct(std.dn* p0, std.dj* p1);
    /// <summary>
    /// Takes a single pointer and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bcw(std.dq* p0);
    /// <summary>
    /// A one-pointer void call, like bcw and bdh, but on a different pointee type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdg(std.dt* p0);
    /// <summary>
    /// A one-pointer void call whose only observable effect can be on the block it is given.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bdh(std.du* p0);
    /// <summary>
    /// The char is marshalled as U2, a 16-bit UTF-16 code unit. Default interop char marshalling is
    /// ANSI, which would narrow it to one byte and lose characters above 255, such as 'é' (233)
    /// beyond the ANSI range or '中' (20013).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bec(std.z* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char p1);
    /// <summary>
    /// The uint is passed by address, so the callee may read or update it. The returned pointer has
    /// a different type from the first argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ee* beh(std.ed* p0, uint* p1);
    /// <summary>
    /// Passes two ints by address, giving the callee two integer slots to read or fill. The caller
    /// keeps them at fixed addresses, for example as locals, during the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bej(std.dg* p0, int* p1, int* p2);
    /// <summary>
    /// Takes nothing and returns a verification-handler pointer. bfh accepts that same pointer
    /// type, so a result from this call can be passed straight to bfh.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AdTaskDialogVerificationHandler* bfg();
    /// <summary>
    /// Consumes a verification-handler pointer and returns nothing. The signature does not show
    /// whether the handler remains usable afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfh(AdTaskDialogVerificationHandler* p0);
    /// <summary>
    /// The first argument must point at a full 472-byte AdImpTaskDialog block, the size fixed by
    /// its StructLayout. The result has the same type, so the caller gets back a pointer it can use
    /// for the calls that follow.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AdImpTaskDialog* bfi(AdImpTaskDialog* p0, AdTaskDialog* p1);
    /// <summary>
    /// Receives only the 472-byte task-dialog block and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfj(AdImpTaskDialog* p0);
    /// <summary>
    /// Passes a plain int to the task-dialog block. The returned status is not available, because
    /// this form is void.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bfk(AdImpTaskDialog* p0, int p1);
    /// <summary>
    /// Passes two UTF-16 strings, a key-value pointer and an int. A raw TASKDIALOG_KEYVALUE pointer
    /// carries no length, and the int is the only other number given. The int result comes back
    /// untouched because PreserveSig is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfm(AdImpTaskDialog* p0, char* p1, char* p2, TASKDIALOG_KEYVALUE* p3, int p4);
    /// <summary>
    /// Takes an int and returns an int status. PreserveSig means a failure code stays a plain
    /// number that the caller has to inspect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfp(AdImpTaskDialog* p0, int p1);
    /// <summary>
    /// A char* carries no length, so the native side can only find the end of the text from its
    /// content. A managed string passed through fixed must stay pinned for the whole call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfq(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// Same single-string shape as bfq: one UTF-16 pointer in and an int status out.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfr(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// One UTF-16 string pointer in and an int out. A null pointer is accepted by the type and
    /// reaches native code unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfs(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// An int in and an int out. This shape is shared with bfp, bgk, bgt and bgu, so the compiler
    /// cannot catch a call to the wrong one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bft(AdImpTaskDialog* p0, int p1);
    /// <summary>
    /// One UTF-16 pointer plus the task-dialog block, returning a raw int status.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfu(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// A string-taking call with the same signature as its neighbours. Only the name selects which
    /// native entry point runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfw(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// Passes an icon handle as a pointer to the opaque 4-byte HICON__ block, and returns an int
    /// status.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfx(AdImpTaskDialog* p0, HICON__* p1);
    /// <summary>
    /// One UTF-16 string in and an int status out. The string must stay pinned until the call
    /// returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bfz(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// Same char*-to-int shape as bfq through bgi.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgb(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// A single string pointer with the task-dialog block. The int result is passed back without
    /// conversion.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgd(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// One more UTF-16 string call. Its signature is identical to bgd and bgf.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bge(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// A string in and a raw int status out.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgf(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// A UTF-16 pointer with no length argument, so the text's extent is known only from its
    /// content.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgh(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// The last of the single-string int calls on the task-dialog block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgi(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// An int in and an int status out on the task-dialog block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgk(AdImpTaskDialog* p0, int p1);
    /// <summary>
    /// A raw _TASKDIALOG_BUTTON pointer carries no element count. The int beside it is the only
    /// other number the call receives.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgn(AdImpTaskDialog* p0, _TASKDIALOG_BUTTON* p1, int p2);
    /// <summary>
    /// Has the same signature as bgn, so the compiler cannot tell the two apart; passing buttons to
    /// the wrong one still compiles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgo(AdImpTaskDialog* p0, _TASKDIALOG_BUTTON* p1, int p2);
    /// <summary>
    /// C# picks this form when the call passes three arguments; the third is an HINSTANCE__
    /// pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgp(AdImpTaskDialog* p0, char* p1, HINSTANCE__* p2);
    /// <summary>
    /// The two-argument form of bgp: a call with only the block and a string binds here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgp(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// The three-argument form of bgr, chosen when an HINSTANCE__ pointer is passed as well.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgr(AdImpTaskDialog* p0, char* p1, HINSTANCE__* p2);
    /// <summary>
    /// The two-argument form of bgr, chosen when only the block and a string are given.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgr(AdImpTaskDialog* p0, char* p1);
    /// <summary>
    /// An int in and an int status out. This signature is the same as bgu.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgt(AdImpTaskDialog* p0, int p1);
    /// <summary>
    /// Same int-to-int shape as bgt, so only the name separates them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgu(AdImpTaskDialog* p0, int p1);
    /// <summary>
    /// Takes a uint, so a negative number needs a cast. For example, -1 must be written as
    /// unchecked((uint)-1), which is 4294967295.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bgy(AdImpTaskDialog* p0, uint p1);
    /// <summary>
    /// This bgz form is selected when the arguments are an ActiveTaskDialog and a
    /// TaskDialogCallbackArgs. These are managed objects, not pointers, so they need no pinning.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool bgz(AdImpTaskDialog* p0, Autodesk.Windows.ActiveTaskDialog p1, Autodesk.Windows.TaskDialogCallbackArgs p2);
    /// <summary>
    /// This bgz form is selected when the arguments are a window handle and three integers. The
    /// ulong and long are 64 bits each whatever the process bitness, so callers must widen smaller
    /// values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool bgz(AdImpTaskDialog* p0, HWND__* p1, uint p2, ulong p3, long p4);
    /// <summary>
    /// Passes a signed 64-bit value and returns an int status.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bhb(AdImpTaskDialog* p0, long p1);
    /// <summary>
    /// The two bool pointers address C# bools, which occupy one byte each, so the native side must
    /// write a single byte into each one. The int pointer is a third caller-owned slot.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int bhd(AdImpTaskDialog* p0, HWND__* p1, bool* p2, int* p3, bool* p4);
    /// <summary>
    /// Returns a UTF-16 pointer. new string(char*) copies the characters up to the first zero char
    /// into a managed string, and a null result has to be checked before that conversion.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* bhi(AdImpTaskDialog* p0);
    /// <summary>
    /// Same layout as bfi, but for the 24-byte AdImpActiveTaskDialog block. The first argument must
    /// point at a block of that size, and the result has the same type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AdImpActiveTaskDialog* bhj(AdImpActiveTaskDialog* p0, AdActiveTaskDialog* p1);
    /// <summary>
    /// A UTF-16 string goes in and a one-byte bool comes out.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool bhk(AdImpActiveTaskDialog* p0, char* p1);
    /// <summary>
    /// Same signature as bhk, so only the name decides which native call runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool bhl(AdImpActiveTaskDialog* p0, char* p1);
    /// <summary>
    /// An int followed by a one-byte bool. The order cannot be confused, because the two types
    /// differ.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bhm(AdImpActiveTaskDialog* p0, int p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);
    /// <summary>
    /// Two one-byte bools in a row: swapping them still compiles, so their order is checked only by
    /// whoever writes the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bhn(AdImpActiveTaskDialog* p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool p2);
    /// <summary>
    /// Two pointers in and no result. Both must stay valid for the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void blk(std.fj* p0, std.fk* p1);
    /// <summary>
    /// A single pointer with a void result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void blt(std.fo* p0);
    /// <summary>
    /// Uses the same std.z pointer type as bec, together with a UTF-16 string, and returns a
    /// one-byte bool.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool bmc(std.z* p0, char* p1);
    /// <summary>
    /// The result has the same pointer type as the argument, which addresses an 8-byte
    /// AdMessageBoxImp block.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AdMessageBoxImp* bmf(AdMessageBoxImp* p0);
    /// <summary>
    /// Takes only the 8-byte message-box block and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bmg(AdMessageBoxImp* p0);
    /// <summary>
    /// Its argument and result share the type of the static ze, so a pointer stored in ze fits this
    /// call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe AdHideableDialogSettingsDictionary* bpj(AdHideableDialogSettingsDictionary* p0);
    /// <summary>
    /// Every call from here to the end of the class takes a WebServicesWrapper pointer first, the
    /// same type the static amz holds.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void btl(WebServicesWrapper* p0);
    /// <summary>
    /// Another void call whose only input is the WebServicesWrapper pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void btm(WebServicesWrapper* p0);
    /// <summary>
    /// Acts on the wrapper alone, with no result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bto(WebServicesWrapper* p0);
    /// <summary>
    /// The BalloonType enum nested in WebServicesWrapper passes as its underlying integer, and the
    /// 64-bit long follows it. A cast integer outside the enum's named values still compiles.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void btr(WebServicesWrapper* p0, WebServicesWrapper.BalloonType p1, long p2);
    /// <summary>
    /// A wrapper-only call with no result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bub(WebServicesWrapper* p0);
    /// <summary>
    /// Returns a one-byte bool read from the wrapper, with no other input.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool buj(WebServicesWrapper* p0);
    /// <summary>
    /// Takes the wrapper and returns nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bur(WebServicesWrapper* p0);
    /// <summary>
    /// Same wrapper-only void shape as bur and but.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void bus(WebServicesWrapper* p0);
    /// <summary>
    /// The last wrapper call: one pointer in and no result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig), System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void but(WebServicesWrapper* p0);
}
