/*
 * Sequential struct sized to 56 bytes, declaring a single private long.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    internal struct LayerTableViewSetting
    {
        long unused;
    }
}
