/*
 * Exercises Module1's members directly on stack-allocated structs laid out as their native
 * counterparts: handle slots, character moves, allocator limits and frees, the ClrAlignment
 * pointer set with its iterators and bounds, exception-pointer and locale copies, exception
 * destructors, and string assignment. The helpers build a set in two steps, unpack insert results,
 * and read strings by the layout `_Assign` writes. `BlackHeight` walks the tree built in
 * Module1.Std.cs and checks the red-black rules after many inserts.
 */
using System;
using System.Runtime.InteropServices;
using kome.clr;
using std;
using Xunit;

public unsafe class Part002Tests
{
    /// <summary>
    /// The set is constructed through `dls` first, then given its head node. `_Buyheadnode` expects
    /// a set that was just constructed.
    /// </summary>
    static void NewSet(hn* set)
    {
        hk less;
        ho alloc;
        Module1.dls((hs*)set, &less, &alloc);
        Module1._Buyheadnode(set);
    }

    static bool Insert(hn* set, long key, out long node)
    {
        ClrAlignment* value = (ClrAlignment*)key;
        hx result;
        Module1.dlw(set, &result, &value);
        // The `hx` result is the (iterator, inserted) pair: word 0 holds the node, the bool sits
        // at word 1.
        node = *(long*)&result;
        return *(bool*)((long*)&result + 1);
    }

    static long Key(hj* it) => (long)*Module1.dkj(it);

    static void SetText(@string* s, string text)
    {
        // Writes the text into the inline 16-byte buffer with `_Myres` 15, so it only fits texts
        // of up to 15 characters plus the 0 byte.
        for (int i = 0; i < text.Length; i++) ((sbyte*)s)[i] = (sbyte)text[i];
        ((sbyte*)s)[text.Length] = 0;
        ((ulong*)s)[2] = (ulong)text.Length;
        ((ulong*)s)[3] = 15;
    }

    static string Text(@string* s)
    {
        ulong* w = (ulong*)s;
        sbyte* p = w[3] < 16 ? (sbyte*)s : *(sbyte**)s;
        // `_Assign` always ends the text with a 0 byte at index `_Mysize`, so this also checks
        // that terminator.
        Assert.Equal(0, p[w[2]]);
        return new string(p, 0, (int)w[2]);
    }

    // Black height of the subtree at node, after checking parent links, order and colours.
    static int BlackHeight(long node, long parent)
    {
        // The head node stands for every missing child and counts as one black leaf.
        if (((byte*)node)[33] != 0) return 1;
        long* w = (long*)node;
        Assert.Equal(parent, w[1]);
        byte color = ((byte*)node)[32];
        if (color == 0)
            Assert.True(((byte*)w[0])[32] == 1 && ((byte*)w[2])[32] == 1, "red node with a red child");
        int left = BlackHeight(w[0], node), right = BlackHeight(w[2], node);
        Assert.Equal(left, right);
        // Black is 1 and red is 0, so only black nodes add height. A black node with two head
        // children returns 1 + 1 = 2.
        return left + color;
    }

    [Fact]
    public void HandleSlotKeepsWrapperThroughCopyAndFree()
    {
        var sample = new SampleWrapper();
        cd slot, copy;
        Module1.dha(&slot, sample);
        Module1.dha(&copy, &slot);
        // The copy gets its own handle word rather than sharing the original's. After `dhb` the
        // original slot word is zeroed, yet the copy still reads back the same wrapper.
        Assert.NotEqual(*(long*)&slot, *(long*)&copy);
        Module1.dhb(&slot);
        Assert.Equal(0L, *(long*)&slot);
        Assert.Same(sample, Module1.dkh(&copy));
        Module1.dhb(&copy);
    }

    [Fact]
    public void LateBoundSlotTakesItsTargetInPlace()
    {
        hm slot;
        Module1.djw(&slot);
        long handle = *(long*)&slot;
        Assert.Null(Module1.djz(&slot));
        var target = new ClrAlignmentBase();
        Module1.djy(&slot, target);
        // Setting the target leaves the handle word unchanged.
        Assert.Equal(handle, *(long*)&slot);
        Assert.Same(target, Module1.djz(&slot));
        Module1.djx(&slot);
        Assert.Equal(0L, *(long*)&slot);
    }

    [Fact]
    public void CharacterMovesCountElementsAndAllowOverlap()
    {
        char[] wide = "abcdefgh".ToCharArray();
        fixed (char* p = wide)
        {
            // Traced on "abcdefgh": the overlapping 4-character move gives "aabcdfgh". `dfe` moves
            // 2 characters from +6 to +5, giving "aabcdghh". `dff` copies p[0] into +7, giving
            // "aabcdgha".
            Assert.True(Module1.wmemmove(p + 1, p, 4) == p + 1);
            Module1.dfe(p + 5, p + 6, 2);
            Module1.dff(p + 7, p);
        }
        Assert.Equal("aabcdgha", new string(wide));
        sbyte[] narrow = { 1, 2, 3, 4, 5 };
        fixed (sbyte* p = narrow)
        {
            // {1,2,3,4,5} becomes {2,3,4,4,5}; then p[0] is copied into p[4].
            Module1.dfh(p, p + 1, 3);
            Module1.dfi(p + 4, p);
        }
        Assert.Equal(new sbyte[] { 2, 3, 4, 4, 2 }, narrow);
    }

