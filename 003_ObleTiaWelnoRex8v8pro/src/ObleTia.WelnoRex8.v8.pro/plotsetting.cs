/*
 * Sequential struct sized to 96 bytes, declaring one private long field.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 96)]
    internal struct PlotSetting
    {
        long unused;
    }
}
