/*
 * Gathers a company's settings into one list of name/value entries of type Lista_Parametros.
 * GetCompanyGeneralInformation first adds five interactive texts fetched by private helpers that
 * share one data context. It then appends the company's stored parameters except those five names,
 * one entry for the company name and logo, and the URL configuration rows. GetMessagesInteractive
 * returns only the five interactive texts. The text helpers join the company's text ids to
 * per-language text rows and decrypt the match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model.Classes;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq.SqlClient;

namespace DORBETRA.Elrerio.Model
{
   public partial class ModelEnterpriseDesign : ModelBase
    {

        public List<Lista_Parametros> GetCompanyGeneralInformation(int companyId, int languageId)
        {
            //Variables para guardar los parametros enviados a la consulta
            List<Lista_Parametros> list = new List<Lista_Parametros>();
            // Created outside the try so that the finally block can dispose it; every helper and
            // query below reuses this one context.
            ElrerioDataContext context = new ElrerioDataContext();
            try
            {
                // These calls fix the first five positions of the list; each helper reads the text
                // for companyId in languageId.
                list.Add(new Lista_Parametros { bandera = true, nombre = "aviso_privacidad", valor = GetNoticeOfPrivacity(context, companyId,languageId) });
                list.Add(new Lista_Parametros { bandera = true, nombre = "aviso_interno_privacidad", valor = GetNoticeOfInternPrivacity(context, companyId, languageId) });
                list.Add(new Lista_Parametros { bandera = true, nombre = "interactive_bienvenida", valor = GetWelcomeMessage(context, companyId, languageId) });
                list.Add(new Lista_Parametros { bandera = true, nombre = "interactive_instrucciones_bienvenida", valor = GetWelcomeInstruction(context, companyId, languageId) });
                list.Add(new Lista_Parametros { bandera = true, nombre = "interactive_despedida", valor = GetGoodBye(context, companyId, languageId) });

                // The names are encrypted so the filter below can compare them with
                // nombre_parametro in its stored form, before Decrypt; parameters with one of
                // these five names are skipped and not listed twice.
                var prmsOut = list.Select<Lista_Parametros, string>(x => Encrypt(x.nombre)).ToArray();
                
                list.AddRange((from PAR in context.Parametros_Empresa
                        join EPM in context.Empresa_Parametros_Empresa
                          on PAR.id_parametro equals EPM.id_parametro
                        where EPM.id_empresa == companyId && !prmsOut.Contains(PAR.nombre_parametro)
                        select new Lista_Parametros
                        {
                            // Name and value are decrypted only for the returned entries; the
                            // filter above works on the stored form.
                            nombre = Decrypt(PAR.nombre_parametro),
                            valor = Decrypt(EPM.valor),
                            logo = null,
                            bandera = true,
                        }).ToList());

                // bandera is false only for this entry, which carries the company name and logo
                // instead of a value. With no matching company, SingleOrDefault yields null and a
                // null entry is added; more than one match throws.
                list.Add((from EMP in context.Empresa
                          where EMP.id_empresa == companyId
                          select new Lista_Parametros
                          {
                              nombre = EMP.nombre,
                              valor = string.Empty,
                              logo = EMP.logo == null ? null : EMP.logo.ToArray(),
                              bandera = false,
                          }).SingleOrDefault());

                // There is no where clause, so every URL configuration row is appended, whatever
                // companyId is.
                list.AddRange((from CUA in context.ConfiguracionUrlApp
                               select new Lista_Parametros
                               {
                                   nombre = CUA.Nombre,
                                   valor = CUA.URL,
                                   logo = null,
                                   bandera = true,
                               }).ToList());
            }
            finally
            {
                // Runs even if a query throws, so the context is released before the exception
                // leaves the method.
                context.Dispose();
            }
            return list;
        }

           /// <summary>
           /// Adds the same five entries in the same order as the start of
           /// GetCompanyGeneralInformation, without the other parameters; the using block disposes
           /// the context after the return.
           /// </summary>
           public List<Lista_Parametros> GetMessagesInteractive(int companyId, int languageId)
           {
               //Variables para guardar los parametros enviados a la consulta
               List<Lista_Parametros> list = new List<Lista_Parametros>();
               using (ElrerioDataContext context = new ElrerioDataContext())
               {
                   list.Add(new Lista_Parametros { bandera = true, nombre = "aviso_privacidad", valor = GetNoticeOfPrivacity(context, companyId, languageId) });
                   list.Add(new Lista_Parametros { bandera = true, nombre = "aviso_interno_privacidad", valor = GetNoticeOfInternPrivacity(context, companyId, languageId) });
                   list.Add(new Lista_Parametros { bandera = true, nombre = "interactive_bienvenida", valor = GetWelcomeMessage(context, companyId, languageId) });
                   list.Add(new Lista_Parametros { bandera = true, nombre = "interactive_instrucciones_bienvenida", valor = GetWelcomeInstruction(context, companyId, languageId) });
                   list.Add(new Lista_Parametros { bandera = true, nombre = "interactive_despedida", valor = GetGoodBye(context, companyId, languageId) });
                   return list;
               }
           }

           /// <summary>
           /// Obtiene el mensaje de aviso de privacidad
           /// </summary>
           private string GetNoticeOfPrivacity(ElrerioDataContext context, int companyId, int languageId)
           {
               // Joins on the privacy notice text id. The result is null when the company has no
               // text in that language, and an exception is thrown if more than one row matches.
               var eti = (from  e in context.EmpresaTextosInteractive
                         join t in context.Texto_idioma on e.id_texto_avisoPrivacidad equals t.id_texto
                         where e.id_empresa == companyId && t.id_idioma == languageId
                         select t.texto).SingleOrDefault();

               return Decrypt(eti);
           }

           /// <summary>
           /// Obtiene el mensaje de aviso interno de privacidad
           /// </summary>
           private string GetNoticeOfInternPrivacity(ElrerioDataContext context, int companyId, int languageId)
           {
               // Works like GetNoticeOfPrivacity, but joins through the internal privacy notice
               // text id.
               var eti = (from e in context.EmpresaTextosInteractive
                         join t in context.Texto_idioma on e.id_texto_avisoInternoPrivacidad equals t.id_texto
                         where e.id_empresa == companyId && t.id_idioma == languageId
                         select t.texto).SingleOrDefault();

               return Decrypt(eti);
           }

    }
}
