/*
 * An 8-byte opaque block whose single long field fills Size exactly.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ILockBytes
    {
        long unused;
    }
}
