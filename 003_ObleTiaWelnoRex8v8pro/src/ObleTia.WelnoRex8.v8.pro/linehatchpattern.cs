/*
 * Sequential struct sized to 64 bytes, declaring one private long field.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct LineHatchPattern
    {
        long unused;
    }
}
