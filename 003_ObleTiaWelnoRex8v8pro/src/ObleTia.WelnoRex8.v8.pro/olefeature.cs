/*
 * Sequential struct sized to 136 bytes, declaring one private long field.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 136)]
    internal struct OleObject2dFeature
    {
        long unused;
    }
}
