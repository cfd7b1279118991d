/*
 * Runs two read-only queries against the data context: one joins a company's active
 * document-sharing role codes into a dot-separated string, and the other lists the languages
 * selectable in the UI. Each method opens and disposes its own context, so they share no state and
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model.Classes;
using System.ServiceModel;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign:ModelBase
    { 
        
        #region Public Methods
        
        /// <summary>
        /// Displays the Code that are used to display custom data in employee portal
        /// </summary>
        /// <param name="CompanyId">Company ID</param>
        /// <returns>Codes of the documents to show</returns>
        public string GetSharedDocumentosInformation(int CompanyId)
        {
            // Each call opens its own context, which is disposed when the block ends.
            using(var context = new ElrerioDataContext())
            {
                
                var documentInformation = string.Empty;
                // The query is deferred, so each ToList below runs it against the database again.
                var getEmployeesDocumentosInformationResult = (from rols in context.Configuracion_Compartir_Documentos
                                                               where rols.id_empresa == CompanyId && rols.bit_activo == true
                                                               select new
                                                               {
                                                                   codigo_rol = rols.codigo_rol
                                                               });
                if (getEmployeesDocumentosInformationResult.ToList().Count > 0)
                {
                    foreach (var rules in getEmployeesDocumentosInformationResult.ToList())
                    {
                        // Each code is followed by a dot; for example, codes A and B build "A.B."
                        // before the trim.
                        documentInformation = documentInformation + rules.codigo_rol + ".";
                    }
                }
                
                // Drops the trailing dot, so "A.B." becomes "A.B"; with no active rows the empty
                // string is returned.
                return (documentInformation.Length > 0) && (documentInformation.Contains('.')) ?documentInformation.Substring(0, documentInformation.Length-1) : documentInformation;

            }
        }

        /// <summary>
        /// This method retrieves all enabled languages for the user interface.
        /// </summary>
        /// <returns>A list of languages: Lista_Parametros type.</returns>
        public List<Lista_Parametros> GetLanguagesIU(int languageId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Left join: each catalog entry marked selectable in the UI looks up its text for
                // language id 1, and DefaultIfEmpty keeps entries that have no text row.
                List<Lista_Parametros> result = (from l in context.Idioma_Catalogo
                             from ti in context.Texto_idioma.Where(f => f.id_texto == l.id_texto && f.id_idioma == 1).DefaultIfEmpty()
                             where l.seleccionableEnIU == true
                             select new Lista_Parametros()
                             {
                                 // The value is the language id as a string; the name falls back
                                 // to the catalog name when no text is found.
                                 valor = l.id_idioma.ToString(),
                                 nombre = ti.texto ?? l.nombre
                             }).ToList();
                
                return result;
            }

        }
        #endregion
    }
}
