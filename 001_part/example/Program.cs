/*
 * Drives part 001's native set, function-object, plug-in delete, string and handle-slot code on
 * fixed input and prints each result. Every native object is a stack local that is filled and read
 * by hand through word offsets matching Types.cs. Each set is built first by its setup call and
 * then by _Buyheadnode, before any insert or walk. The handle slot is released with hnv only after
 * its last read.
 */
using System;
using kome.clr;

// Runs part 001's jobs on made-up input and prints what each computed.
unsafe static class Program
{
    /// <summary>
    /// Word 2 is read as the length and word 3 as the capacity. A capacity below 16 means the
    /// characters sit in the object's own first 16 bytes; otherwise word 0 points to them.
    /// "sample", with capacity 15, is read in place.
    /// </summary>
    static string Text(std.@string* s)
    {
        ulong* w = (ulong*)s;
        return new string(w[3] < 16 ? (sbyte*)s : *(sbyte**)s, 0, (int)w[2]);
    }

    static void Main()
    {
        // A set of ClrSpectrum pointers; 0x7000 is inserted twice.
        std.kd spectra;
        std.jc less;
        std.lq alloc;
        Module1.iwl((std.lu*)&spectra, &less, &alloc);
        Module1._Buyheadnode(&spectra);
        // The fourth insert gives 0x7000 again and finds it present, so the set ends with 0x5000,
        // 0x7000 and 0x9000.
        foreach (long address in new long[] { 0x7000, 0x5000, 0x9000, 0x7000 })
        {
            var value = (ClrSpectrum*)address;
            std.pj result;
            Module1.jay(&spectra, &result, &value);
            Console.WriteLine("insert spectrum 0x{0:X}: {1}", address, *(bool*)((long*)&result + 1) ? "added" : "already there");
        }
        std.io it, end;
        *(long*)&end = *(long*)&spectra;
        *(long*)&it = *(long*)*(long*)&spectra;
        Console.Write("spectra forward:");
        for (; Module1.ihk(&it, &end); Module1.isy(&it))
            Console.Write(" 0x{0:X}", (long)*Module1.ihj(&it));
        Console.Write("\nspectra back:");
        // The loop begins with a step back from end, where the forward loop left the iterator, so
        // the largest element is printed first.
        for (Module1.jga(&it); Module1.ihk(&it, &end); Module1.jga(&it))
            Console.Write(" 0x{0:X}", (long)*Module1.ihj(&it));
        var key = (ClrSpectrum*)0x6000;
        // With 0x5000, 0x7000 and 0x9000 stored, the first element not below 0x6000 is 0x7000.
        Module1.ijx(&spectra, &it, &key);
        Console.WriteLine("\nfirst spectrum not below 0x6000: 0x{0:X}", (long)*Module1.ihj(&it));

        // A set of ClrGraphics pointers.
        std.jy graphics;
        std.ix order;
        std.km nodes;
        Module1.ity((std.kq*)&graphics, &order, &nodes);
        Module1._Buyheadnode(&graphics);
        foreach (long address in new long[] { 0xB00, 0xA00 })
        {
            var value = (ClrGraphics*)address;
            std.pe result;
            Module1.jat(&graphics, &result, &value);
        }
        std.ii g, gend;
        *(long*)&gend = *(long*)&graphics;
        *(long*)&g = *(long*)*(long*)&graphics;
        Console.Write("graphics forward:");
        for (; Module1.igy(&g, &gend); Module1.ism(&g))
            Console.Write(" 0x{0:X}", (long)*Module1.igx(&g));
        // After the loop g equals gend; one step back reaches the largest element, 0xB00.
        Module1.jfu(&g);
        Console.WriteLine("\nlast graphics: 0x{0:X}", (long)*Module1.igx(&g));

        // Function objects: an empty one, and one whose functor is trivially copyable.
        boost.jk empty, filled, copy;
        Module1.iad((boost.function_base*)&empty);
        // copy starts unset; the tests show that copying an empty object leaves the copy empty.
        Module1.igu(&copy, &empty);
        Console.WriteLine("copy of an empty function object is empty: " + Module1.iae((boost.function_base*)&copy));
        long* words = (long*)&filled;
        // Bit 0 of this vtable word is the trivially-copyable mark that iaf tests; words 1 and 2
        // are the functor buffer.
        words[0] = 0x4001;
        words[1] = 42;
        words[2] = 43;
        Module1.igu(&copy, &filled);
        Console.WriteLine("copy of a filled one: vtable 0x{0:X}, functor {1} {2}", ((long*)&copy)[0], ((long*)&copy)[1], ((long*)&copy)[2]);

        // Deleting a plug-in function object with bit 0 set frees its memory.
        var function = (ClrPluginFunction*)Module1.@new(8);
        Console.WriteLine("deleted plug-in function at 0x{0:X}", (long)Module1.iax(function, 1));

        // A part of one string assigned to another.
        std.@string name, part;
        string text = "sample";
        for (int i = 0; i <= text.Length; i++) ((sbyte*)&name)[i] = i < text.Length ? (sbyte)text[i] : (sbyte)0;
        ((ulong*)&name)[2] = (ulong)text.Length;
        ((ulong*)&name)[3] = ((ulong*)&part)[3] = 15;
        // Offset 2 and count 3 take "mpl" from "sample".
        Module1.hoc(&part, &name, 2, 3);
        Console.WriteLine("characters 2 to 4 of \"" + Text(&name) + "\": \"" + Text(&part) + "\"");

        // A wrapper kept in a handle slot and read back.
        var sample = new SampleWrapper();
        cf slot;
        Module1.hnu(&slot, sample);
        Console.WriteLine("handle slot reads back the same wrapper: " + ReferenceEquals(Module1.hnw(&slot), sample));
        Module1.hnv(&slot);
    }
}
