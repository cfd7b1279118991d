/*
 * Declares the contract that HaspApiService implements. Each method marked OperationContract is
 * exposed as a WCF operation, and GetModules returns a string-to-string dictionary.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace DORBETRA.Elrerio.HaspAPI
{
    /// <summary>
    /// Hasp API Servie
    /// Eval general services for Hasp
    /// </summary>
    [ServiceContract]
    public interface IHaspApiService
    {
        [OperationContract]
        bool CheckHaspKey();

        [OperationContract]
        Dictionary<string, string> GetModules();

        [OperationContract]
        int GetHaspActiveUsers(HaspUser user);

        [OperationContract]
        string GetEncriptionKey();

        [OperationContract]
        string HaspStatus();
    }
}
