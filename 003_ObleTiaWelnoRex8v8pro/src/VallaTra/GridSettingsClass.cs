/*
 * Exposes a drawing's grid settings (unit, grid type, bounds and enabled state) as properties that
 * read and write the drawing's native grid setting object through Module1 calls. Each getter and
 * setter first calls EnsureObject, which throws ObjectDisposedException when no drawing is held
 * and otherwise relies on the drawing's own check.
 */
using System;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;
namespace VallaTra
{
    /// <summary>
    /// 图纸的网格设置。
    /// </summary>
    internal partial class GridSettingsClass : GridSettings
    {
        /// <summary>
        /// The only state is this drawing reference; every value is read from and written to the
        /// native object, not cached.
        /// </summary>
        protected Drawing drawing;

        /// <summary>
        /// GridSettingsClass 类的构建函数
        /// </summary>
        /// <param name='drawing'>网格设置所属的图纸。</param>
        /// <remarks>None</remarks>
        public GridSettingsClass(Drawing drawing)
        {
            this.drawing = drawing;
        }


        /// <summary>
        /// 获取图纸对象的公制/英制值
        /// </summary>
        /// <value><see cref="global::System.Int32" />类型</value>
        /// <remarks>为如下几种情况：
        /// <para>用于标志如下的常数：</para>
        /// <list type="bullet">
        ///    <item>
        ///        <description>FeatureMacro.eUnitCMM 或 2（公制）公制长度单位，通常为cm或mm</description>
        ///    </item>
        ///    <item>
        ///        <description>FeatureMacro.eUnitInch 或 3（英制）英制，通常为英尺</description>
        ///    </item>
        ///    <item>
        ///        <description>FeatureMacro.eUnitPoint 或 1（其他）其他非公制或英制的单位类型</description>
        ///    </item>
        /// </list>
        /// </remarks>
        public override unsafe int Unit
        {
            get
            {
                EnsureObject();
                return Module1.aoit(GetNativeGridSetting());
            }
            set
            {
                EnsureObject();
                // Only 1, 2 and 3 are accepted, matching the three unit kinds listed above. For
                // example, 0 or 4 throws before anything is written to the native setting.
                if (value < 1 || value > 3)
                {
                    throw new ArgumentOutOfRangeException();
                }
                Module1.SetGridUnit(GetNativeGridSetting(), value);
            }
        }

        /// <summary>
        /// 获取图纸对象的网格类型
        /// </summary>
        /// <value><see cref="ObleTia.WelnoRex.GridType" />类型</value>
        /// <remarks>如下的情况：
        /// <para> eGridType.LineGrid：直线型网格</para>
        /// <para> eGridType.DotGrid：点型网格</para>
        /// <para> eGridType.CrossGrid：交叉线型网格</para>
        /// </remarks>
        public override unsafe GridType GridType
        { 
            get
            {
                EnsureObject();
                // The native value is cast directly to GridType.
                return (GridType)Module1.aois(GetNativeGridSetting()); 
            }
            set
            {
                EnsureObject();
                Module1.SetGridType(GetNativeGridSetting(), value);
            }
        }

        /// <summary>
        /// 获取网格是不是只显示在图框或（文档大小的）的内部
        /// </summary>
        /// <value><see cref="global::System.Boolean" />类型</value>
        /// <remarks>True（默认）标志网格只显示在图框内部；False网格将根据图纸的大小显示。</remarks>
        public override unsafe bool EnableGridBounds
        { 
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // The native flag has the opposite meaning: a nonzero Module1.aoio value means
                // unbounded, so 0 reads as true. The setter writes 0 for true to keep the two in
                // step.
                return (Module1.aoio(GetNativeGridSetting()) == 0 ? 1 : 0) != 0; 
            }
            set
            {
                EnsureObject();
                Module1.SetGridUnbounded(GetNativeGridSetting(), value ? 0 : 1);
            }
        }

        /// <summary>
        /// 获取图纸对象是不是启用网格
        /// </summary>
        /// <value><see cref="global::System.Boolean" />类型</value>
        /// <remarks>True（默认）标志网格启用；False将不启用网格。</remarks>
        public override unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // Unlike EnableGridBounds, the flag is taken as is: any nonzero value reads as
                // enabled.
                return (Module1.amlk(GetNativeGridSetting()) == 0 ? 0 : 1) != 0; 
            }
            set
            {
                EnsureObject();
                Module1.SetGridEnabled(GetNativeGridSetting(), value ? 1 : 0);
            }
        }



        protected void EnsureObject()
        {
            // Reads the field once so that the null test and the call use the same reference.
            Drawing drawing = this.drawing;
            if (drawing != null)
            {
                ((IDrawingClassAdaptor)drawing).EnsureObject();
            }
            else
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
