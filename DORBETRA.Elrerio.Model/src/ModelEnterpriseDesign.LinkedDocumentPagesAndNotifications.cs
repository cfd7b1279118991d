using System;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Linq.Expressions;
using System.Data;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Data.Linq.SqlClient;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Metodo encargado de calcular la cantidad de documentos vinculados.
        /// </summary>
        /// <param name="companyID">ID de la compañia</param>
        /// <param name="LinkedDocumentName">Nombre del documento vinculado</param>
        /// <param name="LinkedCode">Codigo del documento vinculado</param>
        /// <param name="ShowInteractive">Mostrar visibles</param>
        /// <returns>Cantidad de documentos vinculados</returns>
        public int GetLinkedDocumentsTotalOfPages(int companyID, string LinkedDocumentName, string LinkedCode, bool ShowInteractive)
        {
            using (ElrerioDataContext Context = new ElrerioDataContext())
            {
                
                string linkedDocumentCode = LinkedCode;
                var name = LinkedDocumentName.Trim();
                // Decrypt is a local method, so this projection runs after the rows are read.
                // ToList loads every Documento_Vinculado row into memory before any filtering.
                var linkedDocuments = (from DV in Context.Documento_Vinculado
                                                      select new
                                                      {
                                                          DV.id_documento_vinculado,
                                                          DV.codigo,
                                                          nombre_documento = this.Decrypt(DV.nombre_documento),
                                                          DV.id_tipo_documento
                                                      }).ToList();

                // Only rows whose id is nonzero and whose name and code contain the ones given
                // (ignoring case) are counted, and this filter runs in memory. If no rows qualify,
                // the result is 0.
                var linkedDocumentIDs = linkedDocuments.Where(DV => DV.id_documento_vinculado != 0 && LinkedDocumentMatches(DV.nombre_documento, DV.codigo, name, linkedDocumentCode)).Select(DV => DV.id_documento_vinculado).ToList();


                return linkedDocumentIDs.Count;


            }
        }
        /// <summary>
        /// Whether a document's name and code contain the name and code searched for (ignoring case); the count and the
        /// page of linked documents filter with it alike.
        /// </summary>
        private static bool LinkedDocumentMatches(string documentName, string code, string name, string linkedDocumentCode)
        {
            return (documentName ?? "").ToUpper().Contains(name.ToUpper()) && (code ?? "").ToUpper().Contains(linkedDocumentCode.ToUpper());
        }
        /// <summary>
        /// Método que lista los documentos vinculados por pagina.
        /// </summary>
        /// <param name="companyID">ID de la compañia.</param>
        /// <param name="CurrentPage">Indica la pagina que se esta trabajando.</param>
        /// <param name="MaxRowsByPage">Cantidad maxima de filas por pagina.</param>
        /// <returns>Tabla generica con los datos de los documentos vinculados por una empresa</returns>
       public DataTable GetCurrentLinkedDocuments(int companyID, string linkedDocument_Name, string linkedDocumentCode, bool showInteractive, int CurrentPage, int MaxRowsByPage)
        {
            using (ElrerioDataContext Context = new ElrerioDataContext())
            {
                var name = linkedDocument_Name.Trim();
                // LinkedDocumentIsEditable opens its own data context and runs three queries, so
                // each row read here costs one extra database round trip.
                var ListaDocumentosVinculados = (from DV in Context.Documento_Vinculado
                                                 select new
                                                 {
                                                     DV.id_documento_vinculado,
                                                     DV.codigo,
                                                     nombre_documento = this.Decrypt(DV.nombre_documento),
                                                     DV.bit_interactive,
                                                     DV.id_tipo_documento,
                                                     plantilla = DV.plantilla != null ? DV.plantilla.ToArray() : null,
                                                     DV.nombre_plantilla,
                                                     templatevisible = DV.plantilla == null ? false : true,
                                                     bit_vigencia = DV.bit_vigencia == null ? false : DV.bit_vigencia,
                                                     editable = LinkedDocumentIsEditable(DV.id_documento_vinculado)
                                                 }).ToList();

                // The rows are filtered as GetLinkedDocumentsTotalOfPages counts them. CurrentPage
                // is 1-based. For example, page 3 with 20 rows per page skips 40 rows and takes the
                // next 20. A page past the end gives an empty table.
                var LinkedDocumentsList_page = ListaDocumentosVinculados.Where(DV => DV.id_documento_vinculado != 0 && LinkedDocumentMatches(DV.nombre_documento, DV.codigo, name, linkedDocumentCode)).Select(DV => new
                {
                    DV.id_documento_vinculado,
                    DV.codigo,
                    DV.nombre_documento,
                    DV.bit_interactive,
                    DV.id_tipo_documento,
                    bit_vigencia = DV.bit_vigencia == null ? false : DV.bit_vigencia,
                    DV.plantilla,
                    DV.nombre_plantilla,
                    DV.templatevisible,
                    editable = LinkedDocumentIsEditable(DV.id_documento_vinculado)
                }).Skip((CurrentPage - 1) * MaxRowsByPage).Take(MaxRowsByPage);
                //(?): 2014-06-24 si ya el documento esta en uso ó es estandar no se puede editar 3
                //(?): 2014-10-11 se agrega get de plantilla para vista seleccionar visible
                return LinkedDocumentsList_page.AsDataTable();
            }
        }          

        /// <summary>
        /// Determina si un documento tipo documento vinculado se puede editar o no
        /// Solo se puede editar si no esta siendo usado
        /// </summary>
        /// <param name="idLinkedDocument">ID del Documento Vinculado</param>
        /// <returns>TRUE o FALSE</returns>
        public bool LinkedDocumentIsEditable(int idLinkedDocument)
        {
            using (ElrerioDataContext Context = new ElrerioDataContext())
            {
                
                // Both queries are deferred and run only when Count is called below.
                var documentosPersonas= Context.Documento_Vinculado_Persona.Where(DV => DV.id_documento_vinculado == idLinkedDocument).Select(DV => DV.id_persona);
                var documentosPersonasUSuario = Context.Persona_Usuario_documentos.Where(DV => DV.id_documento == idLinkedDocument).Select(DV=> DV.id_persona_Usuario);
                // An id with no matching row gives null, which counts as not generic. More than
                // one matching row makes SingleOrDefault throw.
                var blBit_Generico = Context.Documento_Vinculado.Where(DV => DV.id_documento_vinculado == idLinkedDocument).Select(DV => DV.bit_generico).SingleOrDefault();
                bool _bitGenerico = blBit_Generico.HasValue ? blBit_Generico.Value : false;
                // A document cannot be edited once any person or user document refers to it, or
                // when it is marked generic.
                if (documentosPersonas.Count() > 0 || documentosPersonasUSuario.Count() > 0 || _bitGenerico)
                {
                    return false;
                }
                else 
                {
                    return true;
                }                
            }
        }

        /// <summary>
        /// Guarda los parametros de notificaciones de una empresa
        /// </summary>
        /// <param name="companyID">ID Identificador de la empresa</param>
        /// <param name="generateStandar">Despues de la firma se generara el documento estandar</param>
        /// <param name="sendNotifications">Se enviaran notificaciones a los empleados</param>
        public void SaveParametersNotifications(int companyID, bool generateStandar, bool sendNotifications)
        {
            using (ElrerioDataContext Context = new ElrerioDataContext())
            {
                // Parameter names are stored encrypted, so the lookup compares against the
                // encrypted name. A match only happens if Encrypt gives the same text for the same
                // input every time.
                var standardParamName = Encrypt("bit_generacion_estandar");
                Empresa_Parametros_Empresa standardParam = (from P in Context.Parametros_Empresa
                                                  join EPM in Context.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                                                  where EPM.id_empresa == companyID && P.nombre_parametro == standardParamName
                                                  select EPM).SingleOrDefault();

                // If the company has no row for this parameter, standardParam is null and this line throws
                // before anything is saved. The value is stored as the encrypted text "True" or
                // "False".
                standardParam.valor = Encrypt(generateStandar.ToString());

                var notificationParamName = Encrypt("bit_enviar_notificacion");
                Empresa_Parametros_Empresa notificationParam = (from P in Context.Parametros_Empresa
                                                   join EPM in Context.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                                                   where EPM.id_empresa == companyID && P.nombre_parametro == notificationParamName
                                                   select EPM).SingleOrDefault();
                // The same null rule applies here. If notificationParam is missing, the earlier change to standardParam
                // is also discarded, because nothing has been submitted yet.
                notificationParam.valor = Encrypt(sendNotifications.ToString());

                // Both parameter changes are written in a single SubmitChanges, so either both are
                // saved or neither is.
                Context.SubmitChanges();
            }
        }
    }
}
