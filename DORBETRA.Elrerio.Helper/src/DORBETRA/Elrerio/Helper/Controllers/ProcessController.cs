/*
 * Serves the candidate-process screens: Index builds the search page, GetData and
 * GetAllPersonProcess feed its grid, and the other actions work on selected person-process
 * records. Most of them receive ids packed into one pipe-separated string and hand parsing and
 * storage to static model classes. The three mail senders share one flow: load the company's mail
 * configuration and a recipient list, fill per-recipient placeholders, and send one message per
 * eligible item. CalculateCompetences, SendMailInteractive and SendMailShareInfo are also called
 * from other actions, which discard their JsonResult. Company, user and language come from the
 * inherited Identity unless a request supplies its own company id.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.Models.Configuration;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Entities;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using DORBETRA.Elrerio.Helper.Extensions;
using System.Data.SqlClient;

namespace DORBETRA.Elrerio.Helper.Controllers
{
    /// <summary>
    /// Actions scope their queries with Identity.CompanyId; GetData, GetAllPersonProcess and
    /// SendMailInteractiveShortUrl are the exceptions, taking the company from the request when one
    /// is given.
    /// </summary>
    [SessionExpire]
    public class ProcessController : BaseController
    {
        // GET: Processs
        public ActionResult Index()
        {
            // Fills every search drop-down and the ViewBag flags the view reads. Every list binds
            // value/text to ItemId/TextId except the vacancy list, which binds
            // id_vacante/observacion.
            SearchViewModel model = new SearchViewModel();

            // DropDownList para las carreras
            SelectList careerList = new SelectList(ProcessModel.GetCarrer(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para el puesto / vacante
            SelectList jobPositionList = new SelectList(ProcessModel.GetJobPosition(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para el nivel educativo
            SelectList universityList = new SelectList(ProcessModel.GetUniversity(Identity.CompanyId), "ItemId", "TextId");

            // DropDownList para el status del candidato
            SelectList StatusPersonList = new SelectList(ProcessModel.GetStatusPerson(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para los niveles que ocupan los candidatos
            SelectList LevelOrgList = new SelectList(ProcessModel.GetLevels(Identity.CompanyId), "ItemId", "TextId");

            // DropDownList para el status del proceso
            SelectList StatusProcessList = new SelectList(ProcessModel.GetStatusProcess(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para los segmentos
            SelectList ListSegments = new SelectList(ProcessModel.GetSegents(Identity.CompanyId), "ItemId", "TextId");

            //DropDownList de las empresas
            SelectList companyList = new SelectList(ProcessModel.GetCompanies(ProcessModel.GetIdCorporativoByEmpresa(Identity.CompanyId), Identity.CompanyId), "ItemId", "TextId");

            //DropDownList para las vacantes
            SelectList Vacancy = new SelectList(FolderModel.GetVacancies(Identity.CompanyId, null, null, Identity.UserId, false, true, null, Identity.CompanyId.ToString()), "id_vacante", "observacion");

            // The job/level/segment data is stored raw, not wrapped in a SelectList like the other
            // catalogs.
            model.jobLevelSegList = ProcessModel.getJobsLevelSeg(Identity.CompanyId);
            model.carrerList = careerList;
            model.jobPositionList = jobPositionList;
            model.universityList = universityList;
            model.StatusPersonList = StatusPersonList;
            model.LevelOrgList = LevelOrgList;
            model.StatusProcessList = StatusProcessList;
            model.ListSegments = ListSegments;
            model.companyList = companyList;
            model.Vacancy = Vacancy;

            // The folder list here uses the same call as GetFolderList, which later reshapes it
            // for the tree control.
            int UserId = Identity.UserId;
            ViewBag.Folders = FolderModel.FolderListGet(Identity.CompanyId, UserId, true);
            ViewBag.Sections = MassiveReportModel.GetSectionsString(Identity.CompanyId, Identity.UserId, Identity.LanguageId);
            ViewBag.IsCorporate = Identity.IsCorporate;
            ViewBag.Company = Identity.CompanyId;
            ViewBag.MaxPeopleAllowedToSelect = ProcessModel.GetMaxPeopleAllowed;
            ViewBag.MaxPeopleComparativeCompetencesAllowedToSelect = ProcessModel.MaxPeopleComparativeCompetencesAllowedToSelect;
            // Collaborator mode is on only when the role code is exactly "SP".
            ViewBag.IsCollaborator = Identity.Rol == "SP" ? true : false;
            // Sent as text, so the view compares the string "True"/"False" rather than a boolean.
            ViewBag.IsHTTPS = IsSSL.ToString();
            return View(model);
        }

        public PartialViewResult SearchPeopleQuick(string searchQuick)
        {
            List<PeopleViewModel> ppl = new List<PeopleViewModel>();
            ppl.Add(new PeopleViewModel() { Critic = true, Photo = new byte[0], Name = "Mario 'Relámpago' Soto", PersonProcessId = 1, JobPosition = "CRM", YieldPsi = 84, YieldComp = 88, YieldInt = 93, StatusPerson = "Contratado", Percepcion = 4 });
            return PartialView("_TablePeople", ppl);
        }

        /// <summary>
        /// Paged grid source. The client's filter JSON arrives in search; page and rows are the
        /// grid's 1-based page number and page size.
        /// </summary>
        public JsonResult GetData(string search, string sidx, string sord, int page, int rows)
        {
            List<PeopleViewModel> people = new List<PeopleViewModel>();
            FilterProcess filter = JsonConvert.DeserializeObject<FilterProcess>(search);
            // The filter's user id is always replaced with the signed-in user, whatever the client
            // sent.
            filter.userId = Identity.UserId;//Se agrega el id del le usuario
            int totalRows = 0;
            // A company id above zero in the filter overrides the session company; zero or
            // negative falls back to Identity.CompanyId.
            people = ProcessModel.GetPeople(filter, page, rows, filter.company > 0 ? filter.company : Identity.CompanyId, Identity.LanguageId, SQLKeyCode);
            // Every row carries the total match count, so only the first row is read for it. An
            // empty page leaves totalRows at 0.
            bool firstItem = true;
            foreach (PeopleViewModel person in people)
            {
                if (firstItem)
                {
                    totalRows = person.Rows;
                    firstItem = false;
                }

                // A stored photo becomes an inline base64 data URL, labelled as GIF whatever its
                // real format; a missing photo gets the placeholder image.
                if (person.Photo != null)
                {
                    string imgDataUrl = Convert.ToBase64String(person.Photo);
                    person.PhotoSrc = Url.Content(string.Format("data:image/gif;base64,{0}", imgDataUrl));
                }
                else
                {
                    person.PhotoSrc = Url.Content("~/Content/images/perfilEmpty.png");
                }
            }

            // Page count rounds up: 45 matches at 20 rows per page gives ceil(2.25) = 3. No
            // matches gives 0 pages and 0 records.
            var jsonData = new
            {
                total = Math.Ceiling((double)totalRows / (double)rows),
                page,
                records = totalRows,
                rows = people
            };

            var js = Json(jsonData, JsonRequestBehavior.AllowGet);
            // The limit is raised because inline photos can push the payload past the serializer's
            // default maximum length.
            js.MaxJsonLength = int.MaxValue;
            return js;
        }

        /// <summary>
        /// Returns the preview panel, plus a ViewBag flag saying whether the process's tests are
        /// complete.
        /// </summary>
        public PartialViewResult ViewPerson(int personProcessId)
        {
            PeopleViewModel model = ProcessModel.GetPreviewInfoPerson(personProcessId);
            ViewBag.CompleteTests = PersonModel.PersonProcessTestCompleted(personProcessId);
            return PartialView("_PersonPreview", model);
        }

        /// <summary>
        /// Lists the results of one person that can be chosen for sharing.
        /// </summary>
        public JsonResult DocumentToShared(int personId)
        {
            List<SharedResult> lstResult = ProcessModel.GetResultToShare(personId);
            return Json(lstResult, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Permite guardar los Id's de resultados seleccionados para ser compartidos
        /// </summary>
        /// <param name="idDocuments"></param>
        /// <param name="personId"></param>
        /// <param name="ppid"></param>
        /// <returns></returns>
        public JsonResult SaveShareResults(string idDocuments, int personId, int ppid)
        {
            // Any exception from the check, the save or the mail trigger collapses into the
            // ErrorSaveShare response.
            try
            {
                ProcessResult msgInfo = new ProcessResult(true, LngElrerioHelper.SuccessSaveShare);

                // The tests check uses the person-process id, but the selection is saved against
                // the person id.
                if (ProcessModel.HasTestsPersonProcess(ppid))
                {
                    // The selection is saved even when idDocuments is empty; that case skips the
                    // notification mail below.
                    ProcessModel.SaveShareResults(idDocuments, personId);
                    if (!string.IsNullOrEmpty(idDocuments))
                    {
                        // The share mail's JsonResult is ignored. SendMailShareInfo catches its
                        // own exceptions, so a mail failure still reports a successful save.
                        SendMailShareInfo(ppid.ToString());
                    }
                }
                else
                {
                    msgInfo.IsSuccess = false;
                    msgInfo.Msg = LngElrerioHelper.ErrorNotTests;
                }

                return Json(msgInfo, JsonRequestBehavior.AllowGet);
            }
            catch (Exception)
            {
                return Json(new ProcessResult(false, Language.LngElrerioHelper.ErrorSaveShare), JsonRequestBehavior.AllowGet);
            }
        }

        [HttpGet]
        public PartialViewResult _PersonMasive()
        {
            return PartialView();
        }

        /// <summary>
        /// Recalculates competence results for a pipe-separated list of person-process ids and
        /// reports one combined outcome.
        /// </summary>
        public JsonResult CalculateCompetences(string personProcessId)
        {
            var ids = ProcessModel.getArrayIds(personProcessId);
            List<int> error = new List<int>();//lista de procesos que no calcularon 
            List<int> success = new List<int>();//lista de procesos que se calcularon correctamente
            try
            {
                // The calculation company is resolved from the session company before the loop, so
                // every id is checked against the same company.
                int companyId = CorporativeModel.GetCompanyIdForCalculate(Identity.CompanyId);
                CompetencesModel model = new CompetencesModel();
                foreach (int id in ids)
                {
                    // Ids that fail CanCalculate are collected, not raised. An id is added to
                    // success before its calculation runs, so if the calculation throws, the whole
                    // request falls to the catch below.
                    if (model.CanCalculate(id, companyId))
                    {
                        success.Add(id);
                        model.CalculateCompetencesResults(id, companyId, false);//no se calculan automaticamente
                    }
                    else
                        error.Add(id);
                }
                // Outcome rules: some passed and some failed gives a partial success; all failed
                // gives failure. Everything else, including an empty id list, gives full success.
                // Example: ids 5 and 7 where only 5 can be calculated gives
                // SuccessCalculatePartial.
                if (error.Count > 0 && success.Count > 0)
                {
                    return Json(new ProcessResult(true, Language.LngElrerioHelper.SuccessCalculatePartial), JsonRequestBehavior.AllowGet);
                }
                else if (error.Count > 0 && success.Count == 0)
                {
                    return Json(new ProcessResult(false, Language.LngElrerioHelper.ErrorCalculateOne), JsonRequestBehavior.AllowGet);
                }
                else
                {
                    return Json(new ProcessResult(true, Language.LngElrerioHelper.SuccessCalculate), JsonRequestBehavior.AllowGet);
                }
            }
            catch (Exception ex)
            {
                // The exception text is read but not returned; the client only sees the generic
                // ErrorCalculate message.
                string error2 = ex.Message;
                return Json(new ProcessResult(false, Language.LngElrerioHelper.ErrorCalculate), JsonRequestBehavior.AllowGet);
            }
           
        }

        #region testing

        /// <summary>
        /// Returns every person-process matching the filter, not one page, packed as parallel
        /// pipe-terminated strings.
        /// </summary>
        public JsonResult GetAllPersonProcess(string search)
        {
            List<PeopleViewModel> people = new List<PeopleViewModel>();
            FilterProcess filter = JsonConvert.DeserializeObject<FilterProcess>(search);
            filter.userId = Identity.UserId;
            // Unlike GetData, only a company id of exactly 0 falls back to the session company;
            // any other value, negative included, is used as given.
            int companyId = filter.company == 0 ? Identity.CompanyId : filter.company;

            Dictionary<long, int?> processActive = ProcessModel.GetPersonProcessFilterAll(filter, companyId, this.Identity.LanguageId);

            string strProcess = string.Empty;
            string strPersons = string.Empty;
            // Entries with key 0 are skipped. Example: {10:3, 0:null, 11:4} gives process "10|11|"
            // and persons "3|4|". A null value keeps its slot as an empty entry, because a null
            // int? prints as an empty string.
            foreach (var item in processActive)
            {
                long key = item.Key;
                if (key != 0)
                {
                    strProcess = strProcess + item.Key.ToString() + "|";
                    strPersons = strPersons + item.Value.ToString() + "|";
                }
            }
            // The flag only echoes whether the filter asked for status 1; it is not read from the
            // data.
            bool isActive = filter.statusProcessId == 1;
            return Json(new
            {
                persons = strPersons,
                process = strProcess,
                processActive = isActive
            }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Emails access reminders to the selected person-processes. Ids come pipe-separated, as
        /// GetAllPersonProcess produces them.
        /// </summary>
        public JsonResult SendMailRemember(string personProcessId)
        {
            try
            {
                string url = ProcessModel.GetUbicacionInteractive(Identity.CompanyId);
                string login, pass, correo;
                // A trailing pipe leaves an empty last element after Split; the model call
                // receives it as is.
                List<InfoMail> list =  ProcessModel.GetAccessPersonProcess(Identity.CompanyId, personProcessId.Split('|'), true);
                    MailConfiguration config = MailModel.GetConfiguration(Identity.CompanyId);
                    // A missing mail configuration and an empty recipient list both return
                    // ErrorSendRememberEmpty.
                    if (config != null)
                    {
                        if (list.Count > 0)
                        {
                            foreach (var item in list)
                            {
                                // Items without interactive access, or with no email or login, are
                                // skipped silently. The response is still success even if nothing
                                // was sent.
                                if (item.hasInteractive)
                                {
                                    login = item.login;
                                    pass = item.password;
                                    string name = item.NameCandidateEmail;
                                    string puesto = item.puesto == null ? null : item.puesto;
                                    if (item.correo_electronico != null && item.login != null)
                                    {
                                        correo = item.correo_electronico;
                                        // These keys are the placeholders the reminder template
                                        // expects; the fourth key carries the password.
                                        Dictionary<string, string> replacements = new Dictionary<string, string>();
                                        replacements.Add("name", name);
                                        replacements.Add("application_path", url);
                                        replacements.Add("usr", login); replacements.Add("dorbetra", pass);

                                        // One message is sent per recipient. If a send throws
                                        // partway through, earlier messages stay sent and the
                                        // catch returns ErrorSendRemember.
                                        EMail.SendEmail(new EMailConfiguration(config.Host, config.Port, config.SSL, config.UserName, config.Password)
                                        {
                                            MsgTo = correo,
                                            MsgSender = config.Sender,
                                            MsgSubject = item.isEnglish ? LngElrerioHelper.MassivePersonMsgInvitationEnglish : LngElrerioHelper.MassivePersonMsgInvitation,
                                            MsgContentUrlTemplate = item.isEnglish ? RememberEvaluationTemplateEnglish : RememberEvaluationTemplate,
                                            MsgContentParametersReplace = replacements,
                                            MsgContentUrlImage = new Uri(Server.MapPath("~/Content/Images/PYX200x44.png"))
                                        });
                                    }
                                }
                            }
                            // The success response reuses the share-success message text.
                            return Json(new ProcessResult() { Msg = LngElrerioHelper.SuccessSaveShare, IsSuccess = true }, JsonRequestBehavior.AllowGet);
                        }
                       else{
                            return Json(new ProcessResult() { Msg = LngElrerioHelper.ErrorSendRememberEmpty, IsSuccess =false }, JsonRequestBehavior.AllowGet);
                        }
                    }
                    else
                    {
                        return Json(new ProcessResult() { Msg = LngElrerioHelper.ErrorSendRememberEmpty, IsSuccess = false }, JsonRequestBehavior.AllowGet);
                    }
            }
            catch (Exception ex)
            {
                return Json(new ProcessResult() { Msg = LngElrerioHelper.ErrorSendRemember, IsSuccess = false }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Envía un recordatorio a los candidatos que no hayan completado las evaluaciones
        /// </summary>
        /// <param name="personProcessId"></param>
        /// <returns></returns>
        public JsonResult SendMailInteractive(string personProcessId)
        {
            try
            {
                string url = ProcessModel.GetUbicacionInteractive(Identity.CompanyId);
                string login, pass, correo;

                List<Classes.Entitys.InfoMail> list = ProcessModel.GetAccessPersonInteractive(personProcessId.Split('|'), Identity.CompanyId);
                MailConfiguration config = MailModel.GetConfiguration(Identity.CompanyId);
                if (config != null)
                {
                    if (list.Count > 0)
                    {
                        foreach (var item in list)
                        {
                            // Recipients are filtered the same way as in SendMailRemember:
                            // interactive access, an email and a login are all required.
                            if (item.hasInteractive)
                            {
                                login = item.login;
                                pass = item.password;
                                string name = item.NameCandidateEmail;
                                string puesto = item.puesto == null ? null : item.puesto;
                                string responsable = item.responsable;
                                int expira = item.dias_expiracion;
                                if (item.correo_electronico != null && item.login != null)
                                {
                                    correo = item.correo_electronico;
                                    Dictionary<string, string> replacements = new Dictionary<string, string>();
                                    // Tokens are replaced one after another, so text put in by an
                                    // earlier step that contains a later token is also
                                    // substituted. A null value (puesto or responsable) removes
                                    // its token, because String.Replace treats a null replacement
                                    // as empty. A null mainMessage throws and ends in
                                    // ErrorSendInteractive.
                                    item.mainMessage = item.mainMessage.Replace("@nombre", name);
                                    item.mainMessage = item.mainMessage.Replace("@usuario", login);
                                    item.mainMessage = item.mainMessage.Replace("@contraseña", pass);
                                    item.mainMessage = item.mainMessage.Replace("@name", name);
                                    item.mainMessage = item.mainMessage.Replace("@jobposition", puesto);
                                    item.mainMessage = item.mainMessage.Replace("@administrador", responsable);
                                    item.mainMessage = item.mainMessage.Replace("@liga", url);
                                    item.mainMessage = item.mainMessage.Replace("@dias", expira.ToString());

                                    // The finished text goes into the template as one
                                    // "mainMessage" value, not as separate fields.
                                    replacements.Add("mainMessage", item.mainMessage);

                                    EMail.SendEmail(new EMailConfiguration(config.Host, config.Port, config.SSL, config.UserName, config.Password)
                                    {
                                        MsgTo = correo,
                                        MsgSender = config.Sender,
                                        MsgSubject = item.isEnglish ? LngElrerioHelper.AccessAccountEN : LngElrerioHelper.AccessAccount,
                                        MsgContentUrlTemplate = item.isEnglish ? CandidateMailTemplateEnglish : CandidateMailTemplate,
                                        MsgContentParametersReplace = replacements,
                                        MsgContentUrlImage = new Uri(Server.MapPath("~/Content/Images/PYX200x44.png"))
                                    });
                                }
                            }
                        }
                        return Json(new ProcessResult() { Msg = LngElrerioHelper.SuccessSaveShare, IsSuccess = true }, JsonRequestBehavior.AllowGet);
                    }
                    else
                    {
                        return Json(new ProcessResult() { Msg = LngElrerioHelper.ValidateSendInteractive, IsSuccess = false }, JsonRequestBehavior.AllowGet);
                    }
                }
                else
                {
                    return Json(new ProcessResult() { Msg = LngElrerioHelper.ConfigSendInteractive, IsSuccess = false }, JsonRequestBehavior.AllowGet);
                }
            }
            catch (Exception ex)
            {
                // The exception text is recorded in ModelState, but the JSON response carries only
                // the generic error message.
                ModelState.AddModelError(string.Empty, ExceptionUtility.GetMessage(ex));
                return Json(new ProcessResult() { Msg = LngElrerioHelper.ErrorSendInteractive, IsSuccess = false }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Envía un recordatorio a los candidatos que no hayan completado las evaluaciones
        /// </summary>
        /// <param name="personProcessId"></param>
        /// <returns></returns>
        public JsonResult SendMailInteractiveShortUrl(string personProcessId, int CompanyId)
        {
            try
            {
                string foto = HostingEnvironment.MapPath("~/Content/Images/PYX200x44.png");
                string url = ProcessModel.GetUbicacionInteractive(CompanyId);
                string login, pass, correo;

                // Recipients and mail settings are both loaded for the passed company, so the
                // session company plays no part here.
                List<Classes.Entitys.InfoMail> list = ProcessModel.GetAccessPersonInteractive(personProcessId.Split('|'), CompanyId);
                MailConfiguration config = MailModel.GetConfiguration(CompanyId);

                // Both template files are resolved before any checks and passed as file URIs;
                // isEnglish picks one per recipient.
                Uri uri = new Uri(HostingEnvironment.MapPath("~/Content/MailTemplates/CandidateAccountMailTemplate.htm"));
                Uri uri2 = new Uri(HostingEnvironment.MapPath("~/Content/MailTemplates/CandidateAccountMailTemplateEnglish.htm"));
                if (config != null)
                {
                    if (list.Count > 0)
                    {
                        foreach (var item in list)
                        {
                            if (item.hasInteractive)
                            {
                                login = item.login;
                                pass = item.password;
                                string name = item.NameCandidateEmail;
                                string puesto = item.puesto == null ? null : item.puesto;
                               
                                string responsable = item.responsable;
                                int expira = item.dias_expiracion;
                                if (item.correo_electronico != null && item.login != null)
                                {
                                    correo = item.correo_electronico;
                                    Dictionary<string, string> replacements = new Dictionary<string, string>();
                                    // Placeholder substitution is identical to
                                    // SendMailInteractive, including the sequential replace and
                                    // the null handling.
                                    item.mainMessage = item.mainMessage.Replace("@nombre", name);
                                    item.mainMessage = item.mainMessage.Replace("@usuario", login);
                                    item.mainMessage = item.mainMessage.Replace("@contraseña", pass);
                                    item.mainMessage = item.mainMessage.Replace("@name", name);
                                    item.mainMessage = item.mainMessage.Replace("@jobposition", puesto);
                                    item.mainMessage = item.mainMessage.Replace("@administrador", responsable);
                                    item.mainMessage = item.mainMessage.Replace("@liga", url);
                                    item.mainMessage = item.mainMessage.Replace("@dias", expira.ToString());

                                    replacements.Add("mainMessage", item.mainMessage);

                                    EMail.SendEmail(new EMailConfiguration(config.Host, config.Port, config.SSL, config.UserName, config.Password)
                                    {
                                        MsgTo = correo,
                                        MsgSender = config.Sender,
                                        MsgSubject = item.isEnglish ? LngElrerioHelper.AccessAccountEN : LngElrerioHelper.AccessAccount,
                                        MsgContentUrlTemplate = item.isEnglish ? uri2 : uri,
                                        MsgContentParametersReplace = replacements,
                                        MsgContentUrlImage = new Uri(HostingEnvironment.MapPath("~/Content/Images/PYX200x44.png"))
                                    });
                                }
                            }
                        }
                        return Json(new ProcessResult() { Msg = LngElrerioHelper.SuccessSaveShare, IsSuccess = true }, JsonRequestBehavior.AllowGet);
                    }
                    else
                    {
                        return Json(new ProcessResult() { Msg = LngElrerioHelper.ValidateSendInteractive, IsSuccess = false }, JsonRequestBehavior.AllowGet);
                    }
                }
                else
                {
                    return Json(new ProcessResult() { Msg = LngElrerioHelper.ConfigSendInteractive, IsSuccess = false }, JsonRequestBehavior.AllowGet);
                }
            }
            catch (Exception ex)
            {
                ModelState.AddModelError(string.Empty, ExceptionUtility.GetMessage(ex));
                return Json(new ProcessResult() { Msg = LngElrerioHelper.ErrorSendInteractive, IsSuccess = false }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Envía el resultado de las evaluaciones a los qu ese agrega como destinatarios en Compartir Resultados
        /// </summary>
        /// <param name="personProcessId"></param>
        /// <returns></returns>
        public JsonResult SendMailShareInfo(string personProcessId)
        {
            try
            {
                string url = ProcessModel.GetUbicacionInteractive(Identity.CompanyId);
                string login, pass, correo;

                // Recipients come from the report-access query; the filtering and substitution
                // below match the interactive mail.
                List<Classes.Entitys.InfoMail> list = ProcessModel.GetAccessPersonReport(personProcessId.Split('|'), Identity.CompanyId);
                MailConfiguration config = MailModel.GetConfiguration(Identity.CompanyId);
                if (config != null)
                {
                    if (list.Count > 0)
                    {
                        foreach (var item in list)
                        {
                            if (item.hasInteractive)
                            {
                                login = item.login;
                                pass = item.password;
                                string name = item.NameCandidateEmail;
                                string puesto = item.puesto == null ? null : item.puesto;
                                string responsable = item.responsable;
                                int expira = item.dias_expiracion;
                                if (item.correo_electronico != null && item.login != null)
                                {
                                    correo = item.correo_electronico;
                                    Dictionary<string, string> replacements = new Dictionary<string, string>();
                                    // Tokens are filled in order into item.mainMessage, and the
                                    // finished text is sent as the template's single mainMessage
                                    // value.
                                    item.mainMessage = item.mainMessage.Replace("@nombre", name);
                                    item.mainMessage = item.mainMessage.Replace("@usuario", login);
                                    item.mainMessage = item.mainMessage.Replace("@contraseña", pass);
                                    item.mainMessage = item.mainMessage.Replace("@name", name);
                                    item.mainMessage = item.mainMessage.Replace("@jobposition", puesto);
                                    item.mainMessage = item.mainMessage.Replace("@administrador", responsable);
                                    item.mainMessage = item.mainMessage.Replace("@liga", url);
                                    item.mainMessage = item.mainMessage.Replace("@dias", expira.ToString());

                                    replacements.Add("mainMessage", item.mainMessage);

                                    EMail.SendEmail(new EMailConfiguration(config.Host, config.Port, config.SSL, config.UserName, config.Password)
                                    {
                                        MsgTo = correo,
                                        MsgSender = config.Sender,
                                        MsgSubject = item.isEnglish ? LngElrerioHelper.SendEvaluationResultsEN : LngElrerioHelper.SendEvaluationResults,
                                        MsgContentUrlTemplate = item.isEnglish ? ShareReportMailTemplateEnglish : ShareReportMailTemplate,
                                        MsgContentParametersReplace = replacements,
                                        MsgContentUrlImage = new Uri(Server.MapPath("~/Content/Images/PYX200x44.png"))
                                    });
                                }
                            }
                        }
                        return Json(new ProcessResult() { Msg = LngElrerioHelper.SuccessSendInteractive, IsSuccess = true }, JsonRequestBehavior.AllowGet);
                    }
                    else
                    {
                        return Json(new ProcessResult() { Msg = LngElrerioHelper.ValidateSendInteractive, IsSuccess = false }, JsonRequestBehavior.AllowGet);
                    }
                }
                else
                {
                    return Json(new ProcessResult() { Msg = LngElrerioHelper.ConfigSendInteractive, IsSuccess = false }, JsonRequestBehavior.AllowGet);
                }
            }
            catch (Exception)
            {
                // Any failure, including one partway through the loop after some sends, returns
                // the reminder error message.
                return Json(new ProcessResult() { Msg = LngElrerioHelper.ErrorSendRemember, IsSuccess = false }, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Passes the raw id string to the model. With no try/catch, a delete failure surfaces as a
        /// server error, not as a ProcessResult.
        /// </summary>
        public JsonResult DeletePeople(string personProcessId)
        {
            ProcessModel.DeletePeopleByProcess(personProcessId);
            return Json(new ProcessResult(true, LngElrerioHelper.DeletedPeople), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Copies an existing person-process to a new job position, saves the chosen tests on the
        /// copy, then calculates its competences.
        /// </summary>
        public JsonResult CreateNewProcess(long personProcessId, int jobPosition, string tests, bool language)
        {
            try
            {
                int idProcess = ProcessModel.SaveNewPersonProcessCopy(personProcessId, jobPosition, language);
                ProcessModel.SavePsychometricNewProcess(idProcess, personProcessId, jobPosition, Identity.CompanyId, tests);
                // The calculation's result is discarded, so a calculation failure still returns
                // SuccessNewProcess.
                CalculateCompetences(idProcess.ToString());//Se deben calcular automaticamente por ser una nueva evaluacion
                return Json(new ProcessResult(true, LngElrerioHelper.SuccessNewProcess), JsonRequestBehavior.AllowGet);
            }
            catch
            {
                return Json(new ProcessResult(false, LngElrerioHelper.ErrorNewProcess), JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult SaveNotes(string personProcessId, string notes)
        {
            // Parsing happens outside the try, so a parse error is not caught here. Only the first
            // id gets the note, and an empty id list fails inside the try with ErrorSaveNote.
            var ids = ProcessModel.getArrayIds(personProcessId);
            try
            {
                ProcessModel.SaveNotesProcess(ids[0], notes);
                return Json(new ProcessResult(true, LngElrerioHelper.SuccesSaveNote), JsonRequestBehavior.AllowGet);
            }
            catch
            {
                return Json(new ProcessResult(false, LngElrerioHelper.ErrorSaveNote), JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Loads the catalogs and company switches used by the candidate edit form. Callers that
        /// need other evidence values must change them after this call, because it overwrites them.
        /// </summary>
        public void FillCatalogs(VM_Candidate model)
        {
            // DropDownList para el puesto / vacante
            SelectList jobPositionList = new SelectList(ProcessModel.GetJobPosition(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para los niveles que ocupan los candidatos
            SelectList LevelOrgList = new SelectList(ProcessModel.GetLevels(Identity.CompanyId), "ItemId", "TextId");

            // DropDownList para las carreras
            SelectList careerList = new SelectList(ProcessModel.GetCarrer(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para el nivel educativo
            SelectList universityList = new SelectList(ProcessModel.GetUniversity(Identity.CompanyId), "ItemId", "TextId");

            model.JobPositions = jobPositionList;
            model.Levels = LevelOrgList;
            model.Careers = careerList;
            model.Schools = universityList;
            // The form flag is the inverse of the stored parameter: a company with
            // bit_generacion_estandar on gets configGeneracionEstandar false.
            model.configGeneracionEstandar = !ProcessModel.GetBoolParameter(Identity.CompanyId, "bit_generacion_estandar");
            model.Evidence = ProcessModel.GetBoolParameter(Identity.CompanyId, "bit_evidencia_requerida");
            model.EvidenceReq = ProcessModel.GetBoolParameter(Identity.CompanyId, "bit_evidencia_obligatoria");
        }

        public PartialViewResult MoreOptions(string searchQuick)
        {
            VM_Candidate model = new VM_Candidate();
            FillCatalogs2(model);
            // Evidence fields are shown only when the request came over SSL.
            if (IsSSL)
            {
                model.visibleEvidence = true;
            }
            else
            {
                model.visibleEvidence = false;
            }
            return PartialView("_EditCandidateOptional", model);
        }
        /// <summary>
        /// Fills the extra catalogs for the optional-data form, including civil status,
        /// nationality, country, state and language lists.
        /// </summary>
        public void FillCatalogs2(VM_Candidate model)
        {
            // DropDownList para las carreras
            SelectList careerList = new SelectList(ProcessModel.GetCarrer(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para el nivel educativo
            SelectList universityList = new SelectList(ProcessModel.GetUniversity(Identity.CompanyId), "ItemId", "TextId");

            // DropDownList para el grado acdemico
            SelectList gradeSchoolList = new SelectList(ProcessModel.GetGradesSchool(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para el estado civil
            SelectList civilStatusList = new SelectList(ProcessModel.GetCivilStatus(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para las nacionalidades
            SelectList nationalityList = new SelectList(ProcessModel.GetNacionalidad(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para los paises
            SelectList countriesList = new SelectList(ProcessModel.GetCountries(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para los estados
            SelectList statesList = new SelectList(ProcessModel.GetStates(Identity.CompanyId, 0, Identity.LanguageId), "ItemId", "TextId");

            // DropDownList para los idiomas
            SelectList languageList = new SelectList(ProcessModel.GetLanguages(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");

            model.Careers = careerList;
            model.Schools = universityList;
            model.LastSchoolGrades = gradeSchoolList;
            model.CivilStatus = civilStatusList;
            model.Nationalities = nationalityList;
            model.Countries = countriesList;
            model.States = statesList;
            model.LanguagesLst = languageList;
        }

        /// <summary>
        /// Returns the candidate form. In both branches the model starts empty; this action loads
        /// no existing person data.
        /// </summary>
        [HttpPost]
        public PartialViewResult PersonEdit(int personId)
        {
            ViewBag.Registered = 0;
            ViewBag.IsFirstView = true;
            VM_Candidate model = new VM_Candidate();
            if (personId > 0)
            {

                FillCatalogs(model);
                return PartialView("_EditCandidate", model);
            }
            else
            {
                ViewBag.IsEmpty = true;
                // Evidence flags are cleared after FillCatalogs has set them from company
                // parameters. Cleared before it, they would be overwritten again.
                FillCatalogs(model);
                if (IsSSL)
                {
                    model.visibleEvidence = true;
                }
                else
                {
                    model.Evidence = false;
                    model.EvidenceReq = false;
                    model.visibleEvidence = false;
                }
                return PartialView("_EditCandidate", model);
            }
        }

        /// <summary>
        /// Registers or updates a candidate from the posted form and sends the access mail when the
        /// company allows it. The form is always re-rendered with ViewBag.Registered at 0 for
        /// failure, 1 for new and 2 for updated.
        /// </summary>
        [HttpPost]
        public PartialViewResult SaveInformationCandidate(VM_Candidate model, HttpPostedFileBase Photo)
        {
            ViewBag.Registered = 0;
            // The test selection is a string. Any "true" in it marks at least one test that
            // triggers the access mail; this index is taken before the save.
            int index = (model.SelectedTestsProgram ?? string.Empty).IndexOf("true");
            // The photo is taken from the first uploaded file in Request.Files and resized to 150
            // by 200.
            List<FileItem> photoUpload = FileUtility.GetFileItems(Request.Files);
            if (photoUpload.Count > 0)
            {
                model.Photo = ResizeImage.ResizeCenter(photoUpload[0].Data, 150, 200);
            }
            if (model.SelectedTestsProgram != null)
            {
                ProcessModel.InputTests(model.SelectedTestsProgram);

            } else

            {
                List<TestsProfile> newLst = new List<TestsProfile>();
            }
            // If validation fails, nothing is saved and the form is redrawn with Registered still
            // 0.
            if (ModelState.IsValid)
            {
                try
                {
                    bool isNew = model.PersonId == 0;
                    ViewBag.Registered = isNew ? 1 : 2;
                    // Only exam option 2 marks the candidate as bilingual; any other value clears
                    // it.
                    model.isBilingue = model.optExamLng == 2 ? true : false;

                    int Id = ProcessModel.RegisterOrUpdate(model, Identity.CompanyId, Identity.UserId, SQLKeyCode);

                    bool SendMail = ProcessModel.GetBoolParameter(Identity.CompanyId, "bit_enviar_notificacion");

                    // A "false" in the selection means at least one manually directed exam, so the
                    // view gets "personProcessId|examId" to follow up.
                    if ((model.SelectedTestsProgram ?? string.Empty).IndexOf("false") > -1)
                    {
                        var examDirected = ProcessModel.GetPersonExamId(Id);
                        ViewBag.hasExamManual = ($"{Id}|{examDirected}");
                    }

                    // Mail needs both a triggering test and the company's notification parameter.
                    // SendMailInteractive catches its own errors, so a mail failure does not undo
                    // or fail the registration.
                    if (index > -1 & SendMail)
                    {
                        SendMailInteractive(Id.ToString());
                    }                    
                }
                catch (Exception ex)
                {
                    ViewBag.Registered = 0;
                    ModelState.AddModelError(string.Empty, ExceptionUtility.GetMessage(ex));
                }
            }
            // Catalogs are reloaded on every path so the form keeps its lists. This also resets
            // the evidence flags to the company parameter values.
            FillCatalogs(model);
            return PartialView("_EditCandidate", model);
        }

        public JsonResult GetEvaluations()
        {
            bool guid = ProcessModel.GetEvaluations();
            return Json(guid, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// Job positions are filtered by the bilingual flag; an omitted value counts as false.
        /// </summary>
        public JsonResult GetJobPositionsByLng(bool? bilingual = false)
        {
            var positions = ProcessModel.GetJobPosition(Identity.CompanyId, Identity.LanguageId, bilingual);

            return Json(positions, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetTestByJob(int jobPositionId)
        {
            var tests = ProcessModel.GetTestsProfile(jobPositionId, Identity.CompanyId);

            return Json(tests, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetJobIdByVacancy(int vacancyId)
        {
            var jobPositionId = ProcessModel.GetJobPositionByVacancy(vacancyId, Identity.CompanyId);

            return Json(jobPositionId, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the tests beyond the job's profile, filtered by the bilingual flag.
        /// </summary>
        public JsonResult GetTestAditional(int jobPositionId, bool bilingual)
        {
            var tests = ProcessModel.GetAdditionalTests(jobPositionId, Identity.CompanyId, bilingual);
            
            return Json(tests, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetCompetencesByJob(int jobPositionId)
        {
            var competences = new CompetencesModel().GetCompetencesByJob(jobPositionId, 0, Identity.CompanyId, Identity.LanguageId);

            return Json(competences, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetInterviewers(int vacancyId)
        {
            var interviewers = new CompetencesModel().GetUserInterviewer(Identity.CompanyId, vacancyId);

            return Json(interviewers, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// The folder JSON is renamed by plain text replacement, "Folders" to "nodes" and "Name" to
        /// "text", to fit the tree control. A value that is literally "Folders" or "Name" in quotes
        /// would be renamed too.
        /// </summary>
        public JsonResult GetFolderList()
        {
            int UserId = Identity.UserId;
            List<VM_Folder> folders = FolderModel.FolderListGet(Identity.CompanyId, UserId, true);
            JavaScriptSerializer js = new JavaScriptSerializer();
            string output = js.Serialize(folders).Replace("\"Folders\"", "\"nodes\"").Replace("\"Name\"", "\"text\"");
            // The already serialized text is wrapped again by Json, so the client gets a JSON
            // string that it must parse a second time.
            return Json(output, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public PartialViewResult MovePeople()
        {
            return PartialView("_MovePeople");
        }

        /// <summary>
        /// Copies each selected person-process to the new job position. Unlike CreateNewProcess, it
        /// uses the job's default psychometric set and runs no competence calculation.
        /// </summary>
        public JsonResult MovePeopleSave(string personProcessId, int jobPosition, bool language)
        {
            try
            {
                var ids = ProcessModel.getArrayIds(personProcessId);


                // Each copy is saved as it goes. If one fails, earlier copies remain and the
                // response reports ErrorNewProcess.
                foreach (var id in ids)
                {
                    int idProcess = ProcessModel.SaveNewPersonProcessCopy(id, jobPosition, language);
                    ProcessModel.SavePsychometric(idProcess, id, jobPosition, Identity.CompanyId);
                }

                return Json(new ProcessResult(true, LngElrerioHelper.SuccessNewProcess), JsonRequestBehavior.AllowGet);
            }
            catch
            {
                return Json(new ProcessResult(false, LngElrerioHelper.ErrorNewProcess), JsonRequestBehavior.AllowGet);
            }
        }

        public PartialViewResult Sections()
        {
            return PartialView("_");
        }

        /// <summary>
        /// Opens the short-URL form with only the job-position list filled.
        /// </summary>
        [HttpPost]
        public PartialViewResult ShortUrl()
        {
            ViewBag.Registered = 0;
            ViewBag.IsFirstView = true;
            ViewBag.IsEmpty = true;

            VM_ShortUrl model = new VM_ShortUrl();
            // DropDownList para el puesto / vacante
            SelectList jobPositionList = new SelectList(ProcessModel.GetJobPosition(Identity.CompanyId, Identity.LanguageId), "ItemId", "TextId");
            model.JobPositions = jobPositionList;
            return PartialView("_ShortUrl", model);
        }
        /// <summary>
        /// Valida que el identificador no esté registrado
        /// </summary>
        /// <param name="identifier">RFC o Curp o Email cuando seun username es email</param>
        /// <returns></returns>
        public JsonResult PersonUniqueIdentifier(string identifier)
        {
            bool valid = PersonModel.ValidateIdentifier(identifier, Identity.CompanyId);
            return Json(valid, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same shape as PersonUniqueIdentifier, but checks the login name.
        /// </summary>
        public JsonResult PersonUniqueLogin(string identifier)
        {
            bool valid = PersonModel.ValidateLogin(identifier, Identity.CompanyId);
            return Json(valid, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Actualiza el puesto del participante
        /// </summary>
        /// <param name="personProcessId"></param>
        /// <param name="jobPosition"></param>
        /// <param name="bilingual"></param>
        /// <returns></returns>
        public JsonResult UpdateJob(string personProcessId, int jobPosition, int bilingual)
        {
            ProcessResult process = new ProcessResult(); ;
            process = PersonModel.UpdateJob(personProcessId, jobPosition, Identity.CompanyId, (bilingual == 1));
            // Competences are recalculated only when the job change succeeded, and that result is
            // not added to the response.
            if (process.IsSuccess)
                CalculateCompetences(personProcessId);//Se debe calcular el proceso

            return Json(process, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Reads the user's token and target URL, ends the current session, and returns both to the
        /// client.
        /// </summary>
        public JsonResult GetToken()
        {
            Dictionary<string, string> tokenDict = new Dictionary<string, string>();
            string token = "";
            string urlTarget = "";
            tokenDict = ProcessModel.GetToken(Identity.UserId);
            if (tokenDict.Count > 0)
            { 
                // Only the last pair enumerated is kept if there are several. An empty dictionary
                // returns empty strings.
                foreach(KeyValuePair<string, string> item in tokenDict)
                {
                    token = item.Key;
                    urlTarget = item.Value;
                }
            }

            // The session record is closed before sign-out. SignOut runs in finally, so the forms
            // sign-out still happens if UserSesionEnd throws, and the exception then propagates.
            if (User.Identity.IsAuthenticated)
            {
                try
                {

                    SecurityModel modelSecurity = new SecurityModel();
                    modelSecurity.UserSesionEnd(Identity.UserId);
                    Response.Cookies.Remove(FormsAuthentication.FormsCookieName);
                }
                finally
                {
                    FormsAuthentication.SignOut();
                }
            }
            return Json(new 
            {
                token = token,
                urlTarget = urlTarget
            }, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
