/*
 * Maintains company course data. It replaces the course links of each competence, organizational
 * level and development level with a new set, and counts and pages the company's technical
 * courses. The replacement deletes and commits first, then inserts and commits. The page method
 * sorts by course name and turns the page into a DataTable through AsDataTable.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelTalentManagement : ModelBase
    {
        /// <summary>
        /// Links the company's courses to competences: for each competence, organizational level
        /// and development level in the list, the company's courses linked before are replaced by
        /// the listed ones, in their order.
        /// </summary>
        public void SaveLinkingCourses(int companyID, List<Curso_Nivel_Organizacional> links)
        {
            // An empty list removes nothing and inserts nothing.
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                // Only the key triples present in the list are replaced; links for other triples
                // stay untouched.
                var keys = links.Select(l => new { l.id_var_competencia, l.id_nivel_organizacional, l.id_nivel_desarrollo }).Distinct().ToList();
                var companyCourses = objContext.Curso.Where(c => c.id_empresa == companyID).Select(c => c.id_curso);
                // The company's links are loaded, then filtered by key in memory, because a
                // Contains over anonymous objects is not translated to SQL. Anonymous objects with
                // the same properties compare by value here.
                var old = (from CNO in objContext.Curso_Nivel_Organizacional
                           where companyCourses.Contains(CNO.id_curso)
                           select CNO).ToList()
                          .Where(CNO => keys.Contains(new { CNO.id_var_competencia, CNO.id_nivel_organizacional, CNO.id_nivel_desarrollo }));
                // The deletes are committed on their own first, so re-inserting a link identical
                // to an existing one does not clash. If the insert then fails, the old links are
                // already gone.
                objContext.Curso_Nivel_Organizacional.DeleteAllOnSubmit(old);
                objContext.SubmitChanges();
                objContext.Curso_Nivel_Organizacional.InsertAllOnSubmit(links);
                objContext.SubmitChanges();
            }
        }
    
        /// <summary>
        /// The number of the company's technical courses.
        /// </summary>
        public int GetRegisterTecnicalCoursesRowCount(int companyID)
        {
            // Counts all technical courses of the company, with no filters; pair it with the
            // paging method to compute the number of pages.
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                return objContext.Curso_Tecnico.Count(ct => ct.id_empresa == companyID);
            }
        }

        /// <summary>
        /// One page (1 first) of the company's technical courses by name, with their position.
        /// </summary>
        public DataTable GetRegisterTecnicalCoursesByPage(int companyID, int currentPage, int pageSize)
        {
            // Pages start at 1, and anything below 1 is treated as 1. Example: page 3 with size 20
            // skips 40 rows and takes the next 20.
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                return (from ct in objContext.Curso_Tecnico
                        from p in objContext.Puesto.Where(p => p.id_puesto == ct.id_puesto).DefaultIfEmpty()
                        where ct.id_empresa == companyID
                        orderby ct.nombre_curso
                        select new
                        {
                            // The position is a left join, so a course without one still appears,
                            // with a null puesto.
                            ct.id_curso_tecnico,
                            ct.id_puesto,
                            puesto = p.nombre,
                            ct.nombre_curso,
                            ct.descripcion,
                            ct.proveedor,
                            sede = ct.Sede,
                            ct.contacto,
                            ct.link,
                            ct.id_tipo_curso,
                            ct.fecha_registro
                        }).Skip((System.Math.Max(currentPage, 1) - 1) * pageSize).Take(pageSize).ToList().AsDataTable();
            }
        }
    }
}
