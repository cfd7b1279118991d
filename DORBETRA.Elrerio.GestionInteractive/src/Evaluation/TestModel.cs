using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.Utility;
using System.Data.Entity.Infrastructure;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    internal partial class TestModel : BaseModel
    {

        /// <summary>
        /// Obtiene un string con los cvs de las secciones separados por comas.
        /// </summary>
        /// <param name="CompanyId">int: es el Id de la empresa.</param>
        /// <returns>string.</returns>
        internal String getSectionsReportBycompany(int CompanyId)
        {

            using (Entities context = new Entities())
            {
                // Only active sections of the company are included, in the order the database
                // returns them.
                var seccionesList = context.Seccion_Reporte.Where(sec => sec.bit_activo == true && sec.id_empresa == CompanyId).Select(sec => sec.clave_seccion).ToList();

                string secciones = string.Empty;

                foreach (var seccion in seccionesList)
                {
                    // Appends without a comma the first time; a key that is itself empty also
                    // leaves the result empty, so the next key is not preceded by a comma. With
                    // keys A, B and C the result is "A,B,C"; with no active sections it is an
                    // empty string.
                    if (secciones == string.Empty)
                    {
                        secciones = seccion;
                    }
                    else
                    {
                        secciones = secciones + "," + seccion;
                    }
                }

                return secciones;
            }
        }

        /// <summary>
        /// Obtiene si existe el reporte de competencias para el proceso.
        /// </summary>
        /// <param name="personProcessId">Long: identificador del proceso de la persona.</param>
        /// <param name="companyId">Int: identificados de la empresa.</param>
        /// <returns>Boolean.</returns>
        public static bool HasCompetencesReport(long personProcessId, int companyId)
        {
            // The download setting is read first, so the process query runs only for companies
            // that allow the download.
            using (Entities context = new Entities())
            {
                //Si el reporte se descarga
                if (IsEvaluatedReportEnableInteractive(context, companyId))
                {
                    //Si el proceso tiene un puesto asignado
                    return context.Persona_Proceso.Any(f => f.id_persona_proceso == personProcessId && f.id_puesto != null);

                }else
                {
                    return false;
                }
                
            }
        }

        /// <summary>
        /// Obtiene si el reporte a descargar es solo para reporte evaluado.
        /// </summary>
        /// <param name="companyId">int.</param>
        /// <returns>Bool.</returns>
        private static bool IsEvaluatedReportEnableInteractive(Entities context, int CompanyId)
        {
            // Parameter names and values are stored encrypted, so the literals are encrypted here
            // and compared against stored ciphertext inside the query; this only matches if
            // Encrypt gives the same output every time for the same input.
            var param = Encryption.Encrypt("bit_descarga_reporte");
            var value = Encryption.Encrypt("1");

            // True only when the company has this parameter with the encrypted value "1"; a
            // missing row or any other value means the report cannot be downloaded.
            return context.Empresa_Parametros_Empresa.Join(context.Parametros_Empresa,

                 epar => epar.id_parametro,
                 par => par.id_parametro,
                 (epar, par) => new { epar, par })
                 .Where(h => h.epar.id_empresa == CompanyId && h.par.nombre_parametro == param && h.epar.valor == value).Select(h => h).Any();
        }

        /// <summary>
        /// Obtiene si la pagina es visible
        /// </summary>
        /// <param name="companyId">int: identificados de la empresa.</param>
        /// <param name="languageId">int: identificador del idioma.</param>
        /// <returns>bool</returns>
        internal bool isPrivacyPageEnableInteractive(int companyId, int languageId)
        {
            bool isEnable = false;

            using (Entities context = new Entities())
            {
                var EncryptedParam = Encryption.Encrypt("interactive_aviso");

                // Decryption cannot run in SQL, so AsEnumerable moves the rows into memory before
                // Decrypt is applied.
                var Result = context.Empresa_Parametros_Empresa.Join(
               context.Parametros_Empresa,
               epar => epar.id_parametro,
               par => par.id_parametro,
               (epar, par) => new { epar, par }).Where(h => h.epar.id_empresa == companyId && h.par.nombre_parametro == EncryptedParam).Select(h => h.epar.valor).AsEnumerable().Select(p => new { parametro = Encryption.Decrypt(p.ToString()).ToString() }).ToList();

                // Only the first matching row counts, and only the exact decrypted text "True"
                // enables the page; "true", "1" or no row leave it disabled.
                isEnable = ((Result.Count() > 0) ? (Result[0].parametro.ToString() == "True" ? true : false) : false);

                // An enabled flag alone is not enough: the page stays hidden when the company has
                // no privacy text in the requested language.
                if (isEnable)//Si esta deshabilitado, no comprobar la respuesta de la pagina de aviso de privacidad
                {
                    //Hacer consulta de texto de la pagina de aviso de privacidad asignado a la empresa en el idioma correspondiente
                    var responseTextPrivacy = context.EmpresaTextosInteractive
                                                  .Join(context.Texto_idioma,
                                                        eti => eti.id_texto_avisoPrivacidad,
                                                        ti => ti.id_texto,
                                                        (eti, ti) => new { eti, ti })
                                                  .Where(x => x.eti.id_empresa == companyId && x.ti.id_idioma == languageId)
                                                  .Select(x => x.ti.texto).SingleOrDefault();

                    if (string.IsNullOrEmpty(responseTextPrivacy))//Evaluar si el texto esta vacio 
                    {
                        isEnable = false;
                    }
                }
            }

            return isEnable;
        }

        /// <summary>
        /// Obtiene si se muestra la pagina de informacion personal.
        /// </summary>
        /// <param name="companyId">int: Identificador de la empresa</param>
        /// <returns>bool</returns>
        internal bool isPersonalInformationPageEnableInteractive(int companyId)
        {
            bool isEnable = false;

            using (Entities context = new Entities())
            {
                var EncryptedParam = Encryption.Encrypt("bit_informacion_interactive");

                var Result = context.Empresa_Parametros_Empresa.Join(
               context.Parametros_Empresa,
               epar => epar.id_parametro,
               par => par.id_parametro,
               (epar, par) => new { epar, par }).Where(h => h.epar.id_empresa == companyId && h.par.nombre_parametro == EncryptedParam).Select(h => h.epar.valor).AsEnumerable().Select(p => new { parametro = Encryption.Decrypt(p.ToString()).ToString() }).ToList();

                // Same rule as the privacy page: the first row must decrypt to exactly "True",
                // otherwise the page is not shown.
                isEnable = ((Result.Count() > 0) ? (Result[0].parametro.ToString() == "True" ? true : false) : false);


            }

            return isEnable;
        }

        /// <summary>
        /// Obtiene el menasje de despedida.
        /// </summary>
        /// <param name="companyId">int: identificados de la empresa.</param>
        /// <param name="languageId">int: identificador del idioma.</param>
        /// <returns>String</returns>
        public static string MessageOutGet(int companyId, int languageId)
        {
            string msg = string.Empty;

            using (Entities context = new Entities())
            {
                msg = context.EmpresaTextosInteractive
                                                  .Join(context.Texto_idioma,
                                                        eti => eti.id_texto_despedida,
                                                        ti => ti.id_texto,
                                                        (eti, ti) => new { eti, ti })
                                                  .Where(x => x.eti.id_empresa == companyId && x.ti.id_idioma == languageId)
                                                  .Select(x => x.ti.texto).SingleOrDefault();
            }
            // The stored farewell text is encrypted and is decrypted only after the context is
            // disposed; when no text exists for the language, msg is null when passed to Decrypt.
            return Encryption.Decrypt(msg);
        }

        /// <summary>
        /// Obtiene el listado de resultados compartidos del proceso.
        /// </summary>
        /// <param name="personProcessId">Int: identificados del proceso de la persona.</param>
        /// <returns>List<SharedResult>.</returns>
        public static List<SharedResult> GetResultShared(int personProcessId)
        {
            using (Entities context = new Entities())
            {
                List<SharedResult> list = new List<SharedResult>();
                // Results are matched through the person, so every shared result of that person is
                // returned, not only those tied to this process, each with its shared report's code,
                // name and type (the report's id is the result's id_documento_vinculado, as the Helper saves it).
                IQueryable<SharedResult> result = context.Resultado_Compartido_Persona.Join(context.Persona_Proceso,
                                                        rcp => rcp.id_persona,
                                                        pp => pp.id_persona,
                                                        (rcp, pp) => new { rcp, pp }).Where(j => j.pp.id_persona_proceso == personProcessId).Join(context.Reporte_Compartido, j => j.rcp.id_documento_vinculado, rc => rc.id_reporte_compartido, (j, rc) => new { j.rcp, rc })
                                                        .Select(j => new SharedResult { Code = j.rc.codigo, LinkDocumentId = j.rcp.id_documento_vinculado, Name = j.rc.nombre_documento, TypeDocument = j.rc.id_tipo_documento, IsShared = j.rcp.id_resultado_compartido > 0 && j.rcp.id_resultado_compartido != null ? true : false }).Distinct();

                list = result.ToList();

                foreach (SharedResult rsShared in list)
                {
                    // A name stored in clear comes back from Decrypt as it is.
                    rsShared.Name = Encryption.Decrypt(rsShared.Name);
                }

                return list;
            }
        }

        /// <summary>
        /// Obtiene valor para mostrar el boton si es que alguno o ambos botones se requieren.
        /// </summary>
        /// <param name="personProcessId">Int: identificados del proceso de la persona.</param>
        /// <returns>Int: 0 para ocultar el boton; 1 para mostrar un solo boton; 2 para mostrar ambos botones</returns>
        public static int GetEvidence(int personProcessId)
        {
            int response = 0;

            using (Entities context = new Entities())
            {
                var result =  context.Persona_Proceso.Where(pp => pp.id_persona_proceso == personProcessId).Select(pp => new { bit_Evidencia = pp.bit_Evidencia, bit_EvidenciaReq = pp.bit_EvidenciaReq }).FirstOrDefault();

                // Only a process with both flags true gives 2; evidence without the requirement
                // gives 1; any other combination, including null flags, gives 0. If no row matches
                // the id, result is null and reading its flags throws.
                if(result.bit_Evidencia == true & result.bit_EvidenciaReq == true)
                {
                    response = 2;
                }
                else
                if(result.bit_Evidencia == true)
                {
                    response = 1;
                }
            }

            return response;
        }
    }
}
