/*
 * Checks application settings, the constant-value variables, the DXF load and PDF save converter
 * settings, saving, and printing, all through a started Host and its active document. Each test
 * also gets its own uniquely named temp folder. Dispose quits the host first and then deletes that
 * folder with everything in it, which removes the files that SaveAs and SaveAsPdf write there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> Application settings, converter settings, saving and printing, on the document that the host creates at start. </summary>
    public unsafe class SettingsSaveTests : IDisposable
    {
        readonly Host host = new Host();
        readonly Application app;
        readonly Document doc;
        /// <summary>
        /// The GUID keeps each test's folder apart from other runs, and the constructor creates it.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "SettingsSaveTests." + Guid.NewGuid().ToString("N"));

        public SettingsSaveTests()
        {
            host.Start(new string[0], new string[0]);
            app = host.Application;
            doc = app.ActiveDocument;
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            host.Quit();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ApplicationSettingAndVariableAreStored()
        {
            app.Settings.PaperColor = 0x123456;
            app.Settings.AngularSnapAngle = 30;
            app.Settings.TemplateLocation = folder;
            Assert.Equal(0x123456, app.Settings.PaperColor);
            Assert.Equal(30, app.Settings.AngularSnapAngle);
            Assert.Equal(folder, app.Settings.TemplateLocation);
            // Paper colour is limited to 24 bits, so 0x1000000 (one above 0xFFFFFF) is refused; a
            // division snap count of 1 is also out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => app.Settings.PaperColor = 0x1000000);
            Assert.Throws<ArgumentOutOfRangeException>(() => app.Settings.DivisionSnapCount = 1);
            Assert.Throws<ArgumentNullException>(() => app.Settings.TemplateLocation = null);

            // The program's constant value dialog sets a variable; the settings read it back.
            var values = VallaTra.SDK.GetConstValueArray();
            // The expected count adds one entry only if Q is not already a variable, so the check
            // holds whatever state the variables start in.
            int count = app.Settings.Variables.Count + (app.Settings.Variables.Contains('Q') ? 0 : 1);
            // Setting Q twice keeps a single entry, and the second value, 250, is the one stored.
            VallaTra.SDK.RcArrayCONSTVALUE_setValue(values, 'Q', 100.0);
            VallaTra.SDK.RcArrayCONSTVALUE_setValue(values, 'Q', 250.0);
            Assert.True(app.Settings.Variables.Contains('Q'));
            Assert.Equal(count, app.Settings.Variables.Count);
            // IndexOf returns Q's position in the native constant array, and that index reads the
            // value back from the SDK.
            Assert.Equal(250.0, VallaTra.SDK.RcArrayCONSTVALUE_getValue(values, app.Settings.Variables.IndexOf('Q')));
            // A character that is not a variable, here U+3042, gives -1.
            Assert.Equal(-1, app.Settings.Variables.IndexOf('\u3042'));
        }

        [Fact]
        public void DxfAndPdfConverterSettingsAreStored()
        {
            var dxf = app.DxfLoadConverterSettings;
            dxf.TextHeightAdjustMode = TextHeightAdjustMode.Magnified;
            dxf.DefaultLinewidthNumber = 5;
            // Reading through app.DxfLoadConverterSettings again shows the value was stored, not
            // only set on the local object.
            Assert.Equal(TextHeightAdjustMode.Magnified, app.DxfLoadConverterSettings.TextHeightAdjustMode);
            Assert.Equal(5, dxf.DefaultLinewidthNumber);
            // A linewidth number of 10 is out of range, while a text height scale of 3 is refused
            // with a plain ArgumentException.
            Assert.Throws<ArgumentOutOfRangeException>(() => dxf.DefaultLinewidthNumber = 10);
            Assert.Throws<ArgumentException>(() => dxf.TextHeightScale = 3);

            // An ISO paper's size follows its orientation; a size of its own makes the paper a custom one.
            dxf.PaperType = PaperType.A4;
            // Portrait A4 gives 210 by 297. Writing a width of its own turns the paper type to
            // Custom and keeps the height at 297.
            dxf.Landscape = false;
            Assert.Equal(210, dxf.PaperWidth);
            Assert.Equal(297, dxf.PaperHeight);
            dxf.PaperWidth = 500;
            Assert.Equal(PaperType.Custom, dxf.PaperType);
            Assert.Equal(500, dxf.PaperWidth);
            Assert.Equal(297, dxf.PaperHeight);

            var pdf = app.PdfSaveConverterSettings;
            pdf.DotSize = 0.75f;
            pdf.AlwaysEmbeddedFonts = new[] { "Arial", "MS Mincho" };
            pdf.PartDrawingPaperScale = 2;
            app.ShowPdfConverterSettingsDialog = false;
            Assert.Equal(0.75f, app.PdfSaveConverterSettings.DotSize);
            Assert.Equal(new[] { "Arial", "MS Mincho" }, pdf.AlwaysEmbeddedFonts);
            Assert.Equal(2, pdf.PartDrawingPaperScale);
            Assert.False(app.ShowPdfConverterSettingsDialog);
            // A dot size of 0 is refused, and so is a null exclusion font list.
            Assert.Throws<ArgumentOutOfRangeException>(() => pdf.DotSize = 0);
            Assert.Throws<ArgumentNullException>(() => pdf.ExclusionEmbeddedFonts = null);
        }

        [Fact]
        public void SaveAsNamesTheDocumentAndAChangeUnsavesIt()
        {
            var file = Path.Combine(folder, "Plan.rpc8");
            // SaveAs writes the file, names the document after it and marks it saved; the file
            // text is expected to contain Drawing.
            doc.SaveAs(file);

            Assert.True(File.Exists(file));
            Assert.Contains("Drawing", File.ReadAllText(file));
            Assert.Equal("Plan.rpc8", doc.Name);
            Assert.Equal(file, doc.FullName);
            Assert.True(doc.Saved);

            // Any change to the document, here its length precision, clears Saved until the next
            // Save.
            doc.LengthPrecision = doc.LengthPrecision + 1;
            Assert.False(doc.Saved);
            doc.Save();
            Assert.True(doc.Saved);

            // Exporting to PDF writes the PDF file but keeps the document's FullName on the .rpc8
            // file.
            doc.SaveAsPdf(Path.Combine(folder, "Plan.pdf"), null, null, 0, null);
            Assert.True(File.Exists(Path.Combine(folder, "Plan.pdf")));
            Assert.Equal(file, doc.FullName);
        }

        [Fact]
        public void SaveToAMissingFolderOrWithoutANameFails()
        {
            // A document that has never been saved has no name, so Save fails. SaveAs into a
            // folder that does not exist fails as well and leaves FullName empty.
            Assert.Throws<InvalidOperationException>(() => doc.Save());
            Assert.Throws<InvalidOperationException>(() => doc.SaveAs(Path.Combine(folder, "missing", "Plan.rpc8")));
            Assert.Equal("", doc.FullName);
            // An empty path is refused as an argument error.
            Assert.Throws<ArgumentException>(() => doc.SaveAs(""));
        }

        [Fact]
        public void PrintOutRaisesThePrintEventsForThePrintableShapesInOrder()
        {
            var first = doc.CurrentDrawing.Shapes.AddLine(new Point2d(0, 0), new Point2d(10, 0));
            var second = doc.CurrentDrawing.Shapes.AddCircle(new Point2d(0, 0), 5);

            var log = new List<string>();
            app.DocumentBeginPrint += (sender, e) => log.Add("begin");
            // Each shape printed is logged by its Number, so the log shows the print order.
            app.ShapePrinting += (sender, e) => log.Add("shape " + e.Shape.Number);
            app.DocumentEndPrint += (sender, e) => log.Add("end");

            doc.PrintOut(null, 1);
            // The begin event comes first, then one event for each printable shape in the order it
            // was added, then the end event.
            Assert.Equal(new[] { "begin", "shape " + first.Number, "shape " + second.Number, "end" }, log);

            log.Clear();
            // Once the drawing is not printable, a preview still raises begin and end but raises
            // no shape events.
            doc.CurrentDrawing.Printable = false;
            doc.PrintPreview();
            Assert.Equal(new[] { "begin", "end" }, log);
            // A second argument of 0 is refused, while the 1 used above was accepted.
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.PrintOut(null, 0));
        }
    }
}
