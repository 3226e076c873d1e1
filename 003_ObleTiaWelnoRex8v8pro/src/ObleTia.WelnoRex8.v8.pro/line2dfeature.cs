/*
 * Sequential struct sized to 88 bytes, declaring a single private long.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 88)]
    internal struct Line2dFeature
    {
        long unused;
    }
}
