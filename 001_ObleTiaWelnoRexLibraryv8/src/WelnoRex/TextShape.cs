using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 文字列のインターフェースを提供します。
    /// </summary>
    public abstract class TextShape : Shape
    {
        /// <summary>
        /// 位置を取得または設定します。
        /// </summary>
        public abstract Point2d Point { get; set; }

        /// <summary>
        /// 文字列を配置する枠の幅を取得または設定します。
        /// </summary>
        public abstract double LayoutWidth { get; set; }

        /// <summary>
        /// 文字列を配置する枠の高さを取得または設定します。
        /// </summary>
        public abstract double LayoutHeight { get; set; }

        /// <summary>
        /// 文字列のテキストを取得または設定します。
        /// </summary>
        public abstract string Text { get; set; }

        /// <summary>
        /// フォント名を取得または設定します。
        /// </summary>
        public abstract string FontName { get; set; }

        /// <summary>
        /// カラーを取得または設定します。
        /// </summary>
        public abstract ColorItem Color { get; set; }

        /// <summary>
        /// ボールドかどうかを取得または設定します。
        /// </summary>
        public abstract bool Bold { get; set; }

        /// <summary>
        /// スラント値を取得または設定します。
        /// </summary>
        public abstract double Slant { get; set; }

        /// <summary>
        /// 縦書きかどうかを取得または設定します。
        /// </summary>
        public abstract bool DirectionVertical { get; set; }

        /// <summary>
        /// フォントの高さを取得または設定します。
        /// </summary>
        public abstract double FontHeight { get; set; }

        /// <summary>
        /// アライメントを取得または設定します。
        /// </summary>
        public abstract Alignment Alignment { get; set; }

        /// <summary>
        /// 幅ファクタを取得または設定します。
        /// </summary>
        public abstract double WidthScale { get; set; }

        /// <summary>
        /// 文字間隔を取得または設定します。
        /// </summary>
        public abstract double Spacing { get; set; }

        /// <summary>
        /// 行間隔を取得または設定します。
        /// </summary>
        public abstract double LineSpacing { get; set; }

        /// <summary>
        /// 輪郭表示かどうかを取得または設定します。
        /// </summary>
        public abstract bool Outline { get; set; }

        /// <summary>
        /// 垂直反転かどうかを取得または設定します。
        /// </summary>
        public abstract bool VerticalReverse { get; set; }

        /// <summary>
        /// 水平反転かどうかを取得または設定します。
        /// </summary>
        public abstract bool HorizontalReverse { get; set; }

        /// <summary>
        /// カラー番号を取得または設定します。
        /// </summary>
        public abstract int ColorNumber { get; set; }

        /// <summary>
        /// 配置角度を取得または設定します。
        /// </summary>
        public abstract double Angle { get; set; }

        /// <summary>
        /// アンダーラインかどうかを取得または設定します。
        /// </summary>
        public abstract bool Underline { get; set; }

        /// <summary>
        /// オーバーラインかどうかを取得または設定します。
        /// </summary>
        public abstract bool Overline { get; set; }

        /// <summary>
        /// ストライクアウトかどうかを取得または設定します。
        /// </summary>
        public abstract bool Strikeout { get; set; }
    }
}
