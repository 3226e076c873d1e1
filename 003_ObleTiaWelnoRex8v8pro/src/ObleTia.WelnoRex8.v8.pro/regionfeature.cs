/*
 * Sequential struct sized to 128 bytes, declaring a single private long.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 128)]
    internal struct Region2dFeature
    {
        long unused;
    }
}
