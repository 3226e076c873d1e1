/*
 * Partial sequential struct sized to 40 bytes; this part declares one private long.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal partial struct NotifyProgressInfo
    {
        long unused;
    }
}
