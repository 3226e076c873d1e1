/*
 * Describes one external add-in: the path of its DLL, the loaded entry-point object, file and
 * version details, load settings, and a status from which two read-only flags are derived.
 */
using System;

namespace VstaIntegration
{
    /// <summary>
    /// 外部アドイン情報
    /// </summary>
    public class AddInInfo
    {
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// アドインDLLファイル
        /// </summary>
        public string Location
        {
            get;
            set;
        }

        /// <summary>
        /// ロード成功
        /// </summary>
        public bool Loaded
        {
            // Only the NoRuntime status counts as loaded. Every other status gives false,
            // including the NotLoaded default that the constructor sets.
            get
            {
                if (this.AddInStatus == VstaIntegration.AddInStatus.NoRuntime)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// ロード失敗
        /// </summary>
        public bool IsLoadError
        {
            get
            {
                // True for LoadError and the three OldVersion statuses. NotLoaded and NoRuntime
                // give false, so an add-in can be neither loaded nor in error.
                if (this.AddInStatus == VstaIntegration.AddInStatus.LoadError ||
                    this.AddInStatus == VstaIntegration.AddInStatus.OldVersionNoRuntimeV2 ||
                    this.AddInStatus == VstaIntegration.AddInStatus.OldVersionProxyV2 ||
                    this.AddInStatus == VstaIntegration.AddInStatus.OldVersionProxyV1)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// アドインクラス
        /// </summary>
        public ObleTia.WelnoRex.IEntryPoint AddIn
        {
            get;
            set;
        }

        public AddInStatus AddInStatus
        {
            get;
            set;
        }

        public Version Version
        {
            get;
            set;
        }

        public DateTime LastWriteTime
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public string CompanyName
        {
            get;
            set;
        }

        public string LegalCopyright
        {
            get;
            set;
        }

        public DateTime LastLoaded
        {
            get;
            set;
        }

        public int LoadBehavior
        {
            get;
            set;
        }


        public string OptionsPath
        {
            get;
            set;
        }

        /// <summary>
        /// Every add-in starts with no entry point, a load behavior of zero and the status
        /// NotLoaded. Loaded and IsLoadError therefore both read false until the status is set.
        /// </summary>
        public AddInInfo()
        {
            this.AddIn = null;
            this.LoadBehavior = 0x00;
            this.AddInStatus = VstaIntegration.AddInStatus.NotLoaded;
        }
    }
}