    [Fact]
    public void AllocatorLimitsAndFrees()
    {
        Assert.Equal(ulong.MaxValue - 1, Module1.dia(null));
        Assert.Equal((ulong)long.MaxValue - 1, Module1.did(null));
        Assert.Equal(ulong.MaxValue, Module1.dih(null));
        Assert.Equal((ulong)long.MaxValue, Module1.dij(null));
        // Each block comes from `@new`, so the frees can hand it to delete. Counts are elements:
        // 32 chars, 16 wide chars for 32 bytes, 1 node of 40 bytes.
        Module1.dhu(null, (sbyte*)Module1.@new(32), 32);
        Module1.dhz(null, (char*)Module1.@new(32), 16);
        Module1.dle(null, (hs._Node*)Module1.@new(40), 1);
    }

    [Fact]
    public void AlignmentSetInsertsFindsAndWalks()
    {
        hn set;
        NewSet(&set);
        Assert.True(Insert(&set, 0x3000, out long n3));
        Assert.True(Insert(&set, 0x1000, out _));
        Assert.True(Insert(&set, 0x2000, out long n2));
        // A duplicate key reports false and the node already holding it.
        Assert.False(Insert(&set, 0x2000, out long again));
        Assert.Equal(n2, again);
        Assert.Equal(3L, ((long*)&set)[1]);

        hj it, end;
        *(long*)&end = *(long*)&set;
        *(long*)&it = *(long*)*(long*)&set;
        var keys = new System.Collections.Generic.List<long>();
        for (; Module1.dkk(&it, &end); Module1.dlf(&it)) keys.Add(Key(&it));
        Assert.Equal(new long[] { 0x1000, 0x2000, 0x3000 }, keys);
        // Incrementing end leaves it at end, as `_Inc` does for the head.
        Module1.dlf(&it);
        Assert.True(Module1.dkw(&it, &end));
        // Decrementing end steps to the rightmost node, 0x3000.
        Module1.dmh(&it);
        Assert.Equal(n3, *(long*)&it);
        Module1.dmh(&it);
        Assert.Equal(0x2000L, Key(&it));

        ClrAlignment* key = (ClrAlignment*)0x1800;
        hj lower;
        hr range;
        Assert.Equal(0x2000L, Key(Module1.dkm(&set, &lower, &key)));
        // 0x1800 is absent, so both bounds land on 0x2000 and the range is empty.
        Module1.dkn(&set, &range, &key);
        Assert.Equal(n2, ((long*)&range)[0]);
        Assert.Equal(n2, ((long*)&range)[1]);
        key = (ClrAlignment*)0x2000;
        // For a present key the range runs from its node to the next one, (n2, n3).
        Module1.dkn(&set, &range, &key);
        Assert.Equal(n2, ((long*)&range)[0]);
        Assert.Equal(n3, ((long*)&range)[1]);

        ClrAlignment* low = (ClrAlignment*)1, high = (ClrAlignment*)(-1L), slot;
        // Pointers compare as unsigned addresses, so 1 is below -1, which has all bits set.
        Assert.True(Module1.dku(null, &low, &high));
        Assert.False(Module1.dku(null, &high, &low));
        Module1.dmz(null, &slot, &high);
        Assert.True(slot == high);
        Module1.dnc(null, &slot, &low);
        Assert.True(slot == low);
    }

    [Fact]
    public void AlignmentSetBoundsOutsideItsKeys()
    {
        hn set;
        NewSet(&set);
        long head = *(long*)&set;
        hj it;
        hr range;
        ClrAlignment* key = (ClrAlignment*)0x500;
        // In an empty set both bounds are the head.
        Module1.dkn(&set, &range, &key);
        Assert.Equal(head, ((long*)&range)[0]);
        Insert(&set, 0x1000, out long first);
        Insert(&set, 0x2000, out long last);
        // A key below every element gives an empty range at the first node.
        Module1.dkn(&set, &range, &key);
        Assert.Equal(first, ((long*)&range)[0]);
        Assert.Equal(first, ((long*)&range)[1]);
        key = (ClrAlignment*)0x9000;
        // A key above every element gives the head, and decrementing the head reaches the last
        // node.
        Assert.Equal(head, *(long*)Module1.dkm(&set, &it, &key));
        Module1.dkn(&set, &range, &key);
        Assert.Equal(head, ((long*)&range)[0]);
        Assert.Equal(head, ((long*)&range)[1]);
        *(long*)&it = head;
        Module1.dmh(&it);
        Assert.Equal(last, *(long*)&it);
    }

