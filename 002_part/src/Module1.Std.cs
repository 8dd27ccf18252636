using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// Standard library members that both parts need, written once over raw words and compiled into
// each part: the C runtime imports they share, the red-black tree under every set of pointers,
// string assignment, and the types that both parts pass by pointer.
internal partial class Module1
{
    #region C runtime
    // The C runtime's operator new, memmove and free, which the code here and each part call. What
    // they allocate comes from this operator new, so that the parts' frees can give it to delete.
    [DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPAXI@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* @new(ulong p0);

    [DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    [DllImport("msvcr100.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void free(void* p0);
    #endregion

    #region set tree
    // A node is 40 bytes: _Left, _Parent and _Right in words 0-2, the element at +24, _Color at
    // +32 and _Isnil at +33. A set begins with _Myhead and _Mysize. The head node stands for every
    // missing child; its _Parent is the root, its _Left the leftmost and its _Right the rightmost
    // node. Elements are pointers, ordered by address as unsigned values.
    const byte _Red = 0, _Black = 1;

    unsafe static ref long _Link(long _Pnode, int _Side)
    {
        // _Side 0 is _Left, 1 _Parent, 2 _Right.
        return ref ((long*)_Pnode)[_Side];
    }

    unsafe static ref ulong _Key(long _Pnode)
    {
        return ref ((ulong*)_Pnode)[3];
    }

    unsafe static ref byte _Color(long _Pnode)
    {
        return ref ((byte*)_Pnode)[32];
    }

    unsafe static bool _Isnil(long _Pnode)
    {
        return ((byte*)_Pnode)[33] != 0;
    }

    internal unsafe static void _Buyheadnode(void* _Tree)
    {
        // Gives a set that was just constructed its head node, linked to itself, and a size of 0.
        long head = (long)@new(40ul);
        _Link(head, 0) = _Link(head, 1) = _Link(head, 2) = head;
        _Color(head) = _Black;
        ((byte*)head)[33] = 1;
        ((long*)_Tree)[0] = head;
        ((long*)_Tree)[1] = 0;
    }

    internal unsafe static long _Buynode(void* _Tree, long _Val)
    {
        // A red node whose links all point at the head, holding _Val; it is not yet in the tree.
        long head = *(long*)_Tree;
        long node = (long)@new(40ul);
        _Link(node, 0) = _Link(node, 1) = _Link(node, 2) = head;
        _Key(node) = (ulong)_Val;
        _Color(node) = _Red;
        ((byte*)node)[33] = 0;
        return node;
    }

    unsafe static long _Next(long _Pnode, int _Side)
    {
        // The in-order neighbour of a real node: _Side 2 is the next one, 0 the one before; the
        // head when there is none.
        int other = 2 - _Side;
        if (!_Isnil(_Link(_Pnode, _Side)))
        {
            _Pnode = _Link(_Pnode, _Side);
            while (!_Isnil(_Link(_Pnode, other)))
                _Pnode = _Link(_Pnode, other);
            return _Pnode;
        }
        long parent;
        while (!_Isnil(parent = _Link(_Pnode, 1)) && _Pnode == _Link(parent, _Side))
            _Pnode = parent;
        return parent;
    }

    internal unsafe static void _Inc(long* _Ptr)
    {
        // end() stays where it is.
        if (!_Isnil(*_Ptr))
            *_Ptr = _Next(*_Ptr, 2);
    }

    internal unsafe static void _Dec(long* _Ptr)
    {
        // end() steps back to the rightmost node.
        *_Ptr = _Isnil(*_Ptr) ? _Link(*_Ptr, 2) : _Next(*_Ptr, 0);
    }

    internal unsafe static long _Lbound(void* _Tree, long _Keyval)
    {
        // The first node whose key is not less than _Keyval, else the head.
        long where = *(long*)_Tree;
        for (long node = _Link(where, 1); !_Isnil(node); )
            if (_Key(node) < (ulong)_Keyval)
                node = _Link(node, 2);
            else
                node = _Link(where = node, 0);
        return where;
    }

    unsafe static long _Ubound(void* _Tree, long _Keyval)
    {
        // The first node whose key is greater than _Keyval, else the head.
        long where = *(long*)_Tree;
        for (long node = _Link(where, 1); !_Isnil(node); )
            if ((ulong)_Keyval < _Key(node))
                node = _Link(where = node, 0);
            else
                node = _Link(node, 2);
        return where;
    }

    internal unsafe static void _Eqrange(void* _Tree, long* _Pair, long _Keyval)
    {
        _Pair[0] = _Lbound(_Tree, _Keyval);
        _Pair[1] = _Ubound(_Tree, _Keyval);
    }

    unsafe static void _Rotate(long _Head, long _Wherenode, int _Up)
    {
        // The child of _Wherenode on side _Up (0 or 2) takes its place, and _Wherenode becomes
        // that child's child on the other side.
        int down = 2 - _Up;
        long child = _Link(_Wherenode, _Up);
        _Link(_Wherenode, _Up) = _Link(child, down);
        if (!_Isnil(_Link(child, down)))
            _Link(_Link(child, down), 1) = _Wherenode;
        long parent = _Link(child, 1) = _Link(_Wherenode, 1);
        if (_Wherenode == _Link(_Head, 1))
            _Link(_Head, 1) = child;
        else
            _Link(parent, _Wherenode == _Link(parent, 0) ? 0 : 2) = child;
        _Link(child, down) = _Wherenode;
        _Link(_Wherenode, 1) = child;
    }

    internal unsafe static bool _Linsert(void* _Tree, long* _Pair, long _Node, bool _Leftish)
    {
        // Writes (node, inserted) into _Pair. When the key is already present, _Pair gets the old
        // node and false, and the caller must free _Node.
        long head = *(long*)_Tree;
        ulong key = _Key(_Node);
        long where = head;
        bool addleft = true;
        for (long node = _Link(head, 1); !_Isnil(node); node = _Link(node, addleft ? 0 : 2))
        {
            where = node;
            // _Leftish sends an equal key to the left.
            addleft = _Leftish ? !(_Key(node) < key) : key < _Key(node);
        }
        // The node before the new place must hold a smaller key, or the key is already there.
        long before = !addleft ? where : where == _Link(head, 0) ? 0 : _Next(where, 0);
        if (before != 0 && !(_Key(before) < key))
        {
            _Pair[0] = before;
            *(bool*)(_Pair + 1) = false;
            return false;
        }

        ((long*)_Tree)[1]++;
        _Link(_Node, 1) = where;
        if (where == head)
            _Link(head, 0) = _Link(head, 1) = _Link(head, 2) = _Node;
        else
        {
            int side = addleft ? 0 : 2;
            _Link(where, side) = _Node;
            if (where == _Link(head, side))
                _Link(head, side) = _Node;
        }

        for (long node = _Node; _Color(_Link(node, 1)) == _Red; )
        {
            long parent = _Link(node, 1), grand = _Link(parent, 1);
            int side = parent == _Link(grand, 0) ? 0 : 2;
            long uncle = _Link(grand, 2 - side);
            if (_Color(uncle) == _Red)
            {
                _Color(parent) = _Color(uncle) = _Black;
                _Color(grand) = _Red;
                node = grand;
            }
            else
            {
                if (node == _Link(parent, 2 - side))
                {
                    _Rotate(head, node = parent, 2 - side);
                }
                _Color(_Link(node, 1)) = _Black;
                _Color(grand) = _Red;
                _Rotate(head, grand, side);
            }
        }
        _Color(_Link(head, 1)) = _Black;
        _Pair[0] = _Node;
        *(bool*)(_Pair + 1) = true;
        return true;
    }
    #endregion

    #region string
    // A string holds its characters in its first 16 bytes while _Myres, the word at +24, is below
    // 16, and else a pointer to them there; _Mysize is the word at +16.
    internal unsafe static sbyte* _Assign(void* a, void* _Right, ulong _Roff, ulong _Count)
    {
        // Assigns _Count characters of _Right from _Roff on, or as many as there are, and ends
        // them with a 0 byte. Answers the heap buffer that a gave up for a longer one, or null;
        // the caller frees it through its allocator.
        ulong* str = (ulong*)a;
        ulong* right = (ulong*)_Right;
        if (right[2] < _Roff)
            throw new ArgumentOutOfRangeException("_Roff", "invalid string position");
        ulong num = Math.Min(right[2] - _Roff, _Count);
        sbyte* old = null;
        if (str[3] < num)
        {
            if (str[3] >= 16)
                old = *(sbyte**)str;
            str[3] = num | 15;
            *(sbyte**)str = (sbyte*)@new(str[3] + 1);
        }
        sbyte* ptr = str[3] < 16 ? (sbyte*)str : *(sbyte**)str;
        memmove(ptr, (right[3] < 16 ? (sbyte*)right : *(sbyte**)right) + _Roff, num);
        str[2] = num;
        ptr[num] = 0;
        return old;
    }
    #endregion

    #region exception and locale
    internal unsafe static void _Tidy(std.exception* a)
    {
        // Frees the what-string when the exception owns it, with the C runtime's free, and clears
        // both fields.
        if (a->_Mydofree)
        {
            free(a->_Mywhat);
        }
        a->_Mywhat = null;
        a->_Mydofree = false;
    }

    internal unsafe static void _Incref(void* _Facet)
    {
        // Adds one to the reference count, the word after the vtable, which stops at its largest
        // value.
        ulong* refcount = (ulong*)_Facet + 1;
        if (*refcount < ulong.MaxValue)
        {
            (*refcount)++;
        }
    }
    #endregion
}

namespace std
{
    // The standard library types that both parts pass by pointer.
    internal struct _Iterator_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Exception_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct locale { }
    // std::string: a 16-byte buffer (or the pointer to a longer text), then _Mysize and _Myres.
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct @string { }
    internal struct wstring { }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe struct exception
    {
        [FieldOffset(8)] internal sbyte* _Mywhat;
        [FieldOffset(16)] internal bool _Mydofree;
    }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct runtime_error { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct system_error { }
    internal struct ios_base
    {
        [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct failure { }
    }
}
