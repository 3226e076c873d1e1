/*
 * Exposes the JW template file path through the native JW setting returned by Api.GetJwSetting.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    internal partial class JwLoadConverterSettingsClass
    {
        // TemplateFilePath
        public override unsafe string TemplateFilePath
        {
            get
            {
                EnsureObject();

                // Reads the path from the native JW setting on each access; nothing is cached
                // here.
                return Api.GetJwTemplateFilePath(GetNativeJwSetting());
            }
            set
            {
                EnsureObject();

                // A null path is rejected before it reaches the native setter.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                Api.SetJwTemplateFilePath(GetNativeJwSetting(), value);
            }
        }

        private unsafe JWSetting* GetNativeJwSetting()
        {
            // Takes nothing from this instance, so every caller gets whatever Api.GetJwSetting
            // returns.
            return Api.GetJwSetting();
        }
    }
}
