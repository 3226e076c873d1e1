/*
 * A 624-byte opaque block, padded by Size beyond its one long field.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 624)]
    internal struct RadiusDimension2dFeature
    {
        long unused;
    }
}
