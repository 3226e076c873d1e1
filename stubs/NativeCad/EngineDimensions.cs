// Stand-in for the native CAD engine: dimension shapes (linear, parallel, angular, arc, radius, diameter). A dimension's
// values are in its Props by the SDK property's name; its geometry points are "Points" (x, y pairs in the kind's order
// below) and its text point is "Point", so that transforms and bounding boxes treat them as for any shape.
global using ShapeClassRoutine = Module1;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NativeCad;

internal struct Dimension2dFeatureBase { }
internal struct AngularDimension2dFeature { }
internal struct ArcDimension2dFeature { }
internal struct DiameterDimension2dFeature { }

namespace NativeCad
{
    internal static unsafe class Dimensions
    {
        static readonly Dictionary<string, object> Defaults = new Dictionary<string, object>
        {
            ["AutoDimensionText"] = 1, ["AutoArrowPosition"] = 1, ["ShowStartDimensionLine"] = 1, ["ShowEndDimensionLine"] = 1, ["AddRPhi"] = 1,
            ["ShowStartProjectionLine"] = 1, ["ShowEndProjectionLine"] = 1, ["StartArrowSize"] = 3.0, ["EndArrowSize"] = 3.0,
            ["StartOutsideLength"] = 5.0, ["EndOutsideLength"] = 5.0, ["StartProjectionLineExtension"] = 1.0, ["EndProjectionLineExtension"] = 1.0,
            ["LengthScale"] = 1.0, ["FontHeight"] = 3.5, ["WidthScale"] = 1.0, ["Precision"] = 2, ["TolerancePrecision"] = 2,
            ["ToleranceTextSizeRatio"] = 1.0, ["InsideTextSizeRatio"] = 1.0, ["PostTextSizeRatio"] = 1.0, ["DimensionTextDistance"] = 1.0,
            ["ColorNumber"] = 1, ["LinetypeNumber"] = 1, ["LinewidthNumber"] = 1, ["TextColorNumber"] = 1, ["ProjectionLineColorNumber"] = 1,
            ["ProjectionLineLinetypeNumber"] = 1, ["ProjectionLineLinewidthNumber"] = 1, ["FontName"] = SettingValues.DefaultFontName,
            ["PreText"] = "", ["InsideText1"] = "", ["InsideText2"] = "", ["PostText1"] = "", ["PostText2"] = "",
        };

        /// <summary>The geometry points of a kind, in the order of "Points".</summary>
        static string[] PointNames(FeatureType type)
        {
            switch (type)
            {
                case FeatureType.AngularDimension: return new[] { "CenterPoint", "StartPoint", "EndPoint" };
                case FeatureType.ArcDimension: return new[] { "CenterPoint" };
                default: return new[] { "StartPoint", "EndPoint" };
            }
        }

        public static T Get<T>(void* dimension, string key) => (T)Value(Shapes.Feature(dimension), key, typeof(T));

        public static NativePoint2d* Point(void* dimension, string key) => Handles.Of<NativePoint2d>(Value(Shapes.Feature(dimension), key, typeof(double[])));

        /// <summary>A value by property name: a point, the dimension text, or what was stored (else the default).</summary>
        public static object Value(FeatureModel f, string key, Type type)
        {
            if (key == "DimensionTextPoint")
                return f.Props.Get("Point", new double[2]);
            int index = Array.IndexOf(PointNames(f.Type), key);
            if (index >= 0)
            {
                var points = f.Props.Get("Points", new double[0]);
                return 2 * index + 1 < points.Length ? new[] { points[2 * index], points[2 * index + 1] } : new double[2];
            }
            if (key == "DimensionText" && f.Props.Get("AutoDimensionText", 1) == 1)
                return Text(f);
            var value = f.Props.Get<object>(key) ?? (Defaults.TryGetValue(key, out var d) ? d : null);
            if (type.IsEnum)
                return Enum.ToObject(type, value ?? 0);
            return value ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
        }

