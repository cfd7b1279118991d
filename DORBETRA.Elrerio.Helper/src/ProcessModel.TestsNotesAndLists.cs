/*
 * Static data-access helpers for the recruiting process. Each method opens its own Entities
 * context and disposes it before returning, so no state is shared between calls. SavePsychometric
 * copies tests from an earlier person process into a new one: completed tests are registered as
 * retakes, and profile tests with no completed counterpart are registered as new. The other
 * methods save notes and shared result documents, turn pipe-separated id strings into lists, load
 * catalogs filtered by company or language, and compare a decrypted evaluation quota with the
 * number of person processes.
 */
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.CrystalReports;
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection.Emit;
using System.Data.Entity;
using System.Data.SqlClient;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
        /// <summary>
        /// Guarda evaluaciones para un candidato, este no debe contar con evaluaciones previas (registro nuevo)
        /// </summary>
        public static void SavePsychometric(int newPersonProcessId, int personProcessId, int jobPosition, int companyId)
        {
            // Tests attached to the previous process, and the tests the job position's profile
            // asks for.
            var testInPsychometric = GetTestsActual(personProcessId);
            var testInPosition = GetTestsProfile(jobPosition, companyId);

            // Only completed tests are carried over as retakes, even if the current profile no
            // longer lists them.
            var testToRegisterRetake = testInPsychometric.Where(tA => tA.completada).ToList();

            // Left anti-join on id_prueba keeps profile tests with no completed match. For
            // example, profile {1,2,3} with completed {2} gives retake 2 and new tests 1 and 3.
            var testToRegisterNew =
                (from tA in testInPosition
                 from p in testToRegisterRetake.Where(p => p.id_prueba == tA.id_prueba).DefaultIfEmpty()
                 where p == null
                 select tA).ToList();

            foreach (var test in testToRegisterRetake)
            {
                SavePsychometricTestRetake(newPersonProcessId, test, companyId);
            }

            foreach (var test in testToRegisterNew)
            {
                SavePsychometricTestNew(newPersonProcessId, test, companyId);
            }
        }
        /// <summary>
        /// Traer lsita de pruebas del Perfil
        /// </summary>
        public static List<TestsProfile> GetTestsProfile(int jobPosition, int companyId)
        {
            using (Entities entities = new Entities())
            {
                // The context is disposed as soon as this returns, so the overload must hand back
                // a filled list.
                return GetTestsProfile(entities, jobPosition, companyId);
            }
        }
        public static int GetJobPositionByVacancy(int vacancy, int companyId)
        {
            // Stays 0 when vacancy is not positive or no vacancy matches, because FirstOrDefault
            // on an int projection yields 0.
            int jobPosition = 0;
            if (vacancy > 0)
            {
                using (Entities entities = new Entities())
                {
                    jobPosition = entities.Vacante
                        .Where(vac => vac.id_vacante == vacancy)
                        .Select(vac => (int)vac.id_puesto)
                        .FirstOrDefault();
                }
            }
            return jobPosition;
        }
        public static void SaveNotesProcess(int personProcessId, string text)
        {
            using (Entities entities = new Entities())
            {
                // Joins Persona to Persona_Proceso to reach the person behind the process and
                // overwrites Notas. SingleOrDefault throws if the join yields several rows. If it
                // yields none, the property assignment fails on null before SaveChanges runs.
                entities.Persona
             .Join(entities.Persona_Proceso,
             P => P.id_persona,
             PP => PP.id_persona,
             (P, PP) => new { P, PP })
             .Where(joined => joined.PP.id_persona_proceso == personProcessId)
             .Select(joined => joined.P).SingleOrDefault().Notas = text;
                entities.SaveChanges();
            }
        }
        public static void SaveShareResults(string idDocuments, int personId)
        {
            using (Entities entities = new Entities())
            {
                List<Resultado_Compartido_Persona> Listresultados = new List<Resultado_Compartido_Persona>();
                // All shares for the person are deleted and saved first, so the incoming list
                // replaces the previous set rather than adding to it.
                var resultSelect = entities.Resultado_Compartido_Persona.Where(p => p.id_persona == personId).Select(p => p);
                entities.Resultado_Compartido_Persona.RemoveRange(resultSelect);
                entities.SaveChanges();
                // An empty string returns here, after the delete has been committed, which leaves
                // the person with no shared results.
                if (idDocuments == "") { return; }
                // Ids are pipe-separated and empty segments are skipped, so "3|7|" stores
                // documents 3 and 7. A non-numeric segment makes int.Parse throw after the delete
                // has already been saved.
                string[] ids = idDocuments.Split('|');
                foreach (var item in ids)
                {
                    if (item != string.Empty)
                    {
                        // Each share is stamped with the current time and given MaxDate as its
                        // expiry.
                        Listresultados.Add(new Resultado_Compartido_Persona
                        {
                            id_documento_vinculado = int.Parse(item),
                            id_persona = personId,
                            fecha_registro = DateTime.Now,
                            fecha_vigencia = MaxDate
                        });
                    }
                }
                // New rows are inserted in a single SaveChanges, separate from the earlier delete.
                entities.Resultado_Compartido_Persona.AddRange(Listresultados);
                entities.SaveChanges();
            }
        }
        public static bool HasTestsPersonProcess(long idpersonProcess)
        {
            using (Entities entities = new Entities())
            {
                // True as soon as one exam row exists for the process.
                return entities.Persona_Proceso_Examen.Where(pp => pp.id_persona_proceso == idpersonProcess).Select(pp => pp.id_examen_persona).Any();
            }
        }
        public static List<int> getArrayIds(string personProcessId)
        {
            List<int> list = new List<int>();
            // Parses the same pipe format as SaveShareResults. For example, "4||9" yields [4, 9],
            // and a non-numeric part throws.
            string[] ids = personProcessId.Split('|');

            if (ids.Length != 0)
            {
                foreach (var id in ids)
                {
                    if (id != string.Empty)
                    {
                        list.Add(int.Parse(id));
                    }
                }

            }
            return list;
        }
        /// <summary>
        /// Traer todos los estatus del proceso
        /// </summary>
        public static List<Detail> GetStatusProcess(int companyId, int languageId)
        {
            using (Entities entities = new Entities())
            {
                // Inner join with the text table filtered by language, so a status with no text in
                // that language is left out of the list.
                return entities.Estatus_Proceso
                    .Join(entities.Texto_idioma,
                    EP => EP.id_texto,
                    ti => ti.id_texto,
                    (EP, ti) => new { EP, ti })
                    .Where(joined => joined.ti.id_idioma == languageId)
                    .Select(joined => new Detail
                    {
                        ItemId = joined.EP.id_estatus_proceso,
                        TextId = joined.ti.texto
                    }).ToList();
            }

        }
        public static List<JobLevelSeg> getJobsLevelSeg(int compnayId)
        {
            List<JobLevelSeg> jobLevelSeg = new List<JobLevelSeg>();
            using (Entities entities = new Entities())
            {
                // The stored procedure's rows are materialized before they are mapped into
                // JobLevelSeg objects.
                entities.ObtenerPuestosNivelSegmento(compnayId).ToList().ForEach(p =>
                {
                    jobLevelSeg.Add(new JobLevelSeg
                    {
                        idJob = p.id_puesto,
                        idLevel = p.id_nivel_organizacional,
                        idSeg = p.id_segmento,
                        jobName = p.nombre
                    });
                });
            }
            return jobLevelSeg;
        }
        /// <summary>
        /// traer segmentos
        /// </summary>
        public static List<Detail> GetSegents(int CompnayId)
        {
            List<Detail> jobslevel = new List<Detail>();
            using (Entities entities = new Entities())
            {
                // Segments belonging to the given company, with id and name.
                jobslevel = entities.Segmento.Where(s => s.id_empresa == CompnayId).Select(s => new Detail
                {
                    ItemId = s.id_segmento,
                    TextId = s.nombre
                }).ToList();
            }
            return jobslevel;
        }
        /// <summary>
        /// traer niveles organizacionales
        /// </summary>
        public static List<Detail> GetLevels(int companyId)
        {
            using (Entities entities = new Entities())
            {
                // Only levels linked to the company through an active Empresa_Nivel_Org row are
                // returned.
                return entities.Nivel_Organizacional
                   .Join(entities.Empresa_Nivel_Org, L => L.id_nivel_organizacional, EL => EL.id_nivel_organizacional, (L, EL) => new { L, EL })
                   .Where(joined => joined.EL.id_empresa == companyId && joined.EL.bit_activo == true)
                   .Select(joined => new Detail
                   {
                       ItemId = joined.L.id_nivel_organizacional,
                       TextId = joined.L.nombre,
                   }).ToList();
            }
        }
        /// <summary>
        /// Obtener el valor de Evaluaciones-disponibles y revisa que tenga espacio disponible sobre ese valor, si es menor regresa true (cuenta con espacio) si es mayor regresa false (no tiene espacio)
        /// </summary>
        public static bool GetEvaluations()
        {
            bool answer = false;
            using (Entities entities = new Entities())
            {
                // Reads the parameter value whose name matches the stored key, decrypts it and
                // converts it to an int. ToArray()[0] throws when no row matches, and
                // Convert.ToInt32 throws when the decrypted text is not numeric.
                var EvaluationAvailable = Convert.ToInt32(Encryption.Decrypt(entities.Empresa_Parametros_Empresa
                    .Join(entities.Parametros_Empresa,epe => epe.id_parametro,
                    pe => pe.id_parametro,
                    (epe, pe) => new { epe, pe })
                    .Where(joined => joined.pe.nombre_parametro == "XbweViEuZhhfgLggPf8dngdqqJ+2oZREz8QzZ6j2FoI=")
                    .Select(joined => joined.epe.valor)
                    .ToArray()[0].ToString()));
                // Counts every Persona_Proceso row in the context, with no company filter.
                var EvaluationUsed = entities.Persona_Proceso.Select(pp => pp.id_persona_proceso).Count();

                // A quota of -1 means unlimited, so the count is not compared.
                if (EvaluationAvailable == -1) { return true; }

                // No room when the used count reaches or passes the quota. For example, 10
                // available with 10 used returns false, and 10 available with 9 used returns true.
                if (EvaluationAvailable - EvaluationUsed <= 0)
                {
                    answer = false;
                }
                else
                {
                    answer = true;
                }
                return answer;
            }
        }
        /// <summary>
        /// Obtiene las aplicaciones Disponibles
        /// </summary>
        public static int GetEvaluationsAvailable()
        {
            using (Entities entities = new Entities())
            {
                // Same decrypted quota lookup as GetEvaluations, with the same exceptions when the
                // parameter is missing or not numeric.
                var EvaluationAvailable = Convert.ToInt32(Encryption.Decrypt(entities.Empresa_Parametros_Empresa
                    .Join(entities.Parametros_Empresa, epe => epe.id_parametro,
                    pe => pe.id_parametro,
                    (epe, pe) => new { epe, pe })
                    .Where(joined => joined.pe.nombre_parametro == "XbweViEuZhhfgLggPf8dngdqqJ+2oZREz8QzZ6j2FoI=")
                    .Select(joined => joined.epe.valor)
                    .ToArray()[0].ToString()));

                var EvaluationUsed = entities.Persona_Proceso.Select(pp => pp.id_persona_proceso).Count();

                // The remaining count can be negative, and -1 gets no special case here: a quota
                // of -1 with 5 used returns -6.
                return (EvaluationAvailable - EvaluationUsed);

            }
        }
    }
}
