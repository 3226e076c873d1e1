/*
 * Tests the managed halves of native windows, dialogs and commands by calling Module1 directly
 * with unmanaged pointers. The calls cover registry exchange of integers and doubles, unit-aware
 * formatting and parsing of lengths, points and scale ratios, the license service client holder,
 * and two factory-made native objects. Each test gets a Host that the constructor starts and
 * Dispose quits. Native strings are built and read through the two Text helpers, which wrap
 * Module1.SetStringText and GetStringText around one pointer-sized slot of unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;
using NativeCad;
using ObleTia.WelnoRex;
using obletia.welnorex8.licenseclientmanager;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> The managed halves of the native program's windows, dialogs and commands (the partial Module1 files), on the stand-in. </summary>
    public unsafe class MfcHalvesTests : IDisposable
    {
        readonly Host host = new Host();
        readonly Document doc;

        public MfcHalvesTests()
        {
            // Start must run before ActiveDocument is read; the two empty arrays start the host
            // with no add-in or script folders.
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
        }

        public void Dispose()
        {
            host.Quit();
        }

        /// <summary>
        /// Allocates one pointer-sized slot, sets it to a null reference and lets SetStringText
        /// fill it, so the slot can be handed to any Module1 call that takes a StringRef pointer.
        /// This class never frees the slot.
        /// </summary>
        static ATL.StringRef* Text(string text)
        {
            var str = (ATL.StringRef*)Marshal.AllocHGlobal(IntPtr.Size);
            *(IntPtr*)str = IntPtr.Zero;
            Module1.SetStringText(str, text);
            return str;
        }

        /// <summary>
        /// Reads the same slot back by viewing it as a StringDataView.
        /// </summary>
        static string Text(ATL.StringRef* str) => Module1.GetStringText((ATL.StringDataView*)str);

        [Fact]
        public void ConverterSettingIsExchangedWithTheRegistry()
        {
            var registry = default(ObleTia.WelnoRex8.v8pro.RegistryManager);
            // A new GUID in the section name means values from earlier runs cannot answer the
            // reads below.
            var section = Text("Converter\\Dxf" + Guid.NewGuid().ToString("N"));
            // An empty old-entry name gives the exchange no second key to fall back on.
            var noOldEntry = Text("");
            var value = 7;
            // The second argument selects the direction: 1 writes the value at the pointer, and 0
            // reads into it, as the write of 7 followed by a read of 7 shows.
            Module1.ExchangeRegistryIntValue(&registry, 1, section, Text("Version"), noOldEntry, &value);
            value = 0;
            Module1.ExchangeRegistryIntValue(&registry, 0, section, Text("Version"), noOldEntry, &value);
            Assert.Equal(7, value);
            value = 3;
            // Reading a key that was never written leaves the variable as it was, so 3 stays 3.
            Module1.ExchangeRegistryIntValue(&registry, 0, section, Text("Missing"), noOldEntry, &value);
            Assert.Equal(3, value);

            var scale = 2.5;
            Module1.ExchangeRegistryDoubleValue(&registry, 1, section, Text("OldScale"), noOldEntry, &scale);
            scale = 1;
            // Scale was never written, so the read falls back to the old entry and returns the 2.5
            // stored under OldScale.
            Module1.ExchangeRegistryDoubleValue(&registry, 0, section, Text("Scale"), Text("OldScale"), &scale);
            Assert.Equal(2.5, scale);
            scale = 1;
            // After that fallback read, a direct read of OldScale leaves 1 unchanged, so the old
            // entry no longer answers, while the next read of Scale returns 2.5.
            Module1.ExchangeRegistryDoubleValue(&registry, 0, section, Text("OldScale"), noOldEntry, &scale);
            Assert.Equal(1, scale);
            Module1.ExchangeRegistryDoubleValue(&registry, 0, section, Text("Scale"), Text("OldScale"), &scale);
            Assert.Equal(2.5, scale);

            value = 9;
            Module1.ExchangeRegistryIntValue(&registry, 1, section, Text("OldCount"), noOldEntry, &value);
            value = 0;
            Module1.ExchangeRegistryIntValue(&registry, 0, section, Text("Count"), Text("OldCount"), &value);
            Assert.Equal(9, value);
            value = 4;
            // A write that names an old entry stores under the new key, so the read that follows
            // returns 4 and not the 9 left under OldCount.
            Module1.ExchangeRegistryIntValue(&registry, 1, section, Text("Count"), Text("OldCount"), &value);
            value = 0;
            Module1.ExchangeRegistryIntValue(&registry, 0, section, Text("Count"), Text("OldCount"), &value);
            Assert.Equal(4, value);
        }

        [Fact]
        public void LengthsAndPointsAreFormattedWithTheDocumentsUnits()
        {
            doc.LengthPrecision = 3;
            var drawDoc = Native.GetDrawDocument(Native.GetActiveDocument());
            // LoadUnitSettingsFromDocument returns 1 when it accepts the document's precision of
            // 3.
            Assert.Equal(1, Module1.LoadUnitSettingsFromDocument(drawDoc));
            var str = Text("");

            // With the flag set, lengths are padded to the precision, so 12.5 becomes 12.500, and
            // -1E-09 rounds to 0.000 with no minus sign.
            Module1.VisibleZeroFlag = 1;
            Module1.FormatLengthValue(12.5, str, Module1.LengthUnitFormatType.kCurrent);
            Assert.Equal("12.500", Text(str));
            Module1.FormatLengthValue(-1E-09, str, Module1.LengthUnitFormatType.kCurrent);
            Assert.Equal("0.000", Text(str));
            // An explicit 1 in the fourth argument overrides the document precision and gives 2.0.
            Module1.FormatLengthText(2, str, Module1.LengthUnitFormatType.kMetric, 1, -1);
            Assert.Equal("2.0", Text(str));
            Module1.VisibleZeroFlag = 0;
            Module1.FormatLengthValue(12.5, str, Module1.LengthUnitFormatType.kCurrent);
            Assert.Equal("12.5", Text(str));
            // With the flag cleared, passing -1 and 1 still yields 2.000, so the last argument
            // here keeps the trailing zeros that the cleared flag would otherwise drop.
            Module1.FormatLengthText(2, str, Module1.LengthUnitFormatType.kCurrent, -1, 1);
            Assert.Equal("2.000", Text(str));
            Module1.FormatPointText(Handles.Of<NativePoint2d>(new[] { 1.25, -3.0 }), str, Module1.LengthUnitFormatType.kCurrent, -1, -1);
            Assert.Equal("1.25,-3", Text(str));

            // A precision of 9 set on the native side makes the load return 0, and Module1 keeps
            // its earlier precision of 3.
            Native.QM_SetLengthPrecision(drawDoc, 9);
            Assert.Equal(0, Module1.LoadUnitSettingsFromDocument(drawDoc));
            Assert.Equal(3, Module1.LengthPrecision);

            double length;
            // Surrounding spaces are accepted, but a comma as the decimal separator is rejected
            // with 0.
            Assert.Equal(1, Module1.ParseLengthDouble(Text(" 12.5 "), &length));
            Assert.Equal(12.5, length);
            Assert.Equal(0, Module1.ParseLengthDouble(Text("12,5"), &length));
            var xy = new double[2];
            int relative, polar;
            // A leading @ parses as relative, so relative is set to 1 and the coordinates are
            // written into the array.
            Assert.Equal(1, Module1.ParsePointText(Text("@1,-2"), Handles.Of<NativePoint2d>(xy), &relative, &polar));
            Assert.Equal(new[] { 1.0, -2.0 }, xy);
            Assert.Equal(1, relative);
            double num, den;
            // Only the ratio is checked: for 1:50, den divided by num equals 50, whatever scaling
            // the parser applies to both.
            Assert.Equal(1, Module1.ParseScaleRatioText(Text("1:50"), &num, &den));
            Assert.Equal(50, den / num);
        }

        [Fact]
        public void LicenceServiceRefuses()
        {
            var client = new RcLicenseService.LicenseServiceClient();
            // The holder is a pointer-sized block that AllocLicenseServiceHandle fills with a
            // handle, and the client is then bound to that handle.
            var holder = (LicenseServiceClientRoot*)Marshal.AllocHGlobal(IntPtr.Size);
            Module1.SetLicenseServiceClient(Module1.AllocLicenseServiceHandle(holder), client);
            var held = Module1.GetLicenseServiceClient(holder);
            Assert.Same(client, held);

            Assert.Equal(LicenseStatus.Refused, held.GetLicenseStatus());
            Assert.Equal(LicenseStatus.Refused, held.GetLicenseInfo().Status);
            // The fault is matched by its generic type name alone, so the test needs no reference
            // to the service's contract types.
            var e = Assert.ThrowsAny<Exception>(() => held.GetNetworkLicense("8.0", "127.0.0.1", "pc", "user", 1, false));
            Assert.Equal("FaultException`1", e.GetType().Name);
            Assert.ThrowsAny<Exception>(() => held.SetUserInfo("user", "company", false, "id", "password"));
            Assert.ThrowsAny<Exception>(() => held.GetUserInfo());

            // Freeing the handle zeroes the holder, which the test reads as a long; the block
            // itself is released by the test.
            Module1.FreeLicenseServiceHandle(holder);
            Assert.Equal(0L, *(long*)holder);
            Marshal.FreeHGlobal((IntPtr)holder);
        }

        [Fact]
        public void DynCreateFactoriesConstructTheirObjectsOverRealMemory()
        {
            var view = (byte*)Module1.CreateLayerTableView();
            var command = (byte*)Module1.CreateOleObject2dCommand();
            Assert.True(view != null && command != null && view != command);
            // Every byte of both blocks is written and the last byte is read back, so each block
            // must span at least that many bytes. For example, the view's last byte holds 6871 &
            // 0xFF, which is 0xD7.
            for (int i = 0; i < 6872; i++)
                view[i] = (byte)i;
            for (int i = 0; i < 1512; i++)
                command[i] = 0xAB;
            Assert.Equal((byte)(6871 & 0xFF), view[6871]);
            Assert.Equal((byte)0xAB, command[1511]);
            // Both blocks are released through DeleteMemory, the same module that allocated them.
            Module1.DeleteMemory(view);
            Module1.DeleteMemory(command);
        }
    }
}
