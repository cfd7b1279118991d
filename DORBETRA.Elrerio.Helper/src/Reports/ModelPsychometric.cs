/*
 * Reads the seconds spent on a questionnaire section of a person's exam, and computes an age in
 * whole years from a birth date.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Utility;
using static DORBETRA.Elrerio.Utility.Encryption;
using System;
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models.Reports {
    public partial class ModelPsychometric : BaseModel {

        /// <summary>
        /// The time comes from the first matching answered-section row, with a null time read as 0.
        /// When no row matches, the method returns 0.
        /// </summary>
        public int GetSectionAnswered(int sectionQuestionnaireID, long personExamID) {
            using (Entities dc = new Entities()) {
                var Contestadas =

                    (from Examen_Seccion_Contestada esc in dc.Examen_Seccion_Contestada
                     where (esc.id_seccion_cuestionario == sectionQuestionnaireID && esc.id_examen_persona == personExamID)
                     select new { tiempo_utilizado_segundos = esc.tiempo_utilizado_segundos == null ? 0 : esc.tiempo_utilizado_segundos }).ToList();

                if (Contestadas.Count > 0) {
                    return Contestadas[0].tiempo_utilizado_segundos;
                }

                return 0;

            }
        }

        public int GetAge(DateTime birthDay) {
            int age = 0;
            int AnhActual;

            int dia = 0;
            int mes = 0;
            int diaNacimiento = birthDay.Day;
            int mesNacimiento = birthDay.Month;
            int anioNacimiento = birthDay.Year;

            dia = DateTime.Now.Day;
            mes = DateTime.Now.Month;
            // The age starts as the difference in calendar years from the current local date. It
            // drops by one when the birthday has not yet come this year.
            AnhActual = DateTime.Now.Year - anioNacimiento;

            age = AnhActual;

            if ((mesNacimiento == mes) && (diaNacimiento == dia))
                age = AnhActual;
            else if (mesNacimiento > mes)
                age--;
            else if ((anioNacimiento < DateTime.Now.Year) && (mesNacimiento == mes) && (dia < diaNacimiento))
                age--;
            else
                age = AnhActual;

            return age;
        }
    }
}
