/*
 * Supplies the low-level helpers behind thirteen node-based containers whose elements are pointers
 * to objects such as ClrGraphics, ClrSpectrum or DataSet. An iterator here is a single 64-bit word
 * holding a node address: constructors write that word, equality compares it, and accessors read
 * it back as a node pointer. Each family also has a second iterator type with the same first-word
 * layout, so one can be cast to the other. Nodes are released one at a time through the imported
 * native delete, and inserts pass the result of one helper straight into a linking helper.
 * Allocator, comparator and most constructor helpers carry no data, so they return self or do
 * nothing, while the boost.kl helpers keep one word that is zeroed on construction and read back
 * with its lowest bit cleared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Binds the native delete routine exported by the C runtime DLL, called with the cdecl
	/// convention. Every node-free helper in this file goes through it, so any pointer handed to
	/// them must come from that same runtime's allocator.
	/// </summary>
	[DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// Zeroes the first word of self before isk runs with other, so isk starts from a zero word
	/// rather than whatever bytes the memory held. Self is returned so callers can keep using the
	/// object that was set up.
	/// </summary>
	[SpecialName]
	internal unsafe static boost.kl* inc(boost.kl* self, boost.kl* other)
	{
		*(long*)self = 0L;
		isk(self, other);
		return self;
	}

	/// <summary>
	/// This builds an iterator holding only the node address. The owning set argument is ignored,
	/// so two iterators over different sets compare equal when their node words match.
	/// </summary>
	internal unsafe static std.ii* inf(std.ii* self, std.kq._Node* _Pnode, std.kr* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ing(std.ii* self, std.ii* _Right)
	{
		// Equality compares the raw node addresses only. Two end iterators of the same set are
		// equal, and so are two null ones.
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Reads the first word of an nn back as a kq node pointer, the inverse of isn, which writes
	/// it. A zero word therefore yields a null node pointer.
	/// </summary>
	internal unsafe static std.kq._Node* inh(std.nn* self)
	{
		return (std.kq._Node*)(*(long*)self);
	}

	/// <summary>
	/// Same one-word layout as inf, here for kw nodes. _Plist is not stored, so nothing ties the
	/// iterator back to a container.
	/// </summary>
	internal unsafe static std.ij* inj(std.ij* self, std.kw._Node* _Pnode, std.kx* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Word equality as in ing: iterators from inj compare equal exactly when they were built from
	/// the same node address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ink(std.ij* self, std.ij* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Pairs with isp, which stores the kw node address in the first word of an no.
	/// </summary>
	internal unsafe static std.kw._Node* inl(std.no* self)
	{
		return (std.kw._Node*)(*(long*)self);
	}

	/// <summary>
	/// inm fills an ik for lc nodes. isr writes the same word into an np, and isq later hands an ik
	/// over as an np.
	/// </summary>
	internal unsafe static std.ik* inm(std.ik* self, std.lc._Node* _Pnode, std.ld* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool inn(std.ik* self, std.ik* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static std.lc._Node* ino(std.np* self)
	{
		return (std.lc._Node*)(*(long*)self);
	}

	internal unsafe static std.ip* inp(std.ip* self, std.ma._Node* _Pnode, std.mb* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool inq(std.ip* self, std.ip* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Reads back the ma node address that ist writes into an nq. No check is made, so a null word
	/// gives a null node.
	/// </summary>
	internal unsafe static std.ma._Node* inr(std.nq* self)
	{
		return (std.ma._Node*)(*(long*)self);
	}

	internal unsafe static std.il* ins(std.il* self, std.li._Node* _Pnode, std.lj* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool inu(std.il* self, std.il* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static std.li._Node* inv(std.nr* self)
	{
		return (std.li._Node*)(*(long*)self);
	}

	internal unsafe static std.im* inw(std.im* self, std.lo._Node* _Pnode, std.lp* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool inx(std.im* self, std.im* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Reads back the lo node address that isx stores. ns and im share this first-word layout,
	/// which isw relies on when it casts.
	/// </summary>
	internal unsafe static std.lo._Node* iny(std.ns* self)
	{
		return (std.lo._Node*)(*(long*)self);
	}

	internal unsafe static std.io* inz(std.io* self, std.lu._Node* _Pnode, std.lv* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ioa(std.io* self, std.io* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static std.lu._Node* iob(std.nt* self)
	{
		return (std.lu._Node*)(*(long*)self);
	}

	internal unsafe static std.iq* ioc(std.iq* self, std.mg._Node* _Pnode, std.mh* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iod(std.iq* self, std.iq* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static std.mg._Node* ioe(std.nu* self)
	{
		return (std.mg._Node*)(*(long*)self);
	}

	internal unsafe static std.ir* iof(std.ir* self, std.mm._Node* _Pnode, std.mn* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iog(std.ir* self, std.ir* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// This is the reader for mm nodes. itd and iof both write the address it returns, one into an
	/// nv and one into an ir.
	/// </summary>
	internal unsafe static std.mm._Node* ioh(std.nv* self)
	{
		return (std.mm._Node*)(*(long*)self);
	}

	internal unsafe static std.it* ioi(std.it* self, std.ms._Node* _Pnode, std.mt* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ioj(std.it* self, std.it* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static std.ms._Node* iok(std.nw* self)
	{
		return (std.ms._Node*)(*(long*)self);
	}

	internal unsafe static std.iu* iol(std.iu* self, std.my._Node* _Pnode, std.na* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iom(std.iu* self, std.iu* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static std.my._Node* ion(std.nx* self)
	{
		return (std.my._Node*)(*(long*)self);
	}

	internal unsafe static std.iv* ioo(std.iv* self, std.nf._Node* _Pnode, std.ng* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool iop(std.iv* self, std.iv* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Reads the nf node address that itj writes into an ny.
	/// </summary>
	internal unsafe static std.nf._Node* ioq(std.ny* self)
	{
		return (std.nf._Node*)(*(long*)self);
	}

	internal unsafe static std.iw* ior(std.iw* self, std.nl._Node* _Pnode, std.nm* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Unlike ior, this takes no node: it passes self to itl viewed as an nz. That works because iw
	/// and nz both keep the node address in their first word, as ior and itk write it.
	/// </summary>
	internal unsafe static std.iw* ihw(std.iw* self)
	{
		itl((std.nz*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ios(std.iw* self, std.iw* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// Reads the nl node word written by itk or, through the same layout, by ior.
	/// </summary>
	internal unsafe static std.nl._Node* iot(std.nz* self)
	{
		return (std.nl._Node*)(*(long*)self);
	}

	/// <summary>
	/// Reinterprets the node address as the address of the node's first pointer-sized field, so
	/// writing through the result overwrites that field. A null node yields a null result.
	/// </summary>
	internal unsafe static std.kq._Node** ioy(std.kq._Node* _Pnode)
	{
		return (std.kq._Node**)_Pnode;
	}

	/// <summary>
	/// The argument comes back unchanged, giving callers the same ClrGraphics slot address they
	/// passed in.
	/// </summary>
	internal unsafe static kome.clr.ClrGraphics** ioz(kome.clr.ClrGraphics** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Nothing is read from other and self is returned untouched, so assigning one km to another
	/// changes no memory.
	/// </summary>
	[SpecialName]
	internal unsafe static std.km* iig(std.km* self, std.km* other)
	{
		return self;
	}

	/// <summary>
	/// This frees one set node through the native delete. The count argument is ignored, so this
	/// is only valid for a single node that came from operator new.
	/// </summary>
	internal unsafe static void ipa(std.ob* self, std.kq._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.kw._Node** ipf(std.kw._Node* _Pnode)
	{
		return (std.kw._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrProgress** ipg(kome.clr.ClrProgress** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.ks* iiq(std.ks* self, std.ks* other)
	{
		return self;
	}

	/// <summary>
	/// Frees one kw node through delete. As in ipa, _Count plays no part, so this suits only a
	/// single node.
	/// </summary>
	internal unsafe static void iph(std.od* self, std.kw._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Same reinterpretation as ioy, for lc nodes: the result addresses the node's first word.
	/// </summary>
	internal unsafe static std.lc._Node** ipm(std.lc._Node* _Pnode)
	{
		return (std.lc._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrScript** ipn(kome.clr.ClrScript** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.ky* ija(std.ky* self, std.ky* other)
	{
		return self;
	}

	internal unsafe static void ipo(std.of* self, std.lc._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.li._Node** ipt(std.li._Node* _Pnode)
	{
		return (std.li._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrSampleSet** ipu(kome.clr.ClrSampleSet** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.le* ijk(std.le* self, std.le* other)
	{
		return self;
	}

	internal unsafe static void ipv(std.oh* self, std.li._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Gives the address of an lo node's first field. The node pointer itself is not dereferenced
	/// here, so null passes through as null.
	/// </summary>
	internal unsafe static std.lo._Node** iqa(std.lo._Node* _Pnode)
	{
		return (std.lo._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrSample** iqb(kome.clr.ClrSample** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.lk* iju(std.lk* self, std.lk* other)
	{
		return self;
	}

	internal unsafe static void iqc(std.oj* self, std.lo._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.lu._Node** iqh(std.lu._Node* _Pnode)
	{
		return (std.lu._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrSpectrum** iqi(kome.clr.ClrSpectrum** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.lq* ike(std.lq* self, std.lq* other)
	{
		return self;
	}

	internal unsafe static void iqj(std.ol* self, std.lu._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Same field-address cast for ma nodes as ioy performs for kq nodes.
	/// </summary>
	internal unsafe static std.ma._Node** iqo(std.ma._Node* _Pnode)
	{
		return (std.ma._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrSampleReader** iqp(kome.clr.ClrSampleReader** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.lw* iko(std.lw* self, std.lw* other)
	{
		return self;
	}

	internal unsafe static void iqq(std.oo* self, std.ma._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.mg._Node** iqv(std.mg._Node* _Pnode)
	{
		return (std.mg._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrChromatogram** iqw(kome.clr.ClrChromatogram** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.mc* iky(std.mc* self, std.mc* other)
	{
		return self;
	}

	internal unsafe static void iqx(std.os* self, std.mg._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.mm._Node** irc(std.mm._Node* _Pnode)
	{
		return (std.mm._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrXYData** ird(kome.clr.ClrXYData** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.mi* ili(std.mi* self, std.mi* other)
	{
		return self;
	}

	internal unsafe static void ire(std.ou* self, std.mm._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// ms nodes get the same first-field view as the other families.
	/// </summary>
	internal unsafe static std.ms._Node** irj(std.ms._Node* _Pnode)
	{
		return (std.ms._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrXYDataOperation** irk(kome.clr.ClrXYDataOperation** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.mo* ils(std.mo* self, std.mo* other)
	{
		return self;
	}

	internal unsafe static void irl(std.ow* self, std.ms._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static std.my._Node** irq(std.my._Node* _Pnode)
	{
		return (std.my._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrDataManager** irr(kome.clr.ClrDataManager** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.mu* imc(std.mu* self, std.mu* other)
	{
		return self;
	}

	internal unsafe static void irs(std.oy* self, std.my._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Field-address cast for nf nodes, matching the other families.
	/// </summary>
	internal unsafe static std.nf._Node** irx(std.nf._Node* _Pnode)
	{
		return (std.nf._Node**)_Pnode;
	}

	internal unsafe static kome.clr.ClrPluginFunction** iry(kome.clr.ClrPluginFunction** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.nb* imn(std.nb* self, std.nb* other)
	{
		return self;
	}

	internal unsafe static void irz(std.pa* self, std.nf._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Field-address cast for nl nodes, the node type whose iterators ior and itk build.
	/// </summary>
	internal unsafe static std.nl._Node** ise(std.nl._Node* _Pnode)
	{
		return (std.nl._Node**)_Pnode;
	}

	internal unsafe static kome.objects.DataSet** ish(kome.objects.DataSet** _Val)
	{
		return _Val;
	}

	[SpecialName]
	internal unsafe static std.nh* ina(std.nh* self, std.nh* other)
	{
		return self;
	}

	internal unsafe static void isi(std.pc* self, std.nl._Node* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Clears the lowest bit of the stored word before treating it as a vtable pointer, so a word
	/// of 0x1005 yields 0x1004. A zero word, as either inc overload leaves it, yields null.
	/// </summary>
	internal unsafe static boost.detail.function.vtable_base* isj(boost.kl* self)
	{
		return (boost.detail.function.vtable_base*)((*(long*)self) & -2L);
	}

	/// <summary>
	/// Writes only the first word, the same step the two-argument inc takes before isk. Afterwards
	/// isj returns null for this object.
	/// </summary>
	internal unsafe static boost.kl* inc(boost.kl* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Stores the kq node address as the first word, which inh reads back. _Plist is not kept, so
	/// nn and ii iterators built from the same node hold identical words.
	/// </summary>
	internal unsafe static std.nn* isn(std.nn* self, std.kq._Node* _Pnode, std.kr* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.no* isp(std.no* self, std.kw._Node* _Pnode, std.kx* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.np* isr(std.np* self, std.lc._Node* _Pnode, std.ld* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Writes the ma node address that inr later returns.
	/// </summary>
	internal unsafe static std.nq* ist(std.nq* self, std.ma._Node* _Pnode, std.mb* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.nr* isv(std.nr* self, std.li._Node* _Pnode, std.lj* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.ns* isx(std.ns* self, std.lo._Node* _Pnode, std.lp* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.nt* isz(std.nt* self, std.lu._Node* _Pnode, std.lv* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.nu* itb(std.nu* self, std.mg._Node* _Pnode, std.mh* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.nv* itd(std.nv* self, std.mm._Node* _Pnode, std.mn* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Writes the ms node address that iok later returns.
	/// </summary>
	internal unsafe static std.nw* itf(std.nw* self, std.ms._Node* _Pnode, std.mt* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.nx* ith(std.nx* self, std.my._Node* _Pnode, std.na* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.ny* itj(std.ny* self, std.nf._Node* _Pnode, std.ng* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Writes the nl node address that iot returns. ior writes the same word into an iw, which lets
	/// ihw pass an iw to itl as an nz.
	/// </summary>
	internal unsafe static std.nz* itk(std.nz* self, std.nl._Node* _Pnode, std.nm* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// The set constructor keeps nothing of its comparator and allocator, which hold no state. The
	/// head node and the size must therefore be set up by the caller.
	/// </summary>
	internal unsafe static std.kq* ity(std.kq* self, std.ix* _Parg, std.km* _Al)
	{
		return self;
	}

	/// <summary>
	/// Like ity, returns self with nothing written; neither _Parg nor _Al is read.
	/// </summary>
	internal unsafe static std.kw* iul(std.kw* self, std.iy* _Parg, std.ks* _Al)
	{
		return self;
	}

	internal unsafe static std.lc* iuy(std.lc* self, std.iz* _Parg, std.ky* _Al)
	{
		return self;
	}

	internal unsafe static std.li* ivl(std.li* self, std.ja* _Parg, std.le* _Al)
	{
		return self;
	}

	internal unsafe static std.lo* ivy(std.lo* self, std.jb* _Parg, std.lk* _Al)
	{
		return self;
	}

	internal unsafe static std.lu* iwl(std.lu* self, std.jc* _Parg, std.lq* _Al)
	{
		return self;
	}

	internal unsafe static std.ma* iwy(std.ma* self, std.jd* _Parg, std.lw* _Al)
	{
		return self;
	}

	internal unsafe static std.mg* ixl(std.mg* self, std.je* _Parg, std.mc* _Al)
	{
		return self;
	}

	internal unsafe static std.mm* ixy(std.mm* self, std.jf* _Parg, std.mi* _Al)
	{
		return self;
	}

	internal unsafe static std.ms* iyl(std.ms* self, std.jg* _Parg, std.mo* _Al)
	{
		return self;
	}

	internal unsafe static std.my* iyy(std.my* self, std.jh* _Parg, std.mu* _Al)
	{
		return self;
	}

	internal unsafe static std.nf* izl(std.nf* self, std.ji* _Parg, std.nb* _Al)
	{
		return self;
	}

	/// <summary>
	/// The nl constructor helper also returns self with no bytes written.
	/// </summary>
	internal unsafe static std.nl* izs(std.nl* self, std.jj* _Parg, std.nh* _Al)
	{
		return self;
	}

	/// <summary>
	/// Passes self to jah as an nn. The cast depends on ii and nn both holding the kq node address
	/// in their first word, as inf and isn each write it.
	/// </summary>
	internal unsafe static std.ii* ism(std.ii* self)
	{
		jah((std.nn*)self);
		return self;
	}

	internal unsafe static std.ij* iso(std.ij* self)
	{
		jai((std.no*)self);
		return self;
	}

	internal unsafe static std.ik* isq(std.ik* self)
	{
		jaj((std.np*)self);
		return self;
	}

	internal unsafe static std.ip* iss(std.ip* self)
	{
		jak((std.nq*)self);
		return self;
	}

	internal unsafe static std.il* isu(std.il* self)
	{
		jal((std.nr*)self);
		return self;
	}

	/// <summary>
	/// Same cast pattern for the lo family: an im is handed to jam as an ns.
	/// </summary>
	internal unsafe static std.im* isw(std.im* self)
	{
		jam((std.ns*)self);
		return self;
	}

	internal unsafe static std.io* isy(std.io* self)
	{
		jan((std.nt*)self);
		return self;
	}

	internal unsafe static std.iq* ita(std.iq* self)
	{
		jao((std.nu*)self);
		return self;
	}

	internal unsafe static std.ir* itc(std.ir* self)
	{
		jap((std.nv*)self);
		return self;
	}

	internal unsafe static std.it* ite(std.it* self)
	{
		jaq((std.nw*)self);
		return self;
	}

	internal unsafe static std.iu* itg(std.iu* self)
	{
		jar((std.nx*)self);
		return self;
	}

	internal unsafe static std.iv* iti(std.iv* self)
	{
		jas((std.ny*)self);
		return self;
	}

	/// <summary>
	/// Takes _Parg by value and discards it; self is returned with no bytes written.
	/// </summary>
	internal unsafe static std.oa* izu(std.oa* self, std.ix _Parg)
	{
		return self;
	}

	internal unsafe static std.oc* izv(std.oc* self, std.iy _Parg)
	{
		return self;
	}

	internal unsafe static std.oe* izw(std.oe* self, std.iz _Parg)
	{
		return self;
	}

	internal unsafe static std.og* izx(std.og* self, std.ja _Parg)
	{
		return self;
	}

	internal unsafe static std.oi* izy(std.oi* self, std.jb _Parg)
	{
		return self;
	}

	internal unsafe static std.ok* izz(std.ok* self, std.jc _Parg)
	{
		return self;
	}

	internal unsafe static std.om* jaa(std.om* self, std.jd _Parg)
	{
		return self;
	}

	/// <summary>
	/// As izu, for an oq made from a je: the value argument is copied in and dropped.
	/// </summary>
	internal unsafe static std.oq* jab(std.oq* self, std.je _Parg)
	{
		return self;
	}

	internal unsafe static std.ot* jac(std.ot* self, std.jf _Parg)
	{
		return self;
	}

	internal unsafe static std.ov* jad(std.ov* self, std.jg _Parg)
	{
		return self;
	}

	internal unsafe static std.ox* jae(std.ox* self, std.jh _Parg)
	{
		return self;
	}

	internal unsafe static std.oz* jaf(std.oz* self, std.ji _Parg)
	{
		return self;
	}

	internal unsafe static std.pb* jag(std.pb* self, std.jj _Parg)
	{
		return self;
	}

	/// <summary>
	/// This inserts the value into the set, in the new node that jiv builds. The false
	/// argument is passed through to jeh, and the iterator is written into the caller-supplied
	/// result, which is also returned.
	/// </summary>
	internal unsafe static std.pe* jat(std.jy* self, std.pe* result, kome.clr.ClrGraphics** _Val)
	{
		jeh(self, result, jiv((std.kr*)self, _Val), false);
		return result;
	}

	/// <summary>
	/// Same shape as jat for ClrProgress slots. jix receives self viewed as a kx along with _Val,
	/// and its result goes to jej as the third argument, with false as the fourth.
	/// </summary>
	internal unsafe static std.pf* jau(std.jz* self, std.pf* result, kome.clr.ClrProgress** _Val)
	{
		jej(self, result, jix((std.kx*)self, _Val), false);
		return result;
	}

	internal unsafe static std.pg* jav(std.ka* self, std.pg* result, kome.clr.ClrScript** _Val)
	{
		jel(self, result, jiz((std.ld*)self, _Val), false);
		return result;
	}

	internal unsafe static std.ph* jaw(std.kb* self, std.ph* result, kome.clr.ClrSampleSet** _Val)
	{
		jen(self, result, jjb((std.lj*)self, _Val), false);
		return result;
	}

	internal unsafe static std.pi* jax(std.kc* self, std.pi* result, kome.clr.ClrSample** _Val)
	{
		jep(self, result, jjd((std.lp*)self, _Val), false);
		return result;
	}

	internal unsafe static std.pj* jay(std.kd* self, std.pj* result, kome.clr.ClrSpectrum** _Val)
	{
		jer(self, result, jjf((std.lv*)self, _Val), false);
		return result;
	}

	internal unsafe static std.pk* jaz(std.ke* self, std.pk* result, kome.clr.ClrSampleReader** _Val)
	{
		jet(self, result, jjh((std.mb*)self, _Val), false);
		return result;
	}

	/// <summary>
	/// The ClrChromatogram variant: jjj sees self as an mh, the same type that ioc and itb take as
	/// the list for mg iterators.
	/// </summary>
	internal unsafe static std.pl* jba(std.kf* self, std.pl* result, kome.clr.ClrChromatogram** _Val)
	{
		jev(self, result, jjj((std.mh*)self, _Val), false);
		return result;
	}

	internal unsafe static std.pm* jbb(std.kg* self, std.pm* result, kome.clr.ClrXYData** _Val)
	{
		jex(self, result, jjl((std.mn*)self, _Val), false);
		return result;
	}

	internal unsafe static std.pn* jbc(std.kh* self, std.pn* result, kome.clr.ClrXYDataOperation** _Val)
	{
		jez(self, result, jjn((std.mt*)self, _Val), false);
		return result;
	}

	internal unsafe static std.po* jbd(std.ki* self, std.po* result, kome.clr.ClrDataManager** _Val)
	{
		jfb(self, result, jjp((std.na*)self, _Val), false);
		return result;
	}

	internal unsafe static std.pp* jbe(std.kj* self, std.pp* result, kome.clr.ClrPluginFunction** _Val)
	{
		jfd(self, result, jjr((std.ng*)self, _Val), false);
		return result;
	}

	internal unsafe static std.pq* jbf(std.kk* self, std.pq* result, kome.objects.DataSet** _Val)
	{
		// The DataSet variant: jjt sees self as an nm, the list type that ior and itk accept for
		// nl iterators.
		jff(self, result, jjt((std.nm*)self, _Val), false);
		return result;
	}

	/// <summary>
	/// Returns the DataSet slot address unchanged.
	/// </summary>
	internal unsafe static kome.objects.DataSet** jbt(kome.objects.DataSet** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Writes nothing at _Pdest, so the slot keeps the value it already had; _Alval is not read.
	/// </summary>
	internal unsafe static void jbu(std.nh* _Alval, kome.objects.DataSet** _Pdest)
	{
	}

	/// <summary>
	/// Swaps two bytes through a temporary: with *_Left = 3 and *_Right = -7 the result is -7 and
	/// 3. When both pointers address the same byte, its value stays the same.
	/// </summary>
	internal unsafe static void jbv(sbyte* _Left, sbyte* _Right)
	{
		sbyte temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal unsafe static kome.clr.ClrGraphics** jbw(kome.clr.ClrGraphics** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Like jbu for ClrGraphics slots: nothing is written, so a pointer already stored there is
	/// kept.
	/// </summary>
	internal unsafe static void jbx(std.km* _Alval, kome.clr.ClrGraphics** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrProgress** jbz(kome.clr.ClrProgress** _Val)
	{
		return _Val;
	}

	internal unsafe static void jca(std.ks* _Alval, kome.clr.ClrProgress** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrScript** jcc(kome.clr.ClrScript** _Val)
	{
		return _Val;
	}

	internal unsafe static void jcd(std.ky* _Alval, kome.clr.ClrScript** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrSampleSet** jcf(kome.clr.ClrSampleSet** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// ClrSampleSet slots get the same no-op treatment; no memory behind _Pdest changes.
	/// </summary>
	internal unsafe static void jcg(std.le* _Alval, kome.clr.ClrSampleSet** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrSample** jci(kome.clr.ClrSample** _Val)
	{
		return _Val;
	}

	internal unsafe static void jcj(std.lk* _Alval, kome.clr.ClrSample** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrSpectrum** jcl(kome.clr.ClrSpectrum** _Val)
	{
		return _Val;
	}

	internal unsafe static void jcm(std.lq* _Alval, kome.clr.ClrSpectrum** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrSampleReader** jco(kome.clr.ClrSampleReader** _Val)
	{
		return _Val;
	}

	internal unsafe static void jcp(std.lw* _Alval, kome.clr.ClrSampleReader** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrChromatogram** jcr(kome.clr.ClrChromatogram** _Val)
	{
		return _Val;
	}

	internal unsafe static void jcs(std.mc* _Alval, kome.clr.ClrChromatogram** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrXYData** jcu(kome.clr.ClrXYData** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// No write for ClrXYData slots either; the stored pointer is left as it is.
	/// </summary>
	internal unsafe static void jcv(std.mi* _Alval, kome.clr.ClrXYData** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrXYDataOperation** jcx(kome.clr.ClrXYDataOperation** _Val)
	{
		return _Val;
	}

	internal unsafe static void jcy(std.mo* _Alval, kome.clr.ClrXYDataOperation** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrDataManager** jda(kome.clr.ClrDataManager** _Val)
	{
		return _Val;
	}

	internal unsafe static void jdb(std.mu* _Alval, kome.clr.ClrDataManager** _Pdest)
	{
	}

	internal unsafe static kome.clr.ClrPluginFunction** jdd(kome.clr.ClrPluginFunction** _Val)
	{
		return _Val;
	}

	internal unsafe static void jde(std.nb* _Alval, kome.clr.ClrPluginFunction** _Pdest)
	{
	}

	/// <summary>
	/// Builds an ob from a km by returning self untouched. ipa never reads its ob argument, so
	/// nothing from the km is needed there.
	/// </summary>
	internal unsafe static std.ob* jdh(std.ob* self, std.km* other)
	{
		return self;
	}

	internal unsafe static std.od* jdj(std.od* self, std.ks* other)
	{
		return self;
	}

	internal unsafe static std.of* jdl(std.of* self, std.ky* other)
	{
		return self;
	}

	internal unsafe static std.oh* jdn(std.oh* self, std.le* other)
	{
		return self;
	}

	internal unsafe static std.oj* jdp(std.oj* self, std.lk* other)
	{
		return self;
	}

	internal unsafe static std.ol* jdr(std.ol* self, std.lq* other)
	{
		return self;
	}

	/// <summary>
	/// The oo taken by iqq is made from an lw the same way, with no bytes copied.
	/// </summary>
	internal unsafe static std.oo* jdt(std.oo* self, std.lw* other)
	{
		return self;
	}

	internal unsafe static std.os* jdv(std.os* self, std.mc* other)
	{
		return self;
	}

	internal unsafe static std.ou* jdx(std.ou* self, std.mi* other)
	{
		return self;
	}

	internal unsafe static std.ow* jdz(std.ow* self, std.mo* other)
	{
		return self;
	}

	internal unsafe static std.oy* jeb(std.oy* self, std.mu* other)
	{
		return self;
	}

	internal unsafe static std.pa* jed(std.pa* self, std.nb* other)
	{
		return self;
	}

	internal unsafe static std.pc* jef(std.pc* self, std.nh* other)
	{
		return self;
	}

	/// <summary>
	/// Deallocating the element storage is a no-op here. Element slots live inside set nodes, and
	/// those nodes are freed by the node-delete helpers instead.
	/// </summary>
	internal unsafe static void jei(std.km* self, kome.clr.ClrGraphics** _Ptr)
	{
	}

	/// <summary>
	/// Empty like jei: the slot pointer is neither read nor freed, so the ClrProgress object it
	/// names is untouched.
	/// </summary>
	internal unsafe static void jek(std.ks* self, kome.clr.ClrProgress** _Ptr)
	{
	}

	internal unsafe static void jem(std.ky* self, kome.clr.ClrScript** _Ptr)
	{
	}

	internal unsafe static void jeo(std.le* self, kome.clr.ClrSampleSet** _Ptr)
	{
	}

	internal unsafe static void jeq(std.lk* self, kome.clr.ClrSample** _Ptr)
	{
	}

	internal unsafe static void jes(std.lq* self, kome.clr.ClrSpectrum** _Ptr)
	{
	}

	internal unsafe static void jeu(std.lw* self, kome.clr.ClrSampleReader** _Ptr)
	{
	}

	internal unsafe static void jew(std.mc* self, kome.clr.ClrChromatogram** _Ptr)
	{
	}

	/// <summary>
	/// Also does nothing for ClrXYData slots.
	/// </summary>
	internal unsafe static void jey(std.mi* self, kome.clr.ClrXYData** _Ptr)
	{
	}

	internal unsafe static void jfa(std.mo* self, kome.clr.ClrXYDataOperation** _Ptr)
	{
	}

	internal unsafe static void jfc(std.mu* self, kome.clr.ClrDataManager** _Ptr)
	{
	}

	internal unsafe static void jfe(std.nb* self, kome.clr.ClrPluginFunction** _Ptr)
	{
	}

	internal unsafe static void jfg(std.nh* self, kome.objects.DataSet** _Ptr)
	{
	}

	/// <summary>
	/// Hands self to jhh as an nn, the same reinterpretation ism uses with jah; only the helper
	/// called differs.
	/// </summary>
	internal unsafe static std.ii* jfu(std.ii* self)
	{
		jhh((std.nn*)self);
		return self;
	}

	internal unsafe static std.ij* jfv(std.ij* self)
	{
		jhi((std.no*)self);
		return self;
	}

	internal unsafe static std.ik* jfw(std.ik* self)
	{
		jhj((std.np*)self);
		return self;
	}

	internal unsafe static std.ip* jfx(std.ip* self)
	{
		jhk((std.nq*)self);
		return self;
	}

	internal unsafe static std.il* jfy(std.il* self)
	{
		jhl((std.nr*)self);
		return self;
	}

	/// <summary>
	/// The same im to ns cast, now feeding jhm instead of jam.
	/// </summary>
	internal unsafe static std.im* jfz(std.im* self)
	{
		jhm((std.ns*)self);
		return self;
	}

	internal unsafe static std.io* jga(std.io* self)
	{
		jhn((std.nt*)self);
		return self;
	}

	internal unsafe static std.iq* jgb(std.iq* self)
	{
		jho((std.nu*)self);
		return self;
	}

	/// <summary>
	/// Passes an ir to jhp as an nv. Both hold the mm node address that ioh reads, as iof and itd
	/// write it.
	/// </summary>
	internal unsafe static std.ir* jgc(std.ir* self)
	{
		jhp((std.nv*)self);
		return self;
	}
}
