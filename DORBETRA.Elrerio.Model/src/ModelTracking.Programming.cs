using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Psychometric programming of one person process or of a group: the tests given, their capture mode,
    /// the candidates' accounts.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// Whether the person process has a test to be answered on line (interactive).
        /// </summary>
        public bool HasInteractive(int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from PPE in context.Persona_Proceso_Examen
                        join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                        where PPE.id_persona_proceso == personProcessID && EP.interactive == true
                        select EP).Any();
            }
        }

        /// <summary>
        /// The exams of the person process, one row per test, with their state (started, active, capture mode,
        /// completed, retaken) and whether the test is outside the job position's psychometric profile
        /// (prueba_adicional).
        /// </summary>
        public DataTable GetLoadTest(int personProcessID, int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var position = (from PP in context.Persona_Proceso
                                join P in context.Puesto on PP.id_puesto equals P.id_puesto
                                where PP.id_persona_proceso == personProcessID
                                select new { P.id_puesto, P.id_nivel_organizacional }).FirstOrDefault();
                List<int> profile = position == null ? new List<int>() : GetPositionTests(companyID, position.id_puesto, position.id_nivel_organizacional ?? 0);
                return (from PPE in context.Persona_Proceso_Examen
                        join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                        join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                        join P in context.Prueba on C.id_prueba equals P.id_prueba
                        where PPE.id_persona_proceso == personProcessID
                        orderby P.orden
                        select new { PPE.bit_retomado, EP.id_examen_persona, EP.veces_contestado, EP.activa, EP.interactive, EP.completada, P.id_prueba, P.nombre, P.nombre_estudio, P.descripcion, P.abreviatura })
                       .ToList()
                       .Select(e => new
                       {
                           Iniciada = e.veces_contestado > 0,
                           activa = e.activa ?? true,
                           e.interactive,
                           e.descripcion,
                           nombre_prueba = Decrypt(e.nombre),
                           e.abreviatura,
                           id_persona_proceso = personProcessID,
                           e.id_examen_persona,
                           tipo_examen = string.Empty,
                           incompleta = string.Empty,
                           id_empresa = companyID,
                           prueba_registrada = true,
                           prueba_adicional = !profile.Contains(e.id_prueba),
                           e.id_prueba,
                           completada = e.completada == true,
                           mostrar_seleccion = (bool?)null,
                           nombre_estudio = Decrypt(e.nombre_estudio),
                           e.bit_retomado
                       }).AsDataTable();
            }
        }

        /// <summary>
        /// The vacancy (ModelPsychometric.GetVacancy).
        /// </summary>
        public DataTable GetVacancy(int vacancyID, int personID)
        {
            return new ModelPsychometric().GetVacancy(vacancyID, personID);
        }

        /// <summary>
        /// The tests of the job position's psychometric profile, all active, capture mode not chosen.
        /// </summary>
        public DataTable GetProfileTests(int positionID, int levelID, int companyID)
        {
            List<int> profile = GetPositionTests(companyID, positionID, levelID);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Prueba.Where(p => profile.Contains(p.id_prueba)).OrderBy(p => p.orden).ToList()
                       .Select(p => new
                       {
                           p.id_prueba,
                           nombre_prueba = Decrypt(p.nombre),
                           nombre_estudio = Decrypt(p.nombre_estudio),
                           activa = true,
                           mostrar_seleccion = (bool?)null,
                           prueba_adicional = false,
                           p.abreviatura
                       }).AsDataTable();
            }
        }

        /// <summary>
        /// The tests of the position's psychometric configuration, else those of its level (as
        /// ModelPsychometric.ProgramJobPositionTests chooses them).
        /// </summary>
        private List<int> GetPositionTests(int companyID, int positionID, int levelID)
        {
            ModelPsychometric psychometric = new ModelPsychometric();
            return psychometric.GetConfigPsiPuestoByIdPuesto(positionID).Rows.Count == 0
                ? psychometric.GetTestsListByLevelTrack(companyID, levelID)
                : psychometric.GetTestsListByPosition(companyID, positionID);
        }

        /// <summary>
        /// Whether the company's competence model has competences for the level of the process's job position.
        /// </summary>
        public bool CheckModelByLevel(int companyID, int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from PP in context.Persona_Proceso
                        join P in context.Puesto on PP.id_puesto equals P.id_puesto
                        from MCN in context.Modelo_Competencias_Nivel
                        join M in context.Modelo on MCN.id_modelo equals M.id_modelo
                        where PP.id_persona_proceso == personProcessID && MCN.id_nivel_organizacional == P.id_nivel_organizacional && M.id_empresa == companyID
                        select MCN).Any();
            }
        }

        /// <summary>
        /// Whether a user of the company has the login (ExistUserName).
        /// </summary>
        public bool IsExistingUser(string user, int companyID)
        {
            return ExistUserName(user, companyID);
        }

        /// <summary>
        /// Whether the company sends the candidates their account by mail (parameter bit_enviar_notificacion).
        /// </summary>
        public bool GetEnviarCorreo(int companyID)
        {
            string name = Encrypt("bit_enviar_notificacion");
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                string value = (from P in context.Parametros_Empresa
                                join EPM in context.Empresa_Parametros_Empresa on P.id_parametro equals EPM.id_parametro
                                where EPM.id_empresa == companyID && P.nombre_parametro == name
                                select EPM.valor).FirstOrDefault();
                return value != null && Decrypt(value) == bool.TrueString;
            }
        }

        /// <summary>
        /// The account data of each person process (ModelEnterpriseDesign.GetAccesByPersonProcess), in one table.
        /// </summary>
        public DataTable GetCandidatesEmail(int[] personProcessIDs, int companyID, bool isBilingue)
        {
            ModelEnterpriseDesign enterprise = new ModelEnterpriseDesign();
            DataTable result = new DataTable();
            foreach (int personProcessID in personProcessIDs)
                result.Merge(enterprise.GetAccesByPersonProcess(personProcessID, companyID, isBilingue));
            return result;
        }

        /// <summary>
        /// Saves the programming of one person process: the profile tests (ExamID, interactive_mode, active_exam)
        /// and the additional ones (RegisterID the test, InteractiveMode, RetakedExam with ExamID the exam reused);
        /// the exams of tests no longer scheduled that were never answered are taken away.
        /// </summary>
        public void SavePsychometricSchedule(int personProcessID, DataTable profileTests, DataTable additionalTests, DataTable testSchedule, int companyID)
        {
            ArrayList tests = new ArrayList();
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                List<long> examIDs = profileTests.Rows.Cast<DataRow>().Select(r => (long)r["ExamID"]).ToList();
                var examTests = (from EP in context.Examen_persona
                                 join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                                 where examIDs.Contains(EP.id_examen_persona)
                                 select new { EP.id_examen_persona, C.id_prueba }).ToList();
                foreach (DataRow row in profileTests.Rows)
                    tests.Add(new ConfigExamenPersona
                    {
                        TestID = examTests.Single(e => e.id_examen_persona == (long)row["ExamID"]).id_prueba,
                        InteractiveMode = row["interactive_mode"] as bool?,
                        Active = row["active_exam"] as bool? ?? true
                    });
            }
            foreach (DataRow row in additionalTests.Rows)
                tests.Add(new ConfigExamenPersona
                {
                    TestID = (int)row["RegisterID"],
                    InteractiveMode = row["InteractiveMode"] as bool?,
                    Active = true,
                    Retaked = row["RetakedExam"] as bool? ?? false,
                    RetakedExamID = row["ExamID"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["ExamID"])
                });
            new ModelPsychometric().SavePsychometricTest(new[] { personProcessID }, tests, false, companyID, false);
        }

        /// <summary>
        /// Gives each person process the tests (TestID, interactive_mode, active_exam), keeping their other ones.
        /// </summary>
        public void SaveMultiplePsychometricSchedule(int[] personProcessIDs, DataTable profileTests)
        {
            ArrayList tests = new ArrayList();
            foreach (DataRow row in profileTests.Rows)
                tests.Add(new ConfigExamenPersona { TestID = Convert.ToInt32(row["TestID"]), InteractiveMode = row["interactive_mode"] as bool?, Active = row["active_exam"] as bool? ?? true });
            new ModelPsychometric().SavePsychometricTest(personProcessIDs, tests, false, 0, true);
        }

        /// <summary>
        /// Whether the person process answers in English (ModelPsychometric.SavePsychometricTestBilingue).
        /// </summary>
        public void SavePsychometricTestBilingue(int personProcessID, bool isBilingue)
        {
            new ModelPsychometric().SavePsychometricTestBilingue(new[] { personProcessID }, isBilingue);
        }

        /// <summary>
        /// Whether the person processes answer in English (ModelPsychometric.SavePsychometricTestBilingue).
        /// </summary>
        public void SavePsychometricMultipleTestBilingue(int[] personProcessIDs, bool isBilingue)
        {
            new ModelPsychometric().SavePsychometricTestBilingue(personProcessIDs, isBilingue);
        }

        /// <summary>
        /// Takes from the person process the exam replaced by a retaken one, and the exam itself when no other
        /// process has it.
        /// </summary>
        public void DeleteRetakenTest(int personProcessID, int examID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                context.Persona_Proceso_Examen.DeleteAllOnSubmit(context.Persona_Proceso_Examen.Where(p => p.id_persona_proceso == personProcessID && p.id_examen_persona == examID));
                if (!context.Persona_Proceso_Examen.Any(p => p.id_persona_proceso != personProcessID && p.id_examen_persona == examID))
                    context.Examen_persona.DeleteAllOnSubmit(context.Examen_persona.Where(e => e.id_examen_persona == examID));
                context.SubmitChanges();
            }
        }
    }
}
