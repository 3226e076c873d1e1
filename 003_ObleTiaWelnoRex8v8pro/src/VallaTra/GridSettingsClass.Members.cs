/*
 * Reads and writes a drawing's grid settings (origin, spacing, axis angles, colours and bounds)
 * through Module1 routines on the native grid setting found from the drawing. Each setter calls
 * EnsureObject, then checks the value before the native write: coordinates, spacings and angles go
 * through ApiUtility.EnsureFiniteValue, spacings must be positive and colour numbers must not be
 * negative. Points from native code are rebuilt with algb as X and alfz as Y.
 */
using System;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
namespace VallaTra
{
    internal partial class GridSettingsClass
    {
        /// <summary>
        /// 获取或设置网格的原点
        /// </summary>
        public override unsafe Point2d Origin
        {
            get
            {
                EnsureObject();
                NativePoint2d* pt = Module1.GetGridOrigin(GetNativeGridSetting());
                return new Point2d(Module1.algb(pt), Module1.alfz(pt));
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                Module1.SetGridOrigin(GetNativeGridSetting(), value.X, value.Y);
            }
        }

        /// <summary>
        /// 获取或设置网格的X方向间隔
        /// </summary>
        public override unsafe double SpaceX
        {
            get
            {
                EnsureObject();
                return Module1.GetGridSpaceX(GetNativeGridSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Zero and negative spacing are refused with ArgumentException; for example, 0.5
                // is written but 0 is not.
                if (value <= 0)
                {
                    throw new ArgumentException();
                }
                Module1.SetGridSpaceX(GetNativeGridSetting(), value);
            }
        }

        /// <summary>
        /// 获取或设置网格的Y方向间隔
        /// </summary>
        public override unsafe double SpaceY
        {
            get
            {
                EnsureObject();
                return Module1.GetGridSpaceY(GetNativeGridSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // As with SpaceX, the Y spacing must be strictly greater than zero.
                if (value <= 0)
                {
                    throw new ArgumentException();
                }
                Module1.SetGridSpaceY(GetNativeGridSetting(), value);
            }
        }

        /// <summary>
        /// 获取或设置网格X轴的角度
        /// </summary>
        public override unsafe double AngleX
        {
            get
            {
                EnsureObject();
                return Module1.GetGridAngleX(GetNativeGridSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // The angle is passed on as given, with no range limit applied here.
                Module1.SetGridAngleX(GetNativeGridSetting(), value);
            }
        }

        /// <summary>
        /// 获取或设置网格Y轴的角度
        /// </summary>
        public override unsafe double AngleY
        {
            get
            {
                EnsureObject();
                return Module1.GetGridAngleY(GetNativeGridSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                Module1.SetGridAngleY(GetNativeGridSetting(), value);
            }
        }

        /// <summary>
        /// 获取或设置网格的颜色编号
        /// </summary>
        public override unsafe int Color
        {
            get
            {
                EnsureObject();
                return Module1.GetGridColor(GetNativeGridSetting());
            }
            set
            {
                EnsureObject();
                // A negative colour number raises ArgumentOutOfRangeException, and no upper bound
                // is checked here.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                Module1.SetGridColor(GetNativeGridSetting(), value);
            }
        }


        /// <summary>
        /// 获取或设置单位网格的颜色编号
        /// </summary>
        public override unsafe int UnitColor
        {
            get
            {
                EnsureObject();
                return Module1.GetGridUnitColor(GetNativeGridSetting());
            }
            set
            {
                EnsureObject();
                // The unit colour follows the same rule: a negative number raises
                // ArgumentOutOfRangeException and there is no upper bound.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                Module1.SetGridUnitColor(GetNativeGridSetting(), value);
            }
        }



        /// <summary>
        /// 获取网格范围的左下角
        /// </summary>
        public override unsafe Point2d GridBoundsBottomLeft
        {
            get
            {
                EnsureObject();
                // Index 0 asks the native side for the bottom-left corner, while
                // GridBoundsTopRight uses index 1.
                NativePoint2d* pt = Module1.GetGridBounds(GetNativeGridSetting(), 0);
                return new Point2d(Module1.algb(pt), Module1.alfz(pt));
            }
        }

        /// <summary>
        /// 获取网格范围的右上角
        /// </summary>
        public override unsafe Point2d GridBoundsTopRight
        {
            get
            {
                EnsureObject();
                NativePoint2d* pt = Module1.GetGridBounds(GetNativeGridSetting(), 1);
                return new Point2d(Module1.algb(pt), Module1.alfz(pt));
            }
        }


        /// <summary>
        /// 设置网格的范围
        /// </summary>
        /// <param name='point1'>范围的一个角。</param>
        /// <param name='point2'>范围的对角。</param>
        public override unsafe void SetGridBounds(Point2d point1, Point2d point2)
        {
            EnsureObject();
            // Both corners are checked before the single native call that receives all four
            // coordinates.
            ApiUtility.EnsureFiniteValue(point1);
            ApiUtility.EnsureFiniteValue(point2);
            // The corners are passed in the order given, and nothing here sorts them into
            // bottom-left and top-right.
            Module1.SetGridBounds(GetNativeGridSetting(), point1.X, point1.Y, point2.X, point2.Y);
        }

        protected unsafe GridSetting* GetNativeGridSetting()
        {
            // When there is no drawing, null is returned, and the Module1 routine receives that
            // null pointer.
            Drawing drawing = this.drawing;
            if (drawing == null)
            {
                return null;
            }
            // The grid setting is reached through the drawing's native feature, so the cast throws
            // InvalidCastException if the drawing does not implement IDrawingClassAdaptor.
            return Module1.GetDrawingGridSetting(((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature());
        }
    }
}
