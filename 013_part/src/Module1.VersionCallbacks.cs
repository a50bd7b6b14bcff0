/*
 * Lets native callback objects complete managed tasks, and adds small helpers for single pointers
 * held in one-word slots. The first eight bytes of each callback object hold a GCHandle to a
 * TaskCompletionSource. Success callbacks complete that source with SetResult and error callbacks
 * fault it with SetException. Copy operations allocate an extra handle to the same source, and
 * destroy operations free the handle and zero the slot. The other members move, release, read or
 * reinterpret raw pointers stored in the first word of a slot, pass their argument straight back,
 * or return true.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Builds a da callback from a cy slot by allocating a second handle to the same
    /// TaskCompletionSource through eyb. The da pointer can be cast to cy* because its first word
    /// is the handle slot. The method returns r so calls can be chained.
    /// </summary>
    internal static unsafe p.w.__l2.da* eww(p.w.__l2.da* r, cy* s) {
        eyb((cy*)r, s);
        return r;
    }
    /// <summary>
    /// Error path for the array-result callback. It gets the TaskCompletionSource from the handle
    /// and faults it with the exception built by adaptErrorCode from the native code. The handle
    /// stays allocated, and only exa frees it.
    /// </summary>
    internal static unsafe void ewx(p.w.__l2.db* r, std.error_code error) {
        exz((cy*)r).SetException(SyveTro.CCFSCloudConflictResolver.adaptErrorCode(error));
    }
    /// <summary>
    /// Same copy as eww but for the db callback. Both share the cy slot layout and the array-typed
    /// source.
    /// </summary>
    internal static unsafe p.w.__l2.db* ewy(p.w.__l2.db* r, cy* s) {
        eyb((cy*)r, s);
        return r;
    }
    /// <summary>
    /// Destroys a da callback by freeing its handle through eya. This must run once for each handle
    /// that eww or eyb allocated, or the TaskCompletionSource stays rooted.
    /// </summary>
    internal static unsafe void ewz(p.w.__l2.da* r) {
        eya((cy*)r);
    }
    internal static unsafe void exa(p.w.__l2.db* r) {
        eya((cy*)r);
    }
    /// <summary>
    /// Success path for a single version. It wraps the native version in a CCFSCloudStorageVersion
    /// and completes the awaiting task. The handle is not freed here, and exg frees it later.
    /// </summary>
    internal static unsafe void exc(p.q.__l2.dc* r, ccfs.CloudStorageVersion* resolvedVersion) {
        ext((dd*)r).SetResult(new SyveTro.CCFSCloudStorageVersion(resolvedVersion));
    }
    /// <summary>
    /// Copies a dc callback by giving r its own handle to the same source as s, through exv.
    /// </summary>
    internal static unsafe p.q.__l2.dc* exd(p.q.__l2.dc* r, dd* s) {
        exv((dd*)r, s);
        return r;
    }
    /// <summary>
    /// Error path for the single-version callback. It faults the awaiting task with the exception
    /// that adaptErrorCode builds from the native code.
    /// </summary>
    internal static unsafe void exe(p.q.__l2.de* r, std.error_code error) {
        ext((dd*)r).SetException(SyveTro.CCFSCloudConflictResolver.adaptErrorCode(error));
    }
    internal static unsafe p.q.__l2.de* exf(p.q.__l2.de* r, dd* s) {
        exv((dd*)r, s);
        return r;
    }
    /// <summary>
    /// Frees the handle of a dc or de callback and zeroes its slot, through exu.
    /// </summary>
    internal static unsafe void exg(p.q.__l2.dc* r) {
        exu((dd*)r);
    }
    internal static unsafe void exh(p.q.__l2.de* r) {
        exu((dd*)r);
    }
    /// <summary>
    /// Same success handling as exc, for the p.u family. It also uses the dd slot, so it completes
    /// the same kind of TaskCompletionSource.
    /// </summary>
    internal static unsafe void exj(p.u.__l2.df* r, ccfs.CloudStorageVersion* resolvedVersion) {
        ext((dd*)r).SetResult(new SyveTro.CCFSCloudStorageVersion(resolvedVersion));
    }
    internal static unsafe p.u.__l2.df* exk(p.u.__l2.df* r, dd* s) {
        exv((dd*)r, s);
        return r;
    }
    /// <summary>
    /// Same fault handling as exe, for the dg callback.
    /// </summary>
    internal static unsafe void exl(p.u.__l2.dg* r, std.error_code error) {
        ext((dd*)r).SetException(SyveTro.CCFSCloudConflictResolver.adaptErrorCode(error));
    }
    internal static unsafe p.u.__l2.dg* exm(p.u.__l2.dg* r, dd* s) {
        exv((dd*)r, s);
        return r;
    }
    internal static unsafe void exn(p.u.__l2.df* r) {
        exu((dd*)r);
    }
    internal static unsafe void exo(p.u.__l2.dg* r) {
        exu((dd*)r);
    }
    /// <summary>
    /// Reads the first word as a pointer and treats zero as empty, so nothing is passed on. A
    /// non-zero pointer goes to ezu with 1u, and the slot itself is not changed.
    /// </summary>
    internal static unsafe void exq(std.di* r) {
        long pointer = *(long*)r;
        if (pointer != 0L) {
            ezu(pointer, 1u);
        }
    }
    /// <summary>
    /// Reads the first word of the slot as the IntPtr form of a GCHandle, turns it back into the
    /// handle, and returns its Target as the single-version TaskCompletionSource. If the target is
    /// of another type, the cast throws InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Threading.Tasks.TaskCompletionSource<SyveTro.CCFSCloudStorageVersion> ext(dd* r) {
        System.IntPtr value = new System.IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
        return (System.Threading.Tasks.TaskCompletionSource<SyveTro.CCFSCloudStorageVersion>)handle.Target;
    }
    /// <summary>
    /// Frees the handle in the slot, then writes zero so the slot no longer holds the released
    /// value. The slot must hold a live handle, because converting a zero IntPtr to a GCHandle
    /// throws InvalidOperationException.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void exu(dd* r) {
        System.IntPtr value = new System.IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
        handle.Free();
        *(long*)r = 0L;
    }
    /// <summary>
    /// Copy with destination s and source r. It allocates a new handle to the source's Target, so
    /// each copy owns a handle that exu must free separately. For example, one copy gives two
    /// handles, and the TaskCompletionSource stays reachable until both are freed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe dd* exv(dd* s, dd* r) {
        System.IntPtr sourceValue = new System.IntPtr(*(long*)r);
        System.IntPtr copyValue;
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourceValue;
        // GCHandle.Alloc with no type argument creates a Normal handle. This keeps the target
        // alive without pinning it.
        copyValue = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)s = (long)copyValue.ToPointer();
        return s;
    }
    /// <summary>
    /// First construction of a slot. It stores a fresh handle to source in the first word, and that
    /// handle must later be matched by exactly one exu.
    /// </summary>
    internal static unsafe dd* exv(dd* r, System.Threading.Tasks.TaskCompletionSource<SyveTro.CCFSCloudStorageVersion> source) {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(source);
        *(long*)r = (long)value.ToPointer();
        return r;
    }
    /// <summary>
    /// Same empty-check pattern as exq. It passes the stored pointer to ezv with 1u only when the
    /// pointer is non-zero.
    /// </summary>
    internal static unsafe void exw(std.dk* r) {
        long pointer = *(long*)r;
        if (pointer != 0L) {
            ezv(pointer, 1u);
        }
    }
    /// <summary>
    /// Same lookup as ext, but the Target is cast to the array-result TaskCompletionSource held in
    /// cy slots.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Threading.Tasks.TaskCompletionSource<SyveTro.CCFSCloudStorageVersion[]> exz(cy* r) {
        System.IntPtr value = new System.IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
        return (System.Threading.Tasks.TaskCompletionSource<SyveTro.CCFSCloudStorageVersion[]>)handle.Target;
    }
    /// <summary>
    /// Frees the cy slot's handle and zeroes the word. The slot must not already be zero.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void eya(cy* r) {
        System.IntPtr value = new System.IntPtr(*(long*)r);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)value;
        handle.Free();
        *(long*)r = 0L;
    }
    /// <summary>
    /// Copy for cy slots with destination s and source r. The copy gets an independent Normal
    /// handle to the same TaskCompletionSource, which needs its own eya.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe cy* eyb(cy* s, cy* r) {
        System.IntPtr sourceValue = new System.IntPtr(*(long*)r);
        System.IntPtr copyValue;
        System.Runtime.InteropServices.GCHandle sourceHandle = (System.Runtime.InteropServices.GCHandle)sourceValue;
        copyValue = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(sourceHandle.Target);
        *(long*)s = (long)copyValue.ToPointer();
        return s;
    }
    /// <summary>
    /// Initial cy construction. It stores a new handle to source, which is rooted until eya frees
    /// it.
    /// </summary>
    internal static unsafe cy* eyb(cy* r, System.Threading.Tasks.TaskCompletionSource<SyveTro.CCFSCloudStorageVersion[]> source) {
        System.IntPtr value = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(source);
        *(long*)r = (long)value.ToPointer();
        return r;
    }
    /// <summary>
    /// Release: it returns the buffer pointer and zeroes the slot, so the caller owns the buffer
    /// afterwards. For example, a slot holding B returns B and leaves zero.
    /// </summary>
    internal static unsafe sbyte* eyc(msclr.interop.details.dm* r) {
        long buffer = *(long*)r;
        *(long*)r = 0L;
        return (sbyte*)buffer;
    }
    /// <summary>
    /// Reads the buffer pointer without changing the slot or who owns the buffer.
    /// </summary>
    internal static unsafe sbyte* eyd(msclr.interop.details.dm* r) {
        return (sbyte*)*(long*)r;
    }
    /// <summary>
    /// Passes the stored buffer pointer to ime. The slot is not zeroed afterwards.
    /// </summary>
    internal static unsafe void eye(msclr.interop.details.dm* r) {
        ime((void*)*(long*)r);
    }
    /// <summary>
    /// Stores in the first word the pointer that ilx returns for _size. Any earlier value in the
    /// slot is not read.
    /// </summary>
    internal static unsafe msclr.interop.details.dm* eyf(msclr.interop.details.dm* r, ulong _size) {
        *(long*)r = (long)ilx(_size);
        return r;
    }
    /// <summary>
    /// Passes the same address on to ezg (and eyi below passes it to ezk), with no other work.
    /// </summary>
    internal static unsafe void eyg(std.dp* r) {
        ezg(r);
    }
    internal static unsafe void eyi(std.dq* r) {
        ezk(r);
    }
    /// <summary>
    /// Reinterprets the same address as another wrapper type, so no data is read or moved. The
    /// casts that follow work the same way.
    /// </summary>
    internal static unsafe std.dy* eyr(std.dx* r) {
        return (std.dy*)r;
    }
    internal static unsafe std.ea* eys(std.dz* r) {
        return (std.ea*)r;
    }
    /// <summary>
    /// Reads the first word as a FileManager pointer and leaves the slot as it is, so ownership
    /// does not change.
    /// </summary>
    internal static unsafe FileManager* eyt(std.dh* r) {
        return (FileManager*)*(long*)r;
    }
    internal static unsafe std.ed* eyx(std.ec* r) {
        return (std.ed*)r;
    }
    internal static unsafe std.ef* eyy(std.ee* r) {
        return (std.ef*)r;
    }
    /// <summary>
    /// Reads the stored cloudfs.dj pointer without clearing the slot.
    /// </summary>
    internal static unsafe cloudfs.dj* eyz(std.di* r) {
        return (cloudfs.dj*)*(long*)r;
    }
    /// <summary>
    /// r is not read, and only _Ptr matters. A null _Ptr is skipped; otherwise ezu receives it with
    /// 1u.
    /// </summary>
    internal static unsafe void eza(std.ef* r, cloudfs.dj* _Ptr) {
        if (_Ptr != null) {
            ezu(_Ptr, 1u);
        }
    }
    internal static unsafe std.ei* ezc(std.eh* r) {
        return (std.ei*)r;
    }
    internal static unsafe std.ek* ezd(std.ej* r) {
        return (std.ek*)r;
    }
    internal static unsafe cloudfs.dl* eze(std.dk* r) {
        return (cloudfs.dl*)*(long*)r;
    }
    /// <summary>
    /// Same as eza for cloudfs.dl pointers, passing a non-null _Ptr to ezv with 1u.
    /// </summary>
    internal static unsafe void ezf(std.ek* r, cloudfs.dl* _Ptr) {
        if (_Ptr != null) {
            ezv(_Ptr, 1u);
        }
    }
    /// <summary>
    /// The getters from here read the first word of a slot as a typed pointer, without taking
    /// ownership.
    /// </summary>
    internal static unsafe ccfs.IFileManager* ezo(std.dr* r) {
        return (ccfs.IFileManager*)*(long*)r;
    }
    internal static unsafe cloudfs.el* ezq(std.ds* r) {
        return (cloudfs.el*)*(long*)r;
    }
    internal static unsafe cloudfs.em* ezs(std.dt* r) {
        return (cloudfs.em*)*(long*)r;
    }
    /// <summary>
    /// The body is empty, so calling this has no effect on the slot.
    /// </summary>
    internal static unsafe void ezy(cloudfs.el* r) {
    }
    /// <summary>
    /// Reinterprets the address as std.ep and hands it to fbd.
    /// </summary>
    internal static unsafe void ezz(std.eb* r) {
        fbd((std.ep*)r);
    }
    internal static unsafe void faa(cloudfs.em* r) {
    }
    /// <summary>
    /// Reinterprets the address as std.es and hands it to fbh.
    /// </summary>
    internal static unsafe void fab(std.eg* r) {
        fbh((std.es*)r);
    }
    internal static unsafe std.dy* fac(std.en* r) {
        return (std.dy*)r;
    }
    /// <summary>
    /// Returns the slot's address as a pointer to its stored pointer. Callers can then read or
    /// overwrite that word in place.
    /// </summary>
    internal static unsafe ccfs.IFileManager** fad(std.dx* r) {
        return (ccfs.IFileManager**)r;
    }
    internal static unsafe std.ea* fae(std.eo* r) {
        return (std.ea*)r;
    }
    internal static unsafe FileManager** faf(std.dz* r) {
        return (FileManager**)r;
    }
    internal static unsafe void fah(std.ep* r) {
        fbd(r);
    }
    internal static unsafe std.ed* fai(std.eq* r) {
        return (std.ed*)r;
    }
    internal static unsafe cloudfs.el** faj(std.ec* r) {
        return (cloudfs.el**)r;
    }
    internal static unsafe std.ef* fak(std.er* r) {
        return (std.ef*)r;
    }
    internal static unsafe cloudfs.dj** fal(std.ee* r) {
        return (cloudfs.dj**)r;
    }
    internal static unsafe void fan(std.es* r) {
        fbh(r);
    }
    internal static unsafe std.ei* fao(std.et* r) {
        return (std.ei*)r;
    }
    internal static unsafe cloudfs.em** fap(std.eh* r) {
        return (cloudfs.em**)r;
    }
    internal static unsafe std.ek* faq(std.eu* r) {
        return (std.ek*)r;
    }
    internal static unsafe cloudfs.dl** far(std.ej* r) {
        return (cloudfs.dl**)r;
    }
    /// <summary>
    /// Returns the object's address as an untyped pointer, with no change. The later void* helpers
    /// do the same.
    /// </summary>
    internal static unsafe void* fas(std.dp* r) {
        return r;
    }
    internal static unsafe void* faw(std.dq* r) {
        return r;
    }
    internal static unsafe ccfs.IFileManager** fba(std.en* r) {
        return (ccfs.IFileManager**)r;
    }
    internal static unsafe FileManager** fbb(std.eo* r) {
        return (FileManager**)r;
    }
    internal static unsafe cloudfs.el** fbe(std.eq* r) {
        return (cloudfs.el**)r;
    }
    internal static unsafe cloudfs.dj** fbf(std.er* r) {
        return (cloudfs.dj**)r;
    }
    internal static unsafe cloudfs.em** fbi(std.et* r) {
        return (cloudfs.em**)r;
    }
    internal static unsafe cloudfs.dl** fbj(std.eu* r) {
        return (cloudfs.dl**)r;
    }
    internal static unsafe void* jnp(std.dp* r) {
        return r;
    }
    internal static unsafe void* jnq(std.dq* r) {
        return r;
    }
    internal static unsafe void* fbo(std.ep* r) {
        return r;
    }
    internal static unsafe void* fbp(std.es* r) {
        return r;
    }
    /// <summary>
    /// Move: it reads the pointer from _Right, zeroes _Right and stores the pointer in r, so only r
    /// holds it afterwards. For example, with _Right holding P, it ends with r equal to P and
    /// _Right equal to zero. The read must happen before zeroing, and r's earlier word is
    /// overwritten without being read.
    /// </summary>
    internal static unsafe std.dt* fbt(std.dt* r, std.dk* _Right) {
        cloudfs.dl* s = (cloudfs.dl*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)r = (long)s;
        return r;
    }
    /// <summary>
    /// Same move as fbt, for cloudfs.dj slots.
    /// </summary>
    internal static unsafe std.ds* fbx(std.ds* r, std.di* _Right) {
        cloudfs.dj* s = (cloudfs.dj*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)r = (long)s;
        return r;
    }
    /// <summary>
    /// Reads the ICloudStorage pointer from the slot without changing it.
    /// </summary>
    internal static unsafe ccfs.ICloudStorage* fbz(std.cp* r) {
        return (ccfs.ICloudStorage*)*(long*)r;
    }
    /// <summary>
    /// Same move as fbt, taking the FileManager pointer out of _Right.
    /// </summary>
    internal static unsafe std.dr* fcb(std.dr* r, std.dh* _Right) {
        FileManager* s = (FileManager*)*(long*)_Right;
        *(long*)_Right = 0L;
        *(long*)r = (long)s;
        return r;
    }
    /// <summary>
    /// Copies a v-family callback into r with eyb, giving r its own handle to _Right's source. r's
    /// earlier contents are not read, so r is treated as uninitialised storage.
    /// </summary>
    internal static unsafe p.v.__l2.cz* jnw(p.v.__l2.cz* r, p.v.__l2.cz* _Right) {
        eyb((cy*)r, (cy*)_Right);
        return r;
    }
    internal static unsafe p.v.__l2.cx* jnx(p.v.__l2.cx* r, p.v.__l2.cx* _Right) {
        eyb((cy*)r, (cy*)_Right);
        return r;
    }
    internal static unsafe p.w.__l2.db* jny(p.w.__l2.db* r, p.w.__l2.db* _Right) {
        eyb((cy*)r, (cy*)_Right);
        return r;
    }
    internal static unsafe p.w.__l2.da* jnz(p.w.__l2.da* r, p.w.__l2.da* _Right) {
        eyb((cy*)r, (cy*)_Right);
        return r;
    }
    /// <summary>
    /// Same copy for the dd-based families through exv. The three methods that follow work the same
    /// way.
    /// </summary>
    internal static unsafe p.q.__l2.de* joa(p.q.__l2.de* r, p.q.__l2.de* _Right) {
        exv((dd*)r, (dd*)_Right);
        return r;
    }
    internal static unsafe p.q.__l2.dc* job(p.q.__l2.dc* r, p.q.__l2.dc* _Right) {
        exv((dd*)r, (dd*)_Right);
        return r;
    }
    internal static unsafe p.u.__l2.dg* joc(p.u.__l2.dg* r, p.u.__l2.dg* _Right) {
        exv((dd*)r, (dd*)_Right);
        return r;
    }
    internal static unsafe p.u.__l2.df* jod(p.u.__l2.df* r, p.u.__l2.df* _Right) {
        exv((dd*)r, (dd*)_Right);
        return r;
    }
    /// <summary>
    /// The SpecialName overloads from here have the same bodies as the jn* copies above. Each
    /// allocates one new handle per call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe p.v.__l2.cz* ewr(p.v.__l2.cz* r, p.v.__l2.cz* _Right) {
        eyb((cy*)r, (cy*)_Right);
        return r;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe p.v.__l2.cx* ewp(p.v.__l2.cx* r, p.v.__l2.cx* _Right) {
        eyb((cy*)r, (cy*)_Right);
        return r;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe p.w.__l2.db* ewy(p.w.__l2.db* r, p.w.__l2.db* _Right) {
        eyb((cy*)r, (cy*)_Right);
        return r;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe p.w.__l2.da* eww(p.w.__l2.da* r, p.w.__l2.da* _Right) {
        eyb((cy*)r, (cy*)_Right);
        return r;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe p.q.__l2.de* exf(p.q.__l2.de* r, p.q.__l2.de* _Right) {
        exv((dd*)r, (dd*)_Right);
        return r;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe p.q.__l2.dc* exd(p.q.__l2.dc* r, p.q.__l2.dc* _Right) {
        exv((dd*)r, (dd*)_Right);
        return r;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe p.u.__l2.dg* exm(p.u.__l2.dg* r, p.u.__l2.dg* _Right) {
        exv((dd*)r, (dd*)_Right);
        return r;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe p.u.__l2.df* exk(p.u.__l2.df* r, p.u.__l2.df* _Right) {
        exv((dd*)r, (dd*)_Right);
        return r;
    }
    /// <summary>
    /// Release: it returns the FileManager pointer and leaves zero in the slot, so the caller now
    /// owns the pointer.
    /// </summary>
    internal static unsafe FileManager* fce(std.dh* r) {
        long s = *(long*)r;
        *(long*)r = 0L;
        return (FileManager*)s;
    }
    /// <summary>
    /// Reads the ICloudStorage pointer stored in a std.dw slot.
    /// </summary>
    internal static unsafe ccfs.ICloudStorage* fcf(std.dw* r) {
        return (ccfs.ICloudStorage*)*(long*)r;
    }
    /// <summary>
    /// Release for cloudfs.dj: it returns the stored pointer and zeroes the slot.
    /// </summary>
    internal static unsafe cloudfs.dj* fch(std.di* r) {
        long s = *(long*)r;
        *(long*)r = 0L;
        return (cloudfs.dj*)s;
    }
    /// <summary>
    /// Release for cloudfs.dl, with the same order: read the word, zero it, return it.
    /// </summary>
    internal static unsafe cloudfs.dl* fck(std.dk* r) {
        long s = *(long*)r;
        *(long*)r = 0L;
        return (cloudfs.dl*)s;
    }
    /// <summary>
    /// Returns the slot's address as a pointer to its stored pointer, so the caller can reach that
    /// word directly.
    /// </summary>
    internal static unsafe FileManager** jnm(std.dz* r) {
        return (FileManager**)r;
    }
    internal static unsafe cloudfs.dj** jnn(std.ee* r) {
        return (cloudfs.dj**)r;
    }
    internal static unsafe cloudfs.dl** jno(std.ej* r) {
        return (cloudfs.dl**)r;
    }
    internal static unsafe FileManager** jnr(std.eo* r) {
        return (FileManager**)r;
    }
    internal static unsafe void* jnu(std.ep* r) {
        return r;
    }
    internal static unsafe cloudfs.dj** jns(std.er* r) {
        return (cloudfs.dj**)r;
    }
    internal static unsafe void* jnv(std.es* r) {
        return r;
    }
    internal static unsafe cloudfs.dl** jnt(std.eu* r) {
        return (cloudfs.dl**)r;
    }
    /// <summary>
    /// The pass-throughs from here return their argument unchanged.
    /// </summary>
    internal static unsafe std.error_code* fcw(std.error_code* _Arg) {
        return _Arg;
    }
    internal static unsafe p.v.__l2.cx* fcx(p.v.__l2.cx* _Arg) {
        return _Arg;
    }
    internal static unsafe p.v.__l2.cz* fcy(p.v.__l2.cz* _Arg) {
        return _Arg;
    }
    internal static unsafe ccfs.CloudStorageVersion* fcz(ccfs.CloudStorageVersion* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Stores _Ptr as the slot's first word. Any earlier value is neither read nor released.
    /// </summary>
    internal static unsafe std.dk* fdc(std.dk* r, cloudfs.dl* _Ptr) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    internal static unsafe std.ek* fdd(std.ek* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// _Dt is never read, so the result matches fdc. Only _Ptr is stored.
    /// </summary>
    internal static unsafe std.eh* fde(std.eh* r, cloudfs.dl* _Ptr, std.ek* _Dt) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    internal static unsafe p.w.__l2.da* fdf(p.w.__l2.da* _Arg) {
        return _Arg;
    }
    internal static unsafe p.w.__l2.db* fdg(p.w.__l2.db* _Arg) {
        return _Arg;
    }
    internal static unsafe p.q.__l2.dc* fdj(p.q.__l2.dc* _Arg) {
        return _Arg;
    }
    internal static unsafe p.q.__l2.de* fdk(p.q.__l2.de* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Stores the cloudfs.dj pointer in the slot without looking at the previous value.
    /// </summary>
    internal static unsafe std.di* fdn(std.di* r, cloudfs.dj* _Ptr) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    internal static unsafe std.ef* fdo(std.ef* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// _Dt is unused. The slot receives _Ptr and nothing else.
    /// </summary>
    internal static unsafe std.ec* fdp(std.ec* r, cloudfs.dj* _Ptr, std.ef* _Dt) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    internal static unsafe p.u.__l2.df* fdq(p.u.__l2.df* _Arg) {
        return _Arg;
    }
    internal static unsafe p.u.__l2.dg* fdr(p.u.__l2.dg* _Arg) {
        return _Arg;
    }
    internal static unsafe std.dv* fdu(std.dv* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Stores the FileManager pointer in the slot without looking at the previous value.
    /// </summary>
    internal static unsafe std.dh* fdv(std.dh* r, FileManager* _Ptr) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    internal static unsafe std.ea* fdw(std.ea* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// _Dt is unused, so this stores _Ptr exactly as fdv does.
    /// </summary>
    internal static unsafe std.dx* fdx(std.dx* r, FileManager* _Ptr, std.ea* _Dt) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    internal static unsafe p.v.__l2.cx* fdy(p.v.__l2.cx* _Arg) {
        return _Arg;
    }
    internal static unsafe p.v.__l2.cz* fea(p.v.__l2.cz* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Writes _Ptr into the std.ej slot's first word.
    /// </summary>
    internal static unsafe std.ej* fec(std.ej* r, cloudfs.dl* _Ptr) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    /// <summary>
    /// The tag and _Val1 are not read. The word that s points to is copied into r, so r ends up
    /// with the same pointer and s is not cleared.
    /// </summary>
    internal static unsafe std.et* fed(std.et* r, std._One_then_variadic_args_t __unnamed000, std.ek* _Val1, cloudfs.dl** s) {
        *(long*)r = *(long*)s;
        return r;
    }
    internal static unsafe p.w.__l2.da* fee(p.w.__l2.da* _Arg) {
        return _Arg;
    }
    internal static unsafe p.w.__l2.db* feg(p.w.__l2.db* _Arg) {
        return _Arg;
    }
    internal static unsafe p.q.__l2.dc* fei(p.q.__l2.dc* _Arg) {
        return _Arg;
    }
    internal static unsafe p.q.__l2.de* fek(p.q.__l2.de* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Writes _Ptr into the std.ee slot.
    /// </summary>
    internal static unsafe std.ee* fem(std.ee* r, cloudfs.dj* _Ptr) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    /// <summary>
    /// Copies *s into r, ignoring the tag and _Val1.
    /// </summary>
    internal static unsafe std.eq* fen(std.eq* r, std._One_then_variadic_args_t __unnamed000, std.ef* _Val1, cloudfs.dj** s) {
        *(long*)r = *(long*)s;
        return r;
    }
    internal static unsafe p.u.__l2.df* feo(p.u.__l2.df* _Arg) {
        return _Arg;
    }
    internal static unsafe p.u.__l2.dg* feq(p.u.__l2.dg* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Writes the FileManager pointer into the std.dz slot.
    /// </summary>
    internal static unsafe std.dz* fes(std.dz* r, FileManager* _Ptr) {
        *(long*)r = (long)_Ptr;
        return r;
    }
    /// <summary>
    /// Copies the FileManager pointer that s refers to into r, and leaves s as it was.
    /// </summary>
    internal static unsafe std.en* fet(std.en* r, std._One_then_variadic_args_t __unnamed000, std.ea* _Val1, FileManager** s) {
        *(long*)r = *(long*)s;
        return r;
    }
    /// <summary>
    /// A_0 is not read, and r is returned untouched. The next two methods do the same.
    /// </summary>
    internal static unsafe std.ei* fhg(std.ei* r, std.ek* A_0) {
        return r;
    }
    internal static unsafe std.ed* fhh(std.ed* r, std.ef* A_0) {
        return r;
    }
    internal static unsafe std.dy* fhi(std.dy* r, std.ea* A_0) {
        return r;
    }
    /// <summary>
    /// Returns true whatever the argument points to. The same holds for every fh* and fi* predicate
    /// below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhj(p.v.__l2.cx* _Arg) {
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhm(p.v.__l2.cz* _Arg) {
        return true;
    }
    /// <summary>
    /// Copies the cloudfs.dl pointer that s refers to into r. The tag is not read.
    /// </summary>
    internal static unsafe std.eu* fhp(std.eu* r, std._Zero_then_variadic_args_t __unnamed000, cloudfs.dl** s) {
        *(long*)r = *(long*)s;
        return r;
    }
    internal static unsafe cloudfs.dl** fhq(cloudfs.dl** _Arg) {
        return _Arg;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhr(p.w.__l2.da* _Arg) {
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhu(p.w.__l2.db* _Arg) {
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhx(p.q.__l2.dc* _Arg) {
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fia(p.q.__l2.de* _Arg) {
        return true;
    }
    /// <summary>
    /// Copies the cloudfs.dj pointer that s refers to into r.
    /// </summary>
    internal static unsafe std.er* fid(std.er* r, std._Zero_then_variadic_args_t __unnamed000, cloudfs.dj** s) {
        *(long*)r = *(long*)s;
        return r;
    }
    internal static unsafe cloudfs.dj** fie(cloudfs.dj** _Arg) {
        return _Arg;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fif(p.u.__l2.df* _Arg) {
        return true;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fii(p.u.__l2.dg* _Arg) {
        return true;
    }
    /// <summary>
    /// Copies the FileManager pointer that s refers to into r.
    /// </summary>
    internal static unsafe std.eo* fil(std.eo* r, std._Zero_then_variadic_args_t __unnamed000, FileManager** s) {
        *(long*)r = *(long*)s;
        return r;
    }
    internal static unsafe FileManager** fim(FileManager** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// The _Val pass-throughs return the callback pointer unchanged.
    /// </summary>
    internal static unsafe p.u.__l2.dg* fio(p.u.__l2.dg* _Val) {
        return _Val;
    }
    internal static unsafe p.u.__l2.df* fiq(p.u.__l2.df* _Val) {
        return _Val;
    }
    internal static unsafe p.q.__l2.de* fis(p.q.__l2.de* _Val) {
        return _Val;
    }
    internal static unsafe p.q.__l2.dc* fiu(p.q.__l2.dc* _Val) {
        return _Val;
    }
    internal static unsafe p.w.__l2.db* fiw(p.w.__l2.db* _Val) {
        return _Val;
    }
    internal static unsafe p.w.__l2.da* fiy(p.w.__l2.da* _Val) {
        return _Val;
    }
    internal static unsafe p.v.__l2.cz* fja(p.v.__l2.cz* _Val) {
        return _Val;
    }
    internal static unsafe p.v.__l2.cx* fjc(p.v.__l2.cx* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns its own argument, so no state changes.
    /// </summary>
    internal static unsafe std.ew* fjm(std.ew* r) {
        return r;
    }
    internal static unsafe std.ex* fjn(std.ex* r) {
        return r;
    }
    internal static unsafe std.ey* fjo(std.ey* r) {
        return r;
    }
    /// <summary>
    /// The overloads that take std.cq also return true and ignore both arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhj(p.v.__l2.cx* A_0, std.cq A_1) {
        return true;
    }
    /// <summary>
    /// Forwards both version pointers unchanged to ewo, with r as the callback.
    /// </summary>
    internal static unsafe void fjp(p.v.__l2.cx* r, ccfs.CloudStorageVersion* s, ccfs.CloudStorageVersion* t) {
        ewo(r, s, t);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhm(p.v.__l2.cz* A_0, std.cq A_1) {
        return true;
    }
    /// <summary>
    /// Dereferences s, so ewq receives the error code by value.
    /// </summary>
    internal static unsafe void fjr(p.v.__l2.cz* r, std.error_code* s) {
        ewq(r, *s);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhr(p.w.__l2.da* A_0, std.cq A_1) {
        return true;
    }
    /// <summary>
    /// Forwards both version pointers to ewv for the da callback.
    /// </summary>
    internal static unsafe void fjt(p.w.__l2.da* r, ccfs.CloudStorageVersion* s, ccfs.CloudStorageVersion* t) {
        ewv(r, s, t);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhu(p.w.__l2.db* A_0, std.cq A_1) {
        return true;
    }
    /// <summary>
    /// Passes the error code by value to ewx, which faults the array-result task.
    /// </summary>
    internal static unsafe void fjv(p.w.__l2.db* r, std.error_code* s) {
        ewx(r, *s);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fhx(p.q.__l2.dc* A_0, std.cq A_1) {
        return true;
    }
    /// <summary>
    /// Calls exc, which completes the single-version task with a wrapped version.
    /// </summary>
    internal static unsafe void fjx(p.q.__l2.dc* r, ccfs.CloudStorageVersion* s) {
        exc(r, s);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fia(p.q.__l2.de* A_0, std.cq A_1) {
        return true;
    }
    /// <summary>
    /// Calls exe with the dereferenced error code to fault the awaiting task.
    /// </summary>
    internal static unsafe void fjz(p.q.__l2.de* r, std.error_code* s) {
        exe(r, *s);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fif(p.u.__l2.df* A_0, std.cq A_1) {
        return true;
    }
    /// <summary>
    /// Calls exj for the df callback, which completes its task.
    /// </summary>
    internal static unsafe void fkb(p.u.__l2.df* r, ccfs.CloudStorageVersion* s) {
        exj(r, s);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fii(p.u.__l2.dg* A_0, std.cq A_1) {
        return true;
    }
    /// <summary>
    /// Calls exl with the error code by value, which faults the dg callback's task.
    /// </summary>
    internal static unsafe void fkd(p.u.__l2.dg* r, std.error_code* s) {
        exl(r, *s);
    }
    /// <summary>
    /// The pass-throughs that follow return the callback pointer as given.
    /// </summary>
    internal static unsafe p.u.__l2.dg* fkf(p.u.__l2.dg* _Arg) {
        return _Arg;
    }
    internal static unsafe p.u.__l2.df* fkh(p.u.__l2.df* _Arg) {
        return _Arg;
    }
    internal static unsafe p.q.__l2.de* fkj(p.q.__l2.de* _Arg) {
        return _Arg;
    }
    internal static unsafe p.q.__l2.dc* fkl(p.q.__l2.dc* _Arg) {
        return _Arg;
    }
    internal static unsafe p.w.__l2.db* fkn(p.w.__l2.db* _Arg) {
        return _Arg;
    }
    internal static unsafe p.w.__l2.da* fkp(p.w.__l2.da* _Arg) {
        return _Arg;
    }
    internal static unsafe p.v.__l2.cz* fkr(p.v.__l2.cz* _Arg) {
        return _Arg;
    }
    internal static unsafe p.v.__l2.cx* fkt(p.v.__l2.cx* _Arg) {
        return _Arg;
    }
    internal static unsafe p.v.__l2.cx* fkv(p.v.__l2.cx* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls ewo with _Obj as the callback and the two version pointers unchanged.
    /// </summary>
    internal static unsafe void fkw(p.v.__l2.cx* _Obj, ccfs.CloudStorageVersion* r, ccfs.CloudStorageVersion* s) {
        ewo(_Obj, r, s);
    }
    internal static unsafe p.v.__l2.cz* fkx(p.v.__l2.cz* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Dereferences r and passes the error code to ewq.
    /// </summary>
    internal static unsafe void fky(p.v.__l2.cz* _Obj, std.error_code* r) {
        ewq(_Obj, *r);
    }
    internal static unsafe p.w.__l2.da* fkz(p.w.__l2.da* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Forwards to ewv with both version pointers.
    /// </summary>
    internal static unsafe void fla(p.w.__l2.da* _Obj, ccfs.CloudStorageVersion* r, ccfs.CloudStorageVersion* s) {
        ewv(_Obj, r, s);
    }
    internal static unsafe p.w.__l2.db* flb(p.w.__l2.db* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls ewx, which faults the array-result task with the adapted error.
    /// </summary>
    internal static unsafe void flc(p.w.__l2.db* _Obj, std.error_code* r) {
        ewx(_Obj, *r);
    }
    internal static unsafe p.q.__l2.dc* fld(p.q.__l2.dc* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls exc, which completes the single-version task.
    /// </summary>
    internal static unsafe void fle(p.q.__l2.dc* _Obj, ccfs.CloudStorageVersion* r) {
        exc(_Obj, r);
    }
    internal static unsafe p.q.__l2.de* flf(p.q.__l2.de* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls exe, which faults the task with the adapted error.
    /// </summary>
    internal static unsafe void flg(p.q.__l2.de* _Obj, std.error_code* r) {
        exe(_Obj, *r);
    }
    internal static unsafe p.u.__l2.df* flh(p.u.__l2.df* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls exj for the df callback, so a successful result reaches the task.
    /// </summary>
    internal static unsafe void fli(p.u.__l2.df* _Obj, ccfs.CloudStorageVersion* r) {
        exj(_Obj, r);
    }
    internal static unsafe p.u.__l2.dg* flj(p.u.__l2.dg* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Calls exl, so the dg callback's error reaches the task as an exception.
    /// </summary>
    internal static unsafe void flk(p.u.__l2.dg* _Obj, std.error_code* r) {
        exl(_Obj, *r);
    }
}
