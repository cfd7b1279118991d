namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using DORBETRA.Elrerio.GestionInteractive.Classes;
    using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
    using DORBETRA.Elrerio.Utility;

    internal partial class CompetencesModel
    {
        /// <summary>
        /// True cuando el puesto del proceso tiene un perfil con competencias
        /// </summary>
        private bool VerifyPerfilCompetence(Entities context, int personProcessId)
        {
            return (from pp in context.Persona_Proceso
                    join p in context.Puesto on pp.id_puesto equals p.id_puesto
                    where pp.id_persona_proceso == personProcessId
                    select p.id_perfil).Any(perfil => context.Detalle_Competencias.Any(d => d.id_perfil == perfil));
        }

        /// <summary>
        /// Pruebas (id) que pide la configuración psicométrica activa del puesto
        /// </summary>
        private List<int> GetJobPositionTests(Entities context, int? jobPositionId)
        {
            return (from pcp in context.Puesto_Configuracion_Psi
                    join pc in context.Prueba_Configuracion_Psi on pcp.id_configuracion_psi equals pc.id_configuracion_psi
                    where pcp.id_Puesto == jobPositionId && pcp.bit_activa == true
                    select pc.id_prueba).Distinct().ToList();
        }

        /// <summary>
        /// Exámenes completados del proceso con la prueba de cada uno
        /// </summary>
        private List<ExamTestItem> GetCompletedExams(Entities context, int personProcessId)
        {
            return (from ppe in context.Persona_Proceso_Examen
                    join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                    join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                    where ppe.id_persona_proceso == personProcessId && ep.completada == true
                    select new { ep.id_examen_persona, c.id_prueba }).ToList()
                    .Select(f => new ExamTestItem { ExamPersonId = f.id_examen_persona, TestId = (TestAbbrEnum)f.id_prueba }).ToList();
        }

        /// <summary>
        /// True cuando las pruebas que pide el puesto del proceso ya están completadas, aunque queden otras
        /// </summary>
        private bool VerifyCompletedTestsProfile(Entities context, int companyId, int personProcessId)
        {
            int? jobPositionId = context.Persona_Proceso.Where(f => f.id_persona_proceso == personProcessId).Select(f => f.id_puesto).FirstOrDefault();
            var required = this.GetJobPositionTests(context, jobPositionId);
            var done = this.GetCompletedExams(context, personProcessId).Select(f => (int)f.TestId);

            return required.Count > 0 && !required.Except(done).Any();
        }

        /// <summary>
        /// Calcula el resultado de competencias del proceso y sus recomendaciones, cursos, programas y
        /// cursos técnicos con la configuración de competencias del nivel organizacional del puesto.
        /// </summary>
        internal void CalculateCompetencesResults(Entities context, int companyId, int personProcessId)
        {
            int? levelId = (from pp in context.Persona_Proceso
                            join p in context.Puesto on pp.id_puesto equals p.id_puesto
                            where pp.id_persona_proceso == personProcessId
                            select p.id_nivel_organizacional).FirstOrDefault();

            int configCompId = context.Nivel_Configuracion_Comp
                .Where(f => f.id_empresa == companyId && f.id_nivel_organizacional == levelId && f.bit_activa == true)
                .Select(f => f.id_configuracion_comp).FirstOrDefault();

            // Tipo de cálculo de cursos: parámetro de la empresa, guardado encriptado.
            int topCourses = int.Parse(Encryption.Decrypt(context.Parametros_Empresa.Join(context.Empresa_Parametros_Empresa, PE => PE.id_parametro, EPE => EPE.id_parametro, (PE, EPE) => new { PE, EPE })
                                        .Where(h => h.EPE.id_empresa == companyId && h.PE.nombre_parametro == "gXHd8Hde2lEElc8fXEF83g==")
                                        .Select(h => h.EPE.valor).First()));

            context.Resultado_Competencia_Persona_Save_SP(personProcessId, configCompId, companyId, levelId, Thread.CurrentThread.CurrentCulture.Name).ToList();
            context.Resultado_Competencias_Recomendaciones(personProcessId, companyId);
            context.Resultado_Competencias_Cursos(personProcessId, companyId, false, topCourses);
            context.Resultado_Competencias_Cursos(personProcessId, companyId, true, topCourses);
            context.Resultado_Competencias_Cursos_Tecnicos(personProcessId, companyId, topCourses);
        }

        /// <summary>
        /// Módulo WS: cierra el puesto del proceso y abre un proceso nuevo por cada otro puesto pendiente de
        /// la persona cuyas pruebas ya quedaron completadas en este proceso.
        /// </summary>
        private void CalculatePersonProcessJobPositionsEx(Entities context, int companyId, int personProcessId, int languageId)
        {
            this.CalculatePersonProcessJobPositionsExFinishProcess(context, companyId, personProcessId);

            var pp = context.Persona_Proceso.Single(f => f.id_persona_proceso == personProcessId);
            var done = this.GetCompletedExams(context, personProcessId);

            foreach (var ex in context.PersonaProcesoPuestoEx.Where(f => f.id_persona == pp.id_persona && !f.terminado && f.id_persona_proceso == null).ToList())
            {
                var required = this.GetJobPositionTests(context, ex.id_puesto);
                var exams = done.Where(f => required.Contains((int)f.TestId)).ToList();

                if (required.Count > 0 && required.All(t => exams.Any(f => (int)f.TestId == t)))
                {
                    this.GenerateNewProcessByJobPositionRetakedTests(context, companyId, pp.id_reclutador, pp.id_persona, pp.id_vacante, ex.id_puesto, exams, languageId);
                }
            }
        }

        /// <summary>
        /// Resultados de competencias del proceso para el archivo CSV: identificador de la persona, fecha, competencia y valor
        /// </summary>
        private List<PersonCompCSV> GetCompetencesByPersonProcessID(Entities context, int personProcessId)
        {
            return (from r in context.Resultado_Competencia_Persona_Proceso
                    join vc in context.Var_Competencias on r.id_var_competencia equals vc.id_var_competencia
                    join pp in context.Persona_Proceso on r.id_persona_proceso equals pp.id_persona_proceso
                    join p in context.Persona on pp.id_persona equals p.id_persona
                    where r.id_persona_proceso == personProcessId
                    select new { p.identificador_personal, pp.fecha_registro, vc.nombre, r.valor }).ToList()
                    .Select(f => new PersonCompCSV { Identificator = f.identificador_personal, Date = f.fecha_registro, Name = Encryption.Decrypt(f.nombre), Value = f.valor })
                    .ToList();
        }
    }
}
