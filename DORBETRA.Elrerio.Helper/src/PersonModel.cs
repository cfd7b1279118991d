/*
 * Static data-access helpers for people in recruitment processes: profiles, status and catalog
 * lists, assigned tests, result colors, linked documents, interviews, languages and short
 * registration links. Each public method opens its own Entities context and disposes it before
 * returning. Private helpers take a context from the caller, so a composite load such as
 * PersonProcessInfoGet runs all its queries through one context. Names, test names and document
 * titles are kept encrypted and are passed through Encryption.Decrypt after the query. Most
 * catalog lists are built by inner-joining a table to Texto_idioma for one language, so items with
 * no text in that language are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DORBETRA.Elrerio.Utility;
using System.Data.Entity;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Utility.Enums;
using System.Data.SqlClient;
using DORBETRA.Elrerio.Helper.Enums;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using System.Web;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class PersonModel: BaseModel
    {
        /// <summary>
        /// Returns the Persona with this id, or null when there is none; the Persona created first
        /// is always replaced by the query result.
        /// </summary>
        private static Persona getPerson(int idPerson)
        {
            var person = new Persona();

            using (var context = new Entities())
            {
                person = context.Persona.Where(p => p.id_persona == idPerson).SingleOrDefault();
            }

            return person;
        }

        /// <summary>
        /// Maps a person-process id to its person id, or 0 when no Persona_Proceso row matches;
        /// more than one match makes SingleOrDefault throw.
        /// </summary>
        public static int getPersonId(long personProcessId){
            int personId = 0;

            using (var context = new Entities())
            {
                personId = context.Persona_Proceso.Where(p => p.id_persona_proceso == personProcessId).Select(p=>p.id_persona).SingleOrDefault();
            }

            return personId;
        }

        /// <summary>
        /// Finds the person-process of the most recently registered person in the company who has
        /// this email and a process with Completo status. Ordering by fecha_registro descending
        /// before FirstOrDefault makes the newest registration win when the email appears more than
        /// once; 0 means no match.
        /// </summary>
        public static int getPersonProcessId(string email, int companyId)
        {
            int personProcessId = 0;
            using (var context = new Entities())
            {
                personProcessId = (from p in context.Persona
                                   join pp in context.Persona_Proceso on p.id_persona equals pp.id_persona
                                   where p.correo_electronico == email && pp.id_estatus_proceso == (int)EstatusProcesoEnum.Completo && p.id_empresa == companyId
                                   orderby p.fecha_registro descending
                                   select pp.id_persona_proceso).FirstOrDefault();
            }

            return personProcessId;
        }

        /// <summary>
        /// Returns the Persona linked to a Usuario through id_persona, or null when the user does
        /// not exist.
        /// </summary>
        private static Persona getPersonByUser(int idUser)
        {
            var person = new Persona();

            using (var context = new Entities())
            {
                person = (from u in context.Usuario
                          join p in context.Persona on u.id_persona equals p.id_persona
                          where u.id_usuario == idUser
                          select p).SingleOrDefault();
            }

            return person;
        }

        /// <summary>
        /// Builds the editable candidate profile from the ObtenerPersona_Sel procedure row,
        /// decrypting name parts and the birth date, and fills both status drop-down lists from the
        /// same context.
        /// </summary>
        public static VM_Candidate getPersonProfile(int idPerson)
        {
            var profileEdit = new VM_Candidate();

            using (var context = new Entities())
            {
                var rdata = context.ObtenerPersona_Sel(idPerson).SingleOrDefault();

                profileEdit.PersonId = rdata.id_persona;
                profileEdit.NameFirst = Encryption.Decrypt(rdata.primer_nombre);
                profileEdit.NameSecond = Encryption.Decrypt(rdata.segundo_nombre);
                profileEdit.LastNameFirst = Encryption.Decrypt(rdata.apellido_paterno);
                profileEdit.LastNameSecond = Encryption.Decrypt(rdata.apellido_materno);
                profileEdit.Email = rdata.correo_electronico;
                // The procedure must return a row. Its birth date, decrypted, must be text in exactly
                // "dd/MM/yyyy" form, or ParseExact throws and the whole profile load fails.
                profileEdit.Birthday = DateTime.ParseExact(Encryption.Decrypt(rdata.fecha_nacimiento), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                profileEdit.JobPositionId = rdata.id_puesto;
                profileEdit.JobPositionName = rdata.NombrePuesto;
                profileEdit.idStatusPerson = rdata.id_estatus;
                profileEdit.statusPersonName = rdata.estatus;
                profileEdit.TelefonoMovil = rdata.telefono_particular;
                profileEdit.idProcess = rdata.id_estatus_proceso;
                profileEdit.nameProcess = rdata.Proceso;
                profileEdit.Notas = rdata.notas;
                profileEdit.Photo = rdata.fotografia;

                // Age comes from subtracting the birth ticks from today's ticks: the resulting
                // DateTime counts from year 1, so its Year is whole years elapsed plus one. Born
                // 15/03/1990, today 10/03/2024: elapsed is just under 34 years, Year is 34, Age is
                // 33. A birth date after today takes the ticks below zero and AddTicks throws.
                if (profileEdit.Birthday.HasValue)
                {
                    profileEdit.Age = (DateTime.Today.AddTicks(-profileEdit.Birthday.Value.Ticks).Year - 1);
                }

                // "M" maps to Male and any other non-null value to Female; a null sexo leaves
                // Gender unset.
                if (rdata.sexo != null)
                {
                    profileEdit.Gender = rdata.sexo == "M" ? GenderEnum.Male : GenderEnum.Female;
                }

                // All person statuses are listed, with the person's current status marked Selected
                // so the drop-down opens on it.
                profileEdit.ListStatusPerson = context.Estatus_Persona.Select(sp => new SelectListItem
                {
                    Value = sp.id_estatus.ToString(),
                    Text = sp.estatus,
                    Selected = sp.id_estatus == profileEdit.idStatusPerson ? true : false
                }).ToList();

                // Same pattern for process statuses, selecting the one from the profile's
                // id_estatus_proceso.
                profileEdit.ListProcess = context.Estatus_Proceso.Select(sp => new SelectListItem
                {
                    Value = sp.id_estatus_proceso.ToString(),
                    Text = sp.nombre_estatus,
                    Selected = sp.id_estatus_proceso == profileEdit.idProcess ? true : false
                }).ToList();
            }

            return profileEdit;
        }

        /// <summary>
        /// Lists person statuses in one language. The inner join drops statuses with no
        /// Texto_idioma row for languageId, and a row whose text is null falls back to the status
        /// name.
        /// </summary>
        public static List<SelectListItem> getStatusPerson(int idPerson, int languageId)
        {
            var catalog = new List<SelectListItem>();
            using (var context = new Entities())
            {
                catalog = (from E in context.Estatus_Persona
                                join TI in context.Texto_idioma on E.id_texto equals TI.id_texto
                                where TI.id_idioma == languageId
                                select new SelectListItem { Value = E.id_estatus.ToString(), Text = (TI.texto ?? E.estatus) }).ToList();
                
            }
            return catalog;
        }

        /// <summary>
        /// Lists process statuses in one language; unlike getStatusPerson there is no fallback, so
        /// a null text stays null in the item.
        /// </summary>
        public static List<SelectListItem> getStatusProcess(int idPerson, int languageId)
        {
            var catalog = new List<SelectListItem>();
            using (var context = new Entities())
            {
                catalog = (from EP in context.Estatus_Proceso
                               join ti in context.Texto_idioma on EP.id_texto equals ti.id_texto
                               where (ti.id_idioma == languageId)
                               select new SelectListItem { Value = (EP.id_estatus_proceso.ToString()), Text = (ti.texto) }).ToList();
            }
            return catalog;
        }

        /// <summary>
        /// Lists every job position by its stored name, with no language translation.
        /// </summary>
        public static List<SelectListItem> getJobPositions(int idPerson)
        {
            var catalog = new List<SelectListItem>();
            using (var context = new Entities())
            {
                catalog = context.Puesto.Select(sp => new SelectListItem { Value = sp.id_puesto.ToString(), Text = sp.nombre}).ToList();
            }
            return catalog;
        }

        /// <summary>
        /// Maps the ObtenerRendimientosPersona_Sel row into ProfileIndicators: competence,
        /// psychometric and interview yields with their colors. The id is cast to int for the
        /// procedure, so it must fit in an int. Returns null when the procedure yields no row and
        /// throws when it yields more than one.
        /// </summary>
        public static ProfileIndicators getIndicators(long personProcessId)
        {
            var profileIndicators = new ProfileIndicators();

            using(var context= new Entities())
            {
                profileIndicators = context.ObtenerRendimientosPersona_Sel((int)personProcessId)
                    .Select(orp => new ProfileIndicators() { 
                        id_persona = orp.id_persona,
                        id_persona_proceso = orp.id_persona_proceso,
                        rendimientoCompetencia = orp.rendimientoCompetencia,
                        colorCompetencia = orp.colorCompetencia,
                        rendimientoPsicometria = (decimal?)orp.rendimientoPsicometria,
                        colorPsicometria = orp.colorPsicometria,
                        rendimientoEntrevista = orp.rendimientoEntrevista,
                        colorEntrevista = orp.colorEntrevista
                    }).SingleOrDefault();
            }

            return profileIndicators;
        }

        /// <summary>
        /// Resolves the person of this process and returns that person's history of processes in
        /// the company; an unknown process gives person id 0.
        /// </summary>
        public static List<PersonHistoric> GetHistoricPersonProcess(int companyId, long personProcessId)
        {
            using (var context = new Entities())
            {
                var personId = context.Persona_Proceso.Where(f => f.id_persona_proceso == personProcessId).Select(f => f.id_persona).SingleOrDefault();

                return PersonHistoric(context, companyId, personId);
            }
        }

        /// <summary>
        /// Loads everything the person-process view needs through one context. The steps depend on
        /// each other: the profile must be loaded before the vacancy lookups that read its
        /// VacanteId and JobPositionId, and the history must be loaded before the color ranges,
        /// which are fetched only for the organizational levels that appear in it.
        /// </summary>
        public static PersonProcessInfo PersonProcessInfoGet(int companyId, int personId, long personProcessId, int userId, int languageId)
        {
            var ppInfo = new PersonProcessInfo()
            {
                PersonId = personId,
                PersonProcessId = personProcessId
            };
            using(var context= new Entities())
            {
                ppInfo.HasNomalizationReportEnabled = GetNormalizationReportEnabled(context, userId);
                ppInfo.Profile = PersonProfileGet(context, personProcessId, languageId);
                ppInfo.Profile.Vacancy = FolderModel.GetFoldersPerson(context, ppInfo.Profile.VacanteId,"");
                // True when the profile's vacancy exists and is for the same job position as the
                // profile.
                ppInfo.Profile.IsVacancy = context.Vacante.Where(v => v.id_vacante == ppInfo.Profile.VacanteId && v.id_puesto == ppInfo.Profile.JobPositionId).Select(v => 1).Any();
                ppInfo.Tests = PersonProcessTestListPriv(context, companyId, personProcessId);
                ppInfo.Historic = PersonHistoric(context, companyId, personId);
                var orgLevelIds = ppInfo.Historic.Select(f => f.OrgLevelId).Distinct().ToArray();
                ppInfo.Colors= ConfigurationColorsGet(context, companyId, orgLevelIds);
                // Each history row gets its color by truncating a yield and finding the range that
                // holds it: YieldPSI 79.6 truncates to 79 and matches a psychometric range with
                // LimInf 70 and LimSup 79. No matching range gives null; two overlapping ranges
                // make SingleOrDefault throw. Interview yield is matched against the competence
                // (non-PSI) ranges.
                foreach (var item in ppInfo.Historic)
                {
                    item.ColorsPSI = ppInfo.Colors.Where(f => f.IsPSI && f.OrgLevelId == item.OrgLevelId).ToList();
                    item.ColorPSI = item.ColorsPSI.Where(f => f.LimInf <= Math.Truncate(item.YieldPSI) && f.LimSup >= Math.Truncate(item.YieldPSI)).Select(f => f.BackGroundColor).SingleOrDefault();
                    item.ColorsCOMP = ppInfo.Colors.Where(f => !f.IsPSI && f.OrgLevelId == item.OrgLevelId).ToList();
                    item.ColorCOMP = item.ColorsCOMP.Where(f => f.LimInf <= Math.Truncate(item.YieldCOMP) && f.LimSup >= Math.Truncate(item.YieldCOMP)).Select(f => f.BackGroundColor).SingleOrDefault();
                    item.ColorInterview = item.ColorsCOMP.Where(f => f.LimInf <= Math.Truncate(item.YieldInterview) && f.LimSup >= Math.Truncate(item.YieldInterview)).Select(f => f.BackGroundColor).SingleOrDefault();
                }
                // The indicators are the history row for the requested process; when none exists
                // an empty row is used, with an empty ColorsCOMP list so callers can enumerate it.
                ppInfo.Indicators = ppInfo.Historic.Where(f => f.PersonProcessId == personProcessId).SingleOrDefault() ?? new PersonHistoric() { ColorsCOMP= new List<ConfigColor>() };
                ppInfo.LinkedDocuments = LinkedDocuments(context, languageId);
                ppInfo.PersonLinkedDocuments = PersonLinkedDocuments(context, personId, languageId, 0);
            }

            return ppInfo;
        }

        /// <summary>
        /// True only when the user is active and that user's person has the normalization-report
        /// flag set.
        /// </summary>
        private static bool GetNormalizationReportEnabled(Entities context, int userId)
        {
            return context.Usuario.Join(context.Persona,
                u => u.id_persona,
                p => p.id_persona,
                (u, p) => new { u, p })
                    .Where(f => f.u.id_usuario == userId
                        && f.u.bit_activo == true
                        && f.p.bit_reporte_normalizacion == true)
                    .Select(f => 1)
                    .Any();
        }

        /// <summary>
        /// Opens a context for the context-taking test list query.
        /// </summary>
        public static List<PersonProcessTest> PersonProcessTestList(int companyId, long personProcessId)
        {
            using (var context = new Entities())
            {
                return PersonProcessTestListPriv(context, companyId, personProcessId);
            }
        }

        /// <summary>
        /// Opens a context for the context-taking overload of the same name.
        /// </summary>
        internal static List<PersonProcessTest> PersonProcessTestCompleted(long personProcessId)
        {
            using (var context = new Entities())
            {
                return PersonProcessTestCompleted(context, personProcessId);
            }
        }

        /// <summary>
        /// True only when the process has a bilingual row whose flag is true; no row or a null flag
        /// gives false, and several rows make SingleOrDefault throw.
        /// </summary>
        private static bool isRequiredInEnglish(Entities context, long personProcessId)
        {
            return context.Persona_Proceso_Bilingue.Where(p => p.id_persona_proceso == personProcessId).Select(p => p.bilingue).SingleOrDefault() ?? false;
        }

        /// <summary>
        /// Assigns one more test to a person-process: creates an Examen_persona and then the
        /// Persona_Proceso_Examen row linking it.
        /// </summary>
        private static void AdditionalTestInsert(Entities context, long personProcessId, int testId)
        {
            // The questionnaire used is the test's one with useCleaverOperario false; when there
            // is none, id 0 is stored.
            var qrySection = context.Cuestionario.Where(C => C.id_prueba == testId && C.useCleaverOperario == false).Select(C => new { C.id_cuestionario }).SingleOrDefault();

            var sectionId = qrySection != null ? qrySection.id_cuestionario : 0;

            var examen = new Examen_persona();
            examen.id_cuestionario = sectionId;
            examen.fecha_programacion = DateTime.Now;
            examen.completada = false;
            examen.activa = true;
            examen.veces_contestado = 0;
            // Every test except DISC starts in interactive mode.
            examen.interactive = testId != (int)TestEnum.DISC;
            examen.calculado = false;
            examen.contador_ediciones = 0;
            context.Examen_persona.Add(examen);
            // The first save is needed so the database assigns id_examen_persona, which the link
            // row below must reference.
            context.SaveChanges();
            var examenId = examen.id_examen_persona;

            var personaProcesoExamen = new Persona_Proceso_Examen();
            personaProcesoExamen.id_persona_proceso = (int)personProcessId;
            personaProcesoExamen.id_examen_persona = examenId;
            personaProcesoExamen.fecha_registro = DateTime.Now;
            personaProcesoExamen.bit_retomado = false;
            context.Persona_Proceso_Examen.Add(personaProcesoExamen);
            context.SaveChanges();
        }

        /// <summary>
        /// Removes a test from a person-process only while nothing of it has been answered. Returns
        /// false when the link does not exist or when any answered section or answer row exists,
        /// true after removal.
        /// </summary>
        public static bool DropAssignedTest(int companyId, long personProcessId, long examId)
        {   
            using (var context = new Entities())
            {
                if (context.Persona_Proceso_Examen.Any(f => f.id_persona_proceso == personProcessId && f.id_examen_persona == examId))
                {
                    var testId = context.Examen_persona.
                        Join(context.Cuestionario,
                            e => e.id_cuestionario,
                            c => c.id_cuestionario,
                            (e, c) => new { e, c }).Where(f => f.e.id_examen_persona == examId).Select(f => f.c.id_prueba).Single();
                    if (context.Examen_Seccion_Contestada.Any(f => f.id_examen_persona == examId)
                        || context.Respuestas_examen_persona.Any(f => f.id_examen_persona == examId)
                    ){
                        return false;
                    }

                    // The link row and, below, the exam itself are removed in one SaveChanges, so
                    // either both deletions are written or neither is.
                    var personProcessExam = context.Persona_Proceso_Examen.Single(f => f.id_persona_proceso == personProcessId && f.id_examen_persona == examId);
                    context.Persona_Proceso_Examen.Remove(personProcessExam);

                    var examPerson = context.Examen_persona.Single(f => f.id_examen_persona == examId);
                    // The Examen_persona row is deleted only when it has never been answered and
                    // is not completed; otherwise only the link goes.
                    if(examPerson.veces_contestado == 0 && examPerson.completada == false)
                    {
                        context.Examen_persona.Remove(examPerson);
                    }

                    context.SaveChanges();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Loads active color ranges for the given organizational levels. With a central corporate
        /// schema the company id comes from the Corporativo table, which must hold exactly one row
        /// for Single to succeed; otherwise the caller's company is used.
        /// </summary>
        private static List<ConfigColor> ConfigurationColorsGet(Entities context, int companyId, int[] orgLevelIds)
        {
            var companyID = BaseModel.CentralSchemaCorp ? context.Corporativo.Select(f => f.id_empresa).Single() : companyId;

            return context.Rango_Color.
                Join(context.Color_Detalle,
                rc => rc.id_rango_color,
                cd => cd.id_rango_color,
                (rc, cd) => new { rc, cd }).Where(f => f.rc.bit_activo == true && f.rc.id_empresa == companyID && orgLevelIds.Contains((int)f.rc.id_nivel_organizacional) ).
                Select(f => new ConfigColor()
                {
                    IsPSI = f.rc.bit_psicometria??false,
                    OrgLevelId = (int)f.rc.id_nivel_organizacional,
                    LimInf = f.cd.lim_inf??0,
                    LimSup = f.cd.lim_sup??0,
                    BackGroundColor = f.cd.color,
                    FontColor = f.cd.colorLetra,
                    Name = f.cd.nombre,
                    Desc = f.cd.descripcion
                }).ToList();
        }

        /// <summary>
        /// Switches an exam between interactive and non-interactive presentation, allowed only
        /// while the exam is active and has never been answered. Otherwise the exam is left as is,
        /// a message is set and IsSuccess is not set.
        /// </summary>
        public static ProcessResult UpdateFormToPresentTheTest(long examId, bool isInteractive)
        {
            var result = new ProcessResult();
            using (var context = new Entities())
            {
                var examen = context.Examen_persona.  SingleOrDefault(f => f.id_examen_persona == examId && f.activa == true && f.veces_contestado == 0);
                if (examen != null)
                {
                    examen.interactive = isInteractive;
                    context.SaveChanges();
                    result.IsSuccess = true;
                }
                else
                {
                    result.Msg = "El examen no esta activo o ya ha sido contestado";
                }
            }
            return result;
        }

        /// <summary>
        /// Lists the linkable document types of the CENEVAL and BUSINESS_MATH kinds, titled in the
        /// given language; Selected carries the bit_vigencia flag, with null read as false.
        /// </summary>
        private static List<SelectListItem> LinkedDocuments(Entities context, int languageId)
        {
            var docsTypes = new int[] { (int)DocLinkedType.CENEVAL, (int)DocLinkedType.BUSINESS_MATH };
            var docs = new List<SelectListItem>();
            docs = context.Documento_Vinculado.Join(context.Texto_idioma,
                dv => dv.id_texto,
                ti => ti.id_texto,
                (dv, ti) => new { dv, ti })
                    .Where(f => docsTypes.Contains((int)f.dv.id_tipo_documento) && f.ti.id_idioma == languageId)
                    .OrderBy(f => f.dv.id_tipo_documento).ThenBy(f => f.dv.orden)
                    .Select(f => new SelectListItem
            {
                Value = f.dv.id_documento_vinculado.ToString(),
                Text = f.ti.texto,
                Selected = f.dv.bit_vigencia??false
            }).ToList();

            // Titles are stored encrypted, so they are decrypted in memory after the query, since
            // a .NET method cannot be translated into SQL.
            foreach (var item in docs)
            {
                item.Text = Encryption.Decrypt(item.Text);
            }

            // The final sort is by decrypted title; OrderBy is stable, so equal titles keep the
            // type-then-orden sequence from the query.
            return docs.OrderBy(p=>p.Text).ToList();
        }

        /// <summary>
        /// Returns one of the person's linked documents by its id, or null when it is not found;
        /// passing the id as the last argument narrows the list query to it.
        /// </summary>
        public static PersonLinkedDocument PersonLinkedDocument(int personId, int documentId, int languageId)
        {
            using (var context = new Entities())
            {
                return PersonLinkedDocuments(context, personId, languageId, documentId).SingleOrDefault();
            }
        }

        /// <summary>
        /// Deletes a person's linked document unless it is shared with users. The document must
        /// belong to a person of the given company; otherwise it is reported as no longer existing.
        /// </summary>
        public static ProcessResult PersonLinkedDocumentDrop(int documentId, int companyId)
        {
            var result = new ProcessResult();

            using (var context = new Entities())
            {
                if (context.Persona_Usuario_documentos.Any(f => f.id_documento == documentId))
                {
                    result.Msg = "El documento esta compartido";
                }
                else
                {
                    var docPerson = context.Documento_Vinculado_Persona.SingleOrDefault(f => f.id_documento == documentId && context.Persona.Any(p => p.id_persona == f.id_persona && p.id_empresa == companyId));
                    if (docPerson == null)
                    {
                        result.Msg = "El documento ya no existe";
                    }
                    else
                    {
                        context.Documento_Vinculado_Persona.Remove(docPerson);
                        context.SaveChanges();
                        result.IsSuccess = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Saves a person's linked document and returns it as re-read from the database.
        /// </summary>
        public static PersonLinkedDocument PersonLinkedDocumentIns(PersonLinkedDocument model, int languageId, int companyId)
        {
            using (var context = new Entities())
            {
                // An active document with this id, of a person of the caller's company, is updated
                // in place. Otherwise a new row is prepared below.
                var docPerson = context.Documento_Vinculado_Persona.SingleOrDefault(f => f.id_documento == model.DocumentId && f.bit_activo == true && context.Persona.Any(p => p.id_persona == f.id_persona && p.id_empresa == companyId));
                if (docPerson == null)
                {
                    docPerson = new Documento_Vinculado_Persona()
                    {
                        id_persona = model.PersonId,
                        id_documento_vinculado = model.LinkedDocumentId,
                        fecha_registro = DateTime.Now
                    };

                    // A new document replaces the person's active one of the same type: the old
                    // row is deactivated in the same save, keeping at most one active document per
                    // person and type.
                    var previousDoc = context.Documento_Vinculado_Persona.SingleOrDefault(f => f.id_documento_vinculado == model.LinkedDocumentId && f.id_persona == model.PersonId && f.bit_activo == true);
                    if (previousDoc != null)
                    {
                        previousDoc.bit_activo = false;
                    }

                }
                // The expiry date must be "dd/MM/yy", so "05/11/24" is 5 November 2024; an empty
                // value stores BaseModel.MaxDate, meaning it never expires.
                docPerson.fecha_vigencia = !string.IsNullOrEmpty(model.ExpireDateStr) ? DateTime.ParseExact(model.ExpireDateStr, "dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture) : BaseModel.MaxDate;
                // An empty upload keeps the file already stored; FileData must not be null because
                // its Length is read.
                if (model.FileData.Length > 0)
                {
                    docPerson.archivo_binario = model.FileData;
                    docPerson.nombre_archivo = model.FileName;
                }
                docPerson.bit_activo = true;
                // An id of 0 marks a row not yet in the database, so only new rows are added;
                // existing ones are tracked and saved as changed.
                if (docPerson.id_documento == 0)
                {
                    context.Documento_Vinculado_Persona.Add(docPerson);
                }
                context.SaveChanges();

                // After the save the new row has its generated id, which is used to read it back
                // with its language text; First throws if the list query does not return it.
                return PersonLinkedDocuments(context, model.PersonId, languageId, docPerson.id_documento).First();
            }
        }

        /// <summary>
        /// Returns the stored file bytes, or null when the document does not exist or belongs to a
        /// person of another company.
        /// </summary>
        public static byte[] PersonLinkedDocumentGetData(int documentId, int companyId)
        {
            using (var context = new Entities())
            {
                return context.Documento_Vinculado_Persona.Where(f => f.id_documento == documentId && context.Persona.Any(p => p.id_persona == f.id_persona && p.id_empresa == companyId)).Select(f => f.archivo_binario).SingleOrDefault();
            }
        }

        /// <summary>
        /// Replaces the person's photo and then records the updated person in the history. Single
        /// throws when the person is not in the company, so nothing is saved in that case.
        /// </summary>
        internal static void UpdatePersonPhoto(int personId, byte[] data, int companyId)
        {
            using (var context = new Entities())
            {
                var person= context.Persona.Single(f => f.id_persona == personId && f.id_empresa == companyId);
                person.fotografia = data;
                context.SaveChanges();
                ProcessModel.UpdateHistoryPerson(person);
            }
        }

        /// <summary>
        /// True when no non-deleted person in the company uses this personal identifier; a null
        /// eliminado counts as not deleted.
        /// </summary>
        public static bool ValidateIdentifier(string identifier, int companyId)
        {
            using (var context = new Entities())
            {
                return !context.Persona.Where(P => P.identificador_personal == (identifier) && (P.eliminado == null || P.eliminado == false) && P.id_empresa == companyId).Any();

            }
        }

        /// <summary>
        /// True when no non-deleted person in the company has a user with this login. Logins are
        /// compared in encrypted form, so the check relies on Encrypt giving the same text for the
        /// same input.
        /// </summary>
        public static bool ValidateLogin(string identifier, int companyId)
        {
            string login = Encryption.Encrypt(identifier);
            using (var context = new Entities())
            {
                return !context.Usuario.
                    Join(context.Persona,
                    U => U.id_persona,
                    P => P.id_persona,
                    (U, P) => new { U, P })
                    .Where(f => f.U.login == login && (f.P.eliminado==null || f.P.eliminado==false) && f.P.id_empresa == companyId)
                    .Select(f=>f.P)
                    .Any();
            }
        }

        

        /// <summary>
        /// Changes the job position of the given processes through the ProcesosPuestoUpd procedure,
        /// which is given a 20-minute command timeout. Success is a RESULTADO of "ok", and ENVIO
        /// becomes the message; First throws if the procedure returns no row.
        /// </summary>
        public static ProcessResult UpdateJob(string personProcessId, int jobPosition, int companyId, bool bilingue)
        {
            var result = new ProcessResult();
            using (var context = new Entities())
            {
                context.Database.CommandTimeout = 20 * 60; //20 minutes
                var qryR = context.ProcesosPuestoUpd(personProcessId, jobPosition, companyId, bilingue).First();
                result.IsSuccess = qryR.RESULTADO == "ok";
                result.Msg = qryR.ENVIO;
            }
            return result;
        }

        /// <summary>
        /// Lists the language catalog, each language named in the requested language; languages
        /// without such a text are left out.
        /// </summary>
        public static List<Catalog> GetLanguages(int LanguageId)
        {
            using (var context = new Entities())
            {
                return context.Idioma_Catalogo.Join(context.Texto_idioma,
                    I => I.id_texto,
                    T => T.id_texto,
                    (I, T) => new { I, T })
                    .Where(f => f.T.id_idioma == (LanguageId))
                    .Select(f => new Catalog()
                    {
                        Id = f.I.id_idioma,
                        Text = f.T.texto
                    }).ToList();
            }
        }

        /// <summary>
        /// Lists marital statuses named in the requested language, joined through
        /// id_texto_descripcion.
        /// </summary>
        public static List<Catalog> GetMarritageStatus(int LanguageId)
        {
            using (var context = new Entities())
            {
                return context.Estado_Civil.Join(context.Texto_idioma,
                    E => E.id_texto_descripcion,
                    T => T.id_texto,
                    (E, T) => new { E, T })
                    .Where(f => f.T.id_idioma == (LanguageId))
                    .Select(f => new Catalog()
                    {
                        Id = f.E.id_estado_civil,
                        Text = f.T.texto
                    }).ToList();

            }
        }

        /// <summary>
        /// Lists nationalities named in the requested language, sorted by name.
        /// </summary>
        public static List<Catalog> GetNationalityCatalog(int LanguageId)
        {
            using (var context = new Entities())
            {
                return context.Nacionalidad.Join(context.Texto_idioma,
                    N => N.id_texto_nacionalidad,
                    T => T.id_texto,
                    (N, T) => new { N, T })
                    .Where(f => f.T.id_idioma == (LanguageId))
                    .Select(f => new Catalog()
                    {
                        Id = f.N.Id_Nacionalidad,
                        Text = f.T.texto
                    }).OrderBy(o=>o.Text).ToList();

            }
        }

        /// <summary>
        /// Lists universities once per distinct name, sorted. When several rows share a name, the
        /// id comes from one of them, with no ordering fixing which.
        /// </summary>
        public static List<Catalog> GetUniversityCatalog()
        {
            using (var context = new Entities())
            {
                return context.Universidades.GroupBy(U => U.nombre_universidad).Select(grp => new Catalog()
                {
                    Id = grp.FirstOrDefault().id_universidad,
                    Text = grp.Key
                }).OrderBy(o=>o.Text).ToList();

            }
        }

        /// <summary>
        /// Lists schooling levels named in the requested language.
        /// </summary>
        public static List<Catalog> GetSchoolarshipCatalog(int LanguageId)
        {
            using (var context = new Entities())
            {
                return context.Escolaridad.Join(context.Texto_idioma,
                    E => E.id_texto_esc,
                    T => T.id_texto,
                    (E, T) => new { E, T })
                    .Where(f => f.T.id_idioma == (LanguageId))
                    .Select(f => new Catalog()
                    {
                        Id = f.E.id_escolaridad,
                        Text = f.T.texto
                    }).ToList();

            }
        }

        /// <summary>
        /// Lists careers named in the requested language, sorted by name.
        /// </summary>
        public static List<Catalog> GetCareerCatalog(int LanguageId)
        {
            using (var context = new Entities())
            {
                return context.Carreras.Join(context.Texto_idioma,
                    C => C.id_texto,
                    T => T.id_texto,
                    (C, T) => new { C, T })
                    .Where(f => f.T.id_idioma == (LanguageId))
                    .Select(f => new Catalog()
                    {
                        Id = f.C.id_carrera,
                        Text = f.T.texto
                    }).OrderBy(p=> p.Text).ToList();

            }
        }

        /// <summary>
        /// Deletes a linked document by id unless it is shared with users, with the same messages
        /// as PersonLinkedDocumentDrop.
        /// </summary>
        public static ProcessResult PersonInterviewsCompetenceDrop(int documentId)
        {
            var result = new ProcessResult();

            using (var context = new Entities())
            {
                if (context.Persona_Usuario_documentos.Any(f => f.id_documento == documentId))
                {
                    result.Msg = "El documento esta compartido";
                }
                else
                {
                    var docPerson = context.Documento_Vinculado_Persona.SingleOrDefault(f => f.id_documento == documentId);
                    if (docPerson == null)
                    {
                        result.Msg = "El documento ya no existe";
                    }
                    else
                    {
                        context.Documento_Vinculado_Persona.Remove(docPerson);
                        context.SaveChanges();
                        result.IsSuccess = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Makes sure the interviewer has a valid interview for the process with the given
        /// competences, then returns the refreshed profile read through the same context.
        /// </summary>
        public static PersonProfile PersonInterviewCompetenceIns(long personProcessId, int interviewPersonId, int[] comps, int languageId)
        {
           using (var context = new Entities())
            {
                RegisterOrUpdateInterview(context, personProcessId, interviewPersonId, comps);

                return PersonProfileGet(context, personProcessId, languageId);
           }
        }

        /// <summary>
        /// Removes one interview competence row, and the whole interview once it has no competence
        /// rows left, inside a transaction.
        /// </summary>
        public static int DeleteCompetence(int comps)
        {
            int personId = 0;
            using (var context = new Entities())
            {
                using (var transaction = context.Database.BeginTransaction())
                {
                    try
                    {
                        // The interview id is read before the delete, since the competence row
                        // that holds it is about to be removed.
                        var qryEntrevista = (from e in context.Entrevista_VarCompetencias where comps == e.id_entrevista_competencia select e.id_entrevista).Distinct().Select(n => (int)n);
                        var original = (qryEntrevista).SingleOrDefault();

                        // Only rows not yet evaluated are removed; an evaluated competence stays,
                        // and so does its interview.
                        var eliminarEntrevista_VarCompetencias = (from e in context.Entrevista_VarCompetencias where comps == e.id_entrevista_competencia && e.bit_evaluada == false select e).ToList();

                        context.Entrevista_VarCompetencias.RemoveRange(eliminarEntrevista_VarCompetencias);
                        context.SaveChanges();

                        var qry = (from e in context.Entrevista where e.id_entrevista == original select e).SingleOrDefault();

                        var pproceso = (from e in context.Persona_Proceso_Entrevista where e.id_entrevista == original select e).SingleOrDefault();

                        // When nothing is left on the interview, its process link and the
                        // interview itself are removed, and the person id is returned; while
                        // competences remain the result is 0.
                        if ((from ev in context.Entrevista_VarCompetencias where ev.id_entrevista == original select ev).Count() == 0)
                        {
                            personId = qry.id_persona;
                            context.Persona_Proceso_Entrevista.Remove(pproceso);
                            context.Entrevista.Remove(qry);
                            context.SaveChanges();
                        }
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                    }
                }
            }
            return personId;
        }

        /// <summary>
        /// Finds the interviewer's valid interview for this process, or creates one and links it to
        /// the process, then adds the competences.
        /// </summary>
        private static void RegisterOrUpdateInterview(Entities context, long personProcessId, int personId, int[] comps)
        {
            var qryInterview = context.Persona_Proceso_Entrevista.Join(context.Entrevista,
                ppe => ppe.id_entrevista,
                e => e.id_entrevista,
                (ppe, e) => new { ppe, e }).Where(f => f.ppe.id_persona_proceso == personProcessId && f.e.id_persona== personId && f.e.bit_invalido==false)
                .Select(f => f.e);
            var interview = qryInterview.SingleOrDefault();
            if (interview == null)
            {
                interview = new Entrevista
                {
                    id_persona = personId,
                    fecha_creacion = DateTime.Now,
                    fecha_programada = DateTime.Now,
                    bit_invalido = false,
                    bit_activo = true
                };
            }
            // The dashboard flag is set on both new and existing interviews, so reusing an
            // interview also marks it.
            interview.bit_dashboard = true;

            // The new interview is saved first so its generated id can be used in the link row and
            // by the competence rows.
            if (interview.id_entrevista == 0)
            {
                context.Entrevista.Add(interview);
                context.SaveChanges();
                context.Persona_Proceso_Entrevista.Add(new Persona_Proceso_Entrevista
                {
                    id_persona_proceso = (int)personProcessId,
                    id_entrevista = interview.id_entrevista,
                    fecha_registro = DateTime.Now
                });
            }
            context.SaveChanges();
            RegisterOrUpdateInterviewCompetences(context, interview.id_entrevista, comps);
        }

        /// <summary>
        /// Adds each competence in comps that the interview does not have yet; competences already
        /// stored, or not in comps, are left untouched.
        /// </summary>
        private static void RegisterOrUpdateInterviewCompetences(Entities context, int interviewId, int[] comps)
        {
            var qryComp = context.Entrevista_VarCompetencias.
                Where(f => f.id_entrevista == interviewId && comps.Contains(f.id_var_competencia)).
                Select(f => f.id_var_competencia);
            // Stored ids are read once before the loop, so an id repeated in comps is added once
            // per repetition.
            var storeComps = qryComp.ToArray();

            foreach (var item in comps)
            {
                if (!storeComps.Contains(item))
                {
                    context.Entrevista_VarCompetencias.Add(new Entrevista_VarCompetencias
                    {
                        id_var_competencia = item,
                        id_entrevista = interviewId,
                        bit_evaluada = false,
                        fecha_actualizacion = DateTime.Now
                    });
                    context.SaveChanges();
                }
            }


        }

        /// <summary>
        /// Adds a language to a person unless that pair already exists. A score is stored when
        /// given; otherwise the percentage is stored with EsPorcentaje true, which is also the case
        /// when both are null.
        /// </summary>
        public static ProcessResult AddNewLanguage(int PersonId, int LanguageId, int? Puntaje, int? Percentage)
        {
            using (var context = new Entities())
            {
                if (context.Idioma_Persona.Any(a => a.id_idioma == LanguageId && a.id_persona == PersonId))
                {
                    return new ProcessResult(false, "El idioma ya se encuentra registrado.");
                }
                else
                {
                    var model = new Idioma_Persona();
                    model.id_idioma = LanguageId;
                    model.id_persona = PersonId;
                    model.EsNativo = false;

                    if (Puntaje != null)
                    {
                        model.puntaje = Puntaje;
                        model.EsPorcentaje = false;
                    }
                    else
                    {
                        model.puntaje = Percentage;
                        model.EsPorcentaje = true;
                    }

                    context.Idioma_Persona.Add(model);
                    context.SaveChanges();
                    return new ProcessResult(true, "Cambios guardados con éxito");
                }

            }
        }

        /// <summary>
        /// Removes a person's language; the pair must exist, since removing a null entity throws.
        /// </summary>
        public static ProcessResult DeleteLanguage(int PersonId, int LanguageId)
        {
            using (var context = new Entities())
            {
                var data = context.Idioma_Persona.Where(w => w.id_persona == PersonId && w.id_idioma == LanguageId).FirstOrDefault();
                context.Idioma_Persona.Remove(data);
                context.SaveChanges();
                return new ProcessResult(true, "Cambios guardados con éxito");
            }
        }

        /// <summary>
        /// Creates or updates a short registration link and returns its full URL, id and language.
        /// </summary>
        public static ShortUrlResult RegisterOrUpdateShortUrl(VM_ShortUrl model)
        {
            ShortURL shortUrl = new ShortURL();
            string baseUrl = string.Empty;

            using (var context = new Entities())
            {
                //Actualizar
                shortUrl = context.ShortURL.Where(f => f.id == model.idUrl).SingleOrDefault();

                if (shortUrl == null)
                {
                    shortUrl = new ShortURL();
                }
                // The folder (vacancy) id comes from txtfolders unless it is empty or "0", in
                // which case FolderIdAdd is used; any other text must parse as an integer or
                // Int32.Parse throws.
                shortUrl.id_vacante = string.IsNullOrEmpty(model.txtfolders) ? model.FolderIdAdd : (model.txtfolders == "0" ? model.FolderIdAdd : Int32.Parse(model.txtfolders));
                shortUrl.nombre = model.nameU;
                shortUrl.pruebas_adicionales = model.SelectedTestsProgramU;
                shortUrl.id_puesto = model.JobPositionId;
                shortUrl.id_empresa = model.CompanyId;
                shortUrl.id_lenguaje = model.LanguageId;
                shortUrl.id_usuario = model.UserId;
                shortUrl.bit_Evidencia = model.EvidenceU;
                shortUrl.bit_EvidenciaReq = model.EvidenceReqU;
                shortUrl.bit_Interno = model.interno;


                // Si no existe el registro lo insertamos
                if (shortUrl.id == 0)
                {
                    shortUrl.guid_url = Guid.NewGuid().ToString();
                    context.ShortURL.Add(shortUrl);
                }

                context.SaveChanges();
                // The configured URL row must exist. Its "Login" part is replaced with
                // "AddPersonalInformation/" and the GUID appended, so ".../Account/Login" becomes
                // ".../Account/AddPersonalInformation/" followed by the GUID.
                baseUrl = context.ConfiguracionUrlApp.Where(h => h.Nombre == "PYXOOMHELPER").SingleOrDefault().URL;
            }

            return new ShortUrlResult(true,baseUrl.Replace("Login", "AddPersonalInformation/") + shortUrl.guid_url, shortUrl.id, (int)shortUrl.id_lenguaje);
        }

        /// <summary>
        /// Returns a job position with its name in the requested language, falling back to the
        /// stored name when there is no text; the SelectMany with DefaultIfEmpty is a left join.
        /// </summary>
        public static Puesto getJobPosition(int idjobPosition, int languageId)
        {
            using (var context = new Entities())
            {
                return context.Puesto.
                    SelectMany(j => context.Texto_idioma.Where(ti => ti.id_texto == j.id_texto && ti.id_idioma == languageId).DefaultIfEmpty(), (j, ti) => new { j, ti }).
                    Where(h => h.j.id_puesto == idjobPosition).
                    Select(p => new{
                        id_puesto = p.j.id_puesto,
                        codigo = p.j.codigo,
                        nombre = ( p.ti.texto == null ? p.j.nombre : p.ti.texto) }).
                    ToList().
                    Select(p => new Puesto
                    {
                        id_puesto = p.id_puesto,
                        codigo = p.codigo,
                        nombre = p.nombre
                    }).SingleOrDefault();

            }
        }

        /// <summary>
        /// Returns the test's abbreviation, decrypted name and code name; an id of 0 or less
        /// returns an empty TestsProfile.
        /// </summary>
        public static TestsProfile GetTest(int idTest)
        {
            var test = new TestsProfile();
            using (var context = new Entities())
            {

                if (idTest > 0)
                {
                    test = context.Prueba.Where(p => p.id_prueba == idTest).
                                    Select(p => new TestsProfile
                                    {
                                        abreviatura = p.abreviatura,
                                        nombre = p.nombre
                                    }).SingleOrDefault();

                    // The test must exist, and its abbreviation must be the exact name of a
                    // TestEnum member, or Enum.Parse throws.
                    test.nombre = Encryption.Decrypt(test.nombre);
                    test.CodeName= TestAbrDictionary.GetAbr((TestEnum)Enum.Parse(typeof(TestEnum), test.abreviatura), true);

                    return test;
                }
            }
            return test;
        }

        /// <summary>
        /// Lists the company's short links with guid_url rewritten into full URLs. The rewrite
        /// happens after the context's last query and nothing is saved, so the stored GUIDs stay
        /// unchanged.
        /// </summary>
        public static List<ShortURL> getShortUrlList(int companyId)
        {
            List<ShortURL> shortUrlList = new List<ShortURL>();

            using (var context = new Entities())
            {


                var qry = context.ShortURL.Where(sr => sr.id_empresa == companyId);
                if (qry != null)
                {
                    shortUrlList = qry.ToList();
                }

                var baseUrl = context.ConfiguracionUrlApp.Where(h => h.Nombre == "PYXOOMHELPER").SingleOrDefault().URL;

                foreach (var g in shortUrlList)
                {
                    g.guid_url = baseUrl.Replace("Login", "AddPersonalInformation/") + g.guid_url;
                }

                return shortUrlList;
            }

        }

        /// <summary>
        /// Returns 5 when a job position with this id exists and 4 otherwise; a null id matches no
        /// position.
        /// </summary>
        public static int ExistPuesto(int? intPuesto)
        {
            using (var context = new Entities())
            {
                var qry = context.Puesto.Where(pt => pt.id_puesto == intPuesto);
                if ((from pt in qry select new {
                    id_puesto = (int?)pt.id_puesto
                }).ToList().Count() > 0)
                {
                    return 5;
                }

                return 4;
            }

        }
    }
}
