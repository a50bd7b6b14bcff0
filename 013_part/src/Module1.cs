/*
 * Declares native entry points and fixed-address static state, then adds a few managed helpers
 * that turn native cloud storage outcomes into managed results. Native functions are bound either
 * through DllImport against 013_part or as unmanaged methods with preserved signatures. They cover
 * memory, exceptions, string conversion, logging, and the cloud storage builder, item, version and
 * error-code calls. The helpers at the end take raw record pointers, view them as cy through
 * pointer casts, and pass them to exz, eyb or eya. Successes become a two-element
 * CCFSCloudStorageVersion array, and native error codes become exceptions through
 * CCFSCloudConflictResolver.adaptErrorCode.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using SyveTro;
using ccfs;
using cloudfs;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one address for the life of the
	/// application domain, so native code holding a pointer to one of them stays valid. The two
	/// delegate fields point at parameterless function pointers rather than holding a single one.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal unsafe static void* euw;

	[FixedAddressValueType]
	internal static int eux;

	[FixedAddressValueType]
	internal static int esg;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress esi;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress esk;

	[FixedAddressValueType]
	internal static int esp;

	[FixedAddressValueType]
	internal static bool esr;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress ess;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress esu;

	/// <summary>
	/// DecodePointer reverses EncodePointer, so a pointer stored in encoded form must be decoded
	/// before it is called or dereferenced. The reliability contract lets either call run inside a
	/// constrained execution region without corrupting state.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("KERNEL32.dll")]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("KERNEL32.dll")]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Every DllImport against 013_part sets SetLastError, so the runtime saves the thread's last
	/// error after each call where Marshal.GetLastWin32Error can read it. Cdecl means the caller
	/// removes the arguments from the stack.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// ilu has three overloads, here and at two later declarations, that differ only in the enum
	/// type of p1: conflict resolver, file context and storage database codes. C# overload
	/// resolution picks one from that enum type, so the argument's declared enum decides which
	/// native function runs. Each takes the error_code to fill as p0 and returns an error_code
	/// pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern std.error_code* ilu(std.error_code* p0, CloudConflictResolverErrorCode p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern FileManager* ilv(FileManager* p0, std.dv* p1);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ilw();

	/// <summary>
	/// ilx takes only a ulong and returns an untyped pointer. Nothing in this class reads that
	/// pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* ilx(ulong p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.error_category* ily();

	/// <summary>
	/// ilz, imj and imm each return an interface pointer and take an error_code pointer as their
	/// last parameter. One call therefore yields both a result and an error code, and a caller has
	/// both to inspect.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ICloudConflictResolver* ilz(std.cp* p0, std.dr* p1, CloudStorageVersion* p2, CloudStorageVersion* p3, std.error_code* p4);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint ima(uint p0, sbyte* p1, uint p2);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int imb(int p0);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* imd(int p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	/// <summary>
	/// ime and delete each come as two overloads, one taking only a pointer and one adding a ulong
	/// as p1. The argument count picks which native function runs.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void ime(void* p0);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void ime(void* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern Logger* imf();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void img(Logger* p0, std.dv* p1, int p2, std.dv* p3);

	/// <summary>
	/// Copies p2 bytes from p1 to p0 and returns p0. The copy is correct even when the two ranges
	/// overlap.
	/// </summary>
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* memmove(void* p0, void* p1, ulong p2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	internal unsafe static extern void imh(sbyte* p0);

	/// <summary>
	/// The @ prefix escapes the C# keyword new so the member can carry that name. It takes a ulong
	/// and returns an untyped pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void* @new(ulong p0);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void delete(void* p0, ulong p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.error_code* ilu(std.error_code* p0, CloudFileContextErrorCode p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.error_category* imi();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ICloudFileContext* imj(std.cp* p0, std.dr* p1, CloudStorageItem* p2, std.dv* p3, std.error_code* p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	internal static extern void __std_terminate();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern std.error_condition* imk(std.error_condition* p0, CloudErrorCondition p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.error_code* ilu(std.error_code* p0, CloudStorageDatabaseErrorCode p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.error_category* iml();

	/// <summary>
	/// imm turns a builder into an ICloudStorage pointer and reports failure through p1. imn, imo
	/// and imp each take the builder first and return a builder pointer, so their calls can be
	/// nested before imm.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern ICloudStorage* imm(CloudStorageBuilder* p0, std.error_code* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CloudStorageBuilder* imn(CloudStorageBuilder* p0, ICloudStorage.ACAD360Env p1);

	/// <summary>
	/// MarshalAs U1 passes the bool as one byte instead of the default four-byte form. Without it,
	/// native code expecting a one-byte flag would read the wrong width.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern CloudStorageBuilder* imo(CloudStorageBuilder* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CloudStorageBuilder* imp(CloudStorageBuilder* p0, std.dv* p1, std.dr* p2, std.ky* p3, std.kz* p4);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void imq(std.lm* p0);

	/// <summary>
	/// The item accessors that return std.dv pointers also take a caller-supplied std.dv pointer.
	/// The version accessors from imz to ine follow the same shape, with CloudStorageVersion as the
	/// first argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.dv* imr(CloudStorageItem* p0, std.dv* p1, std.dv* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern long ims(CloudStorageItem* p0);

	/// <summary>
	/// The U1 return marshaling reads only one byte from the native result. Dropping it would read
	/// four bytes and could turn a false into true from leftover high bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool imt(CloudStorageItem* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool imu(CloudStorageItem* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern long imv(CloudStorageItem* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern long imw(CloudStorageItem* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.dv* imx(CloudStorageItem* p0, std.dv* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern std.dv* imy(CloudStorageItem* p0, std.dv* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.dv* imz(CloudStorageVersion* p0, std.dv* p1, std.dv* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern long ina(CloudStorageVersion* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long inb(CloudStorageVersion* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool inc(CloudStorageVersion* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.dv* ind(CloudStorageVersion* p0, std.dv* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern std.dv* ine(CloudStorageVersion* p0, std.dv* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern long inf(CloudStorageVersion* p0);

	/// <summary>
	/// ing takes a version and an item pointer and returns an item pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern CloudStorageItem* ing(CloudStorageVersion* p0, CloudStorageItem* p1);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrDestroy(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __ExceptionPtrCopy(void* p0, void* p1);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	/// <summary>
	/// Returns an untyped pointer and takes no arguments, like the other parameterless imports near
	/// it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint p0);

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void __security_init_cookie();

	[DllImport("013_part", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void _Init_thread_wait(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _Init_thread_notify();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _Init_thread_unlock();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal unsafe static extern void _Init_thread_lock();

	/// <summary>
	/// Reinterprets r as std.dq and hands it to ezk. std.cs must begin with the layout ezk expects
	/// for std.dq, or ezk reads the wrong fields.
	/// </summary>
	internal unsafe static void ewk(std.cs* r)
	{
		ezk((std.dq*)r);
	}

	/// <summary>
	/// Completes the pending result behind r with two CCFSCloudStorageVersion wrappers, built from
	/// the raw native version pointers. Index 0 always holds the original-name version and index 1
	/// the renamed one, so code reading the array depends on that order.
	/// </summary>
	internal unsafe static void ewo(p.v.__l2.cx* r, CloudStorageVersion* originalNameVersion, CloudStorageVersion* renamedVersion)
	{
		CCFSCloudStorageVersion[] result = new CCFSCloudStorageVersion[2]
		{
			new CCFSCloudStorageVersion(originalNameVersion),
			new CCFSCloudStorageVersion(renamedVersion)
		};
		// Viewing r as cy lets cx and cz records share exz, eyb and eya. The object exz returns
		// receives the array through SetResult.
		exz((cy*)r).SetResult(result);
	}

	/// <summary>
	/// Passes r, viewed as cy, together with s to eyb, then returns r itself. The caller gets back
	/// the same pointer it supplied, now filled by eyb.
	/// </summary>
	internal unsafe static p.v.__l2.cx* ewp(p.v.__l2.cx* r, cy* s)
	{
		eyb((cy*)r, s);
		return r;
	}

	/// <summary>
	/// Takes the native error_code by value and converts it with
	/// CCFSCloudConflictResolver.adaptErrorCode. The pending result behind r then ends with
	/// SetException instead of SetResult.
	/// </summary>
	internal unsafe static void ewq(p.v.__l2.cz* r, std.error_code error)
	{
		// This path and ewo reach the same completion object through exz, so a record ends either
		// with an exception here or with versions there.
		exz((cy*)r).SetException(CCFSCloudConflictResolver.adaptErrorCode(error));
	}

	/// <summary>
	/// Does for cz records what ewp does for cx: eyb fills r from s, and the same pointer r is
	/// returned.
	/// </summary>
	internal unsafe static p.v.__l2.cz* ewr(p.v.__l2.cz* r, cy* s)
	{
		eyb((cy*)r, s);
		return r;
	}

	/// <summary>
	/// Sends the cx record to eya through the cy view. ewt does the same for cz, so both record
	/// kinds finish through one function.
	/// </summary>
	internal unsafe static void ews(p.v.__l2.cx* r)
	{
		eya((cy*)r);
	}

	/// <summary>
	/// Identical to ews apart from the record type, since eya sees only the cy view.
	/// </summary>
	internal unsafe static void ewt(p.v.__l2.cz* r)
	{
		eya((cy*)r);
	}

	/// <summary>
	/// Builds the same two-element result as ewo for p.w.__l2.da records. The original-name version
	/// goes at index 0 and the renamed one at index 1.
	/// </summary>
	internal unsafe static void ewv(p.w.__l2.da* r, CloudStorageVersion* originalNameVersion, CloudStorageVersion* renamedVersion)
	{
		CCFSCloudStorageVersion[] result = new CCFSCloudStorageVersion[2]
		{
			new CCFSCloudStorageVersion(originalNameVersion),
			new CCFSCloudStorageVersion(renamedVersion)
		};
		// The p.w.__l2.da record is reinterpreted as cy, so the completion
		// source must sit where cy expects it; changing the layout of either struct breaks this
		// cast silently.
		exz((cy*)r).SetResult(result);
	}
}
