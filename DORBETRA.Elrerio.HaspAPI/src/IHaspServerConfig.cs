/*
 * Declares the WCF contract HaspServerConfig implements, exposing login, logout, size, write and
 * reset operations.
 */
using System.ServiceModel;

namespace DORBETRA.Elrerio.HaspAPI
{
    [ServiceContract]
    public interface IHaspServerConfig
    {
        [OperationContract]
        bool Login(bool validateMac);
        [OperationContract]
        bool LogOut();
        [OperationContract]
        byte GetSize();
        [OperationContract]
        bool Write();
        [OperationContract]
        bool Reset();
    }
}
