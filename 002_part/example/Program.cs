using System;
using System.Text;
using kome.clr;
using std;

// Runs part 002's jobs on made-up input and prints what each computed.
unsafe static class Program
{
    static string Text(@string* s)
    {
        ulong* w = (ulong*)s;
        return new string(w[3] < 16 ? (sbyte*)s : *(sbyte**)s, 0, (int)w[2]);
    }

    static void Set(@string* s, string text)
    {
        // A new string that fits in its 16-byte buffer.
        byte[] bytes = Encoding.ASCII.GetBytes(text + "\0");
        for (int i = 0; i < bytes.Length; i++) ((byte*)s)[i] = bytes[i];
        ((ulong*)s)[2] = (ulong)text.Length;
        ((ulong*)s)[3] = 15;
    }

    static void Main()
    {
        // Handle slots: a wrapper and a string kept from native memory, copied and read back.
        SampleWrapper sample = new SampleWrapper();
        cd slot, copy;
        Module1.dha(&slot, sample);
        Module1.dha(&copy, &slot);
        Module1.dhb(&slot);
        Console.WriteLine("sample slot copy reads back the same wrapper: " + ReferenceEquals(Module1.dkh(&copy), sample));
        Module1.dhb(&copy);
        ib name;
        Module1.doj(&name, "chromatogram 7");
        Console.WriteLine("string slot reads back: " + Module1.drl(&name));
        Module1.dok(&name);
        hm late;
        Module1.djw(&late);
        Console.WriteLine("late-bound slot before it is set is null: " + (Module1.djz(&late) == null));
        Module1.djx(&late);

        // A set of ClrAlignment pointers, from three made-up addresses; 0x2000 comes twice.
        hn set;
        hk less;
        ho alloc;
        Module1.dls((hs*)&set, &less, &alloc);
        Module1._Buyheadnode(&set);
        foreach (long address in new long[] { 0x3000, 0x1000, 0x2000, 0x2000 })
        {
            ClrAlignment* value = (ClrAlignment*)address;
            hx result;
            Module1.dlw(&set, &result, &value);
            Console.WriteLine("insert 0x{0:X}: {1}", address, *(bool*)((long*)&result + 1) ? "added" : "already there");
        }
        Console.WriteLine("size: " + ((long*)&set)[1]);
        hj end, it;
        *(long*)&end = *(long*)&set;
        *(long*)&it = *(long*)*(long*)&set;
        Console.Write("forward:");
        for (; Module1.dkk(&it, &end); Module1.dlf(&it))
            Console.Write(" 0x{0:X}", (long)*Module1.dkj(&it));
        Console.Write("\nback:");
        for (Module1.dmh(&it); Module1.dkk(&it, &end); Module1.dmh(&it))
            Console.Write(" 0x{0:X}", (long)*Module1.dkj(&it));
        ClrAlignment* key = (ClrAlignment*)0x1800;
        hj found;
        Module1.dkm(&set, &found, &key);
        Console.WriteLine("\nlower bound of 0x1800: 0x{0:X}", (long)*Module1.dkj(&found));

        // String assignment: a short string takes the text of a longer one.
        @string left, right;
        Set(&left, "peak");
        Set(&right, "retention time");
        Module1.dqz(&left, &right);
        Console.WriteLine("assigned string: \"" + Text(&left) + "\", length " + ((ulong*)&left)[2]);
    }
}
