/*
 * Gives a script one object through which it reaches the host application, its documents, UI bars,
 * geometry helpers and converter settings, along with the event that triggered the script. The
 * only stored state is set once by the constructor: the application, an optional variables
 * dictionary, and the event sender and arguments. Nearly every other property forwards to the
 * same-named member of Application on each access, so a script always sees the application's
 * current values rather than a snapshot. The four Show...ConverterSettingsDialog flags also write
 * through, so setting them changes the application itself.
 */
using System;
using System.Collections.Generic;

namespace ObleTia.WelnoRex.Scripting
{
    /// <summary>
    /// Holds no copies of application data; everything except the four constructor values is read
    /// from Application when asked, so two reads of ActiveDocument can return different documents
    /// if the user switches in between.
    /// </summary>
    public class ScriptParameterInfo
    {
        /// <summary>
        /// Get-only, so it can be assigned only in the constructor; every forwarding property and
        /// Quit dereference it, so a usable instance needs a non-null application.
        /// </summary>
        public Application Application
        {
            get;
        }

        /// <summary>
        /// システムのコレクション
        /// </summary>
        public DocumentCollection Documents { get => Application.Documents; }
        /// <summary>
        /// アクティブなDocument
        /// </summary>
        public Document ActiveDocument { get => Application.ActiveDocument; }
            /// <summary>
            /// コマンド管理
            /// </summary>
        public Command.CommandManager CommandManager { get => Application.CommandManager; }
        /// <summary>
        /// ジオメトリ管理者
        /// </summary>
        public Geometry.Geometry Geometry { get => Application.Geometry; }
        /// <summary>
        /// ユーザウィンドウ
        /// </summary>
        public UI.WindowCollection Windows { get => Application.Windows; }
        /// <summary>
        /// バーの管理
        /// </summary>
        public UI.ToolBarCollection ToolBars { get => Application.ToolBars; }
        /// <summary>
        /// アクティブウィンドウ
        /// </summary>
        public UI.Window ActiveWindow { get => Application.ActiveWindow; }  
        /// <summary>
        /// TabView(ウィンドウ内部の描画エリア)
        /// </summary>
        public UI.TabView ActiveTabView { get => Application.ActiveTabView; }

        /// <summary>
        /// アプリケーションウィンドウのハンドル
        /// </summary>
        public IntPtr WindowHandle { get => Application.WindowHandle; }

        /// <summary>
        /// Forwarded like the others, with no caching, so the value comes from Application each
        /// time it is read.
        /// </summary>
        public string ProductVersion { get => Application.ProductVersion; }

        /// <summary>
        /// 図形生成機
        /// </summary>
        public ShapeFactory ShapeFactory { get => Application.ShapeFactory; }

        /// <summary>
        /// アプリケーションの設定
        /// </summary>
        public ApplicationSettings Settings { get => Application.Settings; }
        /// <summary>
        /// 入力(DXF)コンバータの設定値
        /// </summary>
        public DxfLoadConverterSettings DxfLoadConverterSettings { get => Application.DxfLoadConverterSettings; }
        /// <summary>
        /// 出力(DXF)コンバータの設定値
        /// </summary>
        public DxfSaveConverterSettings DxfSaveConverterSettings { get => Application.DxfSaveConverterSettings; }
        /// <summary>
        /// 出力(SXF)コンバータの設定値
        /// </summary>
        public SxfSaveConverterSettings SxfSaveConverterSettings { get => Application.SxfSaveConverterSettings; }
        /// <summary>
        /// 出力(PDF)コンバータの設定値
        /// </summary>
        public PdfSaveConverterSettings PdfSaveConverterSettings { get => Application.PdfSaveConverterSettings; }
        /// <summary>
        /// DXF変換時に設定ダイアログを表示するか
        /// </summary>
        public bool ShowDxfConverterSettingsDialog { get => Application.ShowDxfConverterSettingsDialog; set => Application.ShowDxfConverterSettingsDialog = value; }
        /// <summary>
        /// SXF変換時に設定ダイアログを表示するか
        /// </summary>
        public bool ShowSxfConverterSettingsDialog { get => Application.ShowSxfConverterSettingsDialog; set => Application.ShowSxfConverterSettingsDialog = value; }
        /// <summary>
        /// PDF変換時に設定ダイアログを表示するか
        /// </summary>
        public bool ShowPdfConverterSettingsDialog { get => Application.ShowPdfConverterSettingsDialog; set => Application.ShowPdfConverterSettingsDialog = value; }

        /// <summary>
        /// レイヤーバー
        /// </summary>
        public UI.LayerBar LayerBar { get => Application.LayerBar; }
        /// <summary>
        /// 描画ツールバー
        /// </summary>
        public UI.DrawingBar DrawingBar { get => Application.DrawingBar; }
        /// <summary>
        /// 部品描画ツールバー
        /// </summary>
        public UI.DrawComponentBar DrawComponentBar { get => Application.DrawComponentBar; }
        /// <summary>
        /// ステータスバー
        /// </summary>
        public UI.StatusBar StatusBar { get => Application.StatusBar; }
        /// <summary>
        /// 入力(SXF)コンバータの設定値
        /// </summary>
        public SxfLoadConverterSettings SxfLoadConverterSettings { get => Application.SxfLoadConverterSettings; }
        /// <summary>
        /// 入力(JW)コンバータの設定値
        /// </summary>
        public JwLoadConverterSettings JwLoadConverterSettings { get => Application.JwLoadConverterSettings; }
        /// <summary>
        /// 出力(JW)コンバータの設定値
        /// </summary>
        public JwSaveConverterSettings JwSaveConverterSettings { get => Application.JwSaveConverterSettings; }
        /// <summary>
        /// JW変換時に設定ダイアログを表示するか
        /// </summary>
        public bool ShowJwConverterSettingsDialog { get => Application.ShowJwConverterSettingsDialog; set => Application.ShowJwConverterSettingsDialog = value; }

        /// <summary>
        /// 面取りの設定
        /// </summary>
        public Geometry.ShapeFillet ShapeFillet { get => Application.ShapeFillet; }

        /// <summary>
        /// 切り欠きのサイズと角度の設定
        /// </summary>
        public Geometry.ShapeChamfer ShapeChamfer { get => Application.ShapeChamfer; }

        /// <summary>
        /// アプリケーションの終了
        /// </summary>
        public void Quit()
        {
            // Forwards directly; this object keeps its stored values, and what happens after the
            // call depends on Application.Quit.
            Application.Quit();
        }

        // イベント引数
        // sender会サポートしていないイベントの場合はnullとなります
        public object EventSender { get; }
        // サポートしていないイベントの場合はnullとなります
        public EventArgs EventArgs { get; }
        /// <summary>
        /// The constructor stores the caller's dictionary reference, so entries a script adds or
        /// changes are visible to whoever passed it in; it is null when the constructor was called
        /// without one.
        /// </summary>
        public Dictionary<string, object> Variables { get; }

        /// <summary>
        /// Only the application is required; the other three default to null, which is how a script
        /// run outside an event, or without shared variables, is built.
        /// </summary>
        public ScriptParameterInfo(Application application, Dictionary<string, object> variables = null, object sender = null, EventArgs e = null)
        {
            this.Application = application;
            // Stored as given, with no null replacement, so scripts must check Variables for null
            // before use.
            this.Variables = variables;
            // Null when the triggering event does not supply a sender, as the comments on
            // EventSender note.
            this.EventSender = sender;
            // Typed as the base EventArgs, so a script must cast it to the event's own argument
            // type to read event-specific data.
            this.EventArgs = e;
        }
    }
}
