using System;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// アドインの起動オブジェクトのインターフェースを提供します。
    /// </summary>
    public interface IEntryPoint
    {
        /// <summary>
        /// 起動オブジェクトを初期化します。
        /// </summary>
        void Initialize(IServiceProvider serviceProvider);

        /// <summary>
        /// バインド時の初期化を行います。
        /// </summary>
        void InitializeDataBindings();

        /// <summary>
        /// 初期化を完了します。
        /// </summary>
        void FinishInitialization();

        /// <summary>
        /// シャットダウン時の処理を行います。
        /// </summary>
        void OnShutdown();
    }
}
