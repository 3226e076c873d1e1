/*
 * A 48-byte opaque block with a nested 16-byte opaque type, and each Size attribute pads beyond
 * its one long field.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct InputConstValue
    {
        long unused;

        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct RC_INPUT_CONSTVALUE
        {
            long unused;
        }
    }
}
