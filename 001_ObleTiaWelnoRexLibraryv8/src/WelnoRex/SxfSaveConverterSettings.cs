namespace ObleTia.WelnoRex
{
    /// <summary>
    /// SXF書き込みコンバータの文書設定のインターフェースを提供します。
    /// </summary>
    public abstract class SxfSaveConverterSettings
    {
        /// <summary>
        /// SXFレベルを取得または設定します。
        /// </summary>
        public abstract SxfFileVersion SxfFileVersion { get; set; }

        /// <summary>
        /// リーダーを分解するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ExplodeLead { get; set; }

        /// <summary>
        /// 引出線を分解するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ExplodeBalloon { get; set; }

        /// <summary>
        /// 寸法を分解するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ExplodeDimension { get; set; }

        /// <summary>
        /// クロソイド曲線の変換を行うかどうかを取得または設定します。
        /// </summary>
        public abstract bool ConvertClothoid { get; set; }

        /// <summary>
        /// 破線の元となっている図形の出力抑止を行うかを取得または設定します。
        /// </summary>
        public abstract bool CheckDrawingAttribute { get; set; }
    }
}
