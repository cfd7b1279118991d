using System.Collections.Generic;
using System.Linq;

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
            using (ElrerioDataContext objContext = new ElrerioDataContext())
            {
                var keys = links.Select(l => new { l.id_var_competencia, l.id_nivel_organizacional, l.id_nivel_desarrollo }).Distinct().ToList();
                var companyCourses = objContext.Curso.Where(c => c.id_empresa == companyID).Select(c => c.id_curso);
                var old = (from CNO in objContext.Curso_Nivel_Organizacional
                           where companyCourses.Contains(CNO.id_curso)
                           select CNO).ToList()
                          .Where(CNO => keys.Contains(new { CNO.id_var_competencia, CNO.id_nivel_organizacional, CNO.id_nivel_desarrollo }));
                objContext.Curso_Nivel_Organizacional.DeleteAllOnSubmit(old);
                objContext.SubmitChanges();
                objContext.Curso_Nivel_Organizacional.InsertAllOnSubmit(links);
                objContext.SubmitChanges();
            }
        }
    }
}
