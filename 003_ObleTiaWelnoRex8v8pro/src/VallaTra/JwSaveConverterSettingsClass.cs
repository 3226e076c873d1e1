/*
 * Wraps one boolean option of a native JWSetting: the getter reports true for any nonzero value
 * from Api.anac, and the setter sends 1 or 0 to Api.anab. EnsureObject runs first on both paths
 * and throws ObjectDisposedException when GetNativeJwSetting yields null.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    internal partial class JwSaveConverterSettingsClass : JwSaveConverterSettings
    {
        public JwSaveConverterSettingsClass()
        {
        }

        // PriorityNotConvertPartdrawinglayoutToBlock
        public override unsafe bool PriorityNotConvertPartdrawinglayoutToBlock
        {
            get
            {
                EnsureObject();

                return Api.anac(GetNativeJwSetting()) != 0;
            }
            set
            {
                EnsureObject();

                JWSetting* setting = GetNativeJwSetting();

                int value1 = value == false ? 0 : 1;
                Api.anab(setting, value1);
            }
        }

        private unsafe void EnsureObject()
        {
            if (GetNativeJwSetting() == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
