/*
 * Lets native-layout structures hold managed objects and gives them small memory, iterator and
 * comparison helpers. Several families store a GCHandle in the first pointer-sized slot of a
 * native struct. Each family has a creator (one that takes an object, or one that allocates a null
 * target to fill later), a copy that allocates a second handle to the same target, a free that
 * releases the handle and nulls the slot, and a getter that casts the target back. A creator must
 * run before any getter or setter on that slot, and each handle needs exactly one free. The
 * iterator helpers read a node pointer at offset zero, compare iterators by that pointer and reach
 * the element 24 bytes into the node.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
    [SpecialName]
    internal unsafe static std._Exception_ptr* hlt(std._Exception_ptr* a, std._Exception_ptr* _Rhs)
    {
        // __ExceptionPtrCopy does the copy, and the method returns the destination so calls can
        // chain like an assignment.
        __ExceptionPtrCopy(a, _Rhs);
        return a;
    }

    internal unsafe static char* wmemmove(char* _S1, char* _S2, UInt64 _N)
    {
        // _N counts characters, and multiplying by sizeof(char), which is 2 in C#, gives the byte
        // count passed to memmove: 5 characters move 10 bytes.
        return (char*)memmove(_S1, _S2, (_N) * sizeof(char));
    }

    internal unsafe static char* hlv(char* _First1, char* _First2, UInt64 _Count)
    {
        // Scales the count exactly as wmemmove does: a _Count of 3 moves 6 bytes.
        return (char*)memmove(_First1, _First2, (_Count) * sizeof(char));
    }

    /// <summary>
    /// Copies a single char with no bounds or null check, so both pointers must be valid.
    /// </summary>
    internal unsafe static void hlw(char* _Left, char* _Right)
    {
        *_Left = *_Right;
    }

    internal unsafe static SByte* hly(SByte* _First1, SByte* _First2, UInt64 _Count)
    {
        // An SByte is one byte, so _Count is already a byte count and is passed on without
        // scaling.
        return (SByte*)memmove(_First1, _First2, _Count);
    }

    internal unsafe static void hlz(SByte* _Left, SByte* _Right)
    {
        *_Left = *_Right;
    }

    internal unsafe static void hmc(std._Iterator_base12* a, std._Container_base12* _Parent)
    {
        // With a null parent the iterator's first word keeps its old value; otherwise it takes the
        // parent's first pointer-sized field.
        if (_Parent != null)
        {
            *(void**)a = *(void**)_Parent;
        }
    }

    [SpecialName]
    internal unsafe static std.bq* hmd(std.bq* a, std.bq* c)
    {
        // Nothing is read from c, so a comes back unchanged.
        return a;
    }

    internal unsafe static void hmf(std.runtime_error* a)
    {
        // Reinterprets the object as its exception base and passes it to lnk; hmj and hml do
        // exactly the same for their own types.
        lnk((std.exception*)a);
    }

    [SpecialName]
    internal unsafe static std.locale* hmh(std.locale* a, std.locale* _Right)
    {
        // Copies the 64-bit word from _Right into a before handing that same value to lms; a and
        // _Right end up holding the same word.
        long _Ptr;
        *(long*)a = _Ptr = *(long*)_Right;
        lms(_Ptr);
        return a;
    }

    internal unsafe static void hmj(std.system_error* a)
    {
        lnk((std.exception*)a);
    }

    internal unsafe static void hml(std.ios_base.failure* a)
    {
        lnk((std.exception*)a);
    }

    internal unsafe static kome.clr.ClrObjectTool* hnd(kome.clr.ClrObjectTool* a, kome.clr.ClrObjectTool* c)
    {
        // Returns a untouched and ignores c.
        return a;
    }

    internal unsafe static boost.de* hnl(boost.de* a)
    {
        // hnl through hnt each return their argument without reading or writing it.
        return a;
    }

    internal unsafe static boost.dg* hnm(boost.dg* a)
    {
        return a;
    }

    internal unsafe static boost.dh* hnn(boost.dh* a)
    {
        return a;
    }

    internal unsafe static boost.di* hno(boost.di* a)
    {
        return a;
    }

    internal unsafe static boost.dj* hnp(boost.dj* a)
    {
        return a;
    }

    internal unsafe static boost.dk* hnq(boost.dk* a)
    {
        return a;
    }

    internal unsafe static boost.dl* hnr(boost.dl* a)
    {
        return a;
    }

    internal unsafe static boost.dm* hns(boost.dm* a)
    {
        return a;
    }

    internal unsafe static boost.dn* hnt(boost.dn* a)
    {
        return a;
    }

    internal unsafe static cf* hnu(cf* a, kome.clr.SampleWrapper t)
    {
        // A GCHandle of the default type keeps t reachable until it is freed; its IntPtr is
        // written into a's first slot, so every call must be matched by a later hnv on a.
        IntPtr p = (IntPtr)GCHandle.Alloc(t);
        *(void**)a = p.ToPointer();
        return a;
    }

    [SpecialName]
    internal unsafe static cf* hnu(cf* a, cf* r)
    {
        // Reads the handle stored in r's first slot so its target can be shared.
        IntPtr p1 = new IntPtr((*(void**)r));

        GCHandle h1 = (GCHandle)p1;

        // Allocates a new handle to r's target. a and r then hold separate handles, each needing
        // its own hnv, and freeing one leaves the other valid.
        IntPtr p = (IntPtr)GCHandle.Alloc(h1.Target);

        *(void**)a = p.ToPointer();
        return a;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void hnv(cf* a)
    {
        // Rebuilds the handle from the slot, which must hold a live handle made by hnu.
        IntPtr p1 = new IntPtr((*(void**)a));

        GCHandle h1 = (GCHandle)p1;
        // Releases the handle so the target can be collected, then nulls the slot. The slot needs
        // a new handle before hnw reads it again.
        h1.Free();

        *(void**)a = null;

    }

    [SecuritySafeCritical]
    internal unsafe static kome.clr.SampleWrapper hnw(cf* a)
    {
        // Reads the slot written by hnu; the slot must not have been cleared by hnv.
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;


        // Returns null if the target is null, and the cast throws InvalidCastException if the
        // target is some other type.
        return (kome.clr.SampleWrapper)h1.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void hnx(dr* a)
    {
        // Frees the handle held in a dr slot and nulls the slot; hny must not read that slot
        // afterwards.
        IntPtr p1 = new IntPtr((*(void**)a));

        GCHandle h1 = (GCHandle)p1;
        h1.Free();

        *(void**)a = null;

    }

    [SecuritySafeCritical]
    internal unsafe static kome.clr.DataSetWrapper hny(dr* a)
    {
        // Reads back the DataSetWrapper held by the handle in a's first slot.
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;


        return (kome.clr.DataSetWrapper)h1.Target;
    }

    internal unsafe static cg* hnz(cg* a, String t)
    {
        // Keeps the string reachable through a new handle stored in a's first slot; hoa must free
        // it later.
        IntPtr p = (IntPtr)GCHandle.Alloc(t);
        *(void**)a = p.ToPointer();
        return a;
    }

    [SpecialName]
    internal unsafe static cg* hnz(cg* a, cg* r)
    {
        IntPtr p1 = new IntPtr((*(void**)r));

        GCHandle h1 = (GCHandle)p1;

        // As with the cf copy, this gives a separate handle to the same string, and each handle
        // must be freed.
        IntPtr p = (IntPtr)GCHandle.Alloc(h1.Target);

        *(void**)a = p.ToPointer();
        return a;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void hoa(cg* a)
    {
        IntPtr p1 = new IntPtr((*(void**)a));

        GCHandle h1 = (GCHandle)p1;
        // After the free, the slot is nulled through a cg** cast; only the first pointer-sized
        // field changes.
        h1.Free();

        *(cg**)a = null;

    }

    [SecuritySafeCritical]
    internal unsafe static String hob(cg* a)
    {
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;


        // The cast throws InvalidCastException if the target is not a String.
        return (String)h1.Target;
    }

    internal unsafe static std.dx* hof(std.dx* a, std.ds* _Al)
    {
        // Ignores the allocator argument and returns a; hog, its partner, does nothing.
        return a;
    }

    internal unsafe static void hog(std.dx* a)
    {
    }

    [SpecialName]
    internal unsafe static std.ds* hoh(std.ds* a, std.ds* c)
    {
        return a;
    }

    /// <summary>
    /// Ignores _Al and returns a; hom likewise does nothing.
    /// </summary>
    internal unsafe static std.ea* hol(std.ea* a, std.du* _Al)
    {
        return a;
    }

    internal unsafe static void hom(std.ea* a)
    {
    }

    [SpecialName]
    internal unsafe static std.du* hon(std.du* a, std.du* c)
    {
        return a;
    }

    internal unsafe static void hos(std.ds* a, SByte* _Ptr, UInt64 _Count)
    {
        // Only _Ptr is released. Neither a nor _Count is used, so a mismatched count has no
        // effect; hox behaves the same for char buffers.
        delete(_Ptr);
    }

    internal unsafe static void hox(std.du* a, char* _Ptr, UInt64 _Count)
    {
        delete(_Ptr);
    }

    internal unsafe static UInt64 hoy(std.@string* a)
    {
        // Returns a fixed constant without reading a; hpb, hpf and hph each return their own
        // constant the same way.
        return 18446744073709551614UL;
    }

    internal unsafe static UInt64 hpb(std.wstring* a)
    {
        return 9223372036854775806UL;
    }

    internal unsafe static UInt64 hpf(std.ds* a)
    {
        return UInt64.MaxValue;
    }

    internal unsafe static UInt64 hph(std.du* a)
    {
        return 9223372036854775807UL;
    }

    internal unsafe static gw* hrd(gw* a, kome.clr.ChromatogramWrapper t)
    {
        // Stores a new handle to the chromatogram wrapper in a's first slot; hre must release it.
        IntPtr p = (IntPtr)GCHandle.Alloc(t);
        *(void**)a = p.ToPointer();
        return a;
    }

    [SpecialName]
    internal unsafe static gw* hrd(gw* a, gw* r)
    {
        IntPtr p1 = new IntPtr((*(void**)r));

        GCHandle h1 = (GCHandle)p1;
        
        // A second, independent handle to r's target is stored in a, so a and r are freed
        // separately.
        IntPtr p = (IntPtr)GCHandle.Alloc(h1.Target);

        *(void**)a = p.ToPointer();
        return a;
    }

    [SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void hre(gw* a)
    {
        IntPtr p1 = new IntPtr((*(void**)a));

        GCHandle h1 = (GCHandle)p1;
        // Frees the handle and nulls the slot; hrf must not read that slot until it holds a handle
        // again.
        h1.Free();

        *(void**)a = null;

    }

    [SecuritySafeCritical]
    internal unsafe static kome.clr.ChromatogramWrapper hrf(gw* a)
    {
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;


        // Casts the handle target back; a null target gives null.
        return (kome.clr.ChromatogramWrapper)h1.Target;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static hs* hsg(hs* a)
    {
        // Allocates a handle with a null target, so the slot holds a valid handle before any
        // object is attached; hsi later fills in the target.
        IntPtr p = (IntPtr)GCHandle.Alloc(null);
        *(void**)a = p.ToPointer();
        return a;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void hsh(hs* a)
    {
        IntPtr p1 = new IntPtr((*(void**)a));

        GCHandle h1 = (GCHandle)p1;
        // Releases the handle made by hsg; the slot is nulled so hsi and hsj see that no handle
        // remains.
        h1.Free();

        *(void**)a = null;

    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static hs* hsi(hs* a, kome.clr.ClrChromatogramBase t)
    {
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;
        // Reassigns the target of the existing handle rather than allocating one, so hsg must have
        // run on a first. Assigning again replaces the previous object.
        h1.Target = t;

        return a;
    }

    [SecuritySafeCritical]
    internal unsafe static kome.clr.ClrChromatogramBase hsj(hs* a)
    {
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;


        // Returns null if hsi has not set a target since hsg.
        return (kome.clr.ClrChromatogramBase)h1.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static ht* huc(ht* a)
    {
        // Same null-target pattern as hsg; hue later sets the data manager object.
        IntPtr p = (IntPtr)GCHandle.Alloc(null);
        *(void**)a = p.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void hud(ht* a)
    {
        IntPtr p1 = new IntPtr((*(void**)a));

        GCHandle h1 = (GCHandle)p1;
        // Frees the handle made by huc; exactly one hud per huc.
        h1.Free();

        *(void**)a = null;

    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ht* hue(ht* a, kome.clr.ClrDataManagerBase t)
    {
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;
        // Replaces the target inside the handle made by huc; no new handle is allocated.
        h1.Target = t;

        return a;
    }

    [SecuritySafeCritical]
    internal unsafe static kome.clr.ClrDataManagerBase huf(ht* a)
    {
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;


        // Returns null until hue has stored an object.
        return (kome.clr.ClrDataManagerBase)h1.Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static ie* hww(ie* a)
    {
        // Null-target handle for the graphics object; hwy attaches it later.
        IntPtr p = (IntPtr)GCHandle.Alloc(null);
        *(void**)a = p.ToPointer();
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void hwx(ie* a)
    {
        IntPtr p1 = new IntPtr((*(void**)a));

        GCHandle h1 = (GCHandle)p1;
        // Frees the handle from hww and nulls the slot.
        h1.Free();

        *(void**)a = null;

    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ie* hwy(ie* a, kome.clr.ClrGraphicsBase t)
    {
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;
        // Reuses the handle from hww, which must already exist, and swaps in t as its target.
        h1.Target = t;

        return a;
    }

    [SecuritySafeCritical]
    internal unsafe static kome.clr.ClrGraphicsBase hwz(ie* a)
    {
        IntPtr ip = new IntPtr(*(void**)a);

        GCHandle h1 = (GCHandle)ip;


        // Returns null if hwy has not set a target.
        return (kome.clr.ClrGraphicsBase)h1.Target;
    }

    internal unsafe static void* @new(UInt64 _Size, void* _Where)
    {
    	// Allocates nothing: _Size is ignored and the caller's buffer comes back, so construction
    	// happens in place.
    	return _Where;
    }

    internal unsafe static void delete(void* a, void* c)
    {
    }

    internal unsafe static void iac(std._Iterator_base0* a, void* c)
    {
    }

    /// <summary>
    /// Nulls the first word, after which iae returns true for this object.
    /// </summary>
    internal unsafe static boost.function_base* iad(boost.function_base* a)
    {
        *((void**)a) = null;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool iae(boost.function_base* a)
    {
        // True when the first pointer-sized field is null, as it is right after iad.
        return (*(void**)a == null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool iaf(boost.function_base* a)
    {
        // Tests only the lowest bit of the first 64-bit word: 0x5 gives true and 0x4 gives false.
        return ((*(UInt64*)a) & 1UL) != 0;
    }

    internal unsafe static void* iax(kome.clr.ClrPluginFunction* a, UInt32 c)
    {
        // jvh always runs first. Bit 0 of c then decides whether a is also passed to delete: c = 1
        // deletes, c = 0 does not, and higher bits are ignored. The same pointer is returned
        // either way.
        jvh(a);
        if ((c & 1u) != 0)
        {
        	delete(a);
        }
        return a;
    }

    internal unsafe static std.@string* idf(std.@string* a, std.@string* _Right)
    {
        // Forwards to the four-argument hoc with 0 and UInt64.MaxValue as its last two arguments;
        // hoc's two-argument overload forwards the same way.
        return hoc(a, _Right, 0, UInt64.MaxValue);
    }

    [SpecialName]
    internal unsafe static boost.jk* igu(boost.jk* a, boost.jk* f)
    {
        *(UInt64*)a = 0UL;
        // The first 64-bit word of a is zeroed before isk runs, so isk never sees leftover data
        // there.
        isk((boost.kl*)a, (boost.kl*)f);
        return a;
    }

    internal unsafe static kome.clr.ClrGraphics** igx(std.ii* a)
    {
        // Takes the node pointer from the iterator's first word and steps 24 bytes into that node:
        // a node at 0x1000 yields 0x1018.
        return (kome.clr.ClrGraphics**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool igy(std.ii* a, std.ii* _Right)
    {
        // Two iterators are unequal exactly when their node pointers differ, and the same node
        // gives false.
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrProgress** igz(std.ij* a)
    {
        // Same 24-byte step into the node as igx; each of the later element accessors uses this
        // offset.
        return (kome.clr.ClrProgress**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool iha(std.ij* a, std.ij* _Right)
    {
        // Inequality by node pointer, as in igy; the later paired comparisons work the same way.
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrScript** ihb(std.ik* a)
    {
        return (kome.clr.ClrScript**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihc(std.ik* a, std.ik* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrSampleReader** ihd(std.ip* a)
    {
        return (kome.clr.ClrSampleReader**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihe(std.ip* a, std.ip* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrSampleSet** ihf(std.il* a)
    {
        return (kome.clr.ClrSampleSet**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihg(std.il* a, std.il* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrSample** ihh(std.im* a)
    {
        return (kome.clr.ClrSample**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihi(std.im* a, std.im* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrSpectrum** ihj(std.io* a)
    {
        return (kome.clr.ClrSpectrum**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihk(std.io* a, std.io* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrChromatogram** ihl(std.iq* a)
    {
        return (kome.clr.ClrChromatogram**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihm(std.iq* a, std.iq* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrXYData** ihn(std.ir* a)
    {
        return (kome.clr.ClrXYData**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool iho(std.ir* a, std.ir* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrXYDataOperation** ihp(std.it* a)
    {
        return (kome.clr.ClrXYDataOperation**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihq(std.it* a, std.it* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrDataManager** ihr(std.iu* a)
    {
        return (kome.clr.ClrDataManager**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihs(std.iu* a, std.iu* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.clr.ClrPluginFunction** iht(std.iv* a)
    {
        return (kome.clr.ClrPluginFunction**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihu(std.iv* a, std.iv* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static kome.objects.DataSet** ihv(std.iw* a)
    {
        return (kome.objects.DataSet**)(*(byte**)a + 24);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ihx(std.iw* a, std.iw* _Right)
    {
        return !(*((void**)_Right) == *((void**)a));
    }

    internal unsafe static std.@string* hoc(std.@string* a, std.@string* _Right)
    {
        return hoc(a, _Right, 0, UInt64.MaxValue);
    }

    internal unsafe static std.ii* ihz(std.jy* a, std.ii* c, kome.clr.ClrGraphics** _Keyval)
    {
        *(void**)c = iow(a, _Keyval);
        return c;
    }

    internal unsafe static std.kp* iia(std.jy* a, std.kp* c, kome.clr.ClrGraphics** _Keyval)
    {
        // iov fills c directly, and c is returned for chaining.
        iov(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.km* iig(std.km* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool iih(std.ix* a, kome.clr.ClrGraphics** _Left, kome.clr.ClrGraphics** _Right)
    {
        // Orders by the addresses stored in the two slots, not by object contents. Equal pointers
        // are not less in either direction, so such keys count as equivalent.
        return (*_Left < *_Right);
    }

    internal unsafe static std.ij* iij(std.jz* a, std.ij* c, kome.clr.ClrProgress** _Keyval)
    {
        *(void**)c = ipd(a, _Keyval);
        return c;
    }

    internal unsafe static std.kv* iik(std.jz* a, std.kv* c, kome.clr.ClrProgress** _Keyval)
    {
        ipc(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.ks* iiq(std.ks* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool iir(std.iy* a, kome.clr.ClrProgress** _Left, kome.clr.ClrProgress** _Right)
    {
        // Address ordering as in iih, applied to progress pointers.
        return (*_Left < *_Right);
    }

    internal unsafe static std.ik* iit(std.ka* a, std.ik* c, kome.clr.ClrScript** _Keyval)
    {
        *(void**)c = ipk(a, _Keyval);
        return c;
    }

    internal unsafe static std.lb* iiu(std.ka* a, std.lb* c, kome.clr.ClrScript** _Keyval)
    {
        ipj(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.ky* ija(std.ky* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ijb(std.iz* a, kome.clr.ClrScript** _Left, kome.clr.ClrScript** _Right)
    {
        return (*_Left < *_Right);
    }

    internal unsafe static std.il* ijd(std.kb* a, std.il* c, kome.clr.ClrSampleSet** _Keyval)
    {
        *(void**)c = ipr(a, _Keyval);
        return c;
    }

    internal unsafe static std.lh* ije(std.kb* a, std.lh* c, kome.clr.ClrSampleSet** _Keyval)
    {
        ipq(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.le* ijk(std.le* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ijl(std.ja* a, kome.clr.ClrSampleSet** _Left, kome.clr.ClrSampleSet** _Right)
    {
        return (*_Left < *_Right);
    }

    internal unsafe static std.im* ijn(std.kc* a, std.im* c, kome.clr.ClrSample** _Keyval)
    {
        *(void**)c = ipy(a, _Keyval);
        return c;
    }

    internal unsafe static std.ln* ijo(std.kc* a, std.ln* c, kome.clr.ClrSample** _Keyval)
    {
        ipx(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.lk* iju(std.lk* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ijv(std.jb* a, kome.clr.ClrSample** _Left, kome.clr.ClrSample** _Right)
    {
        return (*_Left < *_Right);
    }

    internal unsafe static std.io* ijx(std.kd* a, std.io* c, kome.clr.ClrSpectrum** _Keyval)
    {
        *(void**)c = iqf(a, _Keyval);
        return c;
    }

    internal unsafe static std.lt* ijy(std.kd* a, std.lt* c, kome.clr.ClrSpectrum** _Keyval)
    {
        iqe(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.lq* ike(std.lq* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ikf(std.jc* a, kome.clr.ClrSpectrum** _Left, kome.clr.ClrSpectrum** _Right)
    {
        // Compares spectrum pointers by address; the result depends only on where the objects sit.
        return (*_Left < *_Right);
    }

    internal unsafe static std.ip* ikh(std.ke* a, std.ip* c, kome.clr.ClrSampleReader** _Keyval)
    {
        *(void**)c = iqm(a, _Keyval);
        return c;
    }

    internal unsafe static std.lz* iki(std.ke* a, std.lz* c, kome.clr.ClrSampleReader** _Keyval)
    {
        iql(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.lw* iko(std.lw* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ikp(std.jd* a, kome.clr.ClrSampleReader** _Left, kome.clr.ClrSampleReader** _Right)
    {
        return (*_Left < *_Right);
    }

    internal unsafe static std.iq* ikr(std.kf* a, std.iq* c, kome.clr.ClrChromatogram** _Keyval)
    {
        *(void**)c = iqt(a, _Keyval);
        return c;
    }

    internal unsafe static std.mf* iks(std.kf* a, std.mf* c, kome.clr.ClrChromatogram** _Keyval)
    {
        iqs(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.mc* iky(std.mc* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ikz(std.je* a, kome.clr.ClrChromatogram** _Left, kome.clr.ClrChromatogram** _Right)
    {
        return (*_Left < *_Right);
    }

    internal unsafe static std.ir* ilb(std.kg* a, std.ir* c, kome.clr.ClrXYData** _Keyval)
    {
        *(void**)c = ira(a, _Keyval);
        return c;
    }

    internal unsafe static std.ml* ilc(std.kg* a, std.ml* c, kome.clr.ClrXYData** _Keyval)
    {
        iqz(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.mi* ili(std.mi* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ilj(std.jf* a, kome.clr.ClrXYData** _Left, kome.clr.ClrXYData** _Right)
    {
        // Address comparison of XY-data pointers, the same rule every comparator here uses.
        return (*_Left < *_Right);
    }

    internal unsafe static std.it* ill(std.kh* a, std.it* c, kome.clr.ClrXYDataOperation** _Keyval)
    {
        *(void**)c = irh(a, _Keyval);
        return c;
    }

    internal unsafe static std.mr* ilm(std.kh* a, std.mr* c, kome.clr.ClrXYDataOperation** _Keyval)
    {
        irg(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.mo* ils(std.mo* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ilt(std.jg* a, kome.clr.ClrXYDataOperation** _Left, kome.clr.ClrXYDataOperation** _Right)
    {
        return (*_Left < *_Right);
    }

    internal unsafe static std.iu* ilv(std.ki* a, std.iu* c, kome.clr.ClrDataManager** _Keyval)
    {
        *(void**)c = iro(a, _Keyval);
        return c;
    }

    internal unsafe static std.mx* ilw(std.ki* a, std.mx* c, kome.clr.ClrDataManager** _Keyval)
    {
        irn(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.mu* imc(std.mu* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool imd(std.jh* a, kome.clr.ClrDataManager** _Left, kome.clr.ClrDataManager** _Right)
    {
        return (*_Left < *_Right);
    }

    internal unsafe static std.iv* imf(std.kj* a, std.iv* c, kome.clr.ClrPluginFunction** _Keyval)
    {
        *(void**)c = irv(a, _Keyval);
        return c;
    }

    internal unsafe static std.ne* imh(std.kj* a, std.ne* c, kome.clr.ClrPluginFunction** _Keyval)
    {
        iru(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.nb* imn(std.nb* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool imo(std.ji* a, kome.clr.ClrPluginFunction** _Left, kome.clr.ClrPluginFunction** _Right)
    {
        return (*_Left < *_Right);
    }

    internal unsafe static std.iw* imq(std.kk* a, std.iw* c, kome.objects.DataSet** _Keyval)
    {
        *(void**)c = isb(a, _Keyval);
        return c;
    }

    internal unsafe static std.nk* imr(std.kk* a, std.nk* c, kome.objects.DataSet** _Keyval)
    {
        // isa writes into c itself, and the same c is returned.
        isa(a, c, _Keyval);
        return c;
    }

    internal unsafe static std.nh* ina(std.nh* a)
    {
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool inb(std.jj* a, kome.objects.DataSet** _Left, kome.objects.DataSet** _Right)
    {
        // Orders DataSet pointers by address, so equal pointers count as equivalent keys.
        return (*_Left < *_Right);
    }
}
