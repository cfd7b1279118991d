/*
 * Reads and updates psychometric exam data through ElrerioDataContext. UnlockExam clears the
 * interactive flag on one active, uncompleted exam record, and GetQuestionsAnswersBySectionID
 * joins the questions of one section to their answers in one language, returning a DataTable with
 * the text optionally decrypted. The other two methods pass their work to
 * InteractiveBusinessComponent and ModelTracking.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;

using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        public void UnlockExam(long examID)
        {
            using (var context = new ElrerioDataContext())
            {
                // Only a row that is still active and not completed matches, and SingleOrDefault
                // throws if more than one row matches.
                Examen_persona examenPersona = context.Examen_persona.SingleOrDefault(ep => ep.id_examen_persona == examID
                                                                            && ep.completada == false
                                                                            && ep.activa == true);

                examenPersona.interactive = false;

                context.SubmitChanges();
            }
        }

        public void CalculateP5Results(long examID, int processID)
        {
            new InteractiveBusinessComponent().CalculateP5Results(examID, processID);
        }

        public DataTable GetQuestionsAnswersBySectionID(int languageID, int sectionID, bool decrypt)
        {
            using (var context = new ElrerioDataContext())
            {
                var questions = from P in context.Preguntas_Prueba_View
                                from PR in context.Respuestas_Prueba_View.Where(r => r.id_preguntas_prueba == P.id_preguntas_prueba && r.id_idioma == languageID).DefaultIfEmpty()
                                where P.id_seccion_cuestionario == sectionID
                                        && P.isDemo != true
                                        && P.id_idioma == languageID
                                orderby P.posicionamiento, PR.posicionamiento
                                select new
                                {
                                    id_preguntas_prueba = P.id_preguntas_prueba,
                                    pregunta_descripcion = P.pregunta_descripcion,
                                    posicionamiento_pregunta = (int?)P.posicionamiento,
                                    id_respuestas_prueba = (int?)PR.id_respuestas_prueba,
                                    respuesta_descripcion = PR.respuesta_descripcion,
                                    posicionamiento_respuesta = (int?)PR.posicionamiento,
                                    id_tipo_pregunta = (int?)P.id_tipo_pregunta
                                };

                // The timeout is set before ToList because the query runs only when ToList
                // enumerates it.
                context.CommandTimeout = 90;
                DataTable dtQuestions = questions.ToList().AsDataTable();

                if (decrypt)
                    foreach (DataRow item in dtQuestions.Rows)
                    {
                        item["pregunta_descripcion"] = Decrypt(item["pregunta_descripcion"].ToString());
                        item["respuesta_descripcion"] = Decrypt(item["respuesta_descripcion"].ToString());
                    }

                return dtQuestions;
            }
        }

        public DataTable GetLicenseInfo(Int32 EmpresaID)
        {
            ModelTracking clsTracking = new ModelTracking();
            // Only the company ID is passed, and every other argument is an empty string or null.
            DataTable dataLicenceInfo = clsTracking.GetEmployeesPersona(EmpresaID, "", "", "", "", "", "", null, null, null);

            return dataLicenceInfo;
        }
    }
}
