using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Utility;
using LngPyxoomHelper = DORBETRA.Elrerio.Language.LngPyxoomHelper;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class FolderModel
    {
        /// <summary>
        /// Marks the folder and its subfolders deleted; refused while any of them holds people.
        /// </summary>
        internal static ProcessResult FolderDelete(int folderId, int userId)
        {
            // The folder's own id is added to the list so the check and the soft delete cover it
            // as well as the ids returned.
            var ids = GetFoldersChild(folderId);
            ids.Add(folderId);
            using (Entities context = new Entities())
            {
                // A single person process in any of these folders blocks everything, and no folder
                // is marked.
                if (context.Persona_Proceso.Any(f => ids.Contains(f.id_vacante)))
                    return new ProcessResult(false, LngPyxoomHelper.FolderContainsPeople);
                // Rows are only flagged as Eliminado, never removed. All of the flags go out in
                // the one SaveChanges below.
                foreach (var folder in context.Vacante.Where(f => ids.Contains(f.id_vacante)))
                    folder.Eliminado = true;
                context.SaveChanges();
                return new ProcessResult(true, LngPyxoomHelper.FolderDroped);
            }
        }

        /// <summary>
        /// The company's human-resources people, selected when they are recruiters of the folder.
        /// </summary>
        internal static List<SelectListItem> FolderPermisionUsers(int folderId, int companyId)
        {
            using (Entities context = new Entities())
            {
                // Recruiter person ids of this folder. They are used only to mark which items
                // start selected.
                var recruiters = context.Reclutador.Where(f => f.id_vacante == folderId).Select(f => f.id_persona).ToList();
                // Only HR people of the company with an active user account. A person with several
                // active users appears once per user.
                var people = (from p in context.Persona
                              join u in context.Usuario on p.id_persona equals u.id_persona
                              where p.id_empresa == companyId && p.bit_RH && u.bit_activo
                              select p).ToList();
                return people.Select(p => new SelectListItem
                {
                    Value = p.id_persona.ToString(),
                    Text = GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno),
                    Selected = recruiters.Contains(p.id_persona)
                }).ToList();
            }
        }

        /// <summary>
        /// The company's vacancies (folders) that are not deleted, the active ones only when asked,
        /// by name.
        /// </summary>
        internal static List<Vacante> GetVacancies(int companyId, int? jobPositionId, int? vacancyId, int userId, bool onlyEvents, bool onlyActive, bool? bilingual, string schemaName)
        {
            using (Entities context = new Entities())
            {
                // A null jobPositionId or vacancyId drops that filter. Only three columns are
                // queried, and the Vacante objects are then built in memory, so the context does
                // not track them.
                return context.Vacante
                    .Where(v => v.id_empresa == companyId && !v.Eliminado
                                && (!onlyActive || v.id_estatus == (int)VacancyStatus.Open)
                                && (!onlyEvents || v.bit_evento)
                                && (jobPositionId == null || v.id_puesto == jobPositionId)
                                && (vacancyId == null || v.id_vacante == vacancyId))
                    .OrderBy(v => v.observacion)
                    .Select(v => new { v.id_vacante, v.observacion, v.id_puesto }).ToList()
                    .Select(v => new Vacante { id_vacante = v.id_vacante, observacion = v.observacion, id_puesto = v.id_puesto }).ToList();
            }
        }
    }
}
