/*
 * Small pointer helpers for native memory laid out as 8-byte words: casts that give another type
 * to the same address, identity functions that hand back their argument, swaps that exchange two
 * 8-byte slots, and setters that write a pointer into the first word of a holder. Ownership moves
 * read the pointer out of a source holder, zero the source, then store it in the destination, so
 * the source is left empty. Allocators turn an element count into a byte size for elements of 96,
 * 280 or 752 bytes and pick fpb, @new or null by that size. Release helpers pass count times the
 * element size (96, 176, 280, 752 or 80 bytes) to fpl. None of these methods keeps state of its
 * own; everything they change lives at the addresses they are given.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

#pragma warning disable 1591

internal partial class Module1
{
    /// <summary>
    /// Changes the address's type without reading or copying anything. gph gives a second view of
    /// the same nk object, so both results point at identical bytes.
    /// </summary>
    internal static unsafe global::std.oz* gpg(global::std.nk* r) {
        return (global::std.oz*)r;
    }
    
    internal static unsafe global::std.pa* gph(global::std.nk* r) {
        return (global::std.pa*)r;
    }
    
    /// <summary>
    /// Plain pointer reinterpretation, like gpg; the caller sees the pb object's first bytes as an
    /// oq.
    /// </summary>
    internal static unsafe global::std.oq* gpj(global::std.pb* r) {
        return (global::std.oq*)r;
    }
    
    /// <summary>
    /// Returns the object's own address typed as a pointer to an op pointer, so reading through it
    /// yields the 8-byte value stored at the start of the oo object.
    /// </summary>
    internal static unsafe global::std.op** jpo(global::std.oo* r) {
        return (global::std.op**)r;
    }
    
    internal static unsafe global::std.pc* gpk(global::std.oo* r) {
        return (global::std.pc*)r;
    }
    
    internal static unsafe global::std.pd* gpm(global::std.nl* r) {
        return (global::std.pd*)r;
    }
    
    internal static unsafe global::std.pe* gpn(global::std.nl* r) {
        return (global::std.pe*)r;
    }
    
    /// <summary>
    /// Views the first 8 bytes of the ot object as an ITaskQueue pointer slot; writing through the
    /// result changes the ot object itself.
    /// </summary>
    internal static unsafe global::ccfs.ITaskQueue** gpp(global::std.ot* r) {
        return (global::ccfs.ITaskQueue**)r;
    }
    
    /// <summary>
    /// The same slot view as gpp, over an ou object that holds an ISensitivePropertiesStorage
    /// pointer in its first word.
    /// </summary>
    internal static unsafe global::ccfs.ISensitivePropertiesStorage** gpq(global::std.ou* r) {
        return (global::ccfs.ISensitivePropertiesStorage**)r;
    }
    
    /// <summary>
    /// gpv and jqh are identical casts from od to nd; either can be used where an nd view of the
    /// same memory is needed.
    /// </summary>
    internal static unsafe global::std.nd* gpv(global::std.od* r) {
        return (global::std.nd*)r;
    }
    
    internal static unsafe global::std.nd* jqh(global::std.od* r) {
        return (global::std.nd*)r;
    }
    
    /// <summary>
    /// Runs gjj on r viewed as li and returns the same r, so a caller can chain further calls on
    /// the jw object.
    /// </summary>
    internal static unsafe global::std.jw* got(global::std.jw* r) {
        gjj(((global::std.li*)r));
        return r;
    }
    
    /// <summary>
    /// Only the node pointer is kept: it is written into the first 8 bytes of r, while _Plist is
    /// accepted but never stored or read.
    /// </summary>
    internal static unsafe global::std.jw* gpw(global::std.jw* r, global::std.mz* @_Pnode, global::std.na* @_Plist) {
        ((long*)r)[0] = ((long)@_Pnode);
        return r;
    }
    
    /// <summary>
    /// Reads the pointer stored in r's first word and returns the address 16 bytes past it; a
    /// stored value of 0x1000 yields 0x1010. Nothing at the target is read here, so the result is
    /// pure address arithmetic.
    /// </summary>
    internal static unsafe global::std.mz** gpy(global::std.na* r) {
        return (global::std.mz**)(((long*)r)[0] + 16L);
    }
    
    /// <summary>
    /// Same as gpy but 8 bytes into the object whose address sits in r's first word, so gpy and gpz
    /// reach neighbouring slots at offsets 16 and 8.
    /// </summary>
    internal static unsafe global::std.mz** gpz(global::std.na* r) {
        return (global::std.mz**)(((long*)r)[0] + 8L);
    }
    
    /// <summary>
    /// gqc, jpy and jqi all return the input address typed as oy, with no offset added for either
    /// ox or oj.
    /// </summary>
    internal static unsafe global::std.oy* gqc(global::std.ox* r) {
        return (global::std.oy*)r;
    }
    
    internal static unsafe global::std.oy* jpy(global::std.oj* r) {
        return (global::std.oy*)r;
    }
    
    /// <summary>
    /// Gives pf the same oz and pa views that gpg and gph give for nk, again with no offset.
    /// </summary>
    internal static unsafe global::std.oz* gqd(global::std.pf* r) {
        return (global::std.oz*)r;
    }
    
    internal static unsafe global::std.pa* gqe(global::std.pf* r) {
        return (global::std.pa*)r;
    }
    
    internal static unsafe global::std.pc* gqf(global::std.pb* r) {
        return (global::std.pc*)r;
    }
    
    internal static unsafe global::std.pc* jqd(global::std.oo* r) {
        return (global::std.pc*)r;
    }
    
    /// <summary>
    /// Gives pg the pd and pe views that gpm and gpn give for nl.
    /// </summary>
    internal static unsafe global::std.pd* gqg(global::std.pg* r) {
        return (global::std.pd*)r;
    }
    
    internal static unsafe global::std.pe* gqh(global::std.pg* r) {
        return (global::std.pe*)r;
    }
    
    /// <summary>
    /// Drops the nw type and returns the raw address; jqo does the same, and gqj and jqp do it for
    /// nz.
    /// </summary>
    internal static unsafe void* gqi(global::std.nw* r) {
        return r;
    }
    
    internal static unsafe void* gqj(global::std.nz* r) {
        return r;
    }
    
    internal static unsafe global::std.mz* gqn(global::std.of* r, ulong _Count) {
        ulong _Size = (_Count * 96ul);
        void* __slot1;
        // 192153584101141162 times 96 still fits in a ulong, and one more element would not, so
        // above this count the wrapped product on the line before is replaced by ulong.MaxValue.
        if ((192153584101141162ul < _Count)) {
            _Size = ulong.MaxValue;
            __slot1 = fpb(_Size);
        }
        else if ((_Size >= 4096ul)) {
            __slot1 = fpb(_Size);
        }
        else if ((_Size != 0ul)) {
            __slot1 = @new(_Size);
        }
        else {
            __slot1 = null;
        }
        return (global::std.mz*)__slot1;
    }
    
    /// <summary>
    /// Releases _Count 96-byte elements through fpl. The byte figure is rebuilt from _Count, so it
    /// agrees with what gqn computed only when the same count is passed.
    /// </summary>
    internal static unsafe void gqo(global::std.of* r, global::std.mz* _Ptr, ulong _Count) {
        fpl(_Ptr, (_Count * 96ul));
    }
    
    internal static unsafe global::std.oy* jqi(global::std.ox* r) {
        return (global::std.oy*)r;
    }
    
    internal static unsafe global::std.pc* jql(global::std.pb* r) {
        return (global::std.pc*)r;
    }
    
    /// <summary>
    /// Sets r's first word to zero, leaving an empty holder; A_0 is ignored.
    /// </summary>
    internal static unsafe global::std.lm* gqp(global::std.lm* r, void* A_0) {
        ((long*)r)[0] = 0;
        return r;
    }
    
    /// <summary>
    /// Moves a cr pointer from _Right into r: the value is read first, then _Right is cleared, then
    /// r is written. Because the read comes before the clear, passing the same holder as both
    /// arguments leaves its pointer intact instead of zeroing it.
    /// </summary>
    internal static unsafe global::std.ma* gqr(global::std.ma* r, global::std.ll* @_Right) {
        global::cloudfs.cr* @__slot1 = ((global::cloudfs.cr*)(((long*)@_Right)[0]));
        ((long*)@_Right)[0] = 0;
        ((long*)r)[0] = ((long)@__slot1);
        return r;
    }
    
    /// <summary>
    /// The same three-step move as gqr for an lh pointer; afterwards _Right holds zero and r holds
    /// what _Right held.
    /// </summary>
    internal static unsafe global::std.lz* gqx(global::std.lz* r, global::std.le* @_Right) {
        global::cloudfs.lh* @__slot1 = ((global::cloudfs.lh*)(((long*)@_Right)[0]));
        ((long*)@_Right)[0] = 0;
        ((long*)r)[0] = ((long)@__slot1);
        return r;
    }
    
    /// <summary>
    /// The same move for an ld pointer. Whatever r held before is overwritten here with no release
    /// call.
    /// </summary>
    internal static unsafe global::std.ly* gra(global::std.ly* r, global::std.lc* @_Right) {
        global::cloudfs.ld* @__slot1 = ((global::cloudfs.ld*)(((long*)@_Right)[0]));
        ((long*)@_Right)[0] = 0;
        ((long*)r)[0] = ((long)@__slot1);
        return r;
    }
    
    /// <summary>
    /// Returns its argument unchanged; grk, grl, grn, grp, grs, grt and grv below do the same for
    /// their own types.
    /// </summary>
    internal static unsafe global::std.mk* gri(global::std.mk* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.lx* grk(global::std.lx* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.my* grl(global::std.my* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.kl* grn(global::std.kl* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// Passes the container r, the result slot s and the key to gwa, then returns s so the caller
    /// gets the filled result object back.
    /// </summary>
    internal static unsafe global::std.ph* gro(global::std.kg* r, global::std.ph* s, global::std.dv* @_Keyval) {
        gwa(r, s, @_Keyval);
        return s;
    }
    
    internal static unsafe global::std.kg* grp(global::std.kg* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.cp* grs(global::std.cp* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.of* grt(global::std.of* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.lk* grv(global::std.lk* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// Swaps two mh pointers through a temporary, treating each as an 8-byte integer. grx, gry,
    /// gsb, gsc, gsj, gtz, gua and guc use the same pattern for other pointer or ulong slots.
    /// </summary>
    internal static unsafe void grw(global::std.mh** @_Left, global::std.mh** @_Right) {
        global::std.mh* @_Tmp = ((global::std.mh*)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    internal static unsafe void grx(ulong* @_Left, ulong* @_Right) {
        ulong @_Tmp = ((ulong)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    internal static unsafe void gry(global::std.mv** @_Left, global::std.mv** @_Right) {
        global::std.mv* @_Tmp = ((global::std.mv*)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    internal static unsafe global::std.kj* gsa(global::std.kj* @_Val) {
        return @_Val;
    }
    
    internal static unsafe void gsb(global::ccfs.ICloudStorage** @_Left, global::ccfs.ICloudStorage** @_Right) {
        global::ccfs.ICloudStorage* @_Tmp = ((global::ccfs.ICloudStorage*)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    internal static unsafe void gsc(global::std._Ref_count_base** @_Left, global::std._Ref_count_base** @_Right) {
        global::std._Ref_count_base* @_Tmp = ((global::std._Ref_count_base*)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    /// <summary>
    /// Releases one 752-byte element with fpl. _Al is not read, so any allocator object of this
    /// type gives the same result.
    /// </summary>
    internal static unsafe void gsd(global::std.mk* @_Al, global::std.mh* @_Ptr) {
        fpl(@_Ptr, 752ul);
    }
    
    /// <summary>
    /// Single-element release of 280 bytes, the element size gxn allocates with.
    /// </summary>
    internal static unsafe void gse(global::std.my* @_Al, global::std.mv* @_Ptr) {
        fpl(@_Ptr, 280ul);
    }
    
    /// <summary>
    /// Single 96-byte release, the one-element case of gqo and gtl.
    /// </summary>
    internal static unsafe void gsf(global::std.of* @_Al, global::std.mz* @_Ptr) {
        fpl(@_Ptr, 96ul);
    }
    
    internal static unsafe global::std.na* gsh(global::std.na* @_Val) {
        return @_Val;
    }
    
    /// <summary>
    /// Has no effect; both nd arguments are left untouched, and gub below is the same.
    /// </summary>
    internal static unsafe void gsi(global::std.nd* @_Left, global::std.nd* @_Right) {
    }
    
    internal static unsafe void gsj(global::std.mz** @_Left, global::std.mz** @_Right) {
        global::std.mz* @_Tmp = ((global::std.mz*)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    /// <summary>
    /// The body is empty: the range from _First to _Last is not visited, so nothing is done per
    /// element. gsm, gwo and gwr are empty too.
    /// </summary>
    internal static unsafe void gsk(global::std.ok* @_First, global::std.ok* @_Last, global::std.ol* @_Al) {
    }
    
    /// <summary>
    /// Releases one 176-byte om block; gtn is the form that takes a count.
    /// </summary>
    internal static unsafe void gsl(global::std.pa* @_Al, global::std.om* @_Ptr) {
        fpl(@_Ptr, 176ul);
    }
    
    internal static unsafe void gsm(global::std.op* @_First, global::std.op* @_Last, global::std.oq* @_Al) {
    }
    
    /// <summary>
    /// Releases one 80-byte os block; gto is the form that takes a count.
    /// </summary>
    internal static unsafe void gsn(global::std.pe* @_Al, global::std.os* @_Ptr) {
        fpl(@_Ptr, 80ul);
    }
    
    internal static unsafe global::ccfs.CloudStorageVersion* gso(global::ccfs.CloudStorageVersion* @_Val) {
        return @_Val;
    }
    
    internal static unsafe global::ccfs.CloudStorageItem* gsq(global::ccfs.CloudStorageItem* @_Val) {
        return @_Val;
    }
    
    internal static unsafe global::std.pl* gst(global::std.pl* @_Val) {
        return @_Val;
    }
    
    /// <summary>
    /// Runs gtc on the pl object at _Ptr without freeing its memory, and ignores the first
    /// parameter. gtb is the variant that can also free the block.
    /// </summary>
    internal static unsafe void gsu(global::std.pa* @__unnamed000, global::std.pl* @_Ptr) {
        gtc(@_Ptr);
    }
    
    /// <summary>
    /// Swaps a single byte rather than an 8-byte slot, unlike the pointer swaps above.
    /// </summary>
    internal static unsafe void gsw(sbyte* @_Left, sbyte* @_Right) {
        sbyte @_Tmp = @_Left[0];
        @_Left[0] = @_Right[0];
        @_Right[0] = @_Tmp;
    }
    
    internal static unsafe global::std.mz** gsx(global::std.mz** @_Val) {
        return @_Val;
    }
    
    /// <summary>
    /// Copies the mz pointer value from the third argument into the slot at _Ptr; the allocator
    /// argument is not read.
    /// </summary>
    internal static unsafe void gsy(global::std.of* @__unnamed000, global::std.mz** @_Ptr, global::std.mz** @__unnamed001) {
        ((long*)@_Ptr)[0] = ((long*)@__unnamed001)[0];
    }
    
    /// <summary>
    /// Returns _Count times 96, or ulong.MaxValue when _Count is above 192153584101141162, the same
    /// limit gqn uses. For example, 3 gives 288, while any count past the limit reports the maximum
    /// instead of a small wrapped number.
    /// </summary>
    internal static ulong gsz(ulong _Count) {
        ulong _Result = (_Count * 96ul);
        ulong @__slot1;
        if ((192153584101141162ul >= _Count)) {
            @__slot1 = _Result;
        }
        else {
            @__slot1 = ulong.MaxValue;
        }
        _Result = @__slot1;
        return _Result;
    }
    
    /// <summary>
    /// Calls fsg with both objects viewed as hj and returns r for chaining; jqr through jqx make
    /// the same call for their own types.
    /// </summary>
    internal static unsafe global::f.g.__l2.kb* jqq(global::f.g.__l2.kb* r, global::f.g.__l2.kb* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.g.__l2.ka* jqr(global::f.g.__l2.ka* r, global::f.g.__l2.ka* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.h.__l2.kd* jqs(global::f.h.__l2.kd* r, global::f.h.__l2.kd* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.h.__l2.kc* jqt(global::f.h.__l2.kc* r, global::f.h.__l2.kc* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.i.__l2.kf* jqu(global::f.i.__l2.kf* r, global::f.i.__l2.kf* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.i.__l2.ke* jqv(global::f.i.__l2.ke* r, global::f.i.__l2.ke* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.k.__l2.ki* jqw(global::f.k.__l2.ki* r, global::f.k.__l2.ki* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.k.__l2.kh* jqx(global::f.k.__l2.kh* r, global::f.k.__l2.kh* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    
    /// <summary>
    /// The same forwarding shape through ggs with km views; jqz, jra and jrb match it.
    /// </summary>
    internal static unsafe global::f.n.__l2.kn* jqy(global::f.n.__l2.kn* r, global::f.n.__l2.kn* @_Right) {
        ggs(((global::km*)r), ((global::km*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.n.__l2.kk* jqz(global::f.n.__l2.kk* r, global::f.n.__l2.kk* @_Right) {
        ggs(((global::km*)r), ((global::km*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.m.__l2.kp* jra(global::f.m.__l2.kp* r, global::f.m.__l2.kp* @_Right) {
        ggs(((global::km*)r), ((global::km*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.m.__l2.ko* jrb(global::f.m.__l2.ko* r, global::f.m.__l2.ko* @_Right) {
        ggs(((global::km*)r), ((global::km*)@_Right));
        return r;
    }
    
    /// <summary>
    /// Forwards to exv with dd views; jrd, jre and jrf differ only in their types.
    /// </summary>
    internal static unsafe global::f.l.__l2.kr* jrc(global::f.l.__l2.kr* r, global::f.l.__l2.kr* @_Right) {
        exv(((global::dd*)r), ((global::dd*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.l.__l2.kq* jrd(global::f.l.__l2.kq* r, global::f.l.__l2.kq* @_Right) {
        exv(((global::dd*)r), ((global::dd*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.j.__l2.kt* jre(global::f.j.__l2.kt* r, global::f.j.__l2.kt* @_Right) {
        exv(((global::dd*)r), ((global::dd*)@_Right));
        return r;
    }
    
    internal static unsafe global::f.j.__l2.ks* jrf(global::f.j.__l2.ks* r, global::f.j.__l2.ks* @_Right) {
        exv(((global::dd*)r), ((global::dd*)@_Right));
        return r;
    }
    
    /// <summary>
    /// Runs gtc on r first, then releases the 160-byte block only when bit 0 of __flags is set. With
    /// the bit clear, the object is cleaned up in place and its memory stays with the caller. The
    /// pointer is returned either way, so it must not be used after a freeing call.
    /// </summary>
    internal static unsafe void* gtb(global::std.pl* r, uint __flags) {
        gtc(r);
        if (((__flags & 1u) != 0u)) {
            delete(r, 160ul);
        }
        return r;
    }
    
    #pragma warning disable 486
    /// <summary>
    /// The same body as jqq: fsg on hj views, returning r. SpecialName flags the method name as
    /// special in metadata, and the flagged methods down to gfe each repeat the forwarding of their
    /// jq or jr counterpart.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.g.__l2.kb* gda(global::f.g.__l2.kb* r, global::f.g.__l2.kb* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.g.__l2.ka* gcy(global::f.g.__l2.ka* r, global::f.g.__l2.ka* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.h.__l2.kd* gdh(global::f.h.__l2.kd* r, global::f.h.__l2.kd* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.h.__l2.kc* gdf(global::f.h.__l2.kc* r, global::f.h.__l2.kc* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.i.__l2.kf* gdo(global::f.i.__l2.kf* r, global::f.i.__l2.kf* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.i.__l2.ke* gdm(global::f.i.__l2.ke* r, global::f.i.__l2.ke* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.k.__l2.ki* gdw(global::f.k.__l2.ki* r, global::f.k.__l2.ki* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.k.__l2.kh* gdu(global::f.k.__l2.kh* r, global::f.k.__l2.kh* @_Right) {
        fsg(((global::hj*)r), ((global::hj*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    /// <summary>
    /// Matches jqy: ggs on km views, with r returned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.n.__l2.kn* geg(global::f.n.__l2.kn* r, global::f.n.__l2.kn* @_Right) {
        ggs(((global::km*)r), ((global::km*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.n.__l2.kk* gee(global::f.n.__l2.kk* r, global::f.n.__l2.kk* @_Right) {
        ggs(((global::km*)r), ((global::km*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.m.__l2.kp* gen(global::f.m.__l2.kp* r, global::f.m.__l2.kp* @_Right) {
        ggs(((global::km*)r), ((global::km*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.m.__l2.ko* gel(global::f.m.__l2.ko* r, global::f.m.__l2.ko* @_Right) {
        ggs(((global::km*)r), ((global::km*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    /// <summary>
    /// Matches jrc: exv on dd views, with r returned.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.l.__l2.kr* gev(global::f.l.__l2.kr* r, global::f.l.__l2.kr* @_Right) {
        exv(((global::dd*)r), ((global::dd*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.l.__l2.kq* ges(global::f.l.__l2.kq* r, global::f.l.__l2.kq* @_Right) {
        exv(((global::dd*)r), ((global::dd*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.j.__l2.kt* gfg(global::f.j.__l2.kt* r, global::f.j.__l2.kt* @_Right) {
        exv(((global::dd*)r), ((global::dd*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    #pragma warning disable 486
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe global::f.j.__l2.ks* gfe(global::f.j.__l2.ks* r, global::f.j.__l2.ks* @_Right) {
        exv(((global::dd*)r), ((global::dd*)@_Right));
        return r;
    }
    #pragma warning restore 486
    
    /// <summary>
    /// Releases _Count 752-byte mh elements with the same arithmetic as gxm; the first parameter is
    /// not read.
    /// </summary>
    internal static unsafe void gtd(global::std.mk* @__unnamed000, global::std.mh* @_Ptr, ulong _Count) {
        fpl(@_Ptr, (_Count * 752ul));
    }
    
    /// <summary>
    /// Takes the ld pointer out of r and zeroes r, so r no longer refers to the object and only the
    /// returned value does. gti and gtm do the same for lh and cr.
    /// </summary>
    internal static unsafe global::cloudfs.ld* gtf(global::std.lc* r) {
        global::cloudfs.ld* ___ret_holder = ((global::cloudfs.ld*)(((long*)r)[0]));
        ((long*)r)[0] = 0;
        return ___ret_holder;
    }
    
    internal static unsafe global::cloudfs.lh* gti(global::std.le* r) {
        global::cloudfs.lh* ___ret_holder = ((global::cloudfs.lh*)(((long*)r)[0]));
        ((long*)r)[0] = 0;
        return ___ret_holder;
    }
    
    /// <summary>
    /// Releases _Count 280-byte elements, with the same arithmetic as gxo.
    /// </summary>
    internal static unsafe void gtj(global::std.my* @__unnamed000, global::std.mv* @_Ptr, ulong _Count) {
        fpl(@_Ptr, (_Count * 280ul));
    }
    
    /// <summary>
    /// Releases _Count 96-byte elements, with the same arithmetic as gqo.
    /// </summary>
    internal static unsafe void gtl(global::std.of* @__unnamed000, global::std.mz* @_Ptr, ulong _Count) {
        fpl(@_Ptr, (_Count * 96ul));
    }
    
    internal static unsafe global::cloudfs.cr* gtm(global::std.ll* r) {
        global::cloudfs.cr* ___ret_holder = ((global::cloudfs.cr*)(((long*)r)[0]));
        ((long*)r)[0] = 0;
        return ___ret_holder;
    }
    
    /// <summary>
    /// Releases _Count 176-byte elements; a count of 4 frees 704 bytes.
    /// </summary>
    internal static unsafe void gtn(global::std.pa* @__unnamed000, global::std.om* @_Ptr, ulong _Count) {
        fpl(@_Ptr, (_Count * 176ul));
    }
    
    /// <summary>
    /// Releases _Count 80-byte elements; a count of 3 frees 240 bytes.
    /// </summary>
    internal static unsafe void gto(global::std.pe* @__unnamed000, global::std.os* @_Ptr, ulong _Count) {
        fpl(@_Ptr, (_Count * 80ul));
    }
    
    /// <summary>
    /// Views mo's first word as an ld pointer slot. jpb, jpg, jpr, jps and jpw give the same kind
    /// of slot view for ld, lh and cr pointers.
    /// </summary>
    internal static unsafe global::cloudfs.ld** jpa(global::std.mo* r) {
        return (global::cloudfs.ld**)r;
    }
    
    internal static unsafe global::cloudfs.lh** jpb(global::std.mt* r) {
        return (global::cloudfs.lh**)r;
    }
    
    internal static unsafe global::cloudfs.cr** jpg(global::std.ng* r) {
        return (global::cloudfs.cr**)r;
    }
    
    internal static unsafe void* jqo(global::std.nw* r) {
        return r;
    }
    
    internal static unsafe global::cloudfs.ld** jpr(global::std.ny* r) {
        return (global::cloudfs.ld**)r;
    }
    
    internal static unsafe void* jqp(global::std.nz* r) {
        return r;
    }
    
    internal static unsafe global::cloudfs.lh** jps(global::std.ob* r) {
        return (global::cloudfs.lh**)r;
    }
    
    internal static unsafe global::cloudfs.cr** jpw(global::std.oh* r) {
        return (global::cloudfs.cr**)r;
    }
    
    internal static unsafe void gtz(global::std.mh** @_Left, global::std.mh** @_Right) {
        global::std.mh* @_Tmp = ((global::std.mh*)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    internal static unsafe void gua(global::std.mv** @_Left, global::std.mv** @_Right) {
        global::std.mv* @_Tmp = ((global::std.mv*)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    internal static unsafe void gub(global::std.nd* @_Left, global::std.nd* @_Right) {
    }
    
    internal static unsafe void guc(global::std.mz** @_Left, global::std.mz** @_Right) {
        global::std.mz* @_Tmp = ((global::std.mz*)(((long*)@_Left)[0]));
        ((long*)@_Left)[0] = ((long*)@_Right)[0];
        ((long*)@_Right)[0] = ((long)@_Tmp);
    }
    
    /// <summary>
    /// Stores the logger strategy pointer in r's first word and returns r; any earlier value is
    /// overwritten with no release.
    /// </summary>
    internal static unsafe global::std.ni* gud(global::std.ni* r, global::cloudfs.ILoggerStrategy* @_Ptr) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    /// <summary>
    /// Each identity helper from here to gvs hands back the pointer it receives, so the caller
    /// keeps the same typed address with nothing copied.
    /// </summary>
    internal static unsafe global::f.g.__l2.ka* gue(global::f.g.__l2.ka* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.g.__l2.kb* guf(global::f.g.__l2.kb* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// The same store for a cr pointer; gvc, gvk, gyq, gyw and gxy do it for their own pointer
    /// types.
    /// </summary>
    internal static unsafe global::std.ll* gui(global::std.ll* r, global::cloudfs.cr* @_Ptr) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    internal static unsafe global::std.nh* guj(global::std.nh* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// Stores only _Ptr. _Dt is accepted but not kept, so r holds nothing beyond the 8-byte
    /// pointer; gve and gvm behave the same way.
    /// </summary>
    internal static unsafe global::std.ne* guk(global::std.ne* r, global::cloudfs.cr* @_Ptr, global::std.nh* @_Dt) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    internal static unsafe global::f.h.__l2.kc* gul(global::f.h.__l2.kc* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.h.__l2.kd* gum(global::f.h.__l2.kd* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.i.__l2.ke* gup(global::f.i.__l2.ke* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.i.__l2.kf* guq(global::f.i.__l2.kf* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.k.__l2.kh* gut(global::f.k.__l2.kh* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.k.__l2.ki* guu(global::f.k.__l2.ki* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.n.__l2.kk* gux(global::f.n.__l2.kk* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.n.__l2.kn* guy(global::f.n.__l2.kn* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.kl* guz(global::std.kl* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.le* gvc(global::std.le* r, global::cloudfs.lh* @_Ptr) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    internal static unsafe global::std.mu* gvd(global::std.mu* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mr* gve(global::std.mr* r, global::cloudfs.lh* @_Ptr, global::std.mu* @_Dt) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    internal static unsafe global::f.m.__l2.ko* gvf(global::f.m.__l2.ko* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.m.__l2.kp* gvg(global::f.m.__l2.kp* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// Returns the FileListStatus pointer unchanged.
    /// </summary>
    internal static unsafe global::ccfs.ICloudStorage.FileListStatus* gvh(global::ccfs.ICloudStorage.FileListStatus* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.lc* gvk(global::std.lc* r, global::cloudfs.ld* @_Ptr) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    internal static unsafe global::std.mp* gvl(global::std.mp* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mm* gvm(global::std.mm* r, global::cloudfs.ld* @_Ptr, global::std.mp* @_Dt) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    internal static unsafe global::f.l.__l2.kq* gvn(global::f.l.__l2.kq* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.l.__l2.kr* gvo(global::f.l.__l2.kr* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.j.__l2.ks* gvr(global::f.j.__l2.ks* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.j.__l2.kt* gvs(global::f.j.__l2.kt* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mk* gvw(global::std.mk* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.my* gvy(global::std.my* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.of* gwb(global::std.of* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// gwd, gwe and gwf return the slot address they are given, ready to pass on to the matching
    /// swap helper.
    /// </summary>
    internal static unsafe ulong* gwd(ulong* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::ccfs.ICloudStorage** gwe(global::ccfs.ICloudStorage** @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std._Ref_count_base** gwf(global::std._Ref_count_base** @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mh** gwg(global::std.mh** @_Val) {
        return @_Val;
    }
    
    /// <summary>
    /// Empty, like gwj, gwk, gwq and gwt: nothing is written at _Ptr.
    /// </summary>
    internal static unsafe void gwh(global::std.mk* @__unnamed000, global::std.mh** @_Ptr) {
    }
    
    internal static unsafe global::std.mv** gwi(global::std.mv** @_Val) {
        return @_Val;
    }
    
    internal static unsafe void gwj(global::std.my* @__unnamed000, global::std.mv** @_Ptr) {
    }
    
    internal static unsafe void gwk(global::std.of* @__unnamed000, global::std.mz** @_Ptr) {
    }
    
    internal static unsafe global::std.nd* gwl(global::std.nd* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// Returns the tag pointer as given; gzo does the same for the other tag type.
    /// </summary>
    internal static unsafe global::std._Zero_then_variadic_args_t* gwm(global::std._Zero_then_variadic_args_t* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe void gwo(global::std.ok* @_First, global::std.ok* @_Last, global::std.ol* @_Al, global::std.at @__unnamed000) {
    }
    
    internal static unsafe global::std.om** gwp(global::std.om** @_Val) {
        return @_Val;
    }
    
    internal static unsafe void gwq(global::std.pa* @__unnamed000, global::std.om** @_Ptr) {
    }
    
    internal static unsafe void gwr(global::std.op* @_First, global::std.op* @_Last, global::std.oq* @_Al, global::std.at @__unnamed000) {
    }
    
    internal static unsafe global::std.os** gws(global::std.os** @_Val) {
        return @_Val;
    }
    
    internal static unsafe void gwt(global::std.pe* @__unnamed000, global::std.os** @_Ptr) {
    }
    
    internal static unsafe sbyte* gwu(sbyte* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mz** gwv(global::std.mz** @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// Delegates to gxi with two zero arguments; gxa does the same through gxj.
    /// </summary>
    internal static unsafe global::std.mh* gwz(global::std.mj* r) {
        return gxi(r, 0, 0);
    }
    
    internal static unsafe global::std.mv* gxa(global::std.mx* r) {
        return gxj(r, 0, 0);
    }
    
    internal static unsafe global::std.of* gxc(global::std.of* r) {
        return r;
    }
    
    /// <summary>
    /// Writes the value gzq returns for this key into s's first word and returns s, so s becomes a
    /// one-word result holder.
    /// </summary>
    internal static unsafe global::std.nb* gxe(global::std.lk* r, global::std.nb* s, global::std.dv* @_Keyval) {
        ((long*)s)[0] = gzq(r, @_Keyval);
        return s;
    }
    
    /// <summary>
    /// An ordering test: it is true only when hoz returns a negative number for _Left and _Right,
    /// so equal keys give false. r is not read, and gzr is the same test without it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gxf(global::std.nd* r, global::std.dv* @_Left, global::std.dv* @_Right) {
        return hoz(@_Left, @_Right) < 0;
    }
    
    /// <summary>
    /// Does nothing with the po object it receives.
    /// </summary>
    internal static unsafe void gxh(global::std.po* r) {
    }
    
    /// <summary>
    /// Reinterprets the kj value as dv, the type hoz compares; gzu does the same without the
    /// container argument.
    /// </summary>
    internal static unsafe global::std.dv* gxk(global::std.lk* r, global::std.kj* @_Val) {
        return (global::std.dv*)@_Val;
    }
    
    internal static unsafe global::std.mh* gxl(global::std.mk* r, ulong _Count) {
        ulong _Size = (_Count * 752ul);
        void* __slot1;
        if ((24530244778869084ul < _Count)) {
            _Size = ulong.MaxValue;
            __slot1 = fpb(_Size);
        }
        else if ((_Size >= 4096ul)) {
            __slot1 = fpb(_Size);
        }
        else if ((_Size != 0ul)) {
            __slot1 = @new(_Size);
        }
        else {
            __slot1 = null;
        }
        return (global::std.mh*)__slot1;
    }
    
    /// <summary>
    /// Releases _Count 752-byte elements; the byte figure matches gxl's only when the same count is
    /// passed.
    /// </summary>
    internal static unsafe void gxm(global::std.mk* r, global::std.mh* _Ptr, ulong _Count) {
        fpl(_Ptr, (_Count * 752ul));
    }
    
    internal static unsafe global::std.mv* gxn(global::std.my* r, ulong _Count) {
        ulong _Size = (_Count * 280ul);
        void* __slot1;
        if ((65881228834676970ul < _Count)) {
            _Size = ulong.MaxValue;
            __slot1 = fpb(_Size);
        }
        else if ((_Size >= 4096ul)) {
            __slot1 = fpb(_Size);
        }
        else if ((_Size != 0ul)) {
            __slot1 = @new(_Size);
        }
        else {
            __slot1 = null;
        }
        return (global::std.mv*)__slot1;
    }
    
    /// <summary>
    /// Releases _Count 280-byte elements, mirroring the size gxn computed for the same count.
    /// </summary>
    internal static unsafe void gxo(global::std.my* r, global::std.mv* _Ptr, ulong _Count) {
        fpl(_Ptr, (_Count * 280ul));
    }
    
    internal static unsafe global::std.mh** gxp(global::std.mh** @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mv** gxq(global::std.mv** @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.nd* gxr(global::std.nd* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mz** gxs(global::std.mz** @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// Copies the logger strategy pointer held at s into r's first word; the tag argument is not
    /// read.
    /// </summary>
    internal static unsafe global::std.oi* gxt(global::std.oi* r, global::std._Zero_then_variadic_args_t @__unnamed000, global::cloudfs.ILoggerStrategy** s) {
        ((long*)r)[0] = ((long*)s)[0];
        return r;
    }
    
    internal static unsafe global::f.g.__l2.ka* gxu(global::f.g.__l2.ka* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.g.__l2.kb* gxw(global::f.g.__l2.kb* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.ng* gxy(global::std.ng* r, global::cloudfs.cr* _Ptr) {
        ((long*)r)[0] = ((long)_Ptr);
        return r;
    }
    
    /// <summary>
    /// Copies the cr pointer at s into r. Neither the tag nor _Val1 is read, so nothing from _Val1
    /// ends up in r; gyr and gyx follow the same layout.
    /// </summary>
    internal static unsafe global::std.og* gxz(global::std.og* r, global::std._One_then_variadic_args_t @__unnamed000, global::std.nh* @_Val1, global::cloudfs.cr** s) {
        ((long*)r)[0] = ((long*)s)[0];
        return r;
    }
    
    internal static unsafe global::f.h.__l2.kc* gya(global::f.h.__l2.kc* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.h.__l2.kd* gyc(global::f.h.__l2.kd* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.i.__l2.ke* gye(global::f.i.__l2.ke* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.i.__l2.kf* gyg(global::f.i.__l2.kf* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.k.__l2.kh* gyi(global::f.k.__l2.kh* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.k.__l2.ki* gyk(global::f.k.__l2.ki* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.n.__l2.kk* gym(global::f.n.__l2.kk* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.n.__l2.kn* gyo(global::f.n.__l2.kn* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mt* gyq(global::std.mt* r, global::cloudfs.lh* @_Ptr) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    internal static unsafe global::std.oa* gyr(global::std.oa* r, global::std._One_then_variadic_args_t @__unnamed000, global::std.mu* @_Val1, global::cloudfs.lh** s) {
        ((long*)r)[0] = ((long*)s)[0];
        return r;
    }
    
    internal static unsafe global::f.m.__l2.ko* gys(global::f.m.__l2.ko* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.m.__l2.kp* gyu(global::f.m.__l2.kp* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::std.mo* gyw(global::std.mo* r, global::cloudfs.ld* @_Ptr) {
        ((long*)r)[0] = ((long)@_Ptr);
        return r;
    }
    
    internal static unsafe global::std.nx* gyx(global::std.nx* r, global::std._One_then_variadic_args_t @__unnamed000, global::std.mp* @_Val1, global::cloudfs.ld** s) {
        ((long*)r)[0] = ((long*)s)[0];
        return r;
    }
    
    internal static unsafe global::f.l.__l2.kq* gyy(global::f.l.__l2.kq* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.l.__l2.kr* gza(global::f.l.__l2.kr* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.j.__l2.ks* gzc(global::f.j.__l2.ks* @_Arg) {
        return @_Arg;
    }
    
    internal static unsafe global::f.j.__l2.kt* gze(global::f.j.__l2.kt* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// Stores the dv address s in r's first word and returns r.
    /// </summary>
    internal static unsafe global::std.pp* gzj(global::std.pp* r, global::std.dv* s) {
        ((long*)r)[0] = ((long)s);
        return r;
    }
    
    /// <summary>
    /// Returns r unchanged; no field of r is set.
    /// </summary>
    internal static unsafe global::std.pq* gzk(global::std.pq* r) {
        return r;
    }
    
    internal static unsafe global::std._One_then_variadic_args_t* gzo(global::std._One_then_variadic_args_t* @_Arg) {
        return @_Arg;
    }
    
    /// <summary>
    /// The same strict comparison as gxf: a hoz result of 0 means equal keys and gives false, and
    /// only a negative result gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool gzr(global::std.dv* @_Left, global::std.dv* @_Right) {
        return hoz(@_Left, @_Right) < 0;
    }
    
    /// <summary>
    /// Copies one mh pointer from the third argument into the slot at _Ptr; gzt is the mv version.
    /// </summary>
    internal static unsafe void gzs(global::std.mk* @__unnamed000, global::std.mh** @_Ptr, global::std.mh** @__unnamed001) {
        ((long*)@_Ptr)[0] = ((long*)@__unnamed001)[0];
    }
    
    internal static unsafe void gzt(global::std.my* @__unnamed000, global::std.mv** @_Ptr, global::std.mv** @__unnamed001) {
        ((long*)@_Ptr)[0] = ((long*)@__unnamed001)[0];
    }
    
    /// <summary>
    /// Reinterprets kj as dv with no conversion, matching gxk.
    /// </summary>
    internal static unsafe global::std.dv* gzu(global::std.kj* @_Val) {
        return (global::std.dv*)@_Val;
    }
}

#pragma warning restore 1591
