/*
 * A 72-byte opaque block plus a nested 24-byte one, and Size pads each beyond its long field.
 */
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex8.v8pro
{
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    internal struct LanguageManager
    {
        long unused;

        [StructLayout(LayoutKind.Sequential, Size = 24)]
        public struct LangInfo
        {
            long unused;
        }
    }
}
