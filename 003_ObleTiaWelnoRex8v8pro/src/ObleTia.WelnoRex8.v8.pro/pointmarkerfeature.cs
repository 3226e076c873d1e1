/*
 * Sequential struct reserving 112 bytes around a single private long.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    internal struct PointMarker2dFeature
    {
        long unused;
    }
}
