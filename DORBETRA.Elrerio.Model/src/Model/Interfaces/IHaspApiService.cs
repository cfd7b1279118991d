using System.Collections.Generic;
using System.ServiceModel;

namespace Model.Interfaces
{
    /// <summary>
    /// Client contract of the licence service (the hardware key service of the HaspAPI part),
    /// reached through the endpoint configuration named "IHaspApiService".
    /// </summary>
    [ServiceContract]
    public interface IHaspApiService
    {
        [OperationContract]
        bool CheckHaspKey();

        [OperationContract]
        Dictionary<string, string> GetModules();

        [OperationContract]
        int GetHaspActiveUsers(HLAPI2.Usuario user);

        [OperationContract]
        string GetEncriptionKey();

        [OperationContract]
        string HaspStatus();
    }
}
