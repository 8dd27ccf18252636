/*
 * Declares the native types that Module1 reaches through pointers as empty C# structs whose only
 * content is their size. StructLayout with Size fixes how many bytes a local reserves, so stack
 * locals can be written and read word by word; a struct with no Size takes one byte and is only
 * passed by address. The std groups that the code pairs up follow one set order. For example, the
 * sixth of each group (kd, lu, lv, io, jc, lq, pj, lt) belongs to the ClrSpectrum set.
 */
using System.Runtime.InteropServices;

// The native types that Module1 passes by pointer. Each is declared with only the size that the
// code reads or writes through it: a handle slot or an iterator is one word, a set is its head
// node and size, a pair of iterators two words. The rest hold no state.

[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cf { }
/// <summary>
/// These are one-word slots. The example and tests keep a handle in cf or hs, read it back as a
/// single long, and see it zero after the free.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct cg { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct dr { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct gw { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hs { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ht { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ie { }

namespace std
{
    // The thirteen sets of pointers, ClrGraphics first and DataSet last. The set, its value base
    // and its node base begin with _Myhead and _Mysize; the node base holds the 40-byte node.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct jy { }
    /// <summary>
    /// Sixteen bytes: the head node word, then the size word, which the tests read as 3 after three
    /// distinct inserts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct jz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ka { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kc { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kd { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ke { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kf { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kg { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kh { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ki { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kj { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kk { }
    /// <summary>
    /// kr through nm are the node bases that _Buynode takes, in set order, kr for ClrGraphics and
    /// nm for DataSet.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kr { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kx { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ld { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lj { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lp { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lv { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct mb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct mh { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct mn { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct mt { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct na { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ng { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct nm { }
    /// <summary>
    /// kq through nl are the value bases; the example casts a set's address to one of these for its
    /// setup call, kq for the ClrGraphics set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct kq
    {
        /// <summary>
        /// Forty bytes per node; for the ClrSpectrum set the tests find the stored pointer at byte
        /// 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct kw
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lc
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct li
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lo
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lu
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ma
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct mg
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct mm
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ms
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct my
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct nf
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct nl
    {
        [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct _Node { }
    }
    // Their iterators and const iterators: one node word.
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ii { }
    /// <summary>
    /// ii to iw are the sets' iterators in set order. The example walks the ClrGraphics set with ii
    /// and the ClrSpectrum set with io, and an iterator holding the head word is end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ij { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ik { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct il { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct im { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct io { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ip { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ir { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct it { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iw { }
    /// <summary>
    /// nn to nz are the iterators moved by the _Inc and _Dec wrappers in Module1.Library.cs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct no { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct np { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ns { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ny { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct nz { }
    // pair<iterator, bool>: the node word, then the bool; pair<iterator, iterator>: two words.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pe { }
    /// <summary>
    /// pe to pq belong to the thirteen inserts in set order; pj is the one the example's
    /// ClrSpectrum insert fills.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pf { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pg { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ph { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pi { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pj { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pk { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pl { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pm { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pn { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct po { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pp { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct pq { }
    /// <summary>
    /// kp to nk are the _Eqrange results in set order. For a key that is absent, both words name
    /// the same node, the first element above the key.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kp { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct kv { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lh { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ln { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lt { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct lz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct mf { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ml { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct mr { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct mx { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ne { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct nk { }
    // Their key compares and allocators.
    internal struct ix { }
    /// <summary>
    /// ix to jj are the compares and km to nh the allocators, each in set order; the shown code
    /// only takes their addresses.
    /// </summary>
    internal struct iy { }
    internal struct iz { }
    internal struct ja { }
    internal struct jb { }
    internal struct jc { }
    internal struct jd { }
    internal struct je { }
    internal struct jf { }
    internal struct jg { }
    internal struct jh { }
    internal struct ji { }
    internal struct jj { }
    internal struct km { }
    internal struct ks { }
    internal struct ky { }
    internal struct le { }
    internal struct lk { }
    internal struct lq { }
    internal struct lw { }
    internal struct mc { }
    internal struct mi { }
    internal struct mo { }
    internal struct mu { }
    internal struct nb { }
    internal struct nh { }
    internal struct oa { }
    /// <summary>
    /// ob, od, of and so on up to pc are the types that each set's node free takes first, in set
    /// order; Module1.Library.cs casts the set pointer to them.
    /// </summary>
    internal struct ob { }
    internal struct oc { }
    internal struct od { }
    internal struct oe { }
    internal struct of { }
    internal struct og { }
    internal struct oh { }
    internal struct oi { }
    internal struct oj { }
    internal struct ok { }
    internal struct ol { }
    internal struct om { }
    internal struct oo { }
    internal struct oq { }
    internal struct os { }
    internal struct ot { }
    internal struct ou { }
    internal struct ov { }
    internal struct ow { }
    internal struct ox { }
    internal struct oy { }
    internal struct oz { }
    internal struct pa { }
    internal struct pb { }
    internal struct pc { }

    internal struct bq { }
    /// <summary>
    /// ds is the form in which hoc passes a string to hos.
    /// </summary>
    internal struct ds { }
    internal struct du { }
    internal struct dx { }
    internal struct ea { }
}

namespace boost
{
    internal struct de { }
    internal struct dg { }
    internal struct dh { }
    internal struct di { }
    internal struct dj { }
    internal struct dk { }
    internal struct dl { }
    internal struct dm { }
    internal struct dn { }
    // function_base and the function objects built on it: the vtable word, then a two-word
    // functor buffer.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct function_base { }
    /// <summary>
    /// jk and kl share function_base's layout, so the code casts between them. Bit 0 of the first
    /// word marks a functor copied word for word, and the rest of that word is the vtable address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct jk { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct kl { }

    namespace detail.function
    {
        // The vtable: its first word is the manager function.
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct vtable_base { }
    }
}

namespace kome.clr
{
    /// <summary>
    /// Only the addresses of these matter here: the example and tests store numbers such as 0x7000
    /// as keys.
    /// </summary>
    internal struct ClrGraphics { }
    internal struct ClrProgress { }
    internal struct ClrScript { }
    internal struct ClrSampleSet { }
    internal struct ClrSample { }
    internal struct ClrSpectrum { }
    internal struct ClrSampleReader { }
    internal struct ClrChromatogram { }
    internal struct ClrXYData { }
    internal struct ClrXYDataOperation { }
    internal struct ClrDataManager { }
    internal struct ClrPluginFunction { }
    internal struct ClrObjectTool { }

    /// <summary>
    /// These are managed classes; a ClrChromatogramBase is the target the tests place into an hs
    /// slot.
    /// </summary>
    public class ClrChromatogramBase { }
    public class ClrDataManagerBase { }
    public class ClrGraphicsBase { }
}

namespace kome.objects
{
    /// <summary>
    /// DataSet is the key type of the thirteenth set, kk.
    /// </summary>
    internal struct DataSet { }
}
