/*
 * Sequential struct reserving 152 bytes; one private long starts the layout.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    internal struct LayoutRegion2dFeature
    {
        long unused;
    }
}
