/*
 * Maps print settings onto the native plot setting and plot device of the owning document. Offsets
 * go to the plot setting, while the printer name and the DEVMODE and DEVNAMES handles go to the
 * plot device. Each accessor calls EnsureObject and then looks up the native object through doc on
 * every use.
 */
using ObleTia.WelnoRex;
using System;
namespace VallaTra
{
    partial class PrintSettingsClass
    {
        unsafe public override double OffsetX
        {
            get
            {
                EnsureObject();
                return Module1.GetPlotOffsetX(GetNativePlotSetting());
            }
            set
            {
                EnsureObject();
                // Any finite offset, negative ones included, is accepted; only NaN and infinities
                // are refused.
                ApiUtility.EnsureFiniteValue(value);
                Module1.SetPlotOffsetX(GetNativePlotSetting(), value);
            }
        }
        unsafe public override double OffsetY
        {
            get
            {
                EnsureObject();
                return Module1.GetPlotOffsetY(GetNativePlotSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                Module1.SetPlotOffsetY(GetNativePlotSetting(), value);
            }
        }
        unsafe public override string PrinterName
        {
            get
            {
                EnsureObject();
                return Module1.GetPlotPrinterName(GetNativePlotDevice());
            }
            set
            {
                EnsureObject();
                // Only null is rejected here; the name itself is not checked.
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetPlotPrinterName(GetNativePlotDevice(), value);
            }
        }
        unsafe public override void SetHdevmode(IntPtr hdevmode)
        {
            EnsureObject();
            // The handle is passed as a 64-bit integer via ToInt64, which keeps its full value in
            // both 32- and 64-bit processes.
            Module1.SetPlotDevMode(GetNativePlotDevice(), hdevmode.ToInt64());
        }
        unsafe public override void SetHdevnames(IntPtr hdevnames)
        {
            EnsureObject();
            Module1.SetPlotDevNames(GetNativePlotDevice(), hdevnames.ToInt64());
        }
        unsafe protected PlotSetting* GetNativePlotSetting()
        {
            // Without a document there is no plot setting, so the result is null.
            if (doc == null)
            {
                return null;
            }
            return Module1.GetPlotSetting(doc.GetNativeDrawDocument());
        }
        unsafe protected PlotDevice* GetNativePlotDevice()
        {
            if (doc == null)
            {
                return null;
            }
            // The device is looked up from the document's native draw document on each call.
            return Module1.GetPlotDevice(doc.GetNativeDrawDocument());
        }
    }
}
