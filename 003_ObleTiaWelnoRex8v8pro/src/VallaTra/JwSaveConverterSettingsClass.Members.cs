/*
 * Gets the native JW setting from Api.GetJwSetting for the save converter settings.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    internal partial class JwSaveConverterSettingsClass
    {
        private unsafe JWSetting* GetNativeJwSetting()
        {
            return Api.GetJwSetting();
        }
    }
}
