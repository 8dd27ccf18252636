/*
 * Static helpers that let native-layout memory hold managed objects, and that carry out string,
 * allocator, exception and pointer-set steps through raw pointer reads and writes. For each
 * wrapper type, a store method allocates a GCHandle for the object and writes the handle's value
 * into the first 8 bytes at the target address. A copy overload allocates a second handle to the
 * same object, and a free method releases the handle and zeroes the slot. Read methods turn a
 * stored value back into the typed object, and every handle made by a store or copy needs exactly
 * one matching free. The set helpers treat an iterator as one 8-byte node address, and the
 * max-size helpers return fixed limits derived from element size.
 */
using kome.clr;
using std;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    #region support functions

    /// <summary>
    /// Hands a and _Rhs to __ExceptionPtrCopy, then returns a so the call can be used like an
    /// assignment expression.
    /// </summary>
    [SpecialName]
    unsafe internal static _Exception_ptr* dfc(_Exception_ptr* a, _Exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(a, _Rhs);
        return a;
    }
    /// <summary>
    /// The count is in 2-byte chars, so memmove is given twice as many bytes: moving 5 chars moves
    /// 10 bytes. The returned pointer is cast back to char*.
    /// </summary>
    unsafe internal static char* wmemmove(char* _S1, char* _S2, ulong _N)
    {
        return (char*)memmove(_S1, _S2, 2ul * _N);
    }
    /// <summary>
    /// Same doubling as wmemmove: a _Count of 3 moves 6 bytes. A count above half of ulong.MaxValue
    /// would wrap in the multiplication.
    /// </summary>
    unsafe internal static char* dfe(char* _First1, char* _First2, ulong _Count)
    {
        return (char*)memmove(_First1, _First2, 2ul * _Count);
    }
    /// <summary>
    /// Assigns one char by copying its 2 bytes as a ushort, so the bit pattern is kept exactly.
    /// </summary>
    unsafe internal static void dff(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
        return;
    }
    /// <summary>
    /// sbyte elements are 1 byte wide, so _Count goes to memmove as the byte count unchanged.
    /// </summary>
    unsafe internal static sbyte* dfh(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }
    unsafe internal static void dfi(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
        return;
    }
    /// <summary>
    /// Copies the parent's first 8 bytes into the iterator's first 8 bytes. With a null parent the
    /// iterator is left as it was, not cleared.
    /// </summary>
    unsafe internal static void dfl(_Iterator_base12* a, _Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *(long*)a = *(long*)_Parent;
        }
    }

    [SpecialName]
    unsafe internal static bo* dfm(bo* a, bo* f)
    {
        return a;
    }
    /// <summary>
    /// Passes the same address, viewed as an exception*, to fbf; a pointer cast does not move the
    /// address. dfs and dfu below do the same for their types.
    /// </summary>
    unsafe internal static void dfo(runtime_error* a)
    {
        fbf((exception*)a);
    }

    /// <summary>
    /// Reads the pointer held in _Right's first 8 bytes and stores it in a before fat is called, so
    /// after the call a and _Right hold the same pointer.
    /// </summary>
    [SpecialName]
    unsafe internal static locale* dfq(locale* a, locale* _Right)
    {
        _Locimp* f = (_Locimp*)*(long*)_Right;
        *(long*)a = (long)f;
        fat(f);
        return a;
    }
    unsafe internal static void dfs(system_error* a)
    {
        fbf((exception*)a);
    }
    unsafe internal static void dfu(ios_base.failure* a)
    {
        fbf((exception*)a);
    }
    /// <summary>
    /// These return their argument unchanged, so the caller gets back the address it passed.
    /// </summary>
    unsafe internal static boost.da* dgr(boost.da* a)
    {
        return a;
    }
    unsafe internal static boost.dc* dgs(boost.dc* a)
    {
        return a;
    }
    unsafe internal static boost.dd* dgt(boost.dd* a)
    {
        return a;
    }
    unsafe internal static boost.de* dgu(boost.de* a)
    {
        return a;
    }
    unsafe internal static boost.dg* dgv(boost.dg* a)
    {
        return a;
    }
    unsafe internal static boost.dh* dgw(boost.dh* a)
    {
        return a;
    }
    unsafe internal static boost.di* dgx(boost.di* a)
    {
        return a;
    }
    unsafe internal static boost.dj* dgy(boost.dj* a)
    {
        return a;
    }
    unsafe internal static boost.dk* dgz(boost.dk* a)
    {
        return a;
    }
    #endregion

    #region SampleWrapper

    /// <summary>
    /// Allocates a normal GCHandle, which keeps t alive and reachable until freed, and stores the
    /// handle's value in a's first 8 bytes. The object itself is never written into native memory.
    /// </summary>
    unsafe internal static cd* dha(cd* a, SampleWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    /// <summary>
    /// Copying makes a second, independent handle to the same target rather than duplicating the
    /// stored value. Both slots then need their own free call, and freeing one leaves the other
    /// valid.
    /// </summary>
    [SpecialName]
    unsafe internal static cd* dha(cd* a, cd* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    /// <summary>
    /// Releases the handle held in a's slot and zeroes the slot. Converting a zero value back to a
    /// GCHandle throws, so calling this twice on one slot fails instead of freeing another handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void dhb(cd* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }

    #endregion

    #region ProgressWrapper

    /// <summary>
    /// Same store, copy and free scheme as the SampleWrapper helpers above, applied to
    /// ProgressWrapper.
    /// </summary>
    unsafe internal static ce* dhc(ce* a, ProgressWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ce* dhc(ce* a, ce* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void dhd(ce* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }

    #endregion

    #region allocator<char>

    unsafe internal static dt* dhh(dt* a, dn* _Al)
    {
        return a;
    }
    unsafe internal static void dhi(dt* a)
    {
        return;
    }

    [SpecialName]
    unsafe internal static dn* dhj(dn* a, dn* f)
    {
        return a;
    }

    #endregion

    #region allocator<wchar_t>

    unsafe internal static dw* dhn(dw* a, dq* _Al)
    {
        return a;
    }
    unsafe internal static void dho(dw* a)
    {
        return;
    }

    [SpecialName]
    unsafe internal static dq* dhp(dq* a, dq* f)
    {
        return a;
    }

    #endregion

    #region Deallocator
    /// <summary>
    /// Releases the block through the single-argument delete using the pointer alone; the element
    /// count plays no part. dhz below does the same for wide chars.
    /// </summary>
    unsafe internal static void dhu(dn* a, sbyte* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }
    unsafe internal static void dhz(dq* a, char* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }
    #endregion

    #region max_size
    unsafe internal static ulong dia(@string* a)
    {
        // Largest element count this string reports, one below its allocator's limit (dih); the
        // wide ones below (did, dij) return smaller limits, as their element is bigger.
        return 18446744073709551614ul;
    }
    /// <summary>
    /// Wide string limit: one below dij's 9223372036854775807, which is ulong.MaxValue divided by
    /// the 2-byte element size.
    /// </summary>
    unsafe internal static ulong did(wstring* a)
    {
        return 9223372036854775806ul;
    }
    /// <summary>
    /// Narrow allocator limit: elements are 1 byte, so the full ulong range is reported.
    /// </summary>
    unsafe internal static ulong dih(dn* a)
    {
        return ulong.MaxValue;
    }
    /// <summary>
    /// ulong.MaxValue / 2 with integer division: 18446744073709551615 / 2 = 9223372036854775807,
    /// the largest count of 2-byte elements whose byte size fits in a ulong.
    /// </summary>
    unsafe internal static ulong dij(dq* a)
    {
        return 9223372036854775807ul;
    }
    #endregion

    #region Allocator support
    /// <summary>
    /// Placement form: _Size is ignored and the caller's storage is returned, so no memory is
    /// obtained here.
    /// </summary>
    unsafe internal static void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }
    unsafe internal static void delete(void* a, void* f)
    {
        return;
    }
    unsafe internal static void dim(_Iterator_base0* a, void* f)
    {
        return;
    }
    #endregion

    #region ClrAlignmentBase
    /// <summary>
    /// Allocates a handle whose target is null, so the slot holds a valid handle before any object
    /// is attached. djy attaches the object later and djz reads it back.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    unsafe internal static hm* djw(hm* a)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    /// <summary>
    /// Frees the handle made by djw and zeroes the slot. A single free covers any number of later
    /// djy calls, as those reuse the same handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void djx(hm* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }

    /// <summary>
    /// GCHandle is a struct, but setting Target on the local copy changes the underlying handle, so
    /// the object becomes visible through the slot. No new handle is allocated, and the previous
    /// target is simply replaced.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static hm* djy(hm* a, ClrAlignmentBase t)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle result = (GCHandle)nativePtr;
        result.Target = t;
        return a;
    }

    /// <summary>
    /// Returns null when no target has been set since djw. A target of another type makes the cast
    /// throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    unsafe internal static ClrAlignmentBase djz(hm* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        return (ClrAlignmentBase)gchandle.Target;
    }
    #endregion

    #region SampleWrapper / ProgressWrapper read back

    /// <summary>
    /// Reads the object stored by dha. The cast throws if the slot's handle refers to a different
    /// type, and it fails if the slot was zeroed by dhb.
    /// </summary>
    [SecuritySafeCritical]
    unsafe internal static SampleWrapper dkh(cd* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        return (SampleWrapper)gchandle.Target;
    }

    [SecuritySafeCritical]
    unsafe internal static ProgressWrapper dki(ce* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        return (ProgressWrapper)gchandle.Target;
    }
    #endregion

    #region ClrAlignment* set
    unsafe internal static ClrAlignment** dkj(hj* a)
    {
        // The element pointer lies 24 bytes past the node address stored in the iterator; on
        // 64-bit this is the three 8-byte links, so a node at 0x1000 yields its value
        // at 0x1018.
        return (ClrAlignment**)(*(long*)a + 24L);
    }
    /// <summary>
    /// Iterators are compared only by the 8-byte node address they hold, so two iterators on the
    /// same node are equal whatever else lies beyond that slot.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool dkk(hj* a, hj* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }

    /// <summary>
    /// The value from dla is written into f's slot, and f is returned so the caller can use the
    /// result directly.
    /// </summary>
    unsafe internal static hj* dkm(hn* a, hj* f, ClrAlignment** _Keyval)
    {
        *(long*)f = dla(a, _Keyval);
        return f;
    }

    unsafe internal static hr* dkn(hn* a, hr* f, ClrAlignment** _Keyval)
    {
        dkz(a, f, _Keyval);
        return f;
    }

    unsafe internal static ho* dkt(ho* a)
    {
        return a;
    }

    /// <summary>
    /// Orders elements by address as unsigned values. For example, 0x8000000000000000 as a signed
    /// long is negative and would sort before 0x10; the ulong cast puts it after.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool dku(hk* a, ClrAlignment** _Left, ClrAlignment** _Right)
    {
        return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
    }

    /// <summary>
    /// Records only the node address; _Plist is not stored. dlg below does the same for its
    /// iterator form.
    /// </summary>
    unsafe internal static hj* dkv(hj* a, hs._Node* _Pnode, ht* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool dkw(hj* a, hj* _Right)
    {
        return *(long*)a == *(long*)_Right;
    }

    /// <summary>
    /// Reads back the node address held in the iterator's first 8 bytes, the value written by dkv
    /// or dlg.
    /// </summary>
    unsafe internal static hs._Node* dkx(hu* a)
    {
        return (hs._Node*)*(long*)a;
    }

    /// <summary>
    /// A node's address equals the address of its first field, so the node pointer is reinterpreted
    /// as a pointer to its first link.
    /// </summary>
    unsafe internal static hs._Node** dlc(hs._Node* _Pnode)
    {
        return (hs._Node**)_Pnode;
    }

    unsafe internal static ClrAlignment** dld(ClrAlignment** _Val)
    {
        return _Val;
    }

    [SpecialName]
    unsafe internal static ho* dkt(ho* a, ho* f)
    {
        return a;
    }

    /// <summary>
    /// Frees the node through the single-argument delete; _Count is ignored, so this path gives
    /// back one block per call.
    /// </summary>
    unsafe internal static void dle(hw* a, hs._Node* _Ptr, ulong _Count)
    {
        delete(_Ptr);
    }
    unsafe internal static hu* dlg(hu* a, hs._Node* _Pnode, ht* _Plist)
    {
        *(long*)a = (long)_Pnode;
        return a;
    }

    unsafe internal static hs* dls(hs* a, hk* _Parg, ho* _Al)
    {
        return a;
    }

    unsafe internal static hj* dlf(hj* a)
    {
        dlv((hu*)a);
        return a;
    }

    unsafe internal static hv* dlu(hv* a, hk _Parg)
    {
        return a;
    }

    /// <summary>
    /// dmo's result is passed to dme along with false; dme fills f, which is then returned.
    /// </summary>
    unsafe internal static hx* dlw(hn* a, hx* f, ClrAlignment** _Val)
    {
        dme(a, f, dmo((ht*)a, _Val), false);
        return f;
    }

    /// <summary>
    /// Swaps two bytes through a temporary: with *_Left = 3 and *_Right = 7, the result is *_Left =
    /// 7 and *_Right = 3.
    /// </summary>
    unsafe internal static void dly(sbyte* _Left, sbyte* _Right)
    {
        sbyte tmp = *_Left;
        *_Left = *_Right;
        *_Right = tmp;
        return;
    }

    unsafe internal static ClrAlignment** dlz(ClrAlignment** _Val)
    {
        return _Val;
    }

    unsafe internal static void dma(ho* _Alval, ClrAlignment** _Pdest)
    {
        return;
    }

    unsafe internal static hw* dmc(hw* a, ho* f)
    {
        return a;
    }

    unsafe internal static void dmf(ho* a, ClrAlignment** _Ptr)
    {
        return;
    }

    unsafe internal static hj* dmh(hj* a)
    {
        dmk((hu*)a);
        return a;
    }

    /// <summary>
    /// Pointer-set limit: ulong.MaxValue / 8 with integer division gives 2305843009213693951, the
    /// most 8-byte elements whose byte size fits in a ulong. dmm reports the same figure.
    /// </summary>
    unsafe internal static ulong dmj(hn* a)
    {
        return 2305843009213693951ul;
    }

    unsafe internal static ulong dmm(ho* a)
    {
        return 2305843009213693951ul;
    }

    unsafe internal static ClrAlignment** dmn(ClrAlignment** _Arg)
    {
        return _Arg;
    }

    unsafe internal static bidirectional_iterator_tag* dmp(bidirectional_iterator_tag* a, hj* f)
    {
        return a;
    }

    unsafe internal static sbyte* dmr(sbyte* _Arg)
    {
        return _Arg;
    }

    unsafe internal static hj* dms(hj* _Arg)
    {
        return _Arg;
    }

    unsafe internal static void dmv(ClrAlignment** _Ptr)
    {
        return;
    }

    unsafe internal static hj* dmw(hj* _Arg)
    {
        return _Arg;
    }

    unsafe internal static bool* dmx(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the 8-byte element from _Src into _Pdest, doing nothing when _Pdest is null. The ok
    /// flag is set only after the copy, so the finally branch runs delete only when the copy did
    /// not finish.
    /// </summary>
    unsafe internal static void dmz(ho* _Alval, ClrAlignment** _Pdest, ClrAlignment** _Src)
    {
        bool ok = false;

        try
        {
            if (_Pdest != null)
            {
                *(long*)_Pdest = *(long*)_Src;
            }
            ok = true;
        }
        finally
        {
            if (!ok)
            {
                delete(_Pdest, _Pdest);
            }
        }
    }

    unsafe internal static bool* dna(bool* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded 8-byte copy as dmz, with _Val as the source and _Ptr as the destination.
    /// </summary>
    unsafe internal static void dnc(ho* a, ClrAlignment** _Ptr, ClrAlignment** _Val)
    {
        bool ok = false;

        try
        {
            if (_Ptr != null)
            {
                *(long*)_Ptr = *(long*)_Val;
            }
            ok = true;
        }
        finally
        {
            if (!ok)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }
    #endregion

    #region String
    /// <summary>
    /// Stores a managed String through a GCHandle, as the wrapper stores do. drl reads it back and
    /// dok frees it.
    /// </summary>
    unsafe internal static ib* doj(ib* a, String t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ib* doj(ib* a, ib* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void dok(ib* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region SpectrumWrapper
    /// <summary>
    /// SpectrumWrapper store, copy and free, following the same handle scheme; dro reads the object
    /// back.
    /// </summary>
    unsafe internal static ic* dol(ic* a, SpectrumWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ic* dol(ic* a, ic* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void dom(ic* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region ChromatogramWrapper
    /// <summary>
    /// ChromatogramWrapper handles: each store or copy must be paired with one doo call.
    /// </summary>
    unsafe internal static ie* don(ie* a, ChromatogramWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ie* don(ie* a, ie* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void doo(ie* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region DataMapInfoWrapper
    unsafe internal static ig* dop(ig* a, DataMapInfoWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ig* dop(ig* a, ig* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void doq(ig* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region SampleSetWrapper
    /// <summary>
    /// SampleSetWrapper handles, same scheme: the copy overload allocates a fresh handle to the
    /// same object.
    /// </summary>
    unsafe internal static ih* dor(ih* a, SampleSetWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ih* dor(ih* a, ih* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void dos(ih* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region DataSetWrapper
    unsafe internal static ii* dot(ii* a, DataSetWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ii* dot(ii* a, ii* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void dou(ii* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region DataGroupNodeWrapper
    unsafe internal static ij* dov(ij* a, DataGroupNodeWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ij* dov(ij* a, ij* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void dow(ij* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region XYDataWrapper
    /// <summary>
    /// XYDataWrapper handles, same scheme; doy zeroes the slot after freeing.
    /// </summary>
    unsafe internal static ik* dox(ik* a, XYDataWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ik* dox(ik* a, ik* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void doy(ik* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region PeaksWrapper
    unsafe internal static il* doz(il* a, PeaksWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static il* doz(il* a, il* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void dpa(il* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region ClrVariant
    /// <summary>
    /// ClrVariant handles, same scheme. A struct passed here would be boxed into the handle, so
    /// later reads would see the boxed copy.
    /// </summary>
    unsafe internal static im* dpb(im* a, ClrVariant t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static im* dpb(im* a, im* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void dpc(im* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region GraphicsWrapper
    unsafe internal static io* dpd(io* a, GraphicsWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static io* dpd(io* a, io* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void dpe(io* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region MouseEventWrapper
    unsafe internal static ip* dpf(ip* a, MouseEventWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static ip* dpf(ip* a, ip* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static void dpg(ip* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region KeyEventWrapper
    /// <summary>
    /// KeyEventWrapper handles, the last store, copy and free trio in this set.
    /// </summary>
    unsafe internal static iq* dph(iq* a, KeyEventWrapper t)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [SpecialName]
    unsafe internal static iq* dph(iq* a, iq* r)
    {
        IntPtr nativePtr = new IntPtr(*(long*)r);
        GCHandle gchandle = (GCHandle)nativePtr;
        nativePtr = (IntPtr)GCHandle.Alloc(gchandle.Target);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void dpi(iq* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }
    #endregion

    #region string
    /// <summary>
    /// Forwards both strings to dhe and returns what dhe returns.
    /// </summary>
    unsafe internal static @string* dqz(@string* a, @string* _Right)
    {
        return dhe(a, _Right);
    }
    #endregion

    #region ClrSearchEngineBase
    /// <summary>
    /// Same two-step scheme as djw: a null-target handle is made first, and drc attaches the engine
    /// object later.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    unsafe internal static iw* dra(iw* a)
    {
        IntPtr nativePtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)a = (long)nativePtr.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void drb(iw* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }

    /// <summary>
    /// Replaces the target of the existing handle in place, so a single drb free is still enough.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static iw* drc(iw* a, ClrSearchEngineBase t)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle result = (GCHandle)nativePtr;
        result.Target = t;
        return a;
    }

    [SecuritySafeCritical]
    unsafe internal static ClrSearchEngineBase drd(iw* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        return (ClrSearchEngineBase)gchandle.Target;
    }
    #endregion

    #region string read / SettingParameterValuesWrapper
    /// <summary>
    /// Returns the String stored by doj. The slot must not already have been freed by dok.
    /// </summary>
    [SecuritySafeCritical]
    unsafe internal static String drl(ib* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        return (String)gchandle.Target;
    }

    /// <summary>
    /// Frees the handle held in an iy slot and zeroes the slot; drn must not be called on it
    /// afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    unsafe internal static void drm(iy* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        gchandle.Free();
        *(long*)a = 0;
    }

    /// <summary>
    /// Casts the stored target to SettingParameterValuesWrapper; a target of another type throws
    /// InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    unsafe internal static SettingParameterValuesWrapper drn(iy* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        return (SettingParameterValuesWrapper)gchandle.Target;
    }

    [SecuritySafeCritical]
    unsafe internal static SpectrumWrapper dro(ic* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        return (SpectrumWrapper)gchandle.Target;
    }

    [SecuritySafeCritical]
    unsafe internal static PeaksWrapper drp(il* a)
    {
        IntPtr nativePtr = new IntPtr(*(long*)a);
        GCHandle gchandle = (GCHandle)nativePtr;
        return (PeaksWrapper)gchandle.Target;
    }
    #endregion

    #region ClrSearchEngine* set
    /// <summary>
    /// Pointer arithmetic on the stored node address only; the node must still be allocated when
    /// the result is dereferenced.
    /// </summary>
    unsafe internal static ClrSearchEngine** drq(it* a)
    {
        // Same 24-byte node layout as dkj, applied to search engine set nodes.
        return (ClrSearchEngine**)(*(long*)a + 24L);
    }

    /// <summary>
    /// Unequal when the two iterators hold different node addresses, mirroring dkk for alignment
    /// sets.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool drr(it* a, it* _Right)
    {
        return *(long*)a != *(long*)_Right;
    }
    #endregion

    #region allocator<char> copy
    /// <summary>
    /// Returns a unchanged; this overload takes no second allocator.
    /// </summary>
    unsafe internal static dn* dhj(dn* a)
    {
        return a;
    }
    #endregion
}