    [Fact]
    public void AlignmentSetStaysBalancedAndOrdered()
    {
        hn set;
        NewSet(&set);
        var random = new Random(7);
        var keys = new System.Collections.Generic.SortedSet<long>();
        for (int i = 0; i < 300; i++)
        {
            // The first 100 keys arrive in ascending order, 16 through 1600, which keeps forcing
            // rotations. The other 200 are random multiples of 16 from 16 to 6384 and include
            // repeats, so the insert result must agree with `SortedSet.Add`.
            long key = i < 100 ? 16 * (i + 1) : 16 * random.Next(1, 400);
            Assert.Equal(keys.Add(key), Insert(&set, key, out _));
        }
        long head = *(long*)&set;
        Assert.Equal((long)keys.Count, ((long*)&set)[1]);
        Assert.Equal(1, ((byte*)((long*)head)[1])[32]);
        BlackHeight(((long*)head)[1], head);
        hj it, end;
        *(long*)&end = head;
        *(long*)&it = ((long*)head)[0];
        var walked = new System.Collections.Generic.List<long>();
        for (; Module1.dkk(&it, &end); Module1.dlf(&it)) walked.Add(Key(&it));
        Assert.Equal(keys, walked);
        // The head's `_Right` word is read as an iterator; it must point at the largest key.
        Assert.Equal(keys.Max, Key((hj*)&((long*)head)[2]));
    }

    [Fact]
    public void SearchEngineNodeReadAndCompare()
    {
        // Five words mimic a tree node, with the element at word 3 (+24).
        long* node = stackalloc long[5];
        node[3] = 0x4242;
        it a, b;
        *(long*)&a = (long)node;
        *(long*)&b = (long)node;
        Assert.Equal(0x4242L, (long)*Module1.drq(&a));
        Assert.False(Module1.drr(&a, &b));
        *(long*)&b = 0;
        // `drr` tells the iterators apart: false for the same node, true once b is 0.
        Assert.True(Module1.drr(&a, &b));
    }

    [Fact]
    public void ExceptionPointerAndLocaleCopies()
    {
        _Exception_ptr from, to;
        ((long*)&from)[0] = 11;
        ((long*)&from)[1] = 22;
        Assert.True(Module1.dfc(&to, &from) == &to);
        Assert.Equal(22L, ((long*)&to)[1]);
        Assert.Equal(11L, ((long*)&to)[0]);

        _Locimp imp;
        ulong* refcount = (ulong*)&imp + 1;
        *refcount = 1;
        locale one, two;
        *(long*)&one = (long)&imp;
        Module1.dfq(&two, &one);
        Assert.Equal((long)&imp, *(long*)&two);
        // Copying a locale shares the implementation pointer and adds one reference. At
        // `ulong.MaxValue` the count stays put, as `_Incref` saturates.
        Assert.Equal(2UL, *refcount);
        *refcount = ulong.MaxValue;
        Module1.dfq(&two, &one);
        Assert.Equal(ulong.MaxValue, *refcount);
    }

    [Fact]
    public void ExceptionDestructorsFreeOnlyOwnedText()
    {
        exception e;
        e._Mywhat = (sbyte*)Module1.@new(8);
        e._Mydofree = true;
        // With `_Mydofree` true, the destructor is expected to free the text and clear both
        // fields.
        Module1.dfo((runtime_error*)&e);
        Assert.True(e._Mywhat == null);
        Assert.False(e._Mydofree);
        // Text the exception does not own is left alone: freeing it would abort the process.
        sbyte* text = stackalloc sbyte[4];
        e._Mywhat = text;
        Module1.dfs((system_error*)&e);
        Assert.True(e._Mywhat == null);
        e._Mywhat = text;
        Module1.dfu((ios_base.failure*)&e);
        Assert.True(e._Mywhat == null);
    }

    [Fact]
    public void StringAssignmentGrowsAndReusesItsBuffer()
    {
        @string a, b;
        SetText(&a, "mz");
        SetText(&b, "");
        Assert.True(Module1.dqz(&a, &b) == &a);
        Assert.Equal("", Text(&a));
        // Assigning zero characters of b to itself leaves b empty; a capacity of 15 is not below
        // 0, so nothing is replaced.
        Module1._Assign(&b, &b, 0, 0);
        string longer = "retention time 12.5 minutes";
        ulong* w = (ulong*)&b;
        *(sbyte**)w = (sbyte*)Marshal.StringToHGlobalAnsi(longer);
        w[2] = (ulong)longer.Length;
        w[3] = (ulong)longer.Length;
        // a's `_Myres` of 15 is below 27, so `_Assign` sets it to 27 | 15 = 31 and buys a 32-byte
        // buffer. The old buffer was inline, so nothing is freed.
        Module1.dqz(&a, &b);
        Assert.Equal(longer, Text(&a));
        ulong* v = (ulong*)&a;
        Assert.True(v[3] >= 27);
        sbyte* heap = *(sbyte**)v;
        SetText(&b, "peak");
        // "peak" needs 4, within 31, so the same heap buffer is reused.
        Module1.dqz(&a, &b);
        Assert.Equal("peak", Text(&a));
        Assert.True(heap == *(sbyte**)v);
        // Self-assignment copies through memmove, so the text survives.
        Module1.dqz(&a, &a);
        Assert.Equal("peak", Text(&a));
    }
}
