using System.Runtime.InteropServices;

// The native types that Module1 passes by pointer. Each is declared with only the size that the
// code reads or writes through it: a handle slot or an iterator is one word, a set is its head
// node and size, a pair of iterators two words. The rest hold no state.

[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cd { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ce { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hm { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ib { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ic { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ie { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ig { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ih { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ii { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ij { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ik { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct il { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct im { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct io { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ip { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iq { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iw { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iy { }

namespace std
{
    internal struct dn { }
    internal struct dq { }
    internal struct dt { }
    internal struct dw { }
    internal struct bo { }
    internal struct bidirectional_iterator_tag { }

    // The set of ClrAlignment pointers: hn, ht and hs begin with _Myhead and _Mysize; hj and hu
    // are its iterators, hx the pair of iterator and bool, hr the pair of two iterators.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct hn { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ht { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct hs
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hu { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct hx { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct hr { }
    internal struct hk { }
    internal struct ho { }
    internal struct hv { }
    internal struct hw { }
    // The iterator of the ClrSearchEngine pointer set.
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct it { }

    // The locale implementation: its vtable word, then its reference count.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Locimp { }
}

namespace boost
{
    internal struct da { }
    internal struct dc { }
    internal struct dd { }
    internal struct de { }
    internal struct dg { }
    internal struct dh { }
    internal struct di { }
    internal struct dj { }
    internal struct dk { }
}

namespace kome.clr
{
    internal struct ClrAlignment { }
    internal struct ClrSearchEngine { }

    public class SampleWrapper { }
    public class ProgressWrapper { }
    public class SpectrumWrapper { }
    public class ChromatogramWrapper { }
    public class DataMapInfoWrapper { }
    public class SampleSetWrapper { }
    public class DataSetWrapper { }
    public class DataGroupNodeWrapper { }
    public class XYDataWrapper { }
    public class PeaksWrapper { }
    public class ClrVariant { }
    public class GraphicsWrapper { }
    public class MouseEventWrapper { }
    public class KeyEventWrapper { }
    public class SettingParameterValuesWrapper { }
    public class ClrAlignmentBase { }
    public class ClrSearchEngineBase { }
}
