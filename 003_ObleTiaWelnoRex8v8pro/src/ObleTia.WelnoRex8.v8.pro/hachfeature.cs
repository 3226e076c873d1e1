/*
 * A 264-byte opaque block, padded by Size beyond its one long field.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 264)]
    internal struct Hatch2dFeature
    {
        long unused;
    }
}
