using Microsoft.CodeAnalysis.Scripting;
using System;

namespace VstaIntegration
{
    /// <summary>スクリプト情報</summary>
    public class ScriptInfo
    {
        // スクリプトファイルの時間
        public DateTime ScriptLastTime { get; set; } = DateTime.MinValue;
        // スクリプト名
        public string Name { get; set; }
        // スクリプトファイルのフルパス
        public string Location { get; set; }
        // スクリプトファイルのコンパイルしたモジュール
        public Script Script { get; set; } = null;
    }
}
