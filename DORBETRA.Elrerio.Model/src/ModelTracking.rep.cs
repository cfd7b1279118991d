/*
 * Clears one user's report data and builds the list of candidates shared with that user, together
 * with their shared documents. DeleteCandidatesData hands the whole job to ModelConsultancy.
 * GetSharedDocumentsList makes two batch queries, one for the shared candidates and one for their
 * shared documents, and then builds each row in memory. While building a row it sends further
 * per-candidate queries for completed exams and linked person documents, so the data context has
 * to stay open until the rows are fully materialized.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// Clears the user's rows of the temporary report tables (the consultancy model's clean-up).
        /// </summary>
        public void DeleteCandidatesData(int userID)
        {
            // A new ModelConsultancy is created on each call, and all of the clean-up rules live
            // in that class.
            new ModelConsultancy().DeleteCandidatesData(userID);
        }

        /// <summary>
        /// The candidates shared with the user (Persona_Usuario), one row each, with the shared
        /// documents as the lists the shared documents page splits: curriculum "id_persona,name",
        /// linked documents "id_persona,id_documento,file,expiry" (when one of the group DV is shared), psychometric reports
        /// "code,id_document,name,id_process,id_company,test,id_exam", competence reports
        /// "name,id_process" and interview reports "name,id_process,id_persona,code", '|' between items.
        /// </summary>
        public DataTable GetSharedDocumentsList(int userID)
        {
            // The context must outlive the per-row selector below, which queries it for exams and
            // linked documents. The ToList before AsDataTable runs those queries before the
            // context is disposed.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Inner joins drop any Persona_Usuario row whose process, person or vacancy is not
                // found. Each surviving row yields one output row, so a candidate shared twice
                // appears twice.
                var shared = (from pu in context.Persona_Usuario
                              join pp in context.Persona_Proceso on pu.id_persona_proceso equals pp.id_persona_proceso
                              join p in context.Persona on pp.id_persona equals p.id_persona
                              join v in context.Vacante on pu.id_vacante equals v.id_vacante
                              where pu.id_usuario == userID
                              select new { pu.id_persona_Usuario, pp.id_persona_proceso, p.id_persona, p.id_empresa, v.id_puesto, pu.fecha_registro, p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno }).ToList();
                // These keys become the filter list for the document query, and an empty list
                // leaves every candidate with empty document columns.
                var ids = shared.Select(s => s.id_persona_Usuario).ToList();
                // The inner join to Tipo_Grupo_Documento drops any document whose type has no
                // group row. grupo carries the group code that the DV test below checks.
                var documents = (from pud in context.Persona_Usuario_documentos
                                 join dv in context.Documento_Vinculado on pud.id_documento equals dv.id_documento_vinculado
                                 join tgd in context.Tipo_Grupo_Documento on dv.id_tipo_documento equals tgd.id_tipo_grupo
                                 where ids.Contains(pud.id_persona_Usuario)
                                 select new { pud.id_persona_Usuario, dv.id_documento_vinculado, dv.codigo, grupo = tgd.codigo, dv.nombre_documento }).ToList();
                return shared.Select(s =>
                {
                    // Null codes become empty, and codes are trimmed so that a padded value such
                    // as "PSI  " still matches "PSI". Each document name is decrypted once here
                    // and reused in every list.
                    var docs = documents.Where(d => d.id_persona_Usuario == s.id_persona_Usuario).Select(d => new { d.id_documento_vinculado, codigo = (d.codigo ?? string.Empty).Trim(), d.grupo, nombre = Decrypt(d.nombre_documento) }).ToList();
                    // Exams are looked up only when a PSI document is shared, and only exams with
                    // completada equal to true are kept. Otherwise exams stays null and
                    // ReportePsicometria comes out empty.
                    var exams = docs.Any(d => d.codigo == "PSI") ? (from ppe in context.Persona_Proceso_Examen
                                                                     join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                                                                     join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                                                                     join t in context.Prueba on c.id_prueba equals t.id_prueba
                                                                     where ppe.id_persona_proceso == s.id_persona_proceso && ep.completada == true
                                                                     select new { t.abreviatura, ep.id_examen_persona }).ToList() : null;
                    // Every PSI document is crossed with every exam, so one PSI document and two
                    // exams give two '|'-separated items. NombreDocumento lists all of the
                    // person's linked documents whose bit_activo is not false, with null counting
                    // as active, and not only the shared ones.
                    return new
                    {
                        s.id_persona_proceso,
                        s.id_persona,
                        s.id_puesto,
                        Fecha_Registro = s.fecha_registro,
                        nombre = GetFullName(s.primer_nombre, s.segundo_nombre, s.apellido_paterno, s.apellido_materno),
                        curriculum = string.Join("|", docs.Where(d => d.codigo == "CV").Select(d => s.id_persona + "," + d.nombre)),
                        NombreDocumento = !docs.Any(d => d.grupo == "DV") ? string.Empty : string.Join("|", context.Documento_Vinculado_Persona
                            .Where(d => d.id_persona == s.id_persona && d.bit_activo != false).ToList()
                            .Select(d => s.id_persona + "," + d.id_documento + "," + d.nombre_archivo + "," + (d.fecha_vigencia == null ? string.Empty : d.fecha_vigencia.Value.ToString("dd/MM/yyyy")))),
                        ReportePsicometria = exams == null ? string.Empty : string.Join("|", docs.Where(d => d.codigo == "PSI").SelectMany(d => exams.Select(e =>
                            d.codigo + "," + d.id_documento_vinculado + "," + d.nombre + "," + s.id_persona_proceso + "," + s.id_empresa + "," + e.abreviatura + "," + e.id_examen_persona))),
                        ReporteCompetencias = string.Join("|", docs.Where(d => d.codigo == "COMP").Select(d => d.nombre + "," + s.id_persona_proceso)),
                        ReporteEntrevista = string.Join("|", docs.Where(d => d.codigo == "ENT").Select(d => d.nombre + "," + s.id_persona_proceso + "," + s.id_persona + "," + d.codigo))
                    };
                }).ToList().AsDataTable();
            }
        }
    }
}
