/*
 * A 736-byte opaque block, padded by Size beyond its one long field.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 736)]
    internal struct LinearDimension2dFeature
    {
        long unused;
    }
}
