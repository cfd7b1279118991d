/*
 * Exposes HASP checks as service operations: the feature check, status, module list, active user
 * count and a derived key. Each method delegates to the static HaspManager, so any state lives
 * there.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace DORBETRA.Elrerio.HaspAPI
{
    /// <summary>
    /// Hasp API Service
    /// Eval general services for Hasp
    /// </summary>
    public class HaspApiService : IHaspApiService
    {

        #region IHaspApiService Members

        public bool CheckHaspKey()
        {
            return HaspManager.HasFeature();
        }

        public string HaspStatus()
        {
            return HaspManager.Status();
        }

        public Dictionary<string, string> GetModules()
        {
            return HaspManager.GetCurrentModules();
        }

        public int GetHaspActiveUsers(HaspUser user)
        {
            // A null result from HaspManager.GetValue is returned as 0 rather than passed to the
            // caller.
            int? users = HaspManager.GetValue(user);
            
            if (users.HasValue)
                return HaspManager.GetValue(user).Value;

                return 0;
        }

        public string GetEncriptionKey()
        {
            // The key is computed inside a session opened with true and closed afterwards, so
            // Encriptar2 runs between Inicia_Sesion and Cierra_Sesion.
            HaspManager.Inicia_Sesion(true);
            string key = HaspManager.Encriptar2("Elrerio");
            HaspManager.Cierra_Sesion();
            return key;
        }

        #endregion
    }
}
