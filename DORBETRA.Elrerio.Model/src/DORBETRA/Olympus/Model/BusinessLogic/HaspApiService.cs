using System.Collections.Generic;
using HLAPI2;
using Model.Interfaces;

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    /// <summary>
    /// Class that is an implementation of <see cref="IHaspApiService"/>interface
    /// for the management of the hardware key
    /// </summary>
    public class HaspApiService : IHaspApiService
    {
        /// <summary>
        /// Method that verifies if the hardware key is 
        /// properly connected and has the feature licence
        /// </summary>
        /// <returns>True if Hasp is properly installed and
        /// has the feature license, false otherwise.</returns>
        public bool CheckHaspKey()
        {
            return HLAPI2.HaspManager.HasFeature();
        }

        /// <summary>
        /// Method that returns a message with the status of the hardware key.
        /// </summary>
        /// <returns>String with the message of the status of hardware key</returns>
        public string HaspStatus()
        {
            return HLAPI2.HaspManager.Status();
        }

        /// <summary>
        /// gets the collection of implemented modules for the current hardware key
        /// </summary>
        public Dictionary<string, string> GetModules()
        {
            return HLAPI2.HaspManager.GetCurrentModules();
        }

        /// <summary>
        /// Gets the number of user actives.
        /// </summary>
        /// <returns>An <see cref="System.Int32"/> equal to the number of user actives</returns>
        public int GetHaspActiveUsers(Usuario usuario)
        {
            // A null from GetValue yields 0, so a caller cannot tell a missing value apart from
            // zero active users.
            if (HaspManager.GetValue(usuario) != null)
            {
                return HaspManager.GetValue(usuario).Value;
            }
            else
            {
                return 0;
            }
        }

        public string GetEncriptionKey()
        {
            // Encriptar2 is called only between Inicia_Sesion and Cierra_Sesion; keep that order
            // when changing this method.
            HaspManager.Inicia_Sesion();

            string keyEnc;

            // The input is always the fixed literal "Pyxoom"; nothing from the caller reaches it.
            keyEnc = HaspManager.Encriptar2("Pyxoom");

            HaspManager.Cierra_Sesion();

            return keyEnc;
        }
    }
}
