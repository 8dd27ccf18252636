using kome.clr;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    #region C runtime
    // The C runtime's operator delete, bound by its export name; the matching operator new is in
    // Module1.Std.cs.
    [DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* p0);
    #endregion

    #region exception and locale
    unsafe internal static void fbf(exception* a)
    {
        // ~exception
        _Tidy(a);
    }

    unsafe internal static void fat(_Locimp* f)
    {
        _Incref(f);
    }
    #endregion

    #region string
    unsafe internal static @string* dhe(@string* a, @string* _Right)
    {
        // Assigns the whole of _Right; a heap buffer that a outgrew goes back through dhu.
        sbyte* old = _Assign(a, _Right, 0ul, ulong.MaxValue);
        if (old != null)
        {
            dhu((dn*)a, old, 0ul);
        }
        return a;
    }
    #endregion

    #region ClrAlignment* set tree
    unsafe internal static hs._Node* dmo(ht* a, ClrAlignment** _Val)
    {
        return (hs._Node*)_Buynode(a, *(long*)_Val);
    }

    unsafe internal static hx* dme(hn* a, hx* f, hs._Node* _Node, bool _Leftish)
    {
        // A key already present keeps its node; the new one is freed through dle.
        if (!_Linsert(a, (long*)f, (long)_Node, _Leftish))
        {
            dle((hw*)a, _Node, 1ul);
        }
        return f;
    }

    unsafe internal static long dla(hn* a, ClrAlignment** _Keyval)
    {
        return _Lbound(a, *(long*)_Keyval);
    }

    unsafe internal static hr* dkz(hn* a, hr* f, ClrAlignment** _Keyval)
    {
        _Eqrange(a, (long*)f, *(long*)_Keyval);
        return f;
    }

    unsafe internal static hu* dlv(hu* a)
    {
        _Inc((long*)a);
        return a;
    }

    unsafe internal static hu* dmk(hu* a)
    {
        _Dec((long*)a);
        return a;
    }
    #endregion
}
