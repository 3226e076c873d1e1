/*
 * Wraps a host Application object as an entry point. The host assigns RemoteObject and then drives
 * the IEntryPoint calls, which forward to overridable hooks that do nothing in the base class.
 * Every property and Quit read or write the member of the same name on that stored Application, so
 * they fail until it is assigned. Each event forwards a subscription straight to the Application
 * once it is present. Before that, each add or remove is recorded as a closure in one shared list,
 * which Initialize replays in call order and then empties, so early subscriptions take effect only
 * when RemoteObject is assigned before Initialize runs.
 */
namespace ObleTia.WelnoRex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using ObleTia.WelnoRex;
    using ObleTia.WelnoRex.Command;
    using ObleTia.WelnoRex.Geometry;
    using ObleTia.WelnoRex.UI;

    /// <summary> 起動オブジェクトのベースクラス </summary>
    public class ApplicationEntryPoint : IEntryPoint
    {
        /// <summary> Application </summary>
        private Application remoteObject;

        /// <summary> 遅延イベントのリスト </summary>
        private List<MethodInvokerNoArg> delayedEventsList;

        /// <summary> Application を取得、設定 </summary>
        public Application RemoteObject
        {
            // The getter is private, so outside code reads the same reference through Application.
            // Inside the class, Quit uses this getter while the other members read the field
            // directly; both see the same value.
            private get { return this.remoteObject; }
            // The setter only stores the reference and does not replay queued subscriptions, which
            // wait for IEntryPoint.Initialize. Assigning null again sends later subscriptions back
            // to the queue.
            set { this.remoteObject = value; }
        }

        /// <summary> Application を取得 </summary>
        public Application Application { get { return this.remoteObject; } }

        /// <summary> バインド時の初期化で呼びだされる </summary>
        protected virtual void InitializeDataBindings()
        {
        }

        /// <summary> 初期化後に呼びだされる </summary>
        protected virtual void FinishInitialization()
        {
        }

        /// <summary> シャットダウン時に呼びだされる </summary>
        protected virtual void OnShutdown()
        {
        }

        /// <summary> プライマリ Cookie </summary>
        protected virtual string PrimaryCookie { get { return ""; } }

        /// <summary> Finish </summary>
        void IEntryPoint.FinishInitialization()
        {
            // An explicit interface implementation is callable only through an IEntryPoint
            // reference, so the host reaches the protected virtual hook here, and a subclass
            // override of FinishInitialization runs in its place.
            this.FinishInitialization();
        }

        /// <summary> Init </summary>
        /// <param name="serviceProvider"></param>
        void IEntryPoint.Initialize(IServiceProvider serviceProvider)
        {
            // The serviceProvider argument is not used. The only work here is replaying
            // subscriptions that arrived while RemoteObject was null, so RemoteObject must already
            // be non-null, because each queued closure dereferences it when it runs.
            this.InitializeDelayedEvents();
        }

        /// <summary> Init </summary>
        void IEntryPoint.InitializeDataBindings()
        {
            // Forwards to the protected hook, which is empty unless a subclass overrides it, so
            // the base class does no binding work of its own.
            this.InitializeDataBindings();
        }

        /// <summary> Quit </summary>
        void IEntryPoint.OnShutdown()
        {
            // Runs the protected shutdown hook, which the host calls through the interface. It is
            // separate from the ApplicationQuit event and from Quit, which both go to the
            // Application itself.
            this.OnShutdown();
        }

        /// <summary> デリゲートのリストを取得 </summary>
        [DebuggerNonUserCode()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private List<MethodInvokerNoArg> GetDelayedEventsList()
        {
            // The list is created lazily on first use, so an instance that never subscribes before
            // attachment never allocates it. From here on the field is non-null and stays
            // non-null, since nothing resets it.
            if (this.delayedEventsList == null)
            {
                this.delayedEventsList = new List<MethodInvokerNoArg>();
            }

            // Returns the field itself, so callers add to and clear the one queue that all event
            // accessors share.
            return this.delayedEventsList;
        }

        /// <summary> 遅延イベントを初期化 </summary>
        private void InitializeDelayedEvents()
        {
            // When nothing was subscribed early, the list is empty, so the loop runs zero times
            // and Clear has nothing to remove.
            if (this.GetDelayedEventsList() != null)
            {
                // Closures run in the order they were queued, across all events. For example, add
                // h, add g, then remove h, all before RemoteObject is set, gives three entries
                // that are replayed as += h, += g, -= h.
                foreach (ApplicationEntryPoint.MethodInvokerNoArg eventMethod in this.GetDelayedEventsList())
                {
                    // Each closure reads this.remoteObject at the moment it runs, not when it was
                    // queued. A null field here makes the closure throw NullReferenceException,
                    // which leaves the remaining entries unrun and the list uncleared.
                    eventMethod();
                }

                // Clearing keeps a second Initialize call from forwarding the same adds and
                // removes again. Without it, each queued add would be sent to the Application once
                // per Initialize call.
                this.GetDelayedEventsList().Clear();
            }
        }

        /// <summary> 図面コレクションを取得 </summary>
        public virtual DocumentCollection Documents
        {
            get
            {
                // Like every property below, this reads the Application on each access and caches
                // nothing. It throws NullReferenceException if RemoteObject has not been assigned,
                // and a subclass can replace the forwarding because each property is virtual.
                return this.remoteObject.Documents;
            }
        }

        /// <summary> アクティブな図面を取得 </summary>
        public virtual Document ActiveDocument
        {
            get
            {
                // No value is stored here, so the result follows whichever document the
                // Application reports as active at the moment of the call.
                return this.remoteObject.ActiveDocument;
            }
        }

        /// <summary> コマンドマネージャを取得 </summary>
        public virtual CommandManager CommandManager
        {
            get
            {
                // Returns the Application's command manager on each access; this wrapper keeps no
                // reference of its own.
                return this.remoteObject.CommandManager;
            }
        }

        /// <summary> ジオメトリを取得 </summary>
        public virtual Geometry.Geometry Geometry
        {
            get
            {
                // The return type is written with its namespace, Geometry.Geometry, to name the
                // type rather than the property that shares the simple name Geometry.
                return this.remoteObject.Geometry;
            }
        }

        /// <summary> ウィンドウコレクションを取得 </summary>
        public virtual WindowCollection Windows
        {
            get
            {
                // Each read asks the Application again, so the returned collection reflects
                // windows opened or closed since the last read.
                return this.remoteObject.Windows;
            }
        }

        /// <summary> ツールバー用のコレクションを取得 </summary>
        public virtual ToolBarCollection ToolBars
        {
            get
            {
                // Forwarded on every access, like the other UI collections, with no caching in
                // this class.
                return this.remoteObject.ToolBars;
            }
        }

        /// <summary> アクティブウィンドウを取得 </summary>
        public virtual Window ActiveWindow
        {
            get
            {
                // Read fresh on each call, so code that stores the result holds whatever window
                // was active at that moment.
                return this.remoteObject.ActiveWindow;
            }
        }

        /// <summary> アクティブなタブビューを取得 </summary>
        public virtual TabView ActiveTabView
        {
            get
            {
                // Read on demand; the TabViewActivated event further down offers a push
                // alternative to polling this property.
                return this.remoteObject.ActiveTabView;
            }
        }

        /// <summary> ウィンドウのウィンドウハンドルを取得 </summary>
        public virtual IntPtr WindowHandle
        {
            get
            {
                // Returns the IntPtr the Application reports. This class neither creates nor
                // releases the handle.
                return this.remoteObject.WindowHandle;
            }
        }

        /// <summary> 製品バージョンを取得 </summary>
        public virtual string ProductVersion
        {
            get
            {
                // Read from the Application on each call; nothing here parses or compares the
                // string.
                return this.remoteObject.ProductVersion;
            }
        }

        /// <summary> ShapeFactory を取得 </summary>
        public virtual ShapeFactory ShapeFactory
        {
            get
            {
                // Forwarded on every access; this class adds no factory logic of its own.
                return this.remoteObject.ShapeFactory;
            }
        }

        /// <summary> 設定情報を取得 </summary>
        public virtual ApplicationSettings Settings
        {
            get
            {
                // This wrapper keeps no copy of the settings object; each access asks the
                // Application again.
                return this.remoteObject.Settings;
            }
        }

        /// <summary> DXF 読み込みの変換設定を取得 </summary>
        public virtual DxfLoadConverterSettings DxfLoadConverterSettings
        {
            get
            {
                // The converter settings properties, load and save for each format, all forward in
                // the same way, with no copy held here.
                return this.remoteObject.DxfLoadConverterSettings;
            }
        }

        /// <summary> DXF 保存の変換設定を取得 </summary>
        public virtual DxfSaveConverterSettings DxfSaveConverterSettings
        {
            get
            {
                return this.remoteObject.DxfSaveConverterSettings;
            }
        }

        /// <summary> SXF 保存の変換設定を取得 </summary>
        public virtual SxfSaveConverterSettings SxfSaveConverterSettings
        {
            get
            {
                return this.remoteObject.SxfSaveConverterSettings;
            }
        }

        /// <summary> PDF 保存の変換設定を取得 </summary>
        public virtual PdfSaveConverterSettings PdfSaveConverterSettings
        {
            get
            {
                return this.remoteObject.PdfSaveConverterSettings;
            }
        }

        /// <summary> DXF 読み込み、保存の変換ダイアログを表示するプロパティの参照または設定値 </summary>
        public virtual bool ShowDxfConverterSettingsDialog
        {
            get
            {
                return this.remoteObject.ShowDxfConverterSettingsDialog;
            }

            set
            {
                // Writes are forwarded too, so assigning the flag through the entry point changes
                // the Application's own setting, and reading it back returns whatever the
                // Application holds.
                this.remoteObject.ShowDxfConverterSettingsDialog = value;
            }
        }

        /// <summary> SXF 読み込み、保存の変換ダイアログを表示するプロパティの参照または設定値 </summary>
        public virtual bool ShowSxfConverterSettingsDialog
        {
            get
            {
                return this.remoteObject.ShowSxfConverterSettingsDialog;
            }

            set
            {
                // Same read/write forwarding as the DXF flag; there is no backing field in this
                // class.
                this.remoteObject.ShowSxfConverterSettingsDialog = value;
            }
        }

        /// <summary> PDF 保存の変換ダイアログを表示するプロパティの参照または設定値 </summary>
        public virtual bool ShowPdfConverterSettingsDialog
        {
            get
            {
                return this.remoteObject.ShowPdfConverterSettingsDialog;
            }

            set
            {
                // Read and write both go to the Application; this class adds no validation.
                this.remoteObject.ShowPdfConverterSettingsDialog = value;
            }
        }

        /// <summary> レイヤバーを取得 </summary>
        public virtual LayerBar LayerBar
        {
            get
            {
                return this.remoteObject.LayerBar;
            }
        }

        ///// <summary> 図形編集バーを取得 </summary>
        public virtual DrawingBar DrawingBar
        {
            get
            {
                // The bar objects are forwarded on every access, like LayerBar above.
                return this.remoteObject.DrawingBar;
            }
        }

        ///// <summary> 図形部品バーを取得 </summary>
        public virtual DrawComponentBar DrawComponentBar
        {
            get
            {
                return this.remoteObject.DrawComponentBar;
            }
        }

        ///// <summary> ステータスバーを取得 </summary>
        public virtual StatusBar StatusBar
        {
            get
            {
                // Forwarded on every access; it throws if RemoteObject is null, as the other
                // properties do.
                return this.remoteObject.StatusBar;
            }
        }

        /// <summary> SXF 読み込みの変換設定を取得 </summary>
        public virtual SxfLoadConverterSettings SxfLoadConverterSettings
        {
            get
            {
                return this.remoteObject.SxfLoadConverterSettings;
            }
        }

        /// <summary> JW-CAD 読み込みの変換設定を取得 </summary>
        public virtual JwLoadConverterSettings JwLoadConverterSettings
        {
            get
            {
                // The load and save settings for this format are separate objects, each read from
                // the Application on every access.
                return this.remoteObject.JwLoadConverterSettings;
            }
        }

        /// <summary> JW-CAD 保存の変換設定を取得 </summary>
        public virtual JwSaveConverterSettings JwSaveConverterSettings
        {
            get
            {
                return this.remoteObject.JwSaveConverterSettings;
            }
        }

        /// <summary> JW-CAD 読み込み、保存の変換ダイアログを表示するプロパティの参照または設定値 </summary>
        public virtual bool ShowJwConverterSettingsDialog
        {
            get
            {
                return this.remoteObject.ShowJwConverterSettingsDialog;
            }

            set
            {
                // Assignments pass straight through, as with the other
                // ShowXxxConverterSettingsDialog flags.
                this.remoteObject.ShowJwConverterSettingsDialog = value;
            }
        }

        /// <summary> 最後に使用したフィレット図形オブジェクトを取得 </summary>
        public virtual ShapeFillet ShapeFillet
        {
            get
            {
                // Fetched again on every access, so a caller sees the Application's current object
                // rather than one stored here.
                return this.remoteObject.ShapeFillet;
            }
        }

        /// <summary> 最後に使用した面取り図形オブジェクトを取得 </summary>
        public virtual ShapeChamfer ShapeChamfer
        {
            get
            {
                return this.remoteObject.ShapeChamfer;
            }
        }

        /// <summary> アプリケーションを終了する </summary>
        public virtual void Quit()
        {
            // Uses the private RemoteObject getter, which returns the same field as the other
            // members. Calling this before RemoteObject is set throws NullReferenceException.
            this.RemoteObject.Quit();
        }

        /// <summary> 図面が作成されたときに発生 </summary>
        public event DocumentEventHandler NewDocument
        {
            // Once the Application is attached, the handler goes straight to its event and the
            // queue is bypassed.
            add
            {
                // The field is tested on every call, so subscriptions made before and after
                // RemoteObject is set take different routes.
                if (this.remoteObject != null)
                {
                    this.remoteObject.NewDocument += value;
                }
                else
                {
                    // The anonymous method captures value and this, so the queued entry later
                    // subscribes exactly this handler to whatever Application the field holds at
                    // replay time. Example: add h1 (queued), set RemoteObject, add h2 (direct),
                    // then Initialize, and h2 is attached before h1.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.NewDocument += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.NewDocument -= value;
                }
                else
                {
                    // Removals are queued rather than dropped, so a handler added and then removed
                    // before attachment is still removed after the replayed add, which keeps the
                    // net effect of the calls.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.NewDocument -= value; });
                }
            }
        }

        /// <summary> 図面を開いたときに発生 </summary>
        public event DocumentEventHandler DocumentOpened
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentOpened += value;
                }
                else
                {
                    // Each call queues its own closure, so subscribing one handler twice before
                    // attachment queues two adds, and both reach the Application on replay.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentOpened += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentOpened -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentOpened -= value; });
                }
            }
        }

        /// <summary> 図面を閉じたときに発生 </summary>
        public event DocumentEventHandler DocumentClosed
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentClosed += value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentClosed += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentClosed -= value;
                }
                else
                {
                    // A queued removal is replayed only by Initialize. If RemoteObject is set but
                    // Initialize never runs, this removal never reaches the Application.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentClosed -= value; });
                }
            }
        }

        /// <summary> 図面を保存後に発生 </summary>
        public event DocumentEventHandler DocumentAfterSave
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentAfterSave += value;
                }
                else
                {
                    // Shares DocumentEventHandler with several other document events, so one
                    // handler method can be queued for several of them, though each event still
                    // gets its own closure.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentAfterSave += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentAfterSave -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentAfterSave -= value; });
                }
            }
        }

        /// <summary> 図面を保存前に発生 </summary>
        public event DocumentBeforeSaveEventHandler DocumentBeforeSave
        {
            add
            {
                if (this.remoteObject != null)
                {
                    // Uses DocumentBeforeSaveEventHandler rather than DocumentEventHandler, so a
                    // handler written for the other document events does not fit here.
                    this.remoteObject.DocumentBeforeSave += value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentBeforeSave += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentBeforeSave -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentBeforeSave -= value; });
                }
            }
        }

        /// <summary> アクティブな図面が移動したときに発生します </summary>
        public event DocumentEventHandler DocumentActivated
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentActivated += value;
                }
                else
                {
                    // The closure holds references to this entry point and the handler, so the
                    // handler stays reachable from the queue until Initialize clears it.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentActivated += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentActivated -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentActivated -= value; });
                }
            }
        }

        /// <summary> アクティブなレイヤが変更されたときに発生 </summary>
        public event CurrentLayerChangedEventHandler CurrentLayerChanged
        {
            add
            {
                // The null test reads the field, not the RemoteObject property. Both see the same
                // reference, since the property getter only returns the field.
                if (this.remoteObject != null)
                {
                    this.remoteObject.CurrentLayerChanged += value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.CurrentLayerChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.CurrentLayerChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.CurrentLayerChanged -= value; });
                }
            }
        }

        /// <summary> レイヤが追加されたときに発生 </summary>
        public event LayerEventHandler LayerAdded
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayerAdded += value;
                }
                else
                {
                    // All events share one queue, so entries from different events replay
                    // interleaved in the exact order the add and remove calls were made.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayerAdded += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayerAdded -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayerAdded -= value; });
                }
            }
        }

        /// <summary> レイヤの設定変更後に発生 </summary>
        public event LayerChangedEventHandler LayerChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayerChanged += value;
                }
                else
                {
                    // LayerChangedEventHandler differs from the LayerEventHandler used by
                    // LayerAdded, so the two events need handlers of different signatures.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayerChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayerChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayerChanged -= value; });
                }
            }
        }

        /// <summary> レイヤが削除する前に発生 </summary>
        public event LayerDeletingEventHandler LayerDeleting
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayerDeleting += value;
                }
                else
                {
                    // An early subscription starts receiving notifications only after Initialize
                    // replays it. Anything the Application raises between RemoteObject being set
                    // and Initialize is not delivered to this handler.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayerDeleting += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayerDeleting -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayerDeleting -= value; });
                }
            }
        }

        /// <summary> 作図上が変更されたときに発生 </summary>
        public event CurrentDrawingChangedEventHandler CurrentDrawingChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.CurrentDrawingChanged += value;
                }
                else
                {
                    // The closure is queued even when value is null; that null is then passed to
                    // the Application's += during replay.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.CurrentDrawingChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.CurrentDrawingChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.CurrentDrawingChanged -= value; });
                }
            }
        }

        /// <summary> 作図が追加されたときに発生 </summary>
        public event DrawingEventHandler DrawingAdded
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DrawingAdded += value;
                }
                else
                {
                    // If RemoteObject is later reset to null, new subscriptions queue again and
                    // wait for another Initialize call, while earlier direct subscriptions stay on
                    // the previous Application.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DrawingAdded += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DrawingAdded -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DrawingAdded -= value; });
                }
            }
        }

        /// <summary> 作図の設定変更後に発生 </summary>
        public event DrawingChangedEventHandler DrawingChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DrawingChanged += value;
                }
                else
                {
                    // Forwards a DrawingChangedEventHandler, a type distinct from the
                    // DrawingEventHandler used by DrawingAdded.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DrawingChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DrawingChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DrawingChanged -= value; });
                }
            }
        }

        /// <summary> 作図が削除する前に発生 </summary>
        public event DrawingDeletingEventHandler DrawingDeleting
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DrawingDeleting += value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DrawingDeleting += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DrawingDeleting -= value;
                }
                else
                {
                    // Removing a handler that was never added is still queued and forwarded on
                    // replay; the outcome is left to the Application's event.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DrawingDeleting -= value; });
                }
            }
        }

        /// <summary> レイアウトが追加されたときに発生 </summary>
        public event LayoutEventHandler LayoutAdded
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayoutAdded += value;
                }
                else
                {
                    // The layout events use three handler types: a plain one for Added and
                    // separate types for Changed and Deleting.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayoutAdded += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayoutAdded -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayoutAdded -= value; });
                }
            }
        }

        /// <summary> レイアウトの設定変更後に発生 </summary>
        public event LayoutChangedEventHandler LayoutChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayoutChanged += value;
                }
                else
                {
                    // A subclass that subscribes in its constructor always takes this branch,
                    // because RemoteObject cannot be assigned until the object exists.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayoutChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayoutChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayoutChanged -= value; });
                }
            }
        }

        /// <summary> レイアウトが削除する前に発生 </summary>
        public event LayoutDeletingEventHandler LayoutDeleting
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayoutDeleting += value;
                }
                else
                {
                    // Only Clear, after a full replay, removes entries from the queue, so queued
                    // adds and removes are never matched or cancelled against each other before
                    // replay.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayoutDeleting += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LayoutDeleting -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LayoutDeleting -= value; });
                }
            }
        }

        /// <summary> 色情報が変更されたときに発生 </summary>
        public event ColorsChangedEventHandler ColorsChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ColorsChanged += value;
                }
                else
                {
                    // Each queued entry is a MethodInvokerNoArg closure, so the list holds
                    // subscriptions for events of different handler types side by side.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ColorsChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ColorsChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ColorsChanged -= value; });
                }
            }
        }

        /// <summary> 色情報の変更後に発生 </summary>
        public event ColorItemEventHandler ColorItemChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ColorItemChanged += value;
                }
                else
                {
                    // ColorItemEventHandler and ColorsChangedEventHandler are distinct types, so
                    // the two color events take handlers of different signatures.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ColorItemChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ColorItemChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ColorItemChanged -= value; });
                }
            }
        }

        /// <summary> 線種パターンが変更されたときに発生 </summary>
        public event LinetypesChangedEventHandler LinetypesChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinetypesChanged += value;
                }
                else
                {
                    // The accessor returns nothing and reports nothing when queuing, so a caller
                    // cannot tell whether its handler is attached yet or still waiting for
                    // Initialize.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinetypesChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinetypesChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinetypesChanged -= value; });
                }
            }
        }

        /// <summary> 線種パターン項目が追加されたときに発生 </summary>
        public event LinetypeItemEventHandler LinetypeItemAdded
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinetypeItemAdded += value;
                }
                else
                {
                    // LinetypeItemEventHandler is shared with LinetypeItemChanged, so one method
                    // can serve both events, while LinetypeItemDeleting takes its own type.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinetypeItemAdded += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinetypeItemAdded -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinetypeItemAdded -= value; });
                }
            }
        }

        /// <summary> 線種パターン項目の設定変更後に発生 </summary>
        public event LinetypeItemEventHandler LinetypeItemChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinetypeItemChanged += value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinetypeItemChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinetypeItemChanged -= value;
                }
                else
                {
                    // The queued remove forwards exactly the delegate passed here, so it matches
                    // an earlier add only as far as the Application's event compares delegates.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinetypeItemChanged -= value; });
                }
            }
        }

        /// <summary> 線種パターン項目が削除する前に発生 </summary>
        public event LinetypeItemDeletingEventHandler LinetypeItemDeleting
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinetypeItemDeleting += value;
                }
                else
                {
                    // Example: two adds and one remove on this event before attachment put three
                    // entries in the queue. After Initialize they are forwarded as +=, +=, -= and
                    // the list count returns to zero.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinetypeItemDeleting += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinetypeItemDeleting -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinetypeItemDeleting -= value; });
                }
            }
        }

        /// <summary> 線幅情報が変更されたときに発生 </summary>
        public event LinewidthsChangedEventHandler LinewidthsChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinewidthsChanged += value;
                }
                else
                {
                    // This class never raises the event itself; invocation happens inside the
                    // Application once the handler is attached.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinewidthsChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinewidthsChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinewidthsChanged -= value; });
                }
            }
        }

        /// <summary> 線幅情報の変更後に発生 </summary>
        public event LinewidthItemEventHandler LinewidthItemChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinewidthItemChanged += value;
                }
                else
                {
                    // The LinewidthItemEventHandler type is distinct from
                    // LinewidthsChangedEventHandler, in the same way as the color pair of events.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinewidthItemChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.LinewidthItemChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.LinewidthItemChanged -= value; });
                }
            }
        }

        /// <summary> 図形プロパティ設定が変更されたときに発生 </summary>
        public event ShapeSettingsEventHandler ShapeSettingsChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeSettingsChanged += value;
                }
                else
                {
                    // Unlike the properties above, the events are not virtual, so a subclass
                    // cannot change this routing and can only subscribe.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeSettingsChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeSettingsChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeSettingsChanged -= value; });
                }
            }
        }

        /// <summary> 図形プロパティ設定のスタイルが追加されたときに発生 </summary>
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleAdded
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeSettingsStyleAdded += value;
                }
                else
                {
                    // ShapeSettingsStyleEventHandler is shared by this event,
                    // ShapeSettingsStyleChanged and CurrentShapeSettingsStyleChanged; only the
                    // deleting event uses a different type.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeSettingsStyleAdded += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeSettingsStyleAdded -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeSettingsStyleAdded -= value; });
                }
            }
        }

        /// <summary> 図形プロパティ設定のスタイルの変更後に発生 </summary>
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeSettingsStyleChanged += value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeSettingsStyleChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    // A remove issued while attached goes straight to the Application even if the
                    // matching add is still waiting in the queue. Initialize then performs that
                    // add afterward, so the handler ends up attached.
                    this.remoteObject.ShapeSettingsStyleChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeSettingsStyleChanged -= value; });
                }
            }
        }

        /// <summary> 図形プロパティ設定のスタイルが削除する前に発生 </summary>
        public event ShapeSettingsStyleDeletingEventHandler ShapeSettingsStyleDeleting
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeSettingsStyleDeleting += value;
                }
                else
                {
                    // ShapeSettingsStyleDeletingEventHandler is used by this event alone among the
                    // style events in this class.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeSettingsStyleDeleting += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeSettingsStyleDeleting -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeSettingsStyleDeleting -= value; });
                }
            }
        }

        /// <summary> 現在の図形プロパティ設定のスタイルが変更されたときに発生 </summary>
        public event ShapeSettingsStyleEventHandler CurrentShapeSettingsStyleChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.CurrentShapeSettingsStyleChanged += value;
                }
                else
                {
                    // Because it shares ShapeSettingsStyleEventHandler with the style added and
                    // changed events, a single method can be subscribed to all three.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.CurrentShapeSettingsStyleChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.CurrentShapeSettingsStyleChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.CurrentShapeSettingsStyleChanged -= value; });
                }
            }
        }

        /// <summary> マスター図形部品が追加されたときに発生 </summary>
        public event MasterDrawComponentEventHandler MasterDrawComponentAdded
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.MasterDrawComponentAdded += value;
                }
                else
                {
                    // This class exposes two master draw component events, added and deleting,
                    // each with its own handler type.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.MasterDrawComponentAdded += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.MasterDrawComponentAdded -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.MasterDrawComponentAdded -= value; });
                }
            }
        }

        /// <summary> マスター図形部品が削除する前に発生 </summary>
        public event MasterDrawComponentDeletingEventHandler MasterDrawComponentDeleting
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.MasterDrawComponentDeleting += value;
                }
                else
                {
                    // The delegate is passed through unchanged; this class never inspects the
                    // event arguments.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.MasterDrawComponentDeleting += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.MasterDrawComponentDeleting -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.MasterDrawComponentDeleting -= value; });
                }
            }
        }

        /// <summary> 図形が追加されたときに発生 </summary>
        public event ShapeEventHandler ShapeAdded
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeAdded += value;
                }
                else
                {
                    // ShapeAdded, ShapeChanged and ShapeDelete all use ShapeEventHandler, so one
                    // handler method fits all three.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeAdded += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeAdded -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeAdded -= value; });
                }
            }
        }

        /// <summary> 図形が変更されたときに発生 </summary>
        public event ShapeEventHandler ShapeChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeChanged += value;
                }
                else
                {
                    // No wrapper delegate sits between the Application and the subscriber, so the
                    // subscriber receives exactly the arguments the Application raises the event
                    // with.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeChanged -= value; });
                }
            }
        }

        /// <summary> 図形が削除されたときに発生 </summary>
        public event ShapeEventHandler ShapeDelete
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeDelete += value;
                }
                else
                {
                    // Direct subscriptions are not recorded anywhere in this class, so it cannot
                    // detach them by itself; the subscriber has to remove them.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeDelete += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapeDelete -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapeDelete -= value; });
                }
            }
        }

        /// <summary> 選択図形が変更されたときに発生 </summary>
        public event SelectionChangedEventHandler SelectionChanged
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.SelectionChanged += value;
                }
                else
                {
                    // SelectionChangedEventHandler is used only by this event in this class.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.SelectionChanged += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.SelectionChanged -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.SelectionChanged -= value; });
                }
            }
        }

        /// <summary> アプリケーション終了時に発生 </summary>
        public event EventHandler ApplicationQuit
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ApplicationQuit += value;
                }
                else
                {
                    // Uses the standard System.EventHandler, so a handler takes an object sender
                    // and EventArgs. This event is separate from OnShutdown, which the host calls
                    // through IEntryPoint.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ApplicationQuit += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ApplicationQuit -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ApplicationQuit -= value; });
                }
            }
        }

        /// <summary> 描画時に発生 </summary>
        public event ShapePrintingEventHandler ShapePrinting
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapePrinting += value;
                }
                else
                {
                    // ShapePrintingEventHandler belongs to this event alone; the two print events
                    // that follow share DocumentPrintEventHandler.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapePrinting += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.ShapePrinting -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.ShapePrinting -= value; });
                }
            }
        }

        /// <summary> 印刷開始時に発生 </summary>
        public event DocumentPrintEventHandler DocumentBeginPrint
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentBeginPrint += value;
                }
                else
                {
                    // Shares DocumentPrintEventHandler with DocumentEndPrint, so one method can
                    // handle both the begin and the end of a print.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentBeginPrint += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentBeginPrint -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentBeginPrint -= value; });
                }
            }
        }

        /// <summary> 印刷ドキュメント印刷終了時に発生 </summary>
        public event DocumentPrintEventHandler DocumentEndPrint
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentEndPrint += value;
                }
                else
                {
                    // If both print events are subscribed before attachment, their closures replay
                    // in call order, so the begin handler is attached first only when it was
                    // subscribed first.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentEndPrint += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.DocumentEndPrint -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.DocumentEndPrint -= value; });
                }
            }
        }

        /// <summary> タブビューがアクティブになったときに発生 </summary>
        public event TabViewEventHandler TabViewActivated
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.TabViewActivated += value;
                }
                else
                {
                    // Only forwards; ActiveTabView above reads the current value on demand, so
                    // code can either react to this event or poll that property.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.TabViewActivated += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.TabViewActivated -= value;
                }
                else
                {
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.TabViewActivated -= value; });
                }
            }
        }

        /// <summary> ウィンドウがアクティブになったときに発生 </summary>
        public event WindowEventHandler WindowActivated
        {
            add
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.WindowActivated += value;
                }
                else
                {
                    // Every event accessor in this class follows this add/remove pattern, so a new
                    // event needs both branches, with the queued closure naming the same event and
                    // the same operator as the direct branch.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.WindowActivated += value; });
                }
            }

            remove
            {
                if (this.remoteObject != null)
                {
                    this.remoteObject.WindowActivated -= value;
                }
                else
                {
                    // A queued removal here, like the others, reaches the Application only when
                    // Initialize replays the list after the earlier entries.
                    this.GetDelayedEventsList().Add(delegate { this.remoteObject.WindowActivated -= value; });
                }
            }
        }

        /// <summary> 引数なしのメソッド </summary>
        private delegate void MethodInvokerNoArg();
    }
}
