using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Sharing candidates' documents with other users (Persona_Usuario, Persona_Usuario_documentos).
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The documents that can be shared, keyed "id|code|group code" (group: CV, PSI, COM, DV, ENT), with their names.
        /// </summary>
        public Dictionary<string, string> GetDocumentsShare()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from dv in context.Documento_Vinculado
                        join tgd in context.Tipo_Grupo_Documento on dv.id_tipo_documento equals tgd.id_tipo_grupo
                        where tgd.bit_activo
                        orderby dv.orden
                        select new { dv.id_documento_vinculado, dv.codigo, grupo = tgd.codigo, dv.nombre_documento }).ToList()
                       .ToDictionary(d => d.id_documento_vinculado + "|" + d.codigo + "|" + d.grupo, d => Decrypt(d.nombre_documento));
            }
        }

        /// <summary>
        /// The company's active users, by user id (Configuracion_Compartir_Documentos holds the vacancy roles that may share,
        /// RGV and RV, which the pages read through GetpermissionShareDocuments).
        /// </summary>
        public Dictionary<string, string> GetPeopleForShareDocuments(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var people = (from u in context.Usuario
                              join per in context.Persona on u.id_persona equals per.id_persona
                              where u.id_empresa == companyID && u.bit_activo
                              select new { u.id_usuario, per.primer_nombre, per.segundo_nombre, per.apellido_paterno, per.apellido_materno }).ToList();
                return people.ToDictionary(p => p.id_usuario.ToString(), p => GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno));
            }
        }

        /// <summary>
        /// Shares each chosen document ("id|code|group" values) of each chosen person process with each chosen user
        /// until the given date; the lists are comma separated.
        /// </summary>
        public void SaveShareDocuments(string users, string documents, string personProcesses, int currentUserID, DateTime validUntil, int vacancyID)
        {
            Func<string, IEnumerable<int>> ids = s => (s ?? string.Empty).Split(',').Where(x => x.Trim().Length > 0).Select(x => int.Parse(x.Split('|')[0]));
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                foreach (int userID in ids(users))
                    foreach (int personProcessID in ids(personProcesses))
                    {
                        Persona_Usuario shared = new Persona_Usuario { id_usuario = userID, id_persona_proceso = personProcessID, id_usuario_comparte = currentUserID, id_vacante = vacancyID, fecha_registro = DateTime.Now };
                        context.Persona_Usuario.InsertOnSubmit(shared);
                        context.SubmitChanges();
                        context.Persona_Usuario_documentos.InsertAllOnSubmit(ids(documents).Select(d => new Persona_Usuario_documentos { id_persona_Usuario = shared.id_persona_Usuario, id_documento = d, fecha_registro = DateTime.Now, fecha_vigencia = validUntil }));
                        context.SubmitChanges();
                    }
            }
        }
            /// <summary>
        /// The person's curriculum file (curriculum, nombre_archivo); no row when there is none.
        /// </summary>
        public DataTable GetCurriculumShare(int personID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Persona.Where(p => p.id_persona == personID && p.curriculum != null).Select(p => new { p.curriculum, p.nombre_archivo }).ToList()
                              .Select(p => new { curriculum = p.curriculum.ToArray(), p.nombre_archivo }).AsDataTable();
            }
        }

        /// <summary>
        /// The person's latest active file of the linked document (archivo_binario, nombre_archivo).
        /// </summary>
        public DataTable GetDVAttach(int personID, int documentID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Documento_Vinculado_Persona.Where(d => d.id_persona == personID && d.id_documento == documentID && d.bit_activo != false)
                              .OrderByDescending(d => d.fecha_registro).Take(1).ToList()
                              .Select(d => new { archivo_binario = d.archivo_binario.ToArray(), d.nombre_archivo }).AsDataTable();
            }
        }

        /// <summary>
        /// The positions of the candidates shared with the user, by id with their names.
        /// </summary>
        public Dictionary<int, string> GetVacancyDocumentsList(int userID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from pu in context.Persona_Usuario
                        join v in context.Vacante on pu.id_vacante equals v.id_vacante
                        join pue in context.Puesto on v.id_puesto equals pue.id_puesto
                        where pu.id_usuario == userID
                        select new { pue.id_puesto, pue.nombre }).Distinct().ToList().ToDictionary(p => p.id_puesto, p => p.nombre);
            }
        }
    }
}
