/*
 * Checks dimension shapes on the host's active document. Each test adds dimensions to the current
 * drawing, or builds one with the application's shape factory, and compares the generated text
 * with lengths and angles worked out from the given points. Later tests change precision, units,
 * zero rules, settings, layer-bound properties and transforms, then read back the stored values
 * and the refreshed text. They also check that out-of-range assignments throw without changing the
 * value.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> Dimension shapes: created by the factory or added to the current drawing, measured from their points. </summary>
    public class DimensionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own host,
        /// started in the constructor and quit in Dispose.
        /// </summary>
        readonly Host host = new Host();
        readonly Document doc;

        public DimensionTests()
        {
            // The host must be started before ActiveDocument is read; both argument arrays are
            // empty, so no script folder is given.
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
        }

        public void Dispose()
        {
            host.Quit();
        }

        /// <summary>
        /// Read anew on each use, so it follows whichever drawing is current at that moment.
        /// </summary>
        ShapeCollection Shapes => doc.CurrentDrawing.Shapes;

        [Fact]
        public void EachKindMeasuresItsPoints()
        {
            // true measures the horizontal run, which is 30 from (0,0) to (30,40); false on the
            // next line measures the vertical run, 40, and the parallel form measures the straight
            // distance √(30²+40²) = 50.
            var linear = Shapes.AddLinearDimension(new Point2d(0, 0), new Point2d(30, 40), 10, true);
            Assert.Equal("30", linear.DimensionText);
            Assert.Equal("40", Shapes.AddLinearDimension(new Point2d(0, 0), new Point2d(30, 40), 10, false).DimensionText);
            Assert.Equal("50", Shapes.AddParallelDimension(new Point2d(0, 0), new Point2d(30, 40), 10).DimensionText);
            // Legs along the x and y axes from the origin give a right angle; the arc with radius
            // 10 from 0 to 90 degrees measures 10·π/2 ≈ 15.708, shown with the default two
            // decimals as 15.71.
            Assert.Equal("90°", Shapes.AddAngularDimension(new Point2d(0, 0), new Point2d(10, 0), new Point2d(0, 10), 5).DimensionText);
            Assert.Equal("15.71", Shapes.AddArcDimension(new Point2d(0, 0), 10, 0, 90, 5).DimensionText);
            // The radius is the distance from centre (0,0) to (3,4), which is 5, shown with the R
            // prefix.
            Assert.Equal("R5", Shapes.AddRadiusDimension(new Point2d(0, 0), new Point2d(3, 4)).DimensionText);
            // Factory shapes stay temporary until added; the diameter between (-3,-4) and (3,4) is
            // 10, shown with the φ prefix.
            var diameter = host.Application.ShapeFactory.CreateDiameterDimension(new Point2d(-3, -4), new Point2d(3, 4));
            Assert.True(diameter.IsTemporary);
            Assert.Equal("φ10", diameter.DimensionText);
            // Add returns the shape as placed in the drawing, cast back to its diameter type to
            // read its end point.
            var added = (DiameterDimensionShape)Shapes.Add(diameter);
            Assert.Equal(new Point2d(3, 4), added.EndPoint);
            // The linear dimension keeps the end point it was given, not the measured projection.
            Assert.Equal(30, linear.EndPoint.X);
        }

        [Fact]
        public void PrecisionUnitAndZeroRulesChangeTheText()
        {
            // Default precision 2 rounds 12.3456 to 12.35; precision 3 gives 12.346.
            var d = Shapes.AddParallelDimension(new Point2d(0, 0), new Point2d(12.3456, 0), 5);
            Assert.Equal("12.35", d.DimensionText);
            d.Precision = 3;
            Assert.Equal("12.346", d.DimensionText);
            // After this unit format the expected text is a tenth of the length with a cm suffix,
            // so 12.3456 reads 1.235cm.
            d.LengthUnitFormatType = (LengthUnitFormatType)2;
            Assert.Equal("1.235cm", d.DimensionText);
            // With ShowAboveZero off the leading zero is dropped, so a length of 5 reads .5cm;
            // trailing zeros are also dropped until ShowZero pads the value back to three
            // decimals.
            d.ShowAboveZero = false;
            d.EndPoint = new Point2d(5, 0);
            Assert.Equal(".5cm", d.DimensionText);
            d.ShowZero = true;
            Assert.Equal(".500cm", d.DimensionText);

            // Writing the text by hand turns automatic text off; turning it back on recomputes the
            // text from the points and the current format rules.
            d.DimensionText = "ABC";
            Assert.False(d.AutoDimensionText);
            Assert.Equal("ABC", d.DimensionText);
            d.AutoDimensionText = true;
            Assert.Equal(".500cm", d.DimensionText);
            Assert.True(doc.UndoManager.CanUndo);
        }

        [Fact]
        public void SettingsAreCopiedOntoADimension()
        {
            // Radius 2.6 from the origin; the shape keeps its own arrow size of 3 until settings
            // are copied, so changing the document settings alone does not touch it.
            var d = Shapes.AddRadiusDimension(new Point2d(0, 0), new Point2d(0, 2.6));
            var settings = doc.DimensionSettings;
            settings.LengthPrecision = 0;
            settings.StartArrowSize = 7;
            settings.ShowZero = true;
            Assert.Equal(3.0, d.StartArrowSize);
            // Copying applies precision 0, which rounds 2.6 to R3, and the arrow size 7.
            settings.CopyToShape(d);
            Assert.Equal(0, d.Precision);
            Assert.Equal(7.0, d.StartArrowSize);
            Assert.Equal("R3", d.DimensionText);
            // Null is refused, and so are settings of another kind, here the basic shape settings.
            Assert.Throws<ArgumentNullException>(() => settings.CopyToShape(null));
            Assert.Throws<ArgumentException>(() => doc.BasicShapeSettings.CopyToShape(d));
        }

        [Fact]
        public void AddRPhiSetsThePrefixAndIsCopiedFromTheSettings()
        {
            // A new radius dimension has the prefix on; without it the text is the bare 5.
            var radius = Shapes.AddRadiusDimension(new Point2d(0, 0), new Point2d(3, 4));
            Assert.True(radius.AddRPhi);
            radius.AddRPhi = false;
            Assert.Equal("5", radius.DimensionText);
            var diameter = Shapes.AddDiameterDimension(new Point2d(-3, -4), new Point2d(3, 4));
            // The settings change reaches the diameter only when CopyToShape runs, after which the
            // text is the bare diameter 10.
            doc.DimensionSettings.AddRPhi = false;
            doc.DimensionSettings.CopyToShape(diameter);
            Assert.False(diameter.AddRPhi);
            Assert.Equal("10", diameter.DimensionText);
        }

        [Fact]
        public void DimensionsAndTolerancesTakeTheLayersColorLinetypeAndLinewidth()
        {
            var d = Shapes.AddRadiusDimension(new Point2d(0, 0), new Point2d(3, 4));
            // Assigning the layer color is expected to give color number 0, the number written
            // directly for linetype and linewidth; the three are checked together through their
            // sum.
            d.Color = doc.Colors.LayerColor;
            d.LinetypeNumber = 0;
            d.LinewidthNumber = 0;
            Assert.Equal(0, d.ColorNumber + d.LinetypeNumber + d.LinewidthNumber);
            var tolerance = Shapes.AddTolerance("A", new Point2d(0, 0));
            tolerance.ColorNumber = 0;
            Assert.Equal(0, tolerance.ColorNumber);
        }

        [Fact]
        public void EachKindStartsWithAutomaticTextAndKeepsItsSpacingApartFromItsSlant()
        {
            DimensionShape[] dimensions =
            {
                Shapes.AddLinearDimension(new Point2d(0, 0), new Point2d(30, 40), 10, true),
                Shapes.AddParallelDimension(new Point2d(0, 0), new Point2d(30, 40), 10),
                Shapes.AddAngularDimension(new Point2d(0, 0), new Point2d(10, 0), new Point2d(0, 10), 5),
                Shapes.AddArcDimension(new Point2d(0, 0), 10, 0, 90, 5),
                Shapes.AddRadiusDimension(new Point2d(0, 0), new Point2d(3, 4)),
                Shapes.AddDiameterDimension(new Point2d(-3, -4), new Point2d(3, 4)),
            };
            foreach (var d in dimensions)
            {
                Assert.True(d.AutoDimensionText);
                // Slant is set before spacing, and each must still hold its own value afterwards,
                // so setting one must not overwrite the other.
                d.Slant = 15;
                d.Spacing = 2;
                Assert.Equal(2, d.Spacing);
                Assert.Equal(15, d.Slant);
            }
        }

        [Fact]
        public void AnArcDimensionAcrossZeroMeasuresItsCounterclockwiseSweep()
        {
            // From 350 to 10 degrees counterclockwise is a 20 degree sweep, not 340: 10·20·π/180 ≈
            // 3.4907, shown as 3.49.
            Assert.Equal("3.49", Shapes.AddArcDimension(new Point2d(0, 0), 10, 350, 10, 5).DimensionText);
        }

        [Fact]
        public void TransformsTurnAndScaleTheStoredValues()
        {
            var linear = Shapes.AddLinearDimension(new Point2d(0, 0), new Point2d(30, 40), 10, true);
            // Turning by 90 about the origin moves the end point (30,40) to (-40,30) and the
            // dimension angle to 90, so the run measured along that angle stays 30.
            linear.Rotate(new Point2d(0, 0), 90);
            Assert.Equal(90, linear.DimensionAngle, 9);
            Assert.Equal(-40, linear.EndPoint.X, 9);
            Assert.Equal("30", linear.DimensionText);
            var arc = Shapes.AddArcDimension(new Point2d(0, 0), 10, 0, 90, 5);
            // The arc's angles turn with it, 0–90 becoming 90–180.
            arc.Rotate(new Point2d(0, 0), 90);
            Assert.Equal(90, arc.StartAngle, 9);
            Assert.Equal(180, arc.EndAngle, 9);
            arc.Scale(new Point2d(0, 0), 2, -2);
            Assert.Equal(180, arc.StartAngle, 9);
            Assert.Equal(20, arc.Radius, 9);
            Assert.Equal(10, arc.ProjectionLineLength, 9);
            Assert.Equal("31.42", arc.DimensionText);
        }

        [Fact]
        public void ValuesOutsideTheirRangeAreRefused()
        {
            // Each refused assignment throws before storing, so the default precision of 2 is
            // still in place after both refusals.
            var d = Shapes.AddAngularDimension(new Point2d(0, 0), new Point2d(10, 0), new Point2d(0, 10), 5);
            Assert.Throws<ArgumentOutOfRangeException>(() => d.Precision = 9);
            Assert.Throws<ArgumentOutOfRangeException>(() => d.Precision = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => d.FontHeight = 0);
            Assert.Throws<ArgumentOutOfRangeException>(() => d.ColorNumber = 9999);
            // ThrowsAny accepts ArgumentException or any type derived from it for the NaN arrow
            // size.
            Assert.ThrowsAny<ArgumentException>(() => d.StartArrowSize = double.NaN);
            Assert.Throws<ArgumentNullException>(() => d.FontName = null);
            Assert.Throws<ArgumentNullException>(() => d.TextColor = null);
            Assert.Equal(2, d.Precision);
            d.TextColor = doc.Colors[3];
            Assert.Equal(doc.Colors[3].Number, d.TextColorNumber);
            d.FontName = "Arial";
            Assert.Equal("Arial", d.FontName);
        }
    }
}
