namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 文字列の文書設定のインターフェースを提供します。
    /// </summary>
    public abstract class TextSettings : ShapeSettings
    {
        /// <summary>
        /// フォント名を取得または設定します。
        /// </summary>
        public abstract string FontName { get; set; }

        /// <summary>
        /// カラーを取得または設定します。
        /// </summary>
        public abstract ColorItem Color { get; set; }

        /// <summary>
        /// ボールドを取得または設定します。
        /// </summary>
        public abstract bool Bold { get; set; }

        /// <summary>
        /// スラント値を取得または設定します。
        /// </summary>
        public abstract double Slant { get; set; }

        /// <summary>
        /// 縦書きを取得または設定します。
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
        /// 輪郭表示を取得または設定します。
        /// </summary>
        public abstract bool Outline { get; set; }

        /// <summary>
        /// 垂直反転を取得または設定します。
        /// </summary>
        public abstract bool VerticalReverse { get; set; }

        /// <summary>
        /// 水平反転を取得または設定します。
        /// </summary>
        public abstract bool HorizontalReverse { get; set; }

        /// <summary>
        /// アンダーラインを取得または設定します。
        /// </summary>
        public abstract bool Underline { get; set; }

        /// <summary>
        /// オーバーラインを取得または設定します。
        /// </summary>
        public abstract bool Overline { get; set; }

        /// <summary>
        /// ストライクアウトを取得または設定します。
        /// </summary>
        public abstract bool Strikeout { get; set; }
    }
}
