/*
 * Backs a process listing of people. Static methods pass one shared filter object into stored
 * procedures to fetch a page of people, a total count, or every matching process id, and map the
 * rows into view models with names decrypted. Other methods read encrypted URL settings and
 * soft-delete the people behind a list of process ids. One method opens a new process for a person
 * by closing the old one, copying its data, storing a bilingual flag and writing a history row.
 * Each public method opens and disposes its own Entities context, except
 * UpdatePersonProcessHistorical, which works inside the caller's context so the entity it receives
 * stays tracked there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Migrations;
using System.Data.Entity.Core.Objects;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Helper.ViewModels;
using System.Data.Entity;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Enums;
using Newtonsoft.Json;
using System.Web;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Data;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ProcessModel : BaseModel
    {
        /// <summary>
        /// Obtiene la lista de las personas de acuerdo a los filtros seleccionados.
        /// </summary>
        public static List<PeopleViewModel> GetPeople(
            FilterProcess filters, int page, int maxrows, int companyId, int languageId, string SQLKeyCode)
        {
            // The context lives only for this call, and the procedure result is enumerated inside
            // the using block, so every row is read before disposal.
            using (var context = new Entities())
            {
                var personList = new List<PeopleViewModel>();
                // Spaces become pipes, so a quick search of "juan perez" reaches the procedure as
                // "juan|perez"; a null search stays null.
                var quicksearch = filters.quicksearch == null ? null : filters.quicksearch.Replace(" ", "|");
                // The key code arrives encrypted and is decrypted here, because the stored
                // procedure receives it in plain form.
                SQLKeyCode = Encryption.Decrypt(SQLKeyCode);

                // Both register dates go through DateTime.Parse, so a null or unparseable date
                // string in filters throws before any query runs; page and maxrows are forwarded
                // to the procedure as given.
                var persons = context.Procesos_GetFilterPeople_SP(quicksearch, filters.folderId, filters.name, filters.firstLastName,
                                                                  filters.secondLastName, filters.levelId, filters.jobPositionId, filters.critic,
                                                                  filters.statusPersonId, filters.universityId, filters.carrerId, filters.idPersonal,
                                                                   DateTime.Parse(filters.registerDate), DateTime.Parse(filters.endDateRegister),
                                                                   Convert.ToDecimal(filters.yieldInf), Convert.ToDecimal(filters.yieldSup),
                                                                   filters.userId, companyId, page, maxrows, filters.statusProcessId, filters.vacancy, languageId, SQLKeyCode);

                // Names come back encrypted and are decrypted one row at a time with
                // DecryptFullName.
                foreach (var person in persons)
                {
                    string namePerson = Encryption.DecryptFullName(person.nombre_persona);
                    // Nullable scores and the process id default to 0. IsSolid is true only when
                    // solidez_comp is exactly "SI", so null or any other text gives false.
                    // id_persona and registros are read with .Value and throw if null. For each
                    // test, the report, test and retake columns map to the _completa, _prueba and
                    // _retaked properties; the LIFO and CPShort columns feed the LFO_ and CPc_
                    // properties.
                    personList.Add(new PeopleViewModel
                    {
                        PersonId = person.id_persona.Value,
                        Critic = person.recurso_clave,
                        Photo = person.photo,
                        Name = namePerson,
                        PersonProcessId = person.id_persona_proceso ?? 0,
                        JobPosition = person.puesto,
                        YieldPsi = person.rendimiento_psi ?? 0,
                        YieldComp = person.rendimiento_comp ?? 0,
                        IsSolid = person.solidez_comp == "SI" ? true : false,
                        YieldInt = person.rendimiento_ent ?? 0,
                        StatusPerson = person.estatus_persona,
                        StatusProcess = person.id_estatus_proceso,
                        StatusProcessName = person.estatus_proceso,
                        name_color_psi = person.nombre_color_psi,
                        name_color_comp = person.nombre_color_comp,
                        name_color_ent = person.nombre_color_ent,

                        IA_completa = person.IA_reporte,
                        IA_prueba = person.IA_prueba,
                        IA_retaked = person.IA_retomada,

                        TMN_completa = person.TMN_reporte,
                        TMN_prueba = person.TMN_prueba,
                        TMN_retaked = person.TMN_retomada,

                        BTA_completa = person.BTA_reporte,
                        BTA_prueba = person.BTA_prueba,
                        BTA_retaked = person.BTA_retomada,

                        GDN_completa = person.GDN_reporte,
                        GDN_prueba = person.GDN_prueba,
                        GDN_retaked = person.GDN_retomada,

                        CLE_completa = person.CLE_reporte,
                        CLE_prueba = person.CLE_prueba,
                        CLE_retaked = person.CLE_retomada,

                        VPSW_completa = person.VPSW_reporte,
                        VPSW_prueba = person.VPSW_prueba,
                        VPSW_retaked = person.VPSW_retomada,

                        VALL_completa = person.VALL_reporte,
                        VALL_prueba = person.VALL_prueba,
                        VALL_retaked = person.VALL_retomada,

                        RAV_completa = person.RAV_reporte,
                        RAV_prueba = person.RAV_prueba,
                        RAV_retaked = person.RAV_retomada,

                        BAR_completa = person.BAR_reporte,
                        BAR_prueba = person.BAR_prueba,
                        BAR_retaked = person.BAR_retomada,

                        LFO_completa = person.LIFO_reporte,
                        LFO_prueba = person.LIFO_prueba,
                        LFO_retaked = person.LIFO_retomada,

                        PPV_completa = person.PPV_reporte,
                        PPV_prueba = person.PPV_prueba,
                        PPV_retaked = person.PPV_retomada,

                        WON_completa = person.WON_reporte,
                        WON_prueba = person.WON_prueba,
                        WON_retaked = person.WON_retomada,

                        CPc_completa = person.CPShort_reporte,
                        CPc_prueba = person.CPShort_prueba,
                        CPc_retaked = person.CPShort_retomada,

                        MMPI_completa = person.MMPI_reporte,
                        MMPI_prueba = person.MMPI_prueba,
                        MMPI_retaked = person.MMPI_retomada,

                        KOS_completa = person.KOS_reporte,
                        KOS_prueba = person.KOS_prueba,
                        KOS_retaked = person.KOS_retomada,

                        ExamsSummary = person.pruebas_resumen,
                        Rows = person.registros.Value,
                    });
                }
                // An empty result gives an empty list, never null.
                return personList;
            }
        }

        /// <summary>
        /// Obtiene el número de registros de acuerdo a los filtros
        /// </summary>
        /// <param name="filters">Filtros de búsqueda</param>
        public static int GetPeopleCount(FilterProcess filters, int page, int maxrows, int companyId)
        {
            using (var context = new Entities())
            {
                // FirstOrDefault().Value expects the procedure to return a non-null first value;
                // an empty result or a null count throws InvalidOperationException. The date
                // strings are parsed the same way as in GetPeople and throw on bad input.
                int cantidad = context.Procesos_GetPeopleCount_SP(filters.quicksearch, filters.folderId, filters.name, filters.firstLastName,
                                                                  filters.secondLastName, filters.levelId, filters.jobPositionId, filters.critic,
                                                                  filters.statusPersonId, filters.universityId, filters.carrerId, filters.idPersonal,
                                                                     DateTime.Parse(filters.registerDate), DateTime.Parse(filters.endDateRegister),
                                                                   Convert.ToDecimal(filters.yieldInf), Convert.ToDecimal(filters.yieldSup),
                                                                   filters.userId, companyId, filters.statusProcessId, filters.vacancy).FirstOrDefault().Value;

                // The count comes from its own procedure call, so it reflects the database at this
                // moment, not the page GetPeople returned.
                return cantidad;
            }
        }

        /// <summary>
        /// Obtiene la lista de personas por proceso para las 
        /// opciones de seleccionar todos y deseleccionar todos
        /// </summary>
        public static Dictionary<long, int?> GetPersonProcessFilterAll(FilterProcess filters, int companyId, int languageId)
        {
            using (var context = new Entities())
            {
                // The result is keyed by process id with the person id as value, so a person with
                // several processes appears once per process; a repeated process id in the result
                // throws ArgumentException from ToDictionary.
                var personProcess = context.Procesos_GetPersonProcessFilter_SP(filters.quicksearch, filters.folderId, filters.name, filters.firstLastName,
                                                                                filters.secondLastName, filters.levelId, filters.jobPositionId, filters.critic,
                                                                                filters.statusPersonId, filters.universityId, filters.carrerId, filters.idPersonal,
                                                                                DateTime.Parse(filters.registerDate), DateTime.Parse(filters.endDateRegister),
                                                                                Convert.ToDecimal(filters.yieldInf), Convert.ToDecimal(filters.yieldSup),
                                                                                filters.userId, companyId, filters.statusProcessId, filters.vacancy)
                    .ToDictionary(reg => reg.id_persona_proceso, reg => reg.id_persona);

                // Callers use this map to select or deselect every matching row at once, not just
                // the visible page.
                return personProcess;
            }
        }

        /// <summary>
        /// Mapea la url de la interactive y la regenera normalmente.
        /// </summary>
        public static string GetUbicacionInteractive(int companyId)
        {
            using (var context = new Entities())
            {
                // SingleOrDefault allows at most one mail configuration per company; a second row
                // makes it throw.
                var config = context.Configuracion_Correo.SingleOrDefault(p => p.id_empresa == companyId);
                if (config != null)
                {
                    // ubicacion_int is stored encrypted and is decrypted on every call.
                    return Encryption.Decrypt(config.ubicacion_int);
                }
                // A company with no configuration gets an empty string rather than null, so
                // callers can test for emptiness.
                return string.Empty;
            }
        }

        /// <summary>
        /// Mapea la url del admin y la regenera normalmente.
        /// </summary>
        public static string GetUbicacionAdmin(int companyId)
        {
            using (var context = new Entities())
            {
                // The row is found by the fixed name alone, so every company receives the same
                // URL; two rows with that name make SingleOrDefault throw.
                var urlConfig = context.ConfiguracionUrlApp.Where(p => p.Nombre == "PYXOOMHELPER").SingleOrDefault();
                if (urlConfig != null)
                {
                    return Encryption.Decrypt(urlConfig.URL);
                }
                // An empty string, not null, signals that no URL is configured.
                return string.Empty;
            }
        }

        /// <summary>
        /// Función para eliminar personas desde el listado de procesos
        /// </summary>
        public static bool DeletePeopleByProcess(string personProcessId)
        {
            using (var context = new Entities())
            {
                var Ids = new List<int>();
                // getArrayIds turns the incoming string into the integer process ids used in the
                // query below.
                Ids = getArrayIds(personProcessId);

                // The join selects the person behind each listed process; Contains on the list
                // becomes an IN filter in SQL.
                var getPersons = (from p in context.Persona
                                  join pp in context.Persona_Proceso on p.id_persona equals pp.id_persona
                                  where Ids.Contains(pp.id_persona_proceso)
                                  select p);

                foreach (var persona in getPersons)
                {
                    // This is a soft delete: the person row stays and only its flag changes, and
                    // the process rows are left untouched.
                    persona.eliminado = true;
                }

                // One SaveChanges writes all flagged people together.
                context.SaveChanges();

                // The result is true whenever the save completes; failures surface as exceptions,
                // never as false.
                return true;
            }
        }

        /// <summary>
        /// Crea un proceso nuevo a una persona.
        /// </summary>
        public static int SaveNewPersonProcessCopy(long personProcessId, int jobPositionID, bool isBilingue)
        {
            using (var context = new Entities())
            {
                // Expects exactly one person status whose code contains "DIA" and one process
                // status containing "ABT"; none gives a NullReferenceException and more than one
                // makes SingleOrDefault throw.
                var estatusPersonId = context.Estatus_Persona.SingleOrDefault(e => e.codigo.Contains("DIA")).id_estatus;
                var estatusProcessId = context.Estatus_Proceso.SingleOrDefault(e => e.codigo.Contains("ABT")).id_estatus_proceso;

                // The switch has only a default branch, so the block always runs whatever status
                // id was found.
                switch (estatusPersonId)
                {
                    default:
                        {
                            // Left-joins the old process to its bilingual rows and projects the
                            // fields to copy, carrying the isBilingue argument along. More than
                            // one bilingual row for that process makes SingleOrDefault throw, and
                            // an unknown id yields null.
                            var duplicatePersonProcess = context.Persona_Proceso
                            .SelectMany(pp => context.Persona_Proceso_Bilingue
                                    .Where(p => p.id_persona_proceso == pp.id_persona_proceso).DefaultIfEmpty(),
                                    (pp, ppb) => new { pp, ppb })
                            .Where(h => h.pp.id_persona_proceso == personProcessId)
                            .Select(r => new
                            {
                                id_persona = r.pp.id_persona,
                                id_vacante = r.pp.id_vacante,
                                id_reclutador = r.pp.id_reclutador,
                                IsBilingue = isBilingue,
                                evidence = r.pp.bit_Evidencia,
                                evidenceReq = r.pp.bit_EvidenciaReq
                            }).SingleOrDefault();

                            //Inicio Finalizar proceso anterior
                            var personProcess = context.Persona_Proceso
                            .Where(p => p.id_persona_proceso == personProcessId).SingleOrDefault();
                            // The old process is marked complete and saved before the new one is
                            // created; an unknown process id throws here.
                            personProcess.id_estatus_proceso = (int)EstatusProcesoEnum.Completo; //Finalizado                            
                            context.SaveChanges();
                            //Fin Finalizar proceso anterior

                            //Inicio nuevo proceso
                            var perProc = new Persona_Proceso();
                            perProc.id_persona = duplicatePersonProcess.id_persona;
                            // The job position comes from the caller, while person, vacancy,
                            // recruiter and both evidence flags are copied from the old process.
                            perProc.id_puesto = jobPositionID;
                            perProc.id_vacante = duplicatePersonProcess.id_vacante;
                            perProc.id_reclutador = duplicatePersonProcess.id_reclutador;
                            // The new process starts with the statuses looked up above, and its
                            // send count, counted flag and reminded flag are reset.
                            perProc.id_estatus_persona = estatusPersonId;
                            perProc.id_estatus_proceso = estatusProcessId;
                            perProc.fecha_registro = DateTime.Now;
                            perProc.envio_datos = 0;
                            perProc.bit_contado = false;
                            perProc.bit_recordado = false;
                            perProc.bit_Evidencia = duplicatePersonProcess.evidence;
                            perProc.bit_EvidenciaReq = duplicatePersonProcess.evidenceReq;

                            context.Persona_Proceso.Add(perProc);
                            // Saving here lets Entity Framework fill the generated
                            // id_persona_proceso, which the bilingual row and the history entry
                            // below both need.
                            context.SaveChanges();
                            //Fin nuevo proceso

                            //Inicio Agregar Calidad Bilingue

                            var personProcessBilingual = context.Persona_Proceso_Bilingue
                                .Where(p => p.id_persona_proceso == perProc.id_persona_proceso).SingleOrDefault();

                            // If no bilingual row exists for the new process one is added;
                            // otherwise the existing row is updated, so either way it ends up
                            // holding the caller's isBilingue value.
                            if (personProcessBilingual == null)
                            {
                                var ppp = new Persona_Proceso_Bilingue();
                                ppp.id_persona_proceso = perProc.id_persona_proceso;
                                ppp.bilingue = duplicatePersonProcess.IsBilingue;
                                context.Persona_Proceso_Bilingue.Add(ppp);
                            }
                            else
                            {
                                personProcessBilingual.bilingue = duplicatePersonProcess.IsBilingue;
                            }

                            // This third save commits the bilingual flag before the history step
                            // runs its own saves.
                            context.SaveChanges();
                            //Fin Agregar Calidad Bilingüe

                            UpdatePersonProcessHistorical(context, perProc);

                            // The caller receives the id of the newly created process, not the
                            // closed one.
                            return perProc.id_persona_proceso;
                        }
                }
            }
        }

        /// <summary>
        /// Keeps one open history row per process: the current open row is closed and a new open
        /// row records the process's present state. MaxDate marks a row as still open.
        /// </summary>
        public static void UpdatePersonProcessHistorical(Entities context, Persona_Proceso personProcess)
        {
            // More than one open row for the same process makes SingleOrDefault throw.
            var historialP = context.Historia_Persona_Proceso.SingleOrDefault(h => h.id_persona_proceso == personProcess.id_persona_proceso && h.fin_historico == MaxDate);
            if (historialP != null)
            {
                // The closing timestamp is saved before the new row is added, so the old period
                // ends first.
                historialP.fin_historico = DateTime.Now;
                context.SaveChanges();
            }

            // The new row snapshots status, job position, recruiter, vacancy and registration date
            // from the process passed in.
            historialP = new Historia_Persona_Proceso();
            historialP.fecha_registro = personProcess.fecha_registro;
            historialP.fin_historico = MaxDate;
            historialP.id_estatus_persona = personProcess.id_estatus_persona;
            historialP.id_estatus_proceso = personProcess.id_estatus_proceso;
            historialP.id_persona_proceso = personProcess.id_persona_proceso;
            historialP.id_puesto = personProcess.id_puesto;
            historialP.id_reclutador = personProcess.id_reclutador;
            historialP.id_vacante = personProcess.id_vacante;
            // Each timestamp comes from its own DateTime.Now call, so the new start can be
            // slightly later than the old end.
            historialP.inicio_historico = DateTime.Now;
            context.Historia_Persona_Proceso.Add(historialP);
            // Saves inside the caller's context, so tracked changes the caller has not yet saved
            // are written too.
            context.SaveChanges();
        }
    }
}
