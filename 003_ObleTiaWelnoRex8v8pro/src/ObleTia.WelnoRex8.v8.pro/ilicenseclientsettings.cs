using System.CodeDom.Compiler;
using System.ServiceModel;

namespace ObleTia.WelnoRex8.v8pro
{
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://ObleTia.WelnoRex8.LicenseClientManager", ConfigurationName = "ILicenseClientSettings")]
    public interface ILicenseClientSettings
    {
        [OperationContract(Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClientSettings/GetSettings", ReplyAction = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClientSettings/GetSettingsResponse")]
        global::obletia.welnorex8.licenseclientmanager.LicenseServerInfo GetSettings();

        [OperationContract(Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClientSettings/SetSettings", ReplyAction = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClientSettings/SetSettingsResponse")]
        bool SetSettings(global::obletia.welnorex8.licenseclientmanager.LicenseServerInfo serverInfo);
    }
}