        /// <summary>Stores a value by property name; 0 when the engine refuses it (a number other than 0 of no table entry, a precision outside 0..8, a size not above 0).</summary>
        public static int Set(void* dimension, string key, object value)
        {
            var f = Shapes.Feature(dimension);
            if (value is bool b)
                value = b ? 1 : 0;
            if (key.EndsWith("Number"))
                return Shapes.SetNumber(dimension, key, s => key.Contains("Color") ? s.Colors : key.Contains("Linetype") ? s.Linetypes : s.Linewidths, (int)value);
            if (key.EndsWith("Precision") && ((int)value < 0 || (int)value > 8))
                return 0;
            if ((key == "FontHeight" || key == "WidthScale" || key == "LengthScale") && (double)value <= 0)
                return 0;
            f.Doc?.Changing();
            int index = Array.IndexOf(PointNames(f.Type), key);
            if (key == "DimensionTextPoint")
                f.Props.Set("Point", value);
            else if (index >= 0)
            {
                var points = f.Props.Get("Points", new double[0]);
                if (points.Length < 2 * index + 2)
                    Array.Resize(ref points, 2 * PointNames(f.Type).Length);
                var p = (double[])value;
                points[2 * index] = p[0];
                points[2 * index + 1] = p[1];
                f.Props.Set("Points", points);
            }
            else
                f.Props.Set(key, value);
            if (key == "DimensionText")
                f.Props.Set("AutoDimensionText", 0);
            return 1;
        }

        static double[] P(FeatureModel f, string key) => (double[])Value(f, key, typeof(double[]));

        /// <summary>What a dimension measures: a distance (linear: along its dimension angle), an angle in degrees, an arc length, a radius or a diameter.</summary>
        public static double Measure(FeatureModel f)
        {
            var s = P(f, "StartPoint");
            var e = P(f, "EndPoint");
            switch (f.Type)
            {
                case FeatureType.LinearDimension:
                    {
                        double a = f.Props.Get("DimensionAngle", 0.0) * Math.PI / 180;
                        return Math.Abs((e[0] - s[0]) * Math.Cos(a) + (e[1] - s[1]) * Math.Sin(a));
                    }
                case FeatureType.AngularDimension:
                    {
                        var c = P(f, "CenterPoint");
                        double a = Math.Atan2(e[1] - c[1], e[0] - c[0]) - Math.Atan2(s[1] - c[1], s[0] - c[0]);
                        return ((a * 180 / Math.PI) % 360 + 360) % 360;
                    }
                case FeatureType.ArcDimension:
                    return f.Props.Get("Radius", 0.0) * Curves.Sweep(Curves.Rad(f.Props.Get("StartAngle", 0.0)), Curves.Rad(f.Props.Get("EndAngle", 0.0)), true);
            }
            return Math.Sqrt((e[0] - s[0]) * (e[0] - s[0]) + (e[1] - s[1]) * (e[1] - s[1]));
        }

        /// <summary>
        /// The measured value as text: scaled by LengthScale, rounded to LengthRound, with Precision decimals in the unit of
        /// LengthUnitFormatType (0 as drawn, 1 mm, 2 cm, 3 m) or, for an angle, AngleUnitFormatType (0 degrees, 1 radians);
        /// trailing zeros only with ShowZero, the zero before the decimal point only with ShowAboveZero, R or φ before a radius
        /// or a diameter only with AddRPhi.
        /// </summary>
        public static string Text(FeatureModel f)
        {
            double value = Measure(f);
            string unit;
            if (f.Type == FeatureType.AngularDimension)
            {
                bool radians = f.Props.Get("AngleUnitFormatType", default(ObleTia.WelnoRex.AngleUnitFormatType)) == (ObleTia.WelnoRex.AngleUnitFormatType)1;
                value = radians ? value * Math.PI / 180 : value;
                unit = radians ? "rad" : "°";
            }
            else
            {
                int format = (int)f.Props.Get("LengthUnitFormatType", default(ObleTia.WelnoRex.LengthUnitFormatType));
                value *= f.Props.Get("LengthScale", 1.0);
                double round = f.Props.Get("LengthRound", 0.0);
                if (round > 0)
                    value = Math.Round(value / round) * round;
                value /= format == 2 ? 10 : format == 3 ? 1000 : 1;
                unit = format >= 1 && format <= 3 ? new[] { "mm", "cm", "m" }[format - 1] : "";
            }
            int precision = (int)Value(f, "Precision", typeof(int));
            string text = value.ToString("F" + precision, CultureInfo.InvariantCulture);
            if (f.Props.Get("ShowZero", 0) == 0 && text.Contains("."))
                text = text.TrimEnd('0').TrimEnd('.');
            if (f.Props.Get("ShowAboveZero", 0) == 0 && (text.StartsWith("0.") || text.StartsWith("-0.")))
                text = text.Replace("0.", ".");
            bool prefix = (int)Value(f, "AddRPhi", typeof(int)) == 1;
            if (prefix && f.Type == FeatureType.RadiusDimension)
                text = "R" + text;
            if (prefix && f.Type == FeatureType.DiameterDimension)
                text = "φ" + text;
            return text + unit;
        }

