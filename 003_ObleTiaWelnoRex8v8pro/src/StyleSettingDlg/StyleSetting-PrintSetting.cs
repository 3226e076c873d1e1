using ObleTia.WelnoRex;
using System;
using System.Runtime.InteropServices;
namespace VallaTra
{
    partial class PrintSettingsClass : PrintSettings
    {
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
        }
        unsafe public override bool Landscape
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return 
Module1.anos
(GetNativePlotSetting())==PaperOrientType.Landscape;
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
        }
        unsafe public override bool PrintBlackAndWhite
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return 
Module1.anoy
(GetNativePlotSetting())==PlotConvertColorMode.BlackAndWhite;
            }
        }
        unsafe public override bool PrintLinewidth
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return 
Module1.anpa
(GetNativePlotSetting())!=0;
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
        }
        unsafe public override IntPtr GetHdevmode()
        {
            EnsureObject();
            PlotDevice* device = 
GetNativePlotDevice
();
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
