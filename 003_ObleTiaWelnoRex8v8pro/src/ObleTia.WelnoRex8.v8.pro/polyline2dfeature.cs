/*
 * Sequential struct of 104 bytes holding a single private long field.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    internal struct Polyline2dFeature
    {
        long unused;
    }
}
