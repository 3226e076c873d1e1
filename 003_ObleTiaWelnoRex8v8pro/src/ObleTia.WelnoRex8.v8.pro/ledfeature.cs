/*
 * Sequential struct sized to 456 bytes around one private long field.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 456)]
    internal struct Lead2dFeature
    {
        long unused;
    }
}
