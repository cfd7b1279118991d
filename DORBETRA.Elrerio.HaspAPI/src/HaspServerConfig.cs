/*
 * Exposes HaspManager session, size, write and reset calls as a service. LogOut and Write return
 * true once the call returns, while Login, GetSize and Reset return HaspManager's own results.
 */
namespace DORBETRA.Elrerio.HaspAPI
{
    public class HaspServerConfig : IHaspServerConfig
    {
        #region IHasp Members
                
        public bool Login(bool validateMac)
        {
            return HaspManager.Inicia_Sesion(validateMac); 
        }

        public bool LogOut()
        {
            HaspManager.Cierra_Sesion(); 
            return true;
        }

         public byte GetSize()
        {
            return HaspManager.GetSize();
        }

        public bool Write()
        {
            HaspManager.Write();
            return true;
        }
      
        public bool Reset()
        {
            return HaspManager.Reset();
        }
        #endregion
    }
}
