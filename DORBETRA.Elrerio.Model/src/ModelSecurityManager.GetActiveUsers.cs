/*
 * Reports a company's user counts as one comma-separated string in the order full, partial,
 * subscription. Outside the cloud, the counts come from a HASP service reached over a WCF channel.
 * In the cloud, they come from the company's contract rows, where each role's contracted-user
 * value is decrypted. The data context is created before either branch and disposed in the finally
 * block, whichever branch runs.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.ServiceModel;
using Model.Interfaces;
using HLAPI2;


namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {     
       /// <summary>
       /// Returns an empty string in the cloud branch unless exactly one matching contract exists;
       /// companyID is used only in that branch.
       /// </summary>
       public string GetActiveUsers(int companyID)
        {
            string strActiveUsers;
            // Starting from empty means the cloud branch returns "" when no single contract is
            // found.
            strActiveUsers = string.Empty;
            // Created for both branches but queried only in the cloud branch; the finally block
            // disposes it either way.
            ElrerioDataContext dataContext = new ElrerioDataContext();
            try
            {
                if (!CloudEnviroment)
                {
                    // The endpoint is resolved by the configuration name "IHaspApiService", so
                    // that entry must exist in the application's config.
                    IHaspApiService haspApiService = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
                    int fullUsers = 0;
                    int partialUsers = 0;
                    int subcriptionUsers = 0;

                    // Each call asks the service for the active count of one HLAPI2.Usuario kind:
                    // FA, then SP, then CN.
                    fullUsers = haspApiService.GetHaspActiveUsers(HLAPI2.Usuario.FA);
                    partialUsers = haspApiService.GetHaspActiveUsers(HLAPI2.Usuario.SP);
                    subcriptionUsers = haspApiService.GetHaspActiveUsers(HLAPI2.Usuario.CN);


                    // For example, counts 5, 2 and 0 produce "5,2,0"; the cloud branch builds the
                    // same three-field order.
                    strActiveUsers += fullUsers.ToString() + "," + partialUsers.ToString() +  "," + subcriptionUsers.ToString() ;

                }
                else
                {
                    // The active flag is compared with a fixed literal in its stored, encrypted
                    // form, so no decryption is needed in the filter; the decrypted fields further
                    // down are projected but not read by this method.
                    var contratos = from CON in dataContext.Contratos where CON.id_empresa == companyID && CON.bit_activo == "DqY5fsGLUXZ/TGbzoeTi/A===" select new
                    {
                        CON.id_contrato,
                        CON.id_empresa,
                        CON.id_tipo_licencia,
                        CON.primer_nombre_contacto,
                        CON.segundo_nombre_contacto,
                        CON.apellido_paterno_contacto,
                        CON.apellido_materno_contacto,
                        CON.telefono_contacto,
                        CON.email_contacto,
                        CON.nombre_vendedor,
                        CON.email_vendedor,
                        CON.telefono_vendedor,
                        fecha_inicio = Decrypt(CON.fecha_inicio),
                        fecha_registro = Decrypt(CON.fecha_registro),
                        fecha_vencimiento = Decrypt(CON.fecha_vencimiento),
                        fecha_vencimiento_temporal = Decrypt(CON.fecha_vencimiento_temporal),
                        bit_activo = Decrypt(CON.bit_activo),
                        CON.bit_cancelado,
                        CON.no_evaluaciones_contratadas,
                        CON.no_evaluaciones_disponibles,
                        usuarios_FA_contratados = (from CUS in dataContext.Contratos_Usuarios
                                                   join ROL in dataContext.Rol
                                                   on CUS.id_rol equals ROL.id_rol
                                                   select new
                                                   {
                                                       // Each role subquery joins contract users to roles
                                                       // and keeps the row whose role code matches;
                                                       // SingleOrDefault gives the default when none
                                                       // matches and throws when a contract has two rows
                                                       // for that code.
                                                       CUS,
                                                       ROL
                                                   }).Where(contractUser => contractUser.CUS.id_contrato == CON.id_contrato && contractUser.ROL.codigo == "FA").Select(contractUser => contractUser.CUS.usuarios_contratados).SingleOrDefault(),
                        usuarios_SP_contratados = (from CUS in dataContext.Contratos_Usuarios
                                                   join ROL in dataContext.Rol
                                                   on CUS.id_rol equals ROL.id_rol
                                                   select new
                        {
                                                       CUS,
                                                       ROL 
                                                   }).Where(contractUser => contractUser.CUS.id_contrato == CON.id_contrato && contractUser.ROL.codigo == "SP").Select(contractUser => contractUser.CUS.usuarios_contratados).SingleOrDefault(),
                        usuarios_CN_contratados = (from CUS in dataContext.Contratos_Usuarios
                                                   join ROL in dataContext.Rol
                                                   on CUS.id_rol equals ROL.id_rol
                                                   select new
                        {
                                                       CUS,
                                                       ROL 
                                                   }).Where(contractUser => contractUser.CUS.id_contrato == CON.id_contrato && contractUser.ROL.codigo == "CN").Select(contractUser => contractUser.CUS.usuarios_contratados).SingleOrDefault()
                    };
                    // If there is a contract associated to the company
                    if (contratos.ToList().Count() == 1)
                    {
                        // The stored counts are encrypted and decrypted here, in the fixed FA, SP,
                        // CN order.
                        strActiveUsers += Decrypt(contratos.ToList()[0].usuarios_FA_contratados) + "," + Decrypt(contratos.ToList()[0].usuarios_SP_contratados) + "," + Decrypt(contratos.ToList()[0].usuarios_CN_contratados);
                    }
                }
                // The value is returned inside the try, so the finally block still runs and
                // disposes the data context.
                return strActiveUsers;
            }
            finally
            {
                // Disposal also runs when the HASP call or the query throws.
                if (dataContext != null)
                    dataContext.Dispose();
            }
        }
    }
}
