/*
 * A 4-byte opaque value whose int field fills the declared Size exactly.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct HBITMAP__
    {
        int unused;
    }
}
