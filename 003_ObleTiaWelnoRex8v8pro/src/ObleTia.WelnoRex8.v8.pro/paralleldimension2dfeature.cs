/*
 * A 736-byte opaque block, padded by Size beyond its one long field.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 736)]
    internal struct ParallelDimension2dFeature
    {
        long unused;
    }
}
