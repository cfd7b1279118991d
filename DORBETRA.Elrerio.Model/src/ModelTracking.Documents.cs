/*
 * Reads document templates and stores, lists, searches and deletes the files attached to people
 * for them. Each method opens its own data context and turns the results into arrays, dictionaries
 * or tables before that context is disposed. SearchDocuments filters in two stages: the column
 * filters run in the database, and the name filters run in memory on decrypted names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Linked documents (Documento_Vinculado): their templates, and the files attached to a person
    /// for them (Documento_Vinculado_Persona).
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The document's template bytes, null when it has none.
        /// </summary>
        public byte[] GetDocumentFile(int documentID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // FirstOrDefault gives null both when no document has the id and when its template
                // is null, so either case returns null; otherwise the stored binary value is
                // turned into a byte array.
                var template = context.Documento_Vinculado.Where(d => d.id_documento_vinculado == documentID).Select(d => d.plantilla).FirstOrDefault();
                return template == null ? null : template.ToArray();
            }
        }

        /// <summary>
        /// The file name of the document's template.
        /// </summary>
        public string GetDocumentName(int documentID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Null when no document has the id.
                return context.Documento_Vinculado.Where(d => d.id_documento_vinculado == documentID).Select(d => d.nombre_plantilla).FirstOrDefault();
            }
        }
    
        /// <summary>
        /// The document types as "id|code" to name; isInteractive keeps those a candidate attaches.
        /// </summary>
        public Dictionary<string, string> GetDocumentsType(bool isInteractive)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // ToList loads the rows first, so the "id|code" key is built in memory; for
                // example, id 5 with code "CV" gives "5|CV". When isInteractive is false the
                // filter is true for every row, so all types are returned, ordered by orden.
                return context.Documento_Vinculado.Where(d => !isInteractive || d.bit_interactive).OrderBy(d => d.orden).ToList()
                              .ToDictionary(d => d.id_documento_vinculado + "|" + d.codigo, d => d.nombre_documento);
            }
        }

        /// <summary>
        /// The files attached to a person; isInteractive keeps those of the candidate's types.
        /// </summary>
        public DataTable GetAttachmentsDocuments(int personID, bool isInteractive)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Newest registration comes first. ToList runs the query while the context is
                // still open, and AsDataTable then builds the table from the anonymous rows'
                // fields.
                return (from dp in context.Documento_Vinculado_Persona
                        join d in context.Documento_Vinculado on dp.id_documento_vinculado equals d.id_documento_vinculado
                        where dp.id_persona == personID && (!isInteractive || d.bit_interactive)
                        orderby dp.fecha_registro descending
                        select new { dp.id_documento, dp.id_documento_vinculado, d.codigo, d.nombre_documento, dp.nombre_archivo, dp.fecha_registro, dp.fecha_vigencia, dp.bit_activo })
                       .ToList().AsDataTable();
            }
        }

        /// <summary>
        /// Attaches a file to a person for the document type with this code.
        /// </summary>
        public void SaveAttachedDocuments(string documentCode, int personID, DateTime registerDate, DateTime? effectiveDate, string fileName, byte[] file)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Single throws an InvalidOperationException when no document type has the code,
                // or when more than one does. A new attachment starts active; UpdateDocuments in
                // the dashboard actions later sets it inactive.
                context.Documento_Vinculado_Persona.InsertOnSubmit(new Documento_Vinculado_Persona
                {
                    id_documento_vinculado = context.Documento_Vinculado.Single(d => d.codigo == documentCode).id_documento_vinculado,
                    id_persona = personID,
                    fecha_registro = registerDate,
                    fecha_vigencia = effectiveDate,
                    nombre_archivo = fileName,
                    archivo_binario = file,
                    bit_activo = true
                });
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Removes the attachment row itself rather than setting it inactive the way
        /// UpdateDocuments does; an id with no match deletes nothing.
        /// </summary>
        public void DeleteAttachmentDocumentByID(int attachedDocumentID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                context.Documento_Vinculado_Persona.DeleteAllOnSubmit(context.Documento_Vinculado_Persona.Where(dp => dp.id_documento == attachedDocumentID));
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// The files attached to the company's people (or to one person), by candidate name, file
        /// name, type, register date, expiration range and active flag; empty or null filters
        /// match all.
        /// </summary>
        public DataTable SearchDocuments(string candidateName, string documentName, int? documentType, DateTime? registerDate,
                                         DateTime? expirationFrom, DateTime? expirationTo, bool? active, int personID, int companyID)
        {
            // The register date is cut to its day, so a value such as 10:30 on some day matches
            // every attachment registered on that day once it is compared with
            // fecha_registro.Date.
            DateTime? registerDay = registerDate.HasValue ? registerDate.Value.Date : (DateTime?)null;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A null filter makes its clause true, and personID 0 covers every person of the
                // company. The expiration bounds are inclusive at both ends.
                var rows = (from dp in context.Documento_Vinculado_Persona
                            join d in context.Documento_Vinculado on dp.id_documento_vinculado equals d.id_documento_vinculado
                            join per in context.Persona on dp.id_persona equals per.id_persona
                            where per.id_empresa == companyID && (personID == 0 || dp.id_persona == personID)
                                  && (documentType == null || dp.id_documento_vinculado == documentType)
                                  && (registerDay == null || dp.fecha_registro.Date == registerDay)
                                  && (expirationFrom == null || dp.fecha_vigencia >= expirationFrom)
                                  && (expirationTo == null || dp.fecha_vigencia <= expirationTo)
                                  && (active == null || dp.bit_activo == active)
                            orderby dp.fecha_registro descending
                            select new { dp.id_documento, dp.id_persona, per.primer_nombre, per.apellido_paterno, per.apellido_materno, d.nombre_documento, dp.nombre_archivo, dp.fecha_registro, dp.fecha_vigencia, dp.bit_activo })
                           .ToList()
                           .Select(r => new
                           {
                               r.id_documento,
                               r.id_persona,
                               nombre = (Decrypt(r.primer_nombre) + " " + Decrypt(r.apellido_paterno) + " " + Decrypt(r.apellido_materno)).Trim(),
                               r.nombre_documento,
                               r.nombre_archivo,
                               r.fecha_registro,
                               r.fecha_vigencia,
                               r.bit_activo
                           })
                           .Where(r => string.IsNullOrEmpty(candidateName) || r.nombre.IndexOf(candidateName, StringComparison.OrdinalIgnoreCase) >= 0)
                           .Where(r => string.IsNullOrEmpty(documentName) || r.nombre_archivo.IndexOf(documentName, StringComparison.OrdinalIgnoreCase) >= 0);
                // The name filters are applied only here, after ToList, because names are stored
                // encrypted and must pass through Decrypt before they can be compared. They are
                // case-insensitive substring matches; for example, "ana" matches "Mariana".
                // AsDataTable enumerates the deferred Select and Where calls while the context is
                // still open.
                return rows.AsDataTable();
            }
        }
    }
}
