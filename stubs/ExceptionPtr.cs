// Stand-in for the C runtime's __ExceptionPtrCopy, which the C library lacks: copies an
// exception_ptr, its two words, from _Rhs into a.
internal partial class Module1
{
    internal unsafe static void __ExceptionPtrCopy(void* a, void* _Rhs)
    {
        ((long*)a)[0] = ((long*)_Rhs)[0];
        ((long*)a)[1] = ((long*)_Rhs)[1];
    }
}
