using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Publicidad1WS = global::Model.Publicidad1WS;
using Microsoft.WindowsAzure.MediaServices.Client;

namespace DORBETRA.Elrerio.Model
{
    public class ModelCloudMedia : ModelBase
    {
        #region Métodos

        /// <summary>
        ///     Genera los links de los archivos mp4 en una lectura de videos
        /// </summary>
        /// <param name="videos">Arreglo de nombres de los volumenes en formato (DORBETRA.Elrerio no incluido)</param>
        /// <returns>Regresa un diccionario de id=>Archivo.mp4 y el link al video en el servidor de medios de azure</returns>
        public Dictionary<string, string> GetInfoMedia( Dictionary<string, string> videos )
        {
            // Only assets whose upper-cased name is a key in videos and that hold an .mp4 file get
            // an entry. Entries are keyed by the asset name as stored. With no match, the result
            // is empty.
            Dictionary<string, string> billboards = new Dictionary<string, string>();
            
            // Account name and key are kept encrypted in app settings.
            var mediaServicesAccountName = Decrypt(ConfigurationManager.AppSettings["MediaServicesAccount"]);
            var mediaServicesAccountKey = Decrypt(ConfigurationManager.AppSettings["MediaServicesKey"]);

            var _cachedCredentials =
                new CloudMediaContext(mediaServicesAccountName, mediaServicesAccountKey);

            var url = string.Empty;

            // Use a LINQ Select query to get an asset.
            var assetQuery = from a in _cachedCredentials.Assets select a;
            
            // Every asset in the account is fetched, then filtered in memory.
            var asset = assetQuery.ToList();

            #region Tomar Assets del media server

            foreach (var streamingAsset in asset)
            {
                var assetFiles = streamingAsset.AssetFiles.ToList();
                // Only the first file ending in .mp4, compared case-insensitively, is linked.
                var streamingAssetFile = assetFiles.Where(f => f.Name.ToLower().EndsWith(".mp4")).FirstOrDefault();
                // Keys from GetVideosList are upper-cased, so the asset name is upper-cased to
                // match.
                if (videos.ContainsKey(streamingAsset.Name.ToUpper()))
                {
                    if (streamingAssetFile != null)
                    {

                        // Create a 365-day read access policy.
                        var origPolicy = from p in _cachedCredentials.AccessPolicies
                                         where p.Name == streamingAsset.Name  
                                         select p;

                        // Named after the asset and reused when found, so repeated calls create no
                        // new policy.
                        var policy = origPolicy.FirstOrDefault()
                                     ??
                                     _cachedCredentials.AccessPolicies.Create(streamingAsset.Name, TimeSpan.FromDays(365),
                                                                              AccessPermissions.Read);

                        var origLocator = from l in _cachedCredentials.Locators
                                          where l.Name == streamingAsset.Name
                                          select l;

                        var locator = origLocator.FirstOrDefault();

                        if (locator != null && locator.ExpirationDateTime <= DateTime.UtcNow)
                        {
                            locator.Delete();
                            locator = null;
                        }

                        // A reused locator keeps its own start time and policy; an expired one is deleted
                        // and created again here with a new 365-day read window.
                        if (locator == null)
                        {
                            locator = _cachedCredentials.Locators.CreateLocator(LocatorType.Sas, streamingAsset,
                                                                                policy,
                                                                                DateTime.Now, streamingAsset.Name);
                        }

                        // The file name is appended to the locator path, and the query part is
                        // left as it is.
                        var uriBuilder = new UriBuilder(locator.Path);
                        uriBuilder.Path = uriBuilder.Path + "/" + streamingAssetFile.Name;
                        url = uriBuilder.ToString();

                        // Add throws if two matching assets share a name.
                        billboards.Add(streamingAsset.Name, url);
                    }
                }

            }

            return billboards;

            #endregion
        }

        /// <summary>
        ///     Regresa el listado de videos por configurarse en la sección de publicidad.
        /// </summary>
        /// <returns>Arreglo de nombres de videos</returns>
        public Dictionary<string, string> GetVideosList()
        {
            try
            {
                Dictionary<string, string> videossArray = new Dictionary<string, string>();
                // The reply is a '¬'-separated list of 'name|value' entries.
                Publicidad1WS.PublicidadSoapClient publicWS = new Publicidad1WS.PublicidadSoapClient("PublicidadSoap");

                var videos = publicWS.GetVideos();

                foreach (var video in videos.Split('¬'))
                {
                    // Skips empty pieces, such as one left by a trailing separator.
                    if (video != string.Empty)
                    {
                        // An entry without '|' or with a repeated name throws. The catch then
                        // returns an empty dictionary, so no partial list is returned.
                        videossArray.Add(video.Split('|')[0].ToUpper(), video.Split('|')[1]);
                    }
                }

                return videossArray;
            }
            catch (Exception ex)
            {
                return new Dictionary<string, string>();
            }
            
        }

        /// <summary>
        ///     Regresa el banner de la publicidad
        /// </summary>
        /// <param name="bit_vertical">Indica si se solicita el banner vertical</param>
        /// <returns>Banner de la publicidad</returns>
        public static string GetImagePublicity(bool bit_vertical)
        {
            // Service errors are not caught here and reach the caller.
            Publicidad1WS.PublicidadSoapClient publicWS = new Publicidad1WS.PublicidadSoapClient("PublicidadSoap");
            return publicWS.GetImage(bit_vertical);   
        }

        /// <summary>
        ///     Registra el link, correo y nombre del cliente en la publicidad
        /// </summary>
        /// <returns>Bandera de éxito en la orden</returns>
        /// <remarks>
        ///     La acción se envía al Web Service de publicidad sin esperar una respuesta de regreso.
        /// </remarks>
        public static bool RegisterAccessPublicity(string companyId, string email, string nombre, string edad)
        {
            try
            {
                Publicidad1WS.PublicidadSoapClient publicWS = new Publicidad1WS.PublicidadSoapClient("PublicidadSoap");
                // A null or non-numeric edad throws before the call is sent and ends in false.
                publicWS.SendClick(companyId, email, nombre, int.Parse(edad));
                return true;
            }
            catch (Exception e)
            {
               return false;
            }
        }

        /// <summary>
        ///     Regresa el URL de hacia donde se tiene que enviar el usuario al cerrar el video de publicidad
        /// </summary>
        /// <param name="bit_vertical">Indica si se solicita el destino de la publicidad vertical</param>
        /// <returns>URL absoluta</returns>
        public static string GetDestinationPublicity(bool bit_vertical)
        {
            // Service errors are not caught here and reach the caller.
            Publicidad1WS.PublicidadSoapClient publicWS = new Publicidad1WS.PublicidadSoapClient("PublicidadSoap");
            return publicWS.GetDestination( bit_vertical);   
        }

        #endregion

    }
}
