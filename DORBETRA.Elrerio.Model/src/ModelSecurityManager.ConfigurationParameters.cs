using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {
        /// <summary>
        /// Trae los parametros de configuracion de la empresa con nombre y valor desencriptados
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="LanguageID"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetConfigurationParameters(int CompanyID, int LanguageID)
        {
            using (ElrerioDataContext DORBETRAPyxoomsync = new ElrerioDataContext())
            {
                Dictionary<string, object> Inputs = new Dictionary<string, object>();
                bool MMPIpruebaperteneceempresa = false;

                // Contains becomes a SQL LIKE match, so any test whose abreviatura includes "MMPI"
                // anywhere counts.
                var mmpiTests = from EP in DORBETRAPyxoomsync.Empresa_Prueba
                              join P in DORBETRAPyxoomsync.Prueba
                              on EP.id_prueba equals P.id_prueba
                              where P.abreviatura.Contains("MMPI") && EP.id_empresa == CompanyID
                              select new { EP.id_empresa };
            
            // Count() sends a separate COUNT query before the parameters are read; the flag it
            // sets is not used in what this method returns.
            if(mmpiTests.Count()>0)
            {
                MMPIpruebaperteneceempresa=true;
            }


                // Decrypt is a local method, so LINQ to SQL cannot translate it to SQL; it runs on
                // each row as the results are read, while the join and filter still run in the
                // database.
                var Parameters =
                  from PAR in DORBETRAPyxoomsync.Parametros_Empresa
                  join EPM in DORBETRAPyxoomsync.Empresa_Parametros_Empresa
                  on PAR.id_parametro equals EPM.id_parametro
                  where EPM.id_empresa ==CompanyID
                  select new { PAR.id_parametro, nombre_parametro = Decrypt(PAR.nombre_parametro), valor = Decrypt(EPM.valor) };
                // ToDictionary throws ArgumentException if two parameters decrypt to the same
                // name, and the keys are the decrypted names, not the ids.
                return Parameters.ToDictionary(p=>p.nombre_parametro,q=>q.valor);
            }
        }
        /// <summary>
        /// Metodo que trae las acciones que estan habilitadas para la empresa
        /// </summary>
        /// <param name="CompanyID">id de la empresa</param>
        /// <returns>regresa las acciones habilitadas en un diccionario de key la accion y valor si tiene acceso o no</returns>
        public Dictionary<string,string> GetActionsCompany(int CompanyID)
        {
            using (ElrerioDataContext DORBETRAPyxoomsync = new ElrerioDataContext())
            {
                var CompanyActions = from AC in DORBETRAPyxoomsync.Accion_Empresa
                                join EA in DORBETRAPyxoomsync.Empresa_Accion_Empresa
                                on AC.id_accion_empresa equals EA.id_accion_empresa
                                where EA.id_empresa == CompanyID
                                select new { AC.id_accion_empresa, nombre_accion = Decrypt(AC.nombre_accion), EA.bit_activo };
            // bit_activo is turned into text with ToString, so callers compare against its string
            // form; duplicate decrypted action names throw here.
            return CompanyActions.ToDictionary(a => a.nombre_accion, v => v.bit_activo.ToString());
            }
        }
    }
}
