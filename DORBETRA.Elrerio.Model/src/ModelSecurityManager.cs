/*
 * Returns a contract's module and test codes as a dictionary whose keys are the sequence numbers
 * "1", "2", "3"… in the order the codes are read. On-premise, the codes come from a WCF service
 * channel built from the "IHaspApiService" endpoint configuration, and four known module names are
 * turned into short codes. In the cloud, the codes come from a database query that joins the
 * contract's module rows and test rows. The data context is disposed in both cases.
 */
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model;

using System.Data.SqlClient;
using System.Data.Linq.SqlClient;
using System.Data.OleDb;
using System.ServiceModel;
using System.ServiceModel.Channels;

using System.Security.Cryptography;
using System.Security.Principal;
using Model.Interfaces;
using System.Data.Linq.Mapping;
using ModelIntermediateClasses;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {
        /// <summary>
        /// Returns the codes of the modules and tests assigned to the contract
        /// </summary>
        /// <param name="contractID"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCurrentModules(int contractID)
        {
            // Created before the try so that the finally block can always dispose it, even when
            // only the service path runs.
            ElrerioDataContext ctx = new ElrerioDataContext();

            try
            {
                // Counter for the dictionary keys. It goes up once per entry, so keys never repeat
                // and Add never throws on them, though the values can repeat.
                int id = 1;

                Dictionary<string, string> retorno = new Dictionary<string, string>();

                if (CloudEnviroment == false)
                {
                    // Connect through service for on-premise server
                    var proxy = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
                    // Only the Value of each returned pair is read. The service's own keys are
                    // dropped and replaced by the counter.
                    var modules = proxy.GetModules();

                    foreach (KeyValuePair<string, string> item in modules)
                    {
                        switch (item.Value)
                        {
                            case "Competencias":
                                retorno.Add(id.ToString(), "COMP");
                                break;
                            case "Entrevista":
                                retorno.Add(id.ToString(), "ENT");
                                break;
                            case "Psicometria":
                                retorno.Add(id.ToString(), "PSI");
                                break;
                            case "Requisiciones":
                                retorno.Add(id.ToString(), "REQ");
                                break;
                            // Names not in the list pass through unchanged, so the result can mix
                            // short codes with full names.
                            default:
                                retorno.Add(id.ToString(), item.Value);
                                break;
                        }
                        id++;
                    }
                }
                else
                {
                    // Connect to database for cloud enviroment
                    var modules = (from cmd in ctx.Contratos_Modulo
                                   join mdl in ctx.Modulo
                                   on cmd.id_modulo equals mdl.id_modulo
                                   where cmd.id_contrato == contractID
                                   select new { codigo = mdl.codigo }).Concat(from cpb in ctx.Contratos_Prueba
                                                                              join pru in ctx.Prueba
                                                                              on cpb.id_prueba equals pru.id_prueba
                                                                              where cpb.id_contrato == contractID
                                                                              select new { codigo = pru.abreviatura });

                    // The query runs here, inside the try, while the context is still open. Module
                    // codes come first, then test abbreviations.
                    foreach (var item in modules)
                    {
                        retorno.Add(id.ToString(), item.codigo);
                        id++;
                    }
                }

                return retorno;
            }
            finally
            {
                // Disposing the context closes its database resources after the query has been
                // read or the service path has finished.
                if (ctx != null)
                    ctx.Dispose();
            }
        }
    }
}
