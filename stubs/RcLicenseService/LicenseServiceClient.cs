// Stand-in for the licence server's WCF client (RcLicenseService.LicenseServiceClient) and the data types of its contracts
// ILicenseClient and ILicenseClientSettings (ObleTia.WelnoRex8.v8.pro/ilicense*.cs): there is no licence server, so every
// request for a licence or a registration is refused with the contract's fault.
using System.Runtime.Serialization;
using System.ServiceModel;
using ObleTia.WelnoRex8.v8pro;
using obletia.welnorex8.licenseclientmanager;

namespace obletia.welnorex8.licenseclientmanager
{
    [DataContract(Namespace = "http://ObleTia.WelnoRex8.LicenseClientManager")]
    public class UserInfo
    {
    }

    [DataContract(Namespace = "http://ObleTia.WelnoRex8.LicenseClientManager")]
    public class LicenseInfo
    {
        [DataMember] public LicenseStatus Status;
    }

    [DataContract(Namespace = "http://ObleTia.WelnoRex8.LicenseClientManager")]
    public enum LicenseStatus
    {
        [EnumMember] Refused,
    }

    [DataContract(Namespace = "http://ObleTia.WelnoRex8.LicenseClientManager")]
    public class LicenseServerInfo
    {
    }

    [DataContract(Namespace = "http://ObleTia.WelnoRex8.LicenseClientManager")]
    public class LicenseClientFault
    {
    }
}

namespace RcLicenseService
{
    public class LicenseServiceClient : ILicenseClient
    {
        const string Refusal = "No licence server: the licence is refused.";

        static FaultException<LicenseClientFault> Refuse() => new FaultException<LicenseClientFault>(new LicenseClientFault(), Refusal);

        public UserInfo GetUserInfo() => throw Refuse();

        public LicenseInfo GetLicenseInfo() => new LicenseInfo { Status = LicenseStatus.Refused };

        public void SetUserInfo(string userName, string companyName, bool networkLicense, string userID, string password) => throw Refuse();

        public LicenseInfo GetNetworkLicense(string version, string ipaddress, string computerName, string domainUserName, int processID, bool always) => throw Refuse();

        public LicenseStatus GetLicenseStatus() => LicenseStatus.Refused;

        public void ReleaseLicense() { }
    }
}
