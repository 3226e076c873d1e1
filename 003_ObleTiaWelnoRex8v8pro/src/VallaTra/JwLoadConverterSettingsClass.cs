/*
 * Exposes two boolean converter settings of a native JWSetting object. Each getter and setter
 * first calls EnsureObject, so a null result from GetNativeJwSetting throws
 * ObjectDisposedException before any Api call. Getters treat any nonzero native int as true, and
 * setters send 1 for true and 0 for false.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    internal partial class JwLoadConverterSettingsClass : JwLoadConverterSettings
    {
        public JwLoadConverterSettingsClass()
        {

        }

        // ZeroLayerGroupOfScale1ToPaper
        public override unsafe bool ZeroLayerGroupOfScale1ToPaper
        {
            get
            {
                EnsureObject();

                return Api.amzw(GetNativeJwSetting()) != 0;
            }
            set
            {
                EnsureObject();

                JWSetting* setting = GetNativeJwSetting();

                int value1 = value == false ? 0 : 1;
                Api.amzv(setting, value1);
            }
        }

        // CopyTemplateSettingsMode
        public override unsafe bool CopyTemplateSettingsMode
        {
            get
            {
                EnsureObject();

                return Api.amzy(GetNativeJwSetting()) != 0;
            }
            set
            {
                EnsureObject();

                JWSetting* setting = GetNativeJwSetting();

                int value1 = value == false ? 0 : 1;
                Api.amzx(setting, value1);
            }
        }

        /// <summary>
        /// Guard run at the start of every accessor, so a released native setting object fails here
        /// rather than passing a null pointer into the Api calls that follow.
        /// </summary>
        private unsafe void EnsureObject()
        {
            if (GetNativeJwSetting() == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