        /// <summary>Copies dimension settings onto a dimension (a length or an angle kind takes its precision, unit and zero rules).</summary>
        public static int CopySetting(FeatureModel f, SettingModel setting)
        {
            if (setting.Type != FeatureSettingType.Dimension)
                return 0;
            bool angle = f.Type == FeatureType.AngularDimension;
            var map = new Dictionary<string, string>
            {
                [angle ? "AnglePrecision" : "LengthPrecision"] = "Precision",
                [angle ? "ToleranceAnglePrecision" : "TolerancePrecision"] = "TolerancePrecision",
                [angle ? "ShowDegreeMinuteZero" : "ShowFeetZero"] = "ShowUnitZero1",
                [angle ? "ShowMinuteSecondZero" : "ShowInchZero"] = "ShowUnitZero2",
                [angle ? "ShowToleranceDegreeMinuteZero" : "ShowToleranceFeetZero"] = "ShowToleranceUnitZero1",
                [angle ? "ShowToleranceMinuteSecondZero" : "ShowToleranceInchZero"] = "ShowToleranceUnitZero2",
                [angle ? "ToleranceAngle1" : "Tolerance1"] = "Tolerance1",
                [angle ? "ToleranceAngle2" : "Tolerance2"] = "Tolerance2",
            };
            var skip = new[] { "LengthPrecision", "AnglePrecision", "TolerancePrecision", "ToleranceAnglePrecision", "ShowFeetZero", "ShowInchZero",
                "ShowDegreeMinuteZero", "ShowMinuteSecondZero", "ShowToleranceFeetZero", "ShowToleranceInchZero", "ShowToleranceDegreeMinuteZero",
                "ShowToleranceMinuteSecondZero", "ToleranceAngle1", "ToleranceAngle2", "Tolerance1", "Tolerance2" };
            f.Doc?.Changing();
            foreach (var key in Defaults.Keys.Where(k => !skip.Contains(k) && setting.Props.Has(k)))
                f.Props.Set(key, setting.Props.Get<object>(key));
            foreach (var key in new[] { "ArrowPosition", "ProjectionLineMode", "UseTextColor", "ExtendDimensionLine", "AlwaysDimensionLineInside",
                "LengthUnitFormatType", "AngleUnitFormatType", "LengthScale", "LengthRound", "ShowZero", "ShowAboveZero", "SeparateText", "ToleranceType",
                "UseProjectionLineColor", "UseProjectionLineLinetype", "UseProjectionLineLinewidth", "DimensionTextVerticalPosition",
                "DimensionTextHorizontalPosition", "DimensionTextAngleType", "DimensionTextAngle", "DimensionTextFullWidth", "StartArrowType", "EndArrowType",
                "ShowDimensionTextToleranceLimits", "ShowToleranceZero", "ShowToleranceAboveZero", "ShowToleranceMinusZeroMark", "ToleranceAddParenthesis" }
                .Where(setting.Props.Has))
                f.Props.Set(key, setting.Props.Get<object>(key));
            foreach (var kv in map.Where(kv => setting.Props.Has(kv.Key)))
                f.Props.Set(kv.Value, setting.Props.Get<object>(kv.Key));
            return 1;
        }
    }
}

