using System;
using System.Linq;
using System.Web;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// Returns seconds already used, never negative.
        /// </summary>
        public int GetSectionRegisteredTime(int sectionQuestionnaireID, long examID)
        {
            using (ElrerioDataContext _context = new ElrerioDataContext())
            {
                var timeQuery = from ESC in _context.Examen_Seccion_Contestada
                                where ESC.id_seccion_cuestionario == sectionQuestionnaireID 
                                && ESC.id_examen_persona == examID
                                select new
                                {
                                    // A null stored time becomes zero, so the non-positive check
                                    // below also turns missing values into zero.
                                    tiempo = (ESC.tiempo_utilizado_segundos == null ? 0 : ESC.tiempo_utilizado_segundos)
                                };
                // With several rows for the same section and exam, only the first returned row
                // counts; with none, zero is returned.
                if (timeQuery.ToList().Count() == 0) return 0;
                else return (timeQuery.ToList()[0].tiempo <= 0 ? 0 : timeQuery.ToList()[0].tiempo);
            }
        }
    }
}
