/*
 * Xunit facts for part 001's wrappers. Each builds native objects on the stack or in blocks from
 * @new, calls Module1, and checks raw words. SetText and Text write and read strings in the layout
 * of a 16-byte buffer followed by a length word and a capacity word. Each set goes through setup,
 * then _Buyheadnode, then inserts, before any walk or lookup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using kome.clr;
using Xunit;

public unsafe class Part001Tests
{
    /// <summary>
    /// Matches what isk calls through the vtable: input buffer, output buffer and operation, with
    /// the C calling convention.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void Manager(long* input, long* output, int operation);

    static void SetText(std.@string* s, string text)
    {
        ulong* w = (ulong*)s;
        sbyte* p = (sbyte*)s;
        // More than 15 characters do not fit inline, so a block one byte longer than the text
        // comes from @new and its address goes in word 0. The capacity word becomes at least 15,
        // which lets Text choose the right buffer.
        if (text.Length > 15)
            *(sbyte**)w = p = (sbyte*)Module1.@new((ulong)text.Length + 1);
        for (int i = 0; i < text.Length; i++) p[i] = (sbyte)text[i];
        p[text.Length] = 0;
        w[2] = (ulong)text.Length;
        w[3] = Math.Max(15ul, (ulong)text.Length);
    }

    static string Text(std.@string* s)
    {
        ulong* w = (ulong*)s;
        sbyte* p = w[3] < 16 ? (sbyte*)s : *(sbyte**)s;
        // Every string left by the code under test must have a zero byte at its length.
        Assert.Equal(0, p[w[2]]);
        return new string(p, 0, (int)w[2]);
    }

    [Fact]
    public void HandleSlotKeepsWrapperThroughCopyAndFree()
    {
        var sample = new SampleWrapper();
        cf slot, copy;
        Module1.hnu(&slot, sample);
        // The slot-from-slot overload gives copy its own handle, so freeing slot leaves copy
        // readable.
        Module1.hnu(&copy, &slot);
        Module1.hnv(&slot);
        Assert.Equal(0L, *(long*)&slot);
        Assert.Same(sample, Module1.hnw(&copy));
        Module1.hnv(&copy);
    }

    [Fact]
    public void LateBoundSlotTakesItsTargetInPlace()
    {
        hs slot;
        Module1.hsg(&slot);
        long handle = *(long*)&slot;
        Assert.Null(Module1.hsj(&slot));
        var target = new ClrChromatogramBase();
        // The handle captured before this call must survive it: the target goes into the existing
        // handle.
        Module1.hsi(&slot, target);
        Assert.Equal(handle, *(long*)&slot);
        Assert.Same(target, Module1.hsj(&slot));
        Module1.hsh(&slot);
        Assert.Equal(0L, *(long*)&slot);
    }

    [Fact]
    public void CharacterMovesCountElementsAndAllowOverlap()
    {
        // Counts are in characters. wmemmove shifts abcd one place right, giving aabcdfgh; hlv
        // moves gh one place left, giving aabcdghh; hlw copies the first character, 'a', into the
        // last.
        char[] wide = "abcdefgh".ToCharArray();
        fixed (char* p = wide)
        {
            Assert.True(Module1.wmemmove(p + 1, p, 4) == p + 1);
            Module1.hlv(p + 5, p + 6, 2);
            Module1.hlw(p + 7, p);
        }
        Assert.Equal("aabcdgha", new string(wide));
        sbyte[] narrow = { 1, 2, 3, 4, 5 };
        fixed (sbyte* p = narrow)
        {
            // hly moves 3 bytes one place left, giving {2,3,4,4,5}, and hlz copies byte 0 into
            // byte 4.
            Module1.hly(p, p + 1, 3);
            Module1.hlz(p + 4, p);
        }
        Assert.Equal(new sbyte[] { 2, 3, 4, 4, 2 }, narrow);
    }

    [Fact]
    public void AllocatorLimitsAndFrees()
    {
        Assert.Equal(ulong.MaxValue - 1, Module1.hoy(null));
        Assert.Equal((ulong)long.MaxValue - 1, Module1.hpb(null));
        Assert.Equal(ulong.MaxValue, Module1.hpf(null));
        Assert.Equal((ulong)long.MaxValue, Module1.hph(null));
        // The blocks come from @new: 32 bytes for 32 narrow or 16 wide characters, and 40 bytes
        // for one set node. Each free is called with a null allocator.
        Module1.hos(null, (sbyte*)Module1.@new(32), 32);
        Module1.hox(null, (char*)Module1.@new(32), 16);
        Module1.ipa(null, (std.kq._Node*)Module1.@new(40), 1);
        Module1.isi(null, (std.nl._Node*)Module1.@new(40), 1);
    }

    [Fact]
    public void GraphicsSetInsertsFindsAndWalks()
    {
        std.jy set;
        std.ix less;
        std.km alloc;
        Module1.ity((std.kq*)&set, &less, &alloc);
        Module1._Buyheadnode(&set);
        var nodes = new Dictionary<long, long>();
        // The keys are inserted out of order. Each node word is kept for comparison with later
        // lookups.
        foreach (long address in new long[] { 0x3000, 0x1000, 0x2000 })
        {
            var value = (ClrGraphics*)address;
            std.pe result;
            Module1.jat(&set, &result, &value);
            Assert.True(*(bool*)((long*)&result + 1));
            nodes[address] = *(long*)&result;
        }
        var again = (ClrGraphics*)0x2000;
        std.pe twice;
        Module1.jat(&set, &twice, &again);
        Assert.False(*(bool*)((long*)&twice + 1));
        Assert.Equal(nodes[0x2000], *(long*)&twice);
        Assert.Equal(3L, ((long*)&set)[1]);

        std.ii it, end;
        *(long*)&end = *(long*)&set;
        *(long*)&it = *(long*)*(long*)&set;
        var walked = new List<long>();
        for (; Module1.igy(&it, &end); Module1.ism(&it)) walked.Add((long)*Module1.igx(&it));
        Assert.Equal(new long[] { 0x1000, 0x2000, 0x3000 }, walked);
        Assert.True(Module1.ing(&it, &end));
        // From end, one step back reaches the largest element, 0x3000.
        Module1.jfu(&it);
        Assert.Equal(nodes[0x3000], *(long*)&it);

        var key = (ClrGraphics*)0x1800;
        // 0x1800 is absent, so its lower bound is the next larger element, 0x2000. The equal range
        // of 0x2000 runs from its own node to the node of 0x3000.
        Assert.Equal(nodes[0x2000], *(long*)Module1.ihz(&set, &it, &key));
        std.kp range;
        key = (ClrGraphics*)0x2000;
        Module1.iia(&set, &range, &key);
        Assert.Equal(nodes[0x2000], ((long*)&range)[0]);
        Assert.Equal(nodes[0x3000], ((long*)&range)[1]);
        // 1 ranks below -1 here, so the compare treats the pointers as unsigned addresses.
        ClrGraphics* low = (ClrGraphics*)1, high = (ClrGraphics*)(-1L);
        Assert.True(Module1.iih(null, &low, &high));
        Assert.False(Module1.iih(null, &high, &low));
    }

    [Fact]
    public void SpectrumSetInsertsFindsAndSteps()
    {
        std.kd set;
        std.jc less;
        std.lq alloc;
        Module1.iwl((std.lu*)&set, &less, &alloc);
        Module1._Buyheadnode(&set);
        foreach (long address in new long[] { 0x20, 0x10, 0x30, 0x10 })
        {
            var value = (ClrSpectrum*)address;
            std.pj result;
            Module1.jay(&set, &result, &value);
        }
        Assert.Equal(3L, ((long*)&set)[1]);
        // 0x11 is absent. Its lower bound is 0x20; one step forward gives 0x30, and two steps back
        // give 0x10. Its equal range is empty and starts at the node of 0x20, whose value word is
        // at byte 24.
        var key = (ClrSpectrum*)0x11;
        std.io it;
        Module1.ijx(&set, &it, &key);
        Assert.Equal(0x20L, (long)*Module1.ihj(&it));
        Module1.isy(&it);
        Assert.Equal(0x30L, (long)*Module1.ihj(&it));
        Module1.jga(Module1.jga(&it));
        Assert.Equal(0x10L, (long)*Module1.ihj(&it));
        std.lt range;
        Module1.ijy(&set, &range, &key);
        Assert.Equal(((long*)&range)[0], ((long*)&range)[1]);
        Assert.Equal(0x20L, *(long*)(((long*)&range)[0] + 24));
    }

    [Fact]
    public void FunctionObjectCopies()
    {
        boost.jk empty, copy;
        Module1.iad((boost.function_base*)&empty);
        Assert.True(Module1.iae((boost.function_base*)&empty));
        ((long*)&copy)[1] = 5;
        Module1.igu(&copy, &empty);
        Assert.True(Module1.iae((boost.function_base*)&copy));
        Assert.Equal(5L, ((long*)&copy)[1]);

        // A trivially copyable functor: bit 0 of the vtable word is set, and the buffer is copied.
        boost.kl trivial, same;
        long* words = (long*)&trivial;
        words[0] = 0x1001;
        words[1] = 7;
        words[2] = 8;
        Module1.inc(&same, &trivial);
        Assert.False(Module1.iae((boost.function_base*)&same));
        Assert.True(Module1.iaf((boost.function_base*)&same));
        // Bit 0 is cleared, so 0x1001 yields the vtable address 0x1000.
        Assert.True(Module1.isj(&same) == (boost.detail.function.vtable_base*)0x1000);
        Assert.Equal(new long[] { 0x1001, 7, 8 }, new[] { ((long*)&same)[0], ((long*)&same)[1], ((long*)&same)[2] });

        // Any other functor is cloned by its manager, the first word of its vtable.
        int operation = -1;
        Manager manager = (input, output, op) => { operation = op; output[0] = input[0] * 10; output[1] = input[1] * 10; };
        // A one-word vtable whose first word is the manager. KeepAlive holds the delegate until
        // the native call through its function pointer is done.
        long* vtable = stackalloc long[1];
        vtable[0] = (long)Marshal.GetFunctionPointerForDelegate(manager);
        boost.kl managed, clone;
        words = (long*)&managed;
        words[0] = (long)vtable;
        words[1] = 3;
        words[2] = 4;
        Module1.inc(&clone, &managed);
        GC.KeepAlive(manager);
        Assert.Equal(0, operation);
        Assert.Equal(new long[] { (long)vtable, 30, 40 }, new[] { ((long*)&clone)[0], ((long*)&clone)[1], ((long*)&clone)[2] });
    }

    [Fact]
    public void PluginFunctionDeleteFreesOnlyWithBitZero()
    {
        var function = (ClrPluginFunction*)Module1.@new(8);
        Assert.True(Module1.iax(function, 1) == function);
        // With bit 0 clear nothing is freed: freeing stack memory would abort the process.
        ClrPluginFunction* local = stackalloc ClrPluginFunction[8];
        // 2 has bit 0 clear, so the stack block comes back without a free.
        Assert.True(Module1.iax(local, 2) == local);
    }

    [Fact]
    public void ExceptionPointerLocaleAndExceptionDestructors()
    {
        std._Exception_ptr from, to;
        ((long*)&from)[0] = 11;
        ((long*)&from)[1] = 22;
        Assert.True(Module1.hlt(&to, &from) == &to);
        Assert.Equal(11L, ((long*)&to)[0]);
        Assert.Equal(22L, ((long*)&to)[1]);

        // Word 1 of imp is the reference count. Starting one below the maximum, the first copy
        // lifts it to the maximum and the second leaves it there.
        ulong* imp = stackalloc ulong[2];
        imp[1] = ulong.MaxValue - 1;
        std.locale one, two;
        *(long*)&one = (long)imp;
        Module1.hmh(&two, &one);
        Assert.Equal((long)imp, *(long*)&two);
        Assert.Equal(ulong.MaxValue, imp[1]);
        Module1.hmh(&two, &one);
        Assert.Equal(ulong.MaxValue, imp[1]);

        std.exception e;
        e._Mywhat = (sbyte*)Module1.@new(8);
        e._Mydofree = true;
        // After hmf, _Mydofree is false, so hmj and hml only clear the pointer to the stack text.
        Module1.hmf((std.runtime_error*)&e);
        Assert.True(e._Mywhat == null && !e._Mydofree);
        sbyte* text = stackalloc sbyte[4];
        e._Mywhat = text;
        Module1.hmj((std.system_error*)&e);
        Assert.True(e._Mywhat == null);
        e._Mywhat = text;
        Module1.hml((std.ios_base.failure*)&e);
        Assert.True(e._Mywhat == null);
    }

    [Fact]
    public void StringAssignmentTakesAPart()
    {
        std.@string a, b;
        SetText(&a, "mz");
        SetText(&b, "spectrum of sample 12 at 3.5 minutes");
        // a grows from the inline "mz" to the 36-character heap text. A part of a can be taken
        // from a itself: offset 4 with count 7 of "3.5 minutes" gives "minutes". Offset 36 gives
        // an empty string, and offset 37 throws.
        Assert.True(Module1.idf(&a, &b) == &a);
        Assert.Equal("spectrum of sample 12 at 3.5 minutes", Text(&a));
        Module1.hoc(&a, &b, 12, 9);
        Assert.Equal("sample 12", Text(&a));
        Module1.hoc(&a, &b, 25, 100);
        Assert.Equal("3.5 minutes", Text(&a));
        Module1.hoc(&a, &a, 4, 7);
        Assert.Equal("minutes", Text(&a));
        Module1.hoc(&a, &b, 36, 1);
        Assert.Equal("", Text(&a));
        std.@string* right = &b;
        Assert.Throws<ArgumentOutOfRangeException>(() => { std.@string c; Module1.hoc(&c, right, 37, 1); });
    }
}
