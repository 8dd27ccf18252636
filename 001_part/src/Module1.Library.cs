/*
 * Static wrappers over native standard-library and Boost members, each taking its object as a raw
 * pointer. The thirteen pointer sets share one generic tree code. Every set wrapper passes the key
 * as the 64-bit value behind its pointer argument and casts the set or result to the form that
 * code takes. An insert wrapper hands any node the tree did not link to that set's own node free.
 * The iterator steps move a one-word iterator in place and return it, so calls can be chained.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// The destructor of std::exception: frees the what-string when the exception owns it, with
	/// the C runtime's free, and clears both fields.
	/// </summary>
	internal unsafe static void lnk(std.exception* self)
	{
		_Tidy(self);
	}

	/// <summary>
	/// _Incref of the locale implementation at _Ptr: adds one to its reference count, the word
	/// after its vtable, which stops at its largest value.
	/// </summary>
	internal unsafe static void lms(long _Ptr)
	{
		_Incref((void*)_Ptr);
	}

	/// <summary>
	/// assign_to_own: copies the function object other into self. An empty other leaves self as it
	/// is; a functor whose vtable word has the trivial bit set is copied word for word, and any
	/// other is cloned into self's buffer by the manager that isj finds.
	/// </summary>
	internal unsafe static void isk(boost.kl* self, boost.kl* other)
	{
		if (iae((boost.function_base*)other))
		{
			return;
		}
		*(long*)self = *(long*)other;
		if (iaf((boost.function_base*)self))
		{
			((long*)self)[1] = ((long*)other)[1];
			((long*)self)[2] = ((long*)other)[2];
		}
		else
		{
			// manager(in buffer, out buffer, operation); operation 0 asks for a clone.
			var manager = (delegate* unmanaged[Cdecl]<void*, void*, int, void>)(*(void**)isj(self));
			// Both buffers start one word past the vtable word. A test manager that multiplies by
			// ten turns other's 3 and 4 into self's 30 and 40.
			manager((long*)other + 1, (long*)self + 1, 0);
		}
	}

	/// <summary>
	/// The destructor of ClrPluginFunction, which holds nothing of its own to release; iax frees
	/// the memory after it.
	/// </summary>
	internal unsafe static void jvh(kome.clr.ClrPluginFunction* self)
	{
	}

	/// <summary>
	/// assign(_Right, _Roff, _Count): the _Count characters of _Right from _Roff on, cut to what is
	/// left. An offset past the end throws ArgumentOutOfRangeException. A heap buffer that a
	/// outgrew goes back through hos.
	/// </summary>
	internal unsafe static std.@string* hoc(std.@string* a, std.@string* _Right, UInt64 _Roff, UInt64 _Count)
	{
		// Whatever non-null buffer _Assign returns is given to hos. For "spectrum of sample 12 at
		// 3.5 minutes", offset 12 with count 9 gives "sample 12", and offset 25 with count 100 is
		// cut to the 11 characters left.
		SByte* old = _Assign(a, _Right, _Roff, _Count);
		if (old != null)
		{
			hos((std.ds*)a, old, 0);
		}
		return a;
	}

	// The members of the thirteen sets' trees, each a call into the tree code of Module1.Std.cs.
	// _Lbound, _Eqrange, _Buynode and _Linsert, set by set; a key already present frees the new
	// node through the set's node free.

	internal unsafe static std.kq._Node* iow(std.jy* self, kome.clr.ClrGraphics** _Keyval)
	{
		// The key is passed as the pointer's own value, so lookups order by address. In the tests,
		// 0x1800 finds the node of 0x2000.
		return (std.kq._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.kp* iov(std.jy* self, std.kp* result, kome.clr.ClrGraphics** _Keyval)
	{
		// _Eqrange writes two node words into result. For 0x2000 among 0x1000, 0x2000 and 0x3000,
		// the tests get the nodes of 0x2000 and 0x3000.
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.kq._Node* jiv(std.kr* self, kome.clr.ClrGraphics** _Val)
	{
		// _Buynode is given the set's node base and builds a 40-byte node; for the ClrSpectrum set
		// the tests find the stored value word at byte 24.
		return (std.kq._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pe* jeh(std.jy* self, std.pe* result, std.kq._Node* _Node, bool _Leftish)
	{
		// On false the node was not linked, so it goes to the set's node free with a count of one.
		// result, filled by _Linsert, is returned in both cases.
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			// The set pointer fills the node free's first parameter; the tests call ipa with null
			// there.
			ipa((std.ob*)self, _Node, 1);
		}
		return result;
	}

	/// <summary>
	/// The ClrProgress set repeats the same four steps over jz and its node base kx.
	/// </summary>
	internal unsafe static std.kw._Node* ipd(std.jz* self, kome.clr.ClrProgress** _Keyval)
	{
		return (std.kw._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.kv* ipc(std.jz* self, std.kv* result, kome.clr.ClrProgress** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.kw._Node* jix(std.kx* self, kome.clr.ClrProgress** _Val)
	{
		return (std.kw._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pf* jej(std.jz* self, std.pf* result, std.kw._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			iph((std.od*)self, _Node, 1);
		}
		return result;
	}

	internal unsafe static std.lc._Node* ipk(std.ka* self, kome.clr.ClrScript** _Keyval)
	{
		return (std.lc._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.lb* ipj(std.ka* self, std.lb* result, kome.clr.ClrScript** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.lc._Node* jiz(std.ld* self, kome.clr.ClrScript** _Val)
	{
		return (std.lc._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pg* jel(std.ka* self, std.pg* result, std.lc._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			ipo((std.of*)self, _Node, 1);
		}
		return result;
	}

	internal unsafe static std.li._Node* ipr(std.kb* self, kome.clr.ClrSampleSet** _Keyval)
	{
		return (std.li._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.lh* ipq(std.kb* self, std.lh* result, kome.clr.ClrSampleSet** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.li._Node* jjb(std.lj* self, kome.clr.ClrSampleSet** _Val)
	{
		return (std.li._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.ph* jen(std.kb* self, std.ph* result, std.li._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			ipv((std.oh*)self, _Node, 1);
		}
		return result;
	}

	internal unsafe static std.lo._Node* ipy(std.kc* self, kome.clr.ClrSample** _Keyval)
	{
		return (std.lo._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.ln* ipx(std.kc* self, std.ln* result, kome.clr.ClrSample** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.lo._Node* jjd(std.lp* self, kome.clr.ClrSample** _Val)
	{
		return (std.lo._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pi* jep(std.kc* self, std.pi* result, std.lo._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			iqc((std.oj*)self, _Node, 1);
		}
		return result;
	}

	/// <summary>
	/// The ClrSpectrum set, the one the example fills, with kd as the set and lv as the node base
	/// passed to _Buynode.
	/// </summary>
	internal unsafe static std.lu._Node* iqf(std.kd* self, kome.clr.ClrSpectrum** _Keyval)
	{
		return (std.lu._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.lt* iqe(std.kd* self, std.lt* result, kome.clr.ClrSpectrum** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.lu._Node* jjf(std.lv* self, kome.clr.ClrSpectrum** _Val)
	{
		return (std.lu._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pj* jer(std.kd* self, std.pj* result, std.lu._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			iqj((std.ol*)self, _Node, 1);
		}
		return result;
	}

	internal unsafe static std.ma._Node* iqm(std.ke* self, kome.clr.ClrSampleReader** _Keyval)
	{
		return (std.ma._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.lz* iql(std.ke* self, std.lz* result, kome.clr.ClrSampleReader** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.ma._Node* jjh(std.mb* self, kome.clr.ClrSampleReader** _Val)
	{
		return (std.ma._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pk* jet(std.ke* self, std.pk* result, std.ma._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			iqq((std.oo*)self, _Node, 1);
		}
		return result;
	}

	/// <summary>
	/// The ClrChromatogram set: kf, mh and node free iqx.
	/// </summary>
	internal unsafe static std.mg._Node* iqt(std.kf* self, kome.clr.ClrChromatogram** _Keyval)
	{
		return (std.mg._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.mf* iqs(std.kf* self, std.mf* result, kome.clr.ClrChromatogram** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.mg._Node* jjj(std.mh* self, kome.clr.ClrChromatogram** _Val)
	{
		return (std.mg._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pl* jev(std.kf* self, std.pl* result, std.mg._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			iqx((std.os*)self, _Node, 1);
		}
		return result;
	}

	internal unsafe static std.mm._Node* ira(std.kg* self, kome.clr.ClrXYData** _Keyval)
	{
		return (std.mm._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.ml* iqz(std.kg* self, std.ml* result, kome.clr.ClrXYData** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.mm._Node* jjl(std.mn* self, kome.clr.ClrXYData** _Val)
	{
		return (std.mm._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pm* jex(std.kg* self, std.pm* result, std.mm._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			ire((std.ou*)self, _Node, 1);
		}
		return result;
	}

	internal unsafe static std.ms._Node* irh(std.kh* self, kome.clr.ClrXYDataOperation** _Keyval)
	{
		return (std.ms._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.mr* irg(std.kh* self, std.mr* result, kome.clr.ClrXYDataOperation** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.ms._Node* jjn(std.mt* self, kome.clr.ClrXYDataOperation** _Val)
	{
		return (std.ms._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pn* jez(std.kh* self, std.pn* result, std.ms._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			irl((std.ow*)self, _Node, 1);
		}
		return result;
	}

	internal unsafe static std.my._Node* iro(std.ki* self, kome.clr.ClrDataManager** _Keyval)
	{
		return (std.my._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.mx* irn(std.ki* self, std.mx* result, kome.clr.ClrDataManager** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.my._Node* jjp(std.na* self, kome.clr.ClrDataManager** _Val)
	{
		return (std.my._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.po* jfb(std.ki* self, std.po* result, std.my._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			irs((std.oy*)self, _Node, 1);
		}
		return result;
	}

	/// <summary>
	/// The ClrPluginFunction set, whose node free is irz.
	/// </summary>
	internal unsafe static std.nf._Node* irv(std.kj* self, kome.clr.ClrPluginFunction** _Keyval)
	{
		return (std.nf._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.ne* iru(std.kj* self, std.ne* result, kome.clr.ClrPluginFunction** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.nf._Node* jjr(std.ng* self, kome.clr.ClrPluginFunction** _Val)
	{
		return (std.nf._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pp* jfd(std.kj* self, std.pp* result, std.nf._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			irz((std.pa*)self, _Node, 1);
		}
		return result;
	}

	/// <summary>
	/// The DataSet set, the one set whose key type lies outside kome.clr; the tests exercise its
	/// node free isi on a 40-byte block.
	/// </summary>
	internal unsafe static std.nl._Node* isb(std.kk* self, kome.objects.DataSet** _Keyval)
	{
		return (std.nl._Node*)_Lbound(self, *(long*)_Keyval);
	}

	internal unsafe static std.nk* isa(std.kk* self, std.nk* result, kome.objects.DataSet** _Keyval)
	{
		_Eqrange(self, (long*)result, *(long*)_Keyval);
		return result;
	}

	internal unsafe static std.nl._Node* jjt(std.nm* self, kome.objects.DataSet** _Val)
	{
		return (std.nl._Node*)_Buynode(self, *(long*)_Val);
	}

	internal unsafe static std.pq* jff(std.kk* self, std.pq* result, std.nl._Node* _Node, bool _Leftish)
	{
		if (!_Linsert(self, (long*)result, (long)_Node, _Leftish))
		{
			isi((std.pc*)self, _Node, 1);
		}
		return result;
	}

	// Stepping the sets' const iterators forward (_Inc) and back (_Dec).

	internal unsafe static std.nn* jah(std.nn* self)
	{
		// _Inc moves the iterator's single node word to the next node in key order. Returning self
		// lets one step sit inside another call, as the tests nest two back steps.
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.nn* jhh(std.nn* self)
	{
		// _Dec moves the node word to the previous node in key order.
		_Dec((long*)self);
		return self;
	}

	internal unsafe static std.no* jai(std.no* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.no* jhi(std.no* self)
	{
		_Dec((long*)self);
		return self;
	}

	internal unsafe static std.np* jaj(std.np* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.np* jhj(std.np* self)
	{
		_Dec((long*)self);
		return self;
	}

	internal unsafe static std.nq* jak(std.nq* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.nq* jhk(std.nq* self)
	{
		_Dec((long*)self);
		return self;
	}

	internal unsafe static std.nr* jal(std.nr* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.nr* jhl(std.nr* self)
	{
		_Dec((long*)self);
		return self;
	}

	internal unsafe static std.ns* jam(std.ns* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.ns* jhm(std.ns* self)
	{
		_Dec((long*)self);
		return self;
	}

	internal unsafe static std.nt* jan(std.nt* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.nt* jhn(std.nt* self)
	{
		_Dec((long*)self);
		return self;
	}

	internal unsafe static std.nu* jao(std.nu* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.nu* jho(std.nu* self)
	{
		_Dec((long*)self);
		return self;
	}

	internal unsafe static std.nv* jap(std.nv* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.nv* jhp(std.nv* self)
	{
		_Dec((long*)self);
		return self;
	}

	/// <summary>
	/// For nw, nx, ny and nz only the forward step is wrapped.
	/// </summary>
	internal unsafe static std.nw* jaq(std.nw* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.nx* jar(std.nx* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.ny* jas(std.ny* self)
	{
		_Inc((long*)self);
		return self;
	}

	internal unsafe static std.nz* itl(std.nz* self)
	{
		_Inc((long*)self);
		return self;
	}
}
