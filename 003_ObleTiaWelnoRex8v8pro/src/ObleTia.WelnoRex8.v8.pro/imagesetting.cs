/*
 * A 24-byte opaque block, padded by Size beyond its one long field.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ImageSetting
    {
        long unused;
    }
}
