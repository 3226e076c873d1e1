using System.CodeDom.Compiler;
using System.ServiceModel;

namespace ObleTia.WelnoRex8.v8pro
{
    [ServiceContract(Namespace = "http://ObleTia.WelnoRex8.LicenseClientManager", ConfigurationName = "ILicenseClient")]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public interface ILicenseClient
    {
        [OperationContract(Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetUserInfo", ReplyAction = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetUserInfoResponse")]
        global::obletia.welnorex8.licenseclientmanager.UserInfo GetUserInfo();

        [OperationContract(Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetLicenseInfo", ReplyAction = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetLicenseInfoResponse")]
        global::obletia.welnorex8.licenseclientmanager.LicenseInfo GetLicenseInfo();

        [FaultContract(typeof(global::obletia.welnorex8.licenseclientmanager.LicenseClientFault), Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/SetUserInfoLicenseClientFaultFault", Name = "LicenseClientFault")]
        [OperationContract(Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/SetUserInfo", ReplyAction = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/SetUserInfoResponse")]
        void SetUserInfo(string userName, string companyName, bool networkLicense, string userID, string password);

        [FaultContract(typeof(global::obletia.welnorex8.licenseclientmanager.LicenseClientFault), Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetNetworkLicenseLicenseClientFaultFault", Name = "LicenseClientFault")]
        [OperationContract(Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetNetworkLicense", ReplyAction = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetNetworkLicenseResponse")]
        global::obletia.welnorex8.licenseclientmanager.LicenseInfo GetNetworkLicense(string version, string ipaddress, string computerName, string domainUserName, int processID, bool always);

        [OperationContract(Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetLicenseStatus", ReplyAction = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/GetLicenseStatusResponse")]
        global::obletia.welnorex8.licenseclientmanager.LicenseStatus GetLicenseStatus();

        [OperationContract(Action = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/ReleaseLicense", ReplyAction = "http://ObleTia.WelnoRex8.LicenseClientManager/ILicenseClient/ReleaseLicenseResponse")]
        void ReleaseLicense();
    }
}
