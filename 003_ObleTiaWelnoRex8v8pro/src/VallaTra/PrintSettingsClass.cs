/*
 * Exposes a document's native plot settings as a PrintSettings object. Each member first calls
 * EnsureObject, which throws ObjectDisposedException when no document was given and otherwise
 * defers to the document's own check. Getters read through Module1 calls on GetNativePlotSetting
 * and setters write through the matching Module1.SetPlot* call. Booleans map either to one enum
 * value versus that enum's default, or to 1 and 0 flags. The two device-handle methods work on
 * GetNativePlotDevice instead.
 */
using ObleTia.WelnoRex;
using System;
using System.Runtime.InteropServices;
namespace VallaTra
{
    partial class PrintSettingsClass : PrintSettings
    {
        /// <summary>
        /// The settings are reached through this document; without it every member throws.
        /// </summary>
        protected DocumentClass doc;
        public PrintSettingsClass(DocumentClass doc)
        {
            this.doc = doc;
        }
        unsafe public override int PaperSizeKind
        {
            get
            {
                EnsureObject();
                return 
Module1.antp
(GetNativePlotSetting());
            }
            set
            {
                EnsureObject();
                // Negative sizes are rejected before reaching the native setter; zero and above
                // are passed on.
                if (value < 0)
                    throw new ArgumentOutOfRangeException();
                Module1.SetPlotPaperSizeKind(GetNativePlotSetting(), value);
            }
        }
        unsafe public override bool Landscape
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // Only Landscape reads as true. Writing false stores default(PaperOrientType), and
                // any other orientation also reads as false.
                return 
Module1.anos
(GetNativePlotSetting())==PaperOrientType.Landscape;
            }
            set
            {
                EnsureObject();
                Module1.SetPlotOrient(GetNativePlotSetting(), value ? PaperOrientType.Landscape : default(PaperOrientType));
            }
        }
        unsafe public override PrintScaleMode ScaleMode
        {
            get
            {
                EnsureObject();
                return 
Module1.anov
(GetNativePlotSetting());
            }
            set
            {
                EnsureObject();
                Module1.SetPlotScaleMode(GetNativePlotSetting(), value);
            }
        }
        unsafe public override double Scale
        {
            get
            {
                EnsureObject();
                return 
Module1.anow
(GetNativePlotSetting());
            }
            set
            {
                EnsureObject();
                // The value must be finite and strictly positive; for example, 0 or -0.5 raises
                // ArgumentException.
                ApiUtility.EnsureFiniteValue(value);
                if (value <= 0)
                    throw new ArgumentException();
                Module1.SetPlotScale(GetNativePlotSetting(), value);
            }
        }
        unsafe public override PrintRange PrintRange
        {
            get
            {
                EnsureObject();
                return 
Module1.anox
(GetNativePlotSetting());
            }
            set
            {
                EnsureObject();
                Module1.SetPlotRange(GetNativePlotSetting(), value);
            }
        }
        unsafe public override bool PrintBlackAndWhite
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // Writing false stores default(PlotConvertColorMode), so any mode other than
                // BlackAndWhite reads as false.
                return 
Module1.anoy
(GetNativePlotSetting())==PlotConvertColorMode.BlackAndWhite;
            }
            set
            {
                EnsureObject();
                Module1.SetPlotColorMode(GetNativePlotSetting(), value ? PlotConvertColorMode.BlackAndWhite : default(PlotConvertColorMode));
            }
        }
        unsafe public override bool PrintLinewidth
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // Stored as a 1 or 0 flag; any nonzero value read back counts as true.
                return 
Module1.anpa
(GetNativePlotSetting())!=0;
            }
            set
            {
                EnsureObject();
                Module1.SetPlotLinewidth(GetNativePlotSetting(), value ? 1 : 0);
            }
        }
        unsafe public override bool PrintPointMarker
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return 
Module1.anoz
(GetNativePlotSetting())!=0;
            }
            set
            {
                EnsureObject();
                Module1.SetPlotPointMarker(GetNativePlotSetting(), value ? 1 : 0);
            }
        }
        unsafe public override bool LineScaling
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return 
Module1.anpb
(GetNativePlotSetting())!=0;
            }
            set
            {
                EnsureObject();
                Module1.SetPlotLineScaling(GetNativePlotSetting(), value ? 1 : 0);
            }
        }
        unsafe public override OffsetMode OffsetMode
        {
            get
            {
                EnsureObject();
                return 
Module1.anot
(GetNativePlotSetting());
            }
            set
            {
                EnsureObject();
                Module1.SetPlotOffsetMode(GetNativePlotSetting(), value);
            }
        }
        unsafe public override double DotSize
        {
            get
            {
                EnsureObject();
                return 
Module1.anpc
(GetNativePlotSetting());
            }
            set
            {
                EnsureObject();
                // Same rule as Scale: the value must be finite and greater than zero.
                ApiUtility.EnsureFiniteValue(value);
                if (value <= 0)
                    throw new ArgumentException();
                Module1.SetPlotDotSize(GetNativePlotSetting(), value);
            }
        }
        unsafe public override bool PreferVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return 
Module1.anpd
(GetNativePlotSetting())==PlotLayerDrawingMode.Visible;
            }
            set
            {
                EnsureObject();
                // Writing false stores default(PlotLayerDrawingMode); only Visible reads as true.
                Module1.SetPlotLayerDrawingMode(GetNativePlotSetting(), value ? PlotLayerDrawingMode.Visible : default(PlotLayerDrawingMode));
            }
        }
        unsafe public override IntPtr GetHdevmode()
        {
            EnsureObject();
            PlotDevice* device = 
GetNativePlotDevice
();
            // When Module1.antt returns nonzero, Module1.anvf runs before the handle is read. The
            // value from Module1.anvc is then returned as an IntPtr.
            if (
Module1.antt
(device)!=0)
            {
Module1.anvf
(device);
            }
            return new IntPtr(
Module1.anvc
(device));
        }
        unsafe public override IntPtr GetHdevnames()
        {
            EnsureObject();
            PlotDevice* device = 
GetNativePlotDevice
();
            // Follows GetHdevmode's steps, but reads the handle through Module1.anvb.
            if (
Module1.antt
(device)!=0)
            {
Module1.anvf
(device);
            }
            return new IntPtr(
Module1.anvb
(device));
        }
        /// <summary>
        /// With a document present, its own EnsureObject decides; without one,
        /// ObjectDisposedException is raised.
        /// </summary>
        protected void EnsureObject()
        {
            if (doc!=null)
            {
doc
.EnsureObject();
            }
            else
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
