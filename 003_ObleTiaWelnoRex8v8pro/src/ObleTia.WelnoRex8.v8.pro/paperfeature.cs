/*
 * Sequential struct reserving 200 bytes; one private long sits at offset zero.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 200)]
    internal struct Paper2dFeature
    {
        long unused;
    }
}
