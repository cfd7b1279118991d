/*
 * Static pass-throughs to ModelCloudMedia that fetch a publicity image and its destination by
 * orientation flag, and log a publicity access.
 */
using System;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class PublicityServicePresenter
    {
        public static string GetImagePublicity(bool bit_vertical)
        {
            return ModelCloudMedia.GetImagePublicity(bit_vertical);
        }

        /// <summary>
        /// Any exception from the registration is swallowed and reported only as false. True means
        /// the call returned without throwing.
        /// </summary>
        public static bool RegisterAccessPublicity(string companyId, string email, string nombre, string edad)
        {
            try
            {
                ModelCloudMedia.RegisterAccessPublicity(companyId, email, nombre, edad);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string GetDestinationPublicity(bool bit_vertical)
        {
            return ModelCloudMedia.GetDestinationPublicity(bit_vertical); 
        }
    }
}