internal static unsafe partial class Native
{
    /// <summary>A value of a dimension by its property name (see Dimensions.Value).</summary>
    internal static object GetDimensionValue(Feature2dBase* dimension, string name, Type type) => Dimensions.Value(Shapes.Feature(dimension), name, type);

    /// <summary>Sets a value of a dimension by its property name (a point as double[2]); 0 when refused.</summary>
    internal static int SetDimensionValue(Feature2dBase* dimension, string name, object value) => Dimensions.Set(dimension, name, value);

    /// <summary>Copies dimension settings onto a dimension; 0 when the settings are of another kind.</summary>
    internal static int CopyDimensionSetting(Feature2dBase* dimension, FeatureSettingBase* setting) => Dimensions.CopySetting(Shapes.Feature(dimension), Handles.Get<SettingModel>(setting));
}

internal static unsafe partial class Module1
{
    internal static NativePoint2d* alla(Dimension2dFeatureBase* dimension) => Dimensions.Point(dimension, "DimensionTextPoint");
    internal static NativePoint2d* allc(AngularDimension2dFeature* dimension) => Dimensions.Point(dimension, "CenterPoint");
    internal static NativePoint2d* alld(AngularDimension2dFeature* dimension) => Dimensions.Point(dimension, "StartPoint");
    internal static NativePoint2d* alle(AngularDimension2dFeature* dimension) => Dimensions.Point(dimension, "EndPoint");
    internal static ObleTia.WelnoRex.DimensionTextPositionFreeMode alls(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionTextPositionFreeMode>(dimension, "DimensionTextPositionFreeMode");
    internal static int allt(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "AutoDimensionText") == 1 ? 0 : 1;
    internal static double allu(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "Radius");
    internal static NativePoint2d* amqd(DiameterDimension2dFeature* dimension) => Dimensions.Point(dimension, "StartPoint");
    internal static NativePoint2d* amqe(DiameterDimension2dFeature* dimension) => Dimensions.Point(dimension, "EndPoint");
    internal static NativePoint2d* aote(LinearDimension2dFeature* dimension) => Dimensions.Point(dimension, "StartPoint");
    internal static NativePoint2d* aotf(LinearDimension2dFeature* dimension) => Dimensions.Point(dimension, "EndPoint");
    internal static double aotp(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "DimensionAngle");
    internal static double aotq(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "ProjectionAngle");
    internal static double aotr(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "ProjectionLineLength");
    internal static NativePoint2d* apfd(RadiusDimension2dFeature* dimension) => Dimensions.Point(dimension, "StartPoint");
    internal static NativePoint2d* apfe(RadiusDimension2dFeature* dimension) => Dimensions.Point(dimension, "EndPoint");
    internal static int aprt(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ExtendDimensionLine");
    internal static int apru(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "AlwaysDimensionLineInside");
    internal static int aprw(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowAboveZero");
    internal static int aprx(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowZero");
    internal static int apry(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowUnitZero1");
    internal static int aprz(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowUnitZero2");
    internal static int apsa(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowToleranceAboveZero");
    internal static int apsb(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowToleranceZero");
    internal static int apsc(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowToleranceUnitZero1");
    internal static int apsd(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowToleranceUnitZero2");
    internal static int apse(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowToleranceMinusZeroMark");
    internal static int apsk(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowStartDimensionLine");
    internal static int apsm(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowEndDimensionLine");
    internal static ObleTia.WelnoRex.LengthUnitFormatType apso(LinearDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.LengthUnitFormatType>(dimension, "LengthUnitFormatType");
    internal static int apsq(RadiusDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowStartDimensionLine");
    internal static ObleTia.WelnoRex.ArrowType apsr(RadiusDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArrowType>(dimension, "StartArrowType");
    internal static double apss(RadiusDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartArrowSize");
    internal static double apst(RadiusDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartOutsideLength");
    internal static ObleTia.WelnoRex.LengthUnitFormatType apsv(RadiusDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.LengthUnitFormatType>(dimension, "LengthUnitFormatType");
    internal static double apsw(RadiusDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "LengthRound");
    internal static ObleTia.WelnoRex.DimensionSeparateTextType apsx(RadiusDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionSeparateTextType>(dimension, "SeparateText");
    internal static int apsy(RadiusDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "AddRPhi");
    internal static double aptd(RadiusDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "LengthScale");
    internal static int apti(DiameterDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowStartDimensionLine");
    internal static int aptk(DiameterDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowEndDimensionLine");
    internal static ObleTia.WelnoRex.ArrowType aptl(DiameterDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArrowType>(dimension, "StartArrowType");
    internal static ObleTia.WelnoRex.ArrowType aptm(DiameterDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArrowType>(dimension, "EndArrowType");
    internal static double aptn(DiameterDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartArrowSize");
    internal static double apto(DiameterDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndArrowSize");
    internal static double aptp(DiameterDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartOutsideLength");
    internal static double aptq(DiameterDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndOutsideLength");
    internal static ObleTia.WelnoRex.LengthUnitFormatType apts(DiameterDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.LengthUnitFormatType>(dimension, "LengthUnitFormatType");
    internal static double aptt(DiameterDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "LengthRound");
    internal static ObleTia.WelnoRex.DimensionSeparateTextType aptu(DiameterDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionSeparateTextType>(dimension, "SeparateText");
    internal static int aptv(DiameterDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "AddRPhi");
    internal static double apud(DiameterDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "LengthScale");
    internal static int apui(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowStartDimensionLine");
    internal static int apuk(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowEndDimensionLine");
    internal static int apux(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ProjectionLineLinewidthNumber");
    internal static int apuz(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "UseProjectionLineLinewidth");
    internal static int apvb(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ProjectionLineLinetypeNumber");
    internal static int apvd(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "UseProjectionLineLinetype");
    internal static int apvf(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ProjectionLineColorNumber");
    internal static int apvh(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "UseProjectionLineColor");
    internal static ObleTia.WelnoRex.DimensionSeparateTextType apvj(LinearDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionSeparateTextType>(dimension, "SeparateText");
    internal static double apvl(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "LengthRound");
    internal static double apvn(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "LengthScale");
    internal static int apvp(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowEndProjectionLine");
    internal static int apvr(LinearDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowStartProjectionLine");
    internal static double apvt(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndProjectionLineExtension");
    internal static double apvv(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartProjectionLineExtension");
    internal static double apvx(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndProjectionLineOffset");
    internal static double apvz(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartProjectionLineOffset");
    internal static ObleTia.WelnoRex.ProjectionLineMode apwb(LinearDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ProjectionLineMode>(dimension, "ProjectionLineMode");
    internal static double apwd(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndOutsideLength");
    internal static double apwf(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartOutsideLength");
    internal static double apwh(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndArrowSize");
    internal static double apwj(LinearDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartArrowSize");
    internal static ObleTia.WelnoRex.ArrowType apwl(LinearDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArrowType>(dimension, "EndArrowType");
    internal static ObleTia.WelnoRex.ArrowType apwn(LinearDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArrowType>(dimension, "StartArrowType");
    internal static ObleTia.WelnoRex.NotSettledArrowPositionMode apwp(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.NotSettledArrowPositionMode>(dimension, "NotSettledArrowPositionMode");
    internal static int apwq(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "AutoArrowPosition");
    internal static ObleTia.WelnoRex.TextHorizontalArrangeType apwr(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.TextHorizontalArrangeType>(dimension, "PostTextHorizontalArrangeType");
    internal static ObleTia.WelnoRex.TextVerticalArrangeType apws(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.TextVerticalArrangeType>(dimension, "PostTextVerticalArrangeType");
    internal static double apwt(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "PostTextSizeRatio");
    internal static ObleTia.WelnoRex.DimensionTextStepType apwu(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionTextStepType>(dimension, "PostTextType");
    internal static ObleTia.WelnoRex.TextHorizontalArrangeType apwv(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.TextHorizontalArrangeType>(dimension, "InsideTextHorizontalArrangeType");
    internal static ObleTia.WelnoRex.TextVerticalArrangeType apww(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.TextVerticalArrangeType>(dimension, "InsideTextVerticalArrangeType");
    internal static double apwx(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "InsideTextSizeRatio");
    internal static ObleTia.WelnoRex.DimensionTextStepType apxa(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionTextStepType>(dimension, "InsideTextType");
    internal static int apxb(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ToleranceAddParenthesis");
    internal static ObleTia.WelnoRex.TextHorizontalArrangeType apxc(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.TextHorizontalArrangeType>(dimension, "ToleranceHorizontalArrangeType");
    internal static ObleTia.WelnoRex.TextVerticalArrangeType apxd(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.TextVerticalArrangeType>(dimension, "ToleranceVerticalArrangeType");
    internal static double apxe(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "ToleranceTextSizeRatio");
    internal static int apxf(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "TolerancePrecision");
    internal static int apxg(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "ShowDimensionTextToleranceLimits");
    internal static double apxh(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "Tolerance2");
    internal static double apxi(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "Tolerance1");
    internal static ObleTia.WelnoRex.DimensionToleranceType apxj(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionToleranceType>(dimension, "ToleranceType");
    internal static int apxk(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "DimensionTextFullWidth");
    internal static double apxl(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "DimensionTextAngle");
    internal static ObleTia.WelnoRex.DimensionTextPositionAngleType apxm(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionTextPositionAngleType>(dimension, "DimensionTextAngleType");
    internal static double apxn(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "DimensionTextDistance");
    internal static ObleTia.WelnoRex.DimensionTextHorizontalPosition apxo(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionTextHorizontalPosition>(dimension, "DimensionTextHorizontalPosition");
    internal static ObleTia.WelnoRex.DimensionTextVerticalPosition apxp(Dimension2dFeatureBase* dimension) => Dimensions.Get<ObleTia.WelnoRex.DimensionTextVerticalPosition>(dimension, "DimensionTextVerticalPosition");
    internal static int apxq(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "Precision");
    internal static double apxt(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "WidthScale");
    internal static double apxv(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "FontHeight");
    internal static double apxx(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "Slant");
    internal static int apxz(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "Bold");
    internal static int apyb(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "TextColorNumber");
    internal static int apyd(Dimension2dFeatureBase* dimension) => Dimensions.Get<int>(dimension, "UseTextColor");
    internal static int apzy(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ProjectionLineLinewidthNumber");
    internal static int aqaa(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "UseProjectionLineLinewidth");
    internal static int aqac(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ProjectionLineLinetypeNumber");
    internal static int aqae(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "UseProjectionLineLinetype");
    internal static int aqag(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ProjectionLineColorNumber");
    internal static int aqai(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "UseProjectionLineColor");
    internal static ObleTia.WelnoRex.AngleUnitFormatType aqak(AngularDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.AngleUnitFormatType>(dimension, "AngleUnitFormatType");
    internal static int aqam(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowEndProjectionLine");
    internal static int aqao(AngularDimension2dFeature* dimension) => Dimensions.Get<int>(dimension, "ShowStartProjectionLine");
    internal static double aqaq(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndProjectionLineExtension");
    internal static double aqas(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartProjectionLineExtension");
    internal static double aqau(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndProjectionLineOffset");
    internal static double aqaw(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartProjectionLineOffset");
    internal static ObleTia.WelnoRex.ProjectionLineMode aqay(AngularDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ProjectionLineMode>(dimension, "ProjectionLineMode");
    internal static double aqba(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndOutsideLength");
    internal static double aqbc(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartOutsideLength");
    internal static double aqbe(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndArrowSize");
    internal static double aqbg(AngularDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartArrowSize");
    internal static ObleTia.WelnoRex.ArrowType aqbi(AngularDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArrowType>(dimension, "EndArrowType");
    internal static ObleTia.WelnoRex.ArrowType aqbk(AngularDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArrowType>(dimension, "StartArrowType");
}

namespace VallaTra
{
    internal static unsafe partial class NativeMethods
    {
        internal static NativePoint2d* RCAPI_GetArcDimension(ArcDimension2dFeature* dimension) => Dimensions.Point(dimension, "CenterPoint");
        internal static ObleTia.WelnoRex.ArcDimensionProjectionLineRadialMode RCAPI_GetArcDimensionArcDimensionProjectionLineRadialMode(ArcDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArcDimensionProjectionLineRadialMode>(dimension, "ArcDimensionProjectionLineRadialMode");
        internal static ObleTia.WelnoRex.ArcSymbolPositionType RCAPI_GetArcDimensionArcSymbolPositionType(ArcDimension2dFeature* dimension) => Dimensions.Get<ObleTia.WelnoRex.ArcSymbolPositionType>(dimension, "ArcSymbolPositionType");
        internal static double RCAPI_GetArcDimensionEndAngle(ArcDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "EndAngle");
        internal static double RCAPI_GetArcDimensionEndArrowSize(ArcDimension2dFeature* dimension) => Module1.apwh((LinearDimension2dFeature*)dimension);
        internal static ObleTia.WelnoRex.ArrowType RCAPI_GetArcDimensionEndArrowType(ArcDimension2dFeature* dimension) => Module1.apwl((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionEndOutsideLength(ArcDimension2dFeature* dimension) => Module1.apwd((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionEndProjectionLineExtension(ArcDimension2dFeature* dimension) => Module1.apvt((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionEndProjectionLineOffset(ArcDimension2dFeature* dimension) => Module1.apvx((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionLengthRound(ArcDimension2dFeature* dimension) => Module1.apvl((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionLengthScale(ArcDimension2dFeature* dimension) => Module1.apvn((LinearDimension2dFeature*)dimension);
        internal static ObleTia.WelnoRex.LengthUnitFormatType RCAPI_GetArcDimensionLengthUnitFormatType(ArcDimension2dFeature* dimension) => Module1.apso((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionProjectionLineColorNumber(ArcDimension2dFeature* dimension) => Module1.apvf((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionProjectionLineLength(ArcDimension2dFeature* dimension) => Module1.aotr((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionProjectionLineLinetypeNumber(ArcDimension2dFeature* dimension) => Module1.apvb((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionProjectionLineLinewidthNumber(ArcDimension2dFeature* dimension) => Module1.apux((LinearDimension2dFeature*)dimension);
        internal static ObleTia.WelnoRex.ProjectionLineMode RCAPI_GetArcDimensionProjectionLineMode(ArcDimension2dFeature* dimension) => Module1.apwb((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionRadius(ArcDimension2dFeature* dimension) => Module1.allu((AngularDimension2dFeature*)dimension);
        internal static ObleTia.WelnoRex.DimensionSeparateTextType RCAPI_GetArcDimensionSeparateText(ArcDimension2dFeature* dimension) => Module1.apvj((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionShowEndDimensionLine(ArcDimension2dFeature* dimension) => Module1.apsm((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionShowEndProjectionLine(ArcDimension2dFeature* dimension) => Module1.apvp((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionShowStartDimensionLine(ArcDimension2dFeature* dimension) => Module1.apsk((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionShowStartProjectionLine(ArcDimension2dFeature* dimension) => Module1.apvr((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionStartAngle(ArcDimension2dFeature* dimension) => Dimensions.Get<double>(dimension, "StartAngle");
        internal static double RCAPI_GetArcDimensionStartArrowSize(ArcDimension2dFeature* dimension) => Module1.apwj((LinearDimension2dFeature*)dimension);
        internal static ObleTia.WelnoRex.ArrowType RCAPI_GetArcDimensionStartArrowType(ArcDimension2dFeature* dimension) => Module1.apwn((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionStartOutsideLength(ArcDimension2dFeature* dimension) => Module1.apwf((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionStartProjectionLineExtension(ArcDimension2dFeature* dimension) => Module1.apvv((LinearDimension2dFeature*)dimension);
        internal static double RCAPI_GetArcDimensionStartProjectionLineOffset(ArcDimension2dFeature* dimension) => Module1.apvz((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionUseProjectionLineColor(ArcDimension2dFeature* dimension) => Module1.apvh((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionUseProjectionLineLinetype(ArcDimension2dFeature* dimension) => Module1.apvd((LinearDimension2dFeature*)dimension);
        internal static int RCAPI_GetArcDimensionUseProjectionLineLinewidth(ArcDimension2dFeature* dimension) => Module1.apuz((LinearDimension2dFeature*)dimension);
    }
}
