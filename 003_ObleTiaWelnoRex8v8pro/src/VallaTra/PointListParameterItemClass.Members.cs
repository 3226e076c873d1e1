/*
 * Reads and writes the point list of a command parameter item, converting between Point2d arrays
 * and the native per-index point storage; writes refresh the command window through
 * UpdateCommandWindow.
 */
using System;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
namespace VallaTra {

    internal partial class PointListParameterItemClass {
        public override unsafe Point2d[] Points {
            get {
                EnsureObject();
                DJ2Command.ParameterItemBase* paramItem = GetNativeParameterItem();
                // The array size comes from the native count and each entry is read by index; a
                // count of 0 gives an empty array.
                Point2d[] points = new Point2d[Module1.GetParameterItemPointCount(paramItem)];
                for (int i = 0; i < points.Length; i++) {
                    NativePoint2d* pt = Module1.GetParameterItemPointAt(paramItem, i);
                    // The X value comes from algb and the Y value from alfz, both given the same
                    // native point.
                    points[i] = new Point2d(Module1.algb(pt), Module1.alfz(pt));
                }
                return points;
            }
            set {
                EnsureObject();
                if (value == null) {
                    throw new ArgumentNullException();
                }
                // Points go to the native setter as two parallel arrays: {(1,2),(3,4)} becomes xs
                // {1,3} and ys {2,4}.
                double[] xs = new double[value.Length];
                double[] ys = new double[value.Length];
                for (int i = 0; i < value.Length; i++) {
                    xs[i] = value[i].X;
                    ys[i] = value[i].Y;
                }
                Module1.SetParameterItemPoints(GetNativeParameterItem(), xs, ys);
                UpdateCommandWindow();
            }
        }
    }
}
