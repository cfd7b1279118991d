/*
 * Reads and updates psychometric exam data through a fresh ElrerioDataContext per call, returning
 * most results as DataTables built with AsDataTable. UpdateExamStatusBySection decides whether the
 * answered section was the last one of its questionnaire. If so, it closes the person's exam and
 * returns an empty table; otherwise it hands off to GetSectionsTest. The other methods are
 * read-only lookups, and GetWelcomeInformation and GetQuestionary pass stored text through Decrypt
 * before returning it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Transactions;
using System.ServiceModel.Activation;
using System.Data.Linq.SqlClient;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

#endregion

namespace DORBETRA.Elrerio.Model
{
    #region Model ModelPsychometric

    /// <summary>
    /// The business logic for PsychometricManagement.
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        #region Lógica (update exam status by section)
        /// <summary>
        /// Lógica update exam status by section
        /// </summary>
        public DataTable UpdateExamStatusBySection(long personTestID, int sectionQuestID, bool isInteractive)
        {
            // The context is disposed when the using block ends, so rows must be read or submitted
            // inside it.
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // The section's questionnaire is found through the join, and its id_prueba selects
                // which last-section rule applies below.
                var testQuest = 
                    (from sc in db.Seccion_Cuestionario join c in db.Cuestionario on sc.id_cuestionario equals c.id_cuestionario where sc.id_seccion_cuestionario == sectionQuestID select c).FirstOrDefault();

                bool finished = false;

                // Loads the section row itself so that its posicionamiento can be compared with
                // the other sections of the same questionnaire.
                var secQuest =
                    (from f in db.Seccion_Cuestionario where f.id_seccion_cuestionario == sectionQuestID && f.id_cuestionario == testQuest.id_cuestionario select f).SingleOrDefault();
                if (testQuest.id_prueba == 3)
                {
                    // For id_prueba 3, positions are compared by (posicionamiento - 1) % 10. For a
                    // current section at 15, that gives 14 % 10 = 4, and a section at 7 gives 6 >
                    // 4, so it counts as still ahead. The exam is finished only when no section
                    // has a larger remainder.
                    var finalPosition = ((from sc in db.Seccion_Cuestionario where (sc.id_cuestionario == secQuest.id_cuestionario) && ((sc.posicionamiento - 1) % 10) > ((secQuest.posicionamiento - 1) % 10) select sc.posicionamiento).ToList()).Count();
                    if (1 > finalPosition)
                    {
                        finished = true;
                    }
                }
                else
                {
                    // For other tests, plain position order is used. With sections at 1 to 5 and
                    // the current one at 5, the count is 0, so the exam is finished.
                    var finalPosition = ((from sc in db.Seccion_Cuestionario where (sc.id_cuestionario == testQuest.id_cuestionario) && (sc.posicionamiento > secQuest.posicionamiento) select sc.posicionamiento).ToList()).Count();
                    if (1 > finalPosition)
                    {
                        finished = true;
                    }
                }

                if (finished)
                {
                    // Closes the person's exam: marked completed, inactive and calculated, with
                    // the answer time and interactive flag recorded.
                    var test = (from f in db.Examen_persona where (f.id_examen_persona == personTestID) select f).SingleOrDefault();
                    test.completada = true;
                    test.activa = false;
                    // A null counter counts as 0, so the first completion stores 1.
                    test.veces_contestado = (test.veces_contestado == null ? 0 : test.veces_contestado) + 1;
                    test.fecha_contestado = DateTime.Now;
                    test.interactive = isInteractive;
                    test.calculado = true;
                    db.SubmitChanges();
                    // An empty table named "Vacia" is the completion result, which callers can
                    // tell apart from the sections table returned below.
                    return (new DataTable("Vacia"));
                }
                else
                {
                    // Sections remain, so the result comes from GetSectionsTest for the same
                    // questionnaire and person exam.
                    return (GetSectionsTest(testQuest.id_cuestionario, personTestID));
                }
                
            }
   
        }
        #endregion

        #region Lógica (get total tests)
        /// <summary>
        /// Lógica get total tests
        /// </summary>
        public DataTable GetTotalTests(int personID, int processID) 
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // Rows are filtered only by id_persona_proceso against processID, yielding one
                // id_examen_persona per row.
                return (from PPE in db.Persona_Proceso_Examen
                                            where PPE.id_persona_proceso == processID
                                            select PPE.id_examen_persona).AsDataTable();
            }
        }
        #endregion

        #region Lógica (getNamesValuesWelcomeInfo)
        /// <summary>
        /// Lógica getNamesValuesWelcomeInfo
        /// </summary>
        public DataTable GetWelcomeInformation(int IntUserID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // The user's id_empresa decides which company's parameter values are read.
                var emp = (from U in db.Usuario where U.id_usuario == IntUserID select U.id_empresa).ToList()[0];

                // These strings are compared directly with stored nombre_parametro values, and the
                // matching names are then passed to Decrypt.
                List<String> param = new List<string> { "/oomzt6JB+Alkcb9RCfts5/iAdUo0QIlDQlBIy+igHA=", "Qy63245ijsRKe68DzlmF9yixwkL+TDRd9LPG8c7ieIoLpKXv/SDmHDvOT2Exuwg4", "+lGregd4YedbzEzG1RiPfRBC1ATKudOy4g8eznX2R70=" };

                DataTable parameters = (from P in db.Parametros_Empresa
                                        join EPE in db.Empresa_Parametros_Empresa on P.id_parametro equals EPE.id_parametro
                                        where EPE.id_empresa == emp && param.Contains(P.nombre_parametro)
                                        select new
                                        {
                                            nombre_parametro = P.nombre_parametro,
                                            valor = EPE.valor
                                        }).AsDataTable();
                // Column 0 is nombre_parametro and column 1 is valor, following the order of the
                // projection, and both are decrypted in place.
                foreach(DataRow row in parameters.Rows)
                {
                    row[0] = Decrypt(row[0].ToString());
                    row[1] = Decrypt(row[1].ToString());
                }
                return parameters;
            }
        }
        #endregion

        #region Lógica (get questionary)
        /// <summary>
        /// Lógica get questionary
        /// </summary>
        public DataTable GetQuestionary(int questionaryID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                DataTable questionary = ((from C in db.Cuestionario where C.id_cuestionario == questionaryID select C).AsDataTable());
                foreach (DataRow row in questionary.Rows)
                {
                    // Only descripcion is decrypted; the other questionnaire columns are returned
                    // as stored.
                    row["descripcion"] = Decrypt(row["descripcion"].ToString());
                    
                }
                return(questionary);
            }
        }
        #endregion

        #region Lógica (getFirstSectionQuestionaryID)
        /// <summary>
        /// Lógica get first section questionary ID
        /// </summary>
        public Int32 GetSectionQuestionnaireID(int questionnaireID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                // The query is deferred and runs again at each ToList call.
                var sectionIDs = from SC in db.Seccion_Cuestionario where SC.id_cuestionario == questionnaireID select SC.id_seccion_cuestionario;
                if (sectionIDs.ToList().Count > 0)
                {
                     // No ordering is applied, so the returned id is the first row in whatever
                     // order the database yields.
                     return sectionIDs.ToList()[0];
                }
                else
                {
                     return ((from SC in db.Seccion_Cuestionario where SC.id_cuestionario == questionnaireID select SC.id_seccion_cuestionario).Single());
                }
            }
        }
        #endregion

    }
    #endregion
}
