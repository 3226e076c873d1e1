/*
 * A 152-byte opaque block, padded by Size beyond its one long field.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    internal struct Image2dFeature
    {
        long unused;
    }
}
