/*
 * Exposes a SOAP service through which a caller lists catalogs (tests, events, job positions,
 * studies), registers a candidate, and fetches candidate results and psychometric or competence
 * reports. Each public web method only wraps a private Proc* method in try/catch: a
 * ProcessWSException becomes the response it carries, and any other exception becomes a code-99
 * result, so failures on these paths return a result object instead of a SOAP fault. The Proc*
 * methods share one gate: header present (credentials for GenerateGuid), module enabled in
 * configuration, and license check passing. They then resolve the header key to a UserInformation
 * whose company scopes every query.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Model.WebServices;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Elrerio.Model;
using ModelIntermediateClasses;
using ZalviTor.WebApi.Controllers;
using DORBETRA.Olympus.Application;
using System.Web.UI;


namespace DORBETRA.Elrerio.WebServices
{
    [WebService(Namespace = "http://www.elrerio.com/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ProcessWS : System.Web.Services.WebService
    {
        /// <summary>
        /// Filled from the incoming SOAP header only for methods whose SoapHeaderAttribute names
        /// this field. It stays null when the caller sends no header, and every header-protected
        /// Proc* method then answers with the not-authorized result.
        /// </summary>
        public AuthHeader ProcessWSAuthentication;


        /// <summary>
        /// Carries no SoapHeaderAttribute, so it is the one entry point that authenticates by
        /// account and password passed as parameters rather than by header key.
        /// </summary>
        [WebMethod]
        public ProcessWSResult GenerateGuid(string userAccount, string userPassword)
        {
            try
            {
                return ProcGenerateGuid(userAccount, userPassword);
            }
            catch (ProcessWSException ex) { return ex.Response; }
            catch (Exception ex) { return ResponseException(ex); }
        }

        /// <summary>
        /// The catalog wrappers put an error into a fresh ProcessCatalogResult, leaving Items
        /// unset, so callers must check Response before reading Items.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessCatalogResult TestList()
        {
            try
            {
                return ProcTestList();
            }
            catch (ProcessWSException ex) { return new ProcessCatalogResult(){Response = ex.Response }; }
            catch (Exception ex) { return new ProcessCatalogResult(){Response = ResponseException(ex) }; }
        }

        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessCatalogResult EventList()
        {
            try
            {
                return ProcEventList();
            }
            catch (ProcessWSException ex) { return new ProcessCatalogResult(){Response = ex.Response }; }
            catch (Exception ex) { return new ProcessCatalogResult(){Response = ResponseException(ex) }; }
        }

        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessCatalogResult JobPositionList()
        {
            try
            {
                return ProcJobPositionList();
            }
            catch (ProcessWSException ex) { return new ProcessCatalogResult() { Response = ex.Response }; }
            catch (Exception ex) { return new ProcessCatalogResult() { Response = ResponseException(ex) }; }
        }

        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessCatalogResult StudiesList()
        {
            try
            {
                return ProcStudiesList();
            }
            catch (ProcessWSException ex) { return new ProcessCatalogResult() { Response = ex.Response }; }
            catch (Exception ex) { return new ProcessCatalogResult() { Response = ResponseException(ex) }; }
        }

        /// <summary>
        /// Every argument is forwarded unchanged; required-field and format checks happen in
        /// ProcCandidateRegister and surface here as a ProcessWSException response.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessWSResult CandidateRegister(string identifier, string userAccount, string userPassword, int vacancyId, int jobPositionId,
            string nameFirst, string nameSecond, string lastnameFirst, string lastnameSecond,
            string birthday, string gender, string email, int mostRecentStudiesId, 
            bool evidence, bool evidenceReq, bool internalCandidate, int[] jobPositionsIdsEx, int[] testsIdsEx)
        {
            try
            {
                return ProcCandidateRegister(identifier, userAccount, userPassword, vacancyId, jobPositionId, 
                    nameFirst, nameSecond, lastnameFirst, lastnameSecond, birthday, gender, email, mostRecentStudiesId, 
                    evidence, evidenceReq, internalCandidate, jobPositionsIdsEx, testsIdsEx);
            }
            catch (ProcessWSException ex) { return ex.Response; }
            catch (Exception ex) { return ResponseException(ex); }
        }

        /// <summary>
        /// On failure the returned ProcessCandidateResult has only Response set.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessCandidateResult CandidateResults(string identifier)
        {
            try
            {
                return ProcCandidateResults(identifier);
            }
            catch (ProcessWSException ex) { return new ProcessCandidateResult(){Response = ex.Response }; }
            catch (Exception ex) { return new ProcessCandidateResult() { Response = ResponseException(ex) }; }
        }

        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessPsychometricResult PsychometryResults(int personProcessId)
        {
            try
            {
                return ProcPsychometryResults(personProcessId);
            }
            catch (ProcessWSException ex) { return new ProcessPsychometricResult(){Response = ex.Response }; }
            catch (Exception ex) { return new ProcessPsychometricResult() { Response = ResponseException(ex) }; }
        }

        /// <summary>
        /// Both report methods share ProcessReportResult; on any error Report is left unset and
        /// only Response describes the failure.
        /// </summary>
        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessReportResult ReportPsychometry(int personProcessId)
        {
            try
            {
                return ProcReportPsychometry(personProcessId);
            }
            catch (ProcessWSException ex) { return new ProcessReportResult(){Response = ex.Response }; }
            catch (Exception ex) { return new ProcessReportResult() { Response = ResponseException(ex) }; }
        }

        [WebMethod]
        [SoapHeaderAttribute("ProcessWSAuthentication", Direction = SoapHeaderDirection.In)]
        public ProcessReportResult ReportCompetences(int personProcessId, bool isCompany)
        {
            try
            {
                return ProcReportCompetences(personProcessId, isCompany);
            }
            catch (ProcessWSException ex) { return new ProcessReportResult(){Response = ex.Response }; }
            catch (Exception ex) { return new ProcessReportResult() { Response = ResponseException(ex) }; }
        }

        /// <summary>
        /// The module and license checks run before credentials are validated. Bad credentials
        /// therefore fall through to the same not-authorized result as a disabled module, and
        /// callers cannot tell which case occurred.
        /// </summary>
        private ProcessWSResult ProcGenerateGuid(string userAccount, string userPassword)
        {
            if (IsActiveWS() && IsActiveLock())
            {
                ModelProcessWS ms = new ModelProcessWS();

                if (ms.UserIsValid(userAccount, userPassword))
                    return ms.UserGenerateGuid(userAccount, userPassword);
            }

            return ResponseNotAutorizedSett();
        }

        private ProcessCatalogResult ProcTestList()
        {
            ProcessCatalogResult pr = new ProcessCatalogResult();

            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                // An unknown key yields null, which skips the inner block and produces the
                // not-authorized response below.
                UserInformation ui = ModelProcessWS.UserGetInfo(ProcessWSAuthentication.Key);

                if (ui != null)
                {
                    bool cloud = IsCloud();
                    // The cloud flag and the caller's company select which tests are listed.
                    List<IdCodeName> tests = new ModelProcessWS().TestList(cloud, ui.CompanyId);

                    // Each item's Code is overwritten in place with the display name from UIUtils,
                    // so callers receive names in the Code field, not raw codes.
                    foreach (IdCodeName idCodeName in tests)
                        idCodeName.Code = DORBETRA.Olympus.Application.Utils.UIUtils.GetTestNameByCode(idCodeName.Code);

                    pr.Items = tests;
                    pr.Response = ResponseOK();
                    return pr;
                }
            }

            pr.Response = ResponseNotAutorizedSett();
            return pr;
        }

        private ProcessCatalogResult ProcEventList()
        {
            ProcessCatalogResult pr = new ProcessCatalogResult();

            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                UserInformation ui = ModelProcessWS.UserGetInfo(ProcessWSAuthentication.Key);

                if (ui != null)
                {
                    pr.Items = ModelProcessWS.EventList(ui.CompanyId);
                    pr.Response = ResponseOK();
                    return pr;
                }
            }

            pr.Response = ResponseNotAutorizedSett();
            return pr;
        }
        
        private ProcessCatalogResult ProcJobPositionList()
        {
            ProcessCatalogResult pr = new ProcessCatalogResult();

            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                UserInformation ui = ModelProcessWS.UserGetInfo(ProcessWSAuthentication.Key);

                if (ui != null)
                {
                    pr.Items = ModelProcessWS.JobPositionList(ui.CompanyId);
                    pr.Response = ResponseOK();
                    return pr;
                }
            }

            pr.Response = ResponseNotAutorizedSett();
            return pr;
        }

        private ProcessCatalogResult ProcStudiesList()
        {
            ProcessCatalogResult pr = new ProcessCatalogResult();

            // Unlike the other catalogs, this path never resolves the header key to a user. Any
            // non-null header passes, and the studies list takes no company argument.
            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                pr.Items = ModelProcessWS.StudiesList();
                pr.Response = ResponseOK();
                return pr;
            }

            pr.Response = ResponseNotAutorizedSett();
            return pr;
        }

        private ProcessWSResult ProcCandidateRegister(string identifier, string userAccount, string userPassword, int vacancyId, int jobPositionId,
            string nameFirst, string nameSecond, string lastnameFirst, string lastnameSecond,
            string birthday, string gender, string email, int mostRecentStudiesId,
            bool evidence, bool evidenceReq, bool internalCandidate, int[] jobPositionsIdsEx, int[] testsIdsEx)
        {


            // Same gate as the catalogs: header present, module enabled, license valid, then the
            // key must resolve to a user before anything is validated or written.
            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                UserInformation ui = ModelProcessWS.UserGetInfo(ProcessWSAuthentication.Key);

                if (ui != null)
                {
                    string authenticatedOlympusKey = "OLYMPUS_KEY_PLACEHOLDER";

                    //validations for required parameters
                    ProcessCandidate pc = new ProcessCandidate() { 
                        VacancyId = vacancyId, JobPositionId = jobPositionId, MostRecentStudiesId = mostRecentStudiesId,
                        Identifier = identifier, NameFirst = nameFirst, NameSecond = nameSecond, LastNameFirst = lastnameFirst, LastNameSecond = lastnameSecond,
                        EMail = email, Birthday = birthday, Gender = gender, JobPositionIdsEx = jobPositionsIdsEx, TestIdsEx = testsIdsEx,
                        UserAccount = userAccount, UserPassword = userPassword,
                        Evidence = evidence, EvidenceReq = evidenceReq, InternalCandidate = internalCandidate
                    };

                    // Throws ProcessWSException on the first missing or malformed field, before
                    // any model write. It must run before ProcessCandidateInProc is built because
                    // it upper-cases Gender on pc.
                    RegisterValidateCandidateRequired(pc);
                    ProcessCandidateInProc pcInProc = new ProcessCandidateInProc(pc);

                    // The company and recruiter come from the authenticated key, not from the
                    // request, so a caller can only register candidates into its own company.
                    pcInProc.CompanyId = ui.CompanyId;
                    pcInProc.RecluiterPersonId = ui.PersonId;
                    pcInProc.RecluiterName = ui.UserName;
                    pcInProc.Retaked = false; //Retake is not supported in the WS

                    // The earlier check only verifies length 10 and two slashes. For example,
                    // "1/02/20000" passes that check but fails the two-digit "dd" here, and
                    // "31/02/2000" fails as an impossible date. Either FormatException reaches the
                    // outer catch as a code-99 response. With a null provider the '/' in the
                    // format is the current culture's date separator.
                    pcInProc.DateBirthday = DateTime.ParseExact(pcInProc.Birthday, "dd/MM/yyyy", null);

                    ModelProcessWS ms = new ModelProcessWS();
                    // Registration happens before the mail is sent. If SendMail throws, the
                    // candidate stays registered while the caller receives a code-99 error, so
                    // retrying the call repeats the registration.
                    ms.CandidateRegister(IsCloud(), pcInProc, authenticatedOlympusKey);

                    SendMail(pcInProc);

                    return ResponseOK();
                }
            }

            return ResponseNotAutorizedSett();
        }

        private ProcessCandidateResult ProcCandidateResults(string identifier)
        {
            ProcessCandidateResult pr = new ProcessCandidateResult();

            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                UserInformation ui = ModelProcessWS.UserGetInfo(ProcessWSAuthentication.Key);

                if (ui != null)
                {
                    // In a centralized setup the corporate id differs from the company id;
                    // otherwise both arguments below carry the same value.
                    int corporativeId = GetCompanyCorporativeId(ui.CompanyId);

                    List<CandidateResult> cr = ModelProcessWS.CandidateResults(identifier, ui.CompanyId, corporativeId);

                    // Tests arrives as '|'-separated codes and is rewritten into a comma-separated
                    // list of display names.
                    foreach (CandidateResult r in cr)
                        r.Tests = GetTestAbbr(r.Tests);

                    pr.Items = cr;
                    pr.Response = ResponseOK();
                    return pr;
                }
            }

            pr.Response = ResponseNotAutorizedSett();
            return pr;
        }

        private ProcessPsychometricResult ProcPsychometryResults(int personProcessId)
        {
            ProcessPsychometricResult pr = new ProcessPsychometricResult();


            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                UserInformation ui = ModelProcessWS.UserGetInfo(ProcessWSAuthentication.Key);

                if (ui != null)
                {
                    int corporativeId = GetCompanyCorporativeId(ui.CompanyId);

                    List<PsychometricResult> psiRes = ModelProcessWS.PsychometricResults(personProcessId, ui.CompanyId, corporativeId);

                    // TestCode is rewritten the same way, so a single code becomes its display
                    // name.
                    foreach (PsychometricResult r in psiRes)
                        r.TestCode = GetTestAbbr(r.TestCode);

                    pr.Items = psiRes;
                    pr.Response = ResponseOK();
                    return pr;
                }
            }

            pr.Response = ResponseNotAutorizedSett();
            return pr;
        }

        private ProcessReportResult ProcReportPsychometry(int personProcessId)
        {
            ProcessReportResult pr = new ProcessReportResult();

            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                UserInformation ui = ModelProcessWS.UserGetInfo(ProcessWSAuthentication.Key);

                if (ui != null)
                {
                    int corporativeId = GetCompanyCorporativeId(ui.CompanyId);

                    // The report is produced only when the model confirms that this person process
                    // belongs to the caller's scope and contains psychometric data. Otherwise the
                    // caller gets code 11 with no Report.
                    if (ModelProcessWS.PersonProcessIdContainsPsi(personProcessId, ui.CompanyId, corporativeId))
                    {
                        // The Web API controller is instantiated directly as a plain object and
                        // keyed by the corporate id rather than the company id.
                        pr.Report = new ReportController().GetReportIntegralByPersonProcessId(corporativeId, personProcessId);
                        pr.Response = ResponseOK();
                    }
                    else
                    {
                        ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(11, null);
                        pr.Response = new ProcessWSResult() { Error = true, Return = idTxt.Id, Description = idTxt.Text };
                    }

                    return pr;
                }
            }

            pr.Response = ResponseNotAutorizedSett();
            return pr;
        }

        private ProcessReportResult ProcReportCompetences(int personProcessId, bool isCompany)
        {
            ProcessReportResult pr = new ProcessReportResult();

            if (ProcessWSAuthentication != null && IsActiveWS() && IsActiveLock())
            {
                UserInformation ui = ModelProcessWS.UserGetInfo(ProcessWSAuthentication.Key);

                if (ui != null)
                {
                    int corporativeId = GetCompanyCorporativeId(ui.CompanyId);

                    // Same ownership check as the psychometric report, but for competence data.
                    // isCompany is passed only to the report builder, not to the check.
                    if (ModelProcessWS.PersonProcessIdContainsComp(personProcessId, ui.CompanyId, corporativeId))
                    {
                        pr.Report = new ZalviTor.WebApi.Controllers.ReportController().GetReportCompetencesByPersonProcessId(corporativeId, personProcessId, isCompany);
                        pr.Response = ResponseOK();
                    }
                    else
                    {
                        ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(11, null);
                        pr.Response = new ProcessWSResult() { Error = true, Return = idTxt.Id, Description = idTxt.Text };
                    }

                    return pr;
                }
            }

            pr.Response = ResponseNotAutorizedSett();
            return pr;
        }

        /// <summary>
        /// Splits on '|' and drops empty entries, so "A||B|" yields the names of A and B joined by
        /// ", " with no stray separators. Null or empty input returns an empty string, and a single
        /// code returns its name with no separator.
        /// </summary>
        private string GetTestAbbr(string testCodes)
        {
            string tests = string.Empty;

            if (testCodes == null || testCodes.Length == 0)
                return tests;

            string[] codes = testCodes.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < codes.Length; i++)
            {
                if (i > 0)
                    tests += ", ";

                tests += DORBETRA.Olympus.Application.Utils.UIUtils.GetTestNameByCode(codes[i]);
            }

            return tests;
        }

        /// <summary>
        /// Builds the candidate account mail from the company's inner template, filled with the
        /// candidate's data, and sends it through MailUtils wrapped in the outer file template.
        /// </summary>
        private void SendMail(ProcessCandidateInProc pc)
            {
                //Configuración de las cuentas

                string mailTemplate, mailTemplatePath, subject, logoCompanyPath, mailBcc;
                mailBcc = string.Empty;
                subject = "Cuenta de Acceso a Elrerio";
                // The inner template text is stored per company in the model, while the outer HTML
                // file and logo are resolved from application paths through Server.MapPath.
                mailTemplate = new ModelProcessWS().CandidateMailTemplateGet(pc.CompanyId);
                mailTemplatePath = Server.MapPath("~/Resources/MailTemplates/CandidateAccountMailTemplate.htm");
                logoCompanyPath = Server.MapPath("~/Resources/Images/logo-company.png");
                
                string ubicacion = new ModelEnterpriseDesign().GetUbicacionInt(pc.CompanyId);

                // String.Replace is case-sensitive and replaces every occurrence. A null
                // replacement value removes the placeholder instead of throwing, so optional
                // fields simply vanish from the text.
                mailTemplate = mailTemplate.Replace("@usuario", pc.UserAccount);
                mailTemplate = mailTemplate.Replace("@contraseña", pc.UserPassword);
                // Only the first name and first last name appear; the second name and second last
                // name are not included.
                mailTemplate = mailTemplate.Replace("@nombre", pc.NameFirst + " " + pc.LastNameFirst);
                mailTemplate = mailTemplate.Replace("@jobposition", pc.JobPositionName);
                mailTemplate = mailTemplate.Replace("@administrador", pc.RecluiterName);
                mailTemplate = mailTemplate.Replace("@liga", ubicacion);
                mailTemplate = mailTemplate.Replace("@dias", pc.ExpireAccountDays.ToString());


                // The fully filled inner text is injected into the outer template under the
                // "mainMessage" key, so the outer file must contain that placeholder for the
                // message to appear.
                Dictionary<string, string> urlReplacer = new Dictionary<string, string>();
                urlReplacer.Add("mainMessage", mailTemplate);

                MailUtils mail = new MailUtils(mailTemplatePath, pc.EMail, string.Empty,
                                                subject, urlReplacer, logoCompanyPath, pc.CompanyId, mailBcc);
                string validation = mail.SendMail();
            }
        #region PROCES_HELPERS

        /// <summary>
        /// The success code 0 and the not-authorized code 98 share the same shape; only the code
        /// and the Error flag differ.
        /// </summary>
        private ProcessWSResult ResponseOK()
        {
            ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(0, null);
            return new ProcessWSResult() { Return = idTxt.Id, Error = false, Description = idTxt.Text };
        }

        private ProcessWSResult ResponseNotAutorizedSett()
        {
            ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(98, null);
            return new ProcessWSResult() { Return = idTxt.Id, Error = true, Description = idTxt.Text };
        }

        /// <summary>
        /// Passes the exception message as the parameter, so the description text for code 99 can
        /// include it.
        /// </summary>
        private ProcessWSResult ResponseException(Exception ex)
        {
            ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(99, ex.Message);
            return new ProcessWSResult() { Return = idTxt.Id, Error = true, Description = idTxt.Text };
        }

        private void RegisterValidateUserRequired(string userLogin, string userPassword)
        {
            ValidateRequired(userLogin, "userLogin");
            ValidateRequired(userPassword, "userPassword");
        }

        /// <summary>
        /// String fields are checked before numeric ones, and the first failure throws. A request
        /// missing several fields therefore reports only the earliest one in this order.
        /// </summary>
        private void RegisterValidateCandidateRequired(ProcessCandidate pc)
        {
            ValidateRequired(pc.Identifier, "Identifier");
            ValidateRequired(pc.NameFirst, "NameFirst");
            ValidateRequired(pc.LastNameFirst, "LastNameFirst");
            ValidateRequired(pc.Birthday, "Birthday");
            ValidateRequired(pc.Gender, "Gender");
            ValidateRequired(pc.EMail, "EMail");

            ValidateRequiredInt(pc.VacancyId, "VacancyId");
            ValidateRequiredInt(pc.JobPositionId, "JobPositionId");
            ValidateRequiredInt(pc.MostRecentStudiesId, "MostRecentStudiesId");

            // Upper-casing lets "m" and "f" pass; any other value, including "Male", fails with
            // code 8.
            pc.Gender = pc.Gender.ToUpper();

            if (pc.Gender != "M" && pc.Gender != "F")
            {
                ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(8, "Gender");
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = idTxt.Id, Description = idTxt.Text } };
            }

            // This checks shape only. For example, "01/02/2000" passes, while "1/2/2000" (length
            // 8) or "01-02-2000" (no slashes) fail with code 9. Real date validity is left to
            // ParseExact in the caller.
            if (pc.Birthday.Length != 10 || pc.Birthday.Count(f => f == '/') != 2)
            {
                ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(9, "Birthday");
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = idTxt.Id, Description = idTxt.Text } };
            }
        }

        /// <summary>
        /// A null value gives code 1 and an empty string gives code 2. Whitespace such as " " has
        /// length 1 and passes.
        /// </summary>
        private void ValidateRequired(string text, string param)
        {
            if (text == null)
            {
                ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(1, param);
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = idTxt.Id, Description = idTxt.Text } }; ;
            }

            if (text.Length == 0)
            {
                ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(2, param);
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = idTxt.Id, Description = idTxt.Text } }; ;
            }
        }

        /// <summary>
        /// Zero and negative ids are rejected with code 2, the same code as an empty string, so
        /// required ids must be 1 or greater.
        /// </summary>
        private void ValidateRequiredInt(int num, string param)
        {
            if (num < 1)
            {
                ModelIntermediateClasses.IdText idTxt = GenerateCodeMsgResult(2, param);
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = idTxt.Id, Description = idTxt.Text } }; ;
            }
        }

        /// <summary>
        /// All status codes and their texts come from the model; param fills in the field name or
        /// exception message where the text uses one.
        /// </summary>
        private ModelIntermediateClasses.IdText GenerateCodeMsgResult(int id, string param)
        {
            return ModelProcessWS.GenerateCodeMsgResult(id, param);
        }
        #endregion
        
        #region VALIDATIONS

        /// <summary>
        /// Reads the setting on every call, and IsActiveLock calls this again within the same
        /// request. A missing key means not cloud.
        /// </summary>
        private bool IsCloud()
        {
            if (ConfigurationManager.AppSettings["EnviromentConfiguration"] == null)
                return false;

            string curSchema = ConfigurationManager.AppSettings["EnviromentConfiguration"].ToString();
            return new ModelProcessWS().IsCloud(curSchema);
        }

        /// <summary>
        /// A missing key means not centralized, which makes GetCompanyCorporativeId return the
        /// company id unchanged.
        /// </summary>
        private bool IsCentralized()
        {
            if (ConfigurationManager.AppSettings["CentralSchemaCorp"] == null)
                return false;

            string curSchema = ConfigurationManager.AppSettings["CentralSchemaCorp"].ToString();
            return new ModelProcessWS().IsCentralized(curSchema);
        }

        /// <summary>
        /// A missing ModuleWS setting disables every method, since each Proc* method requires this
        /// check to pass.
        /// </summary>
        private bool IsActiveWS()
        {
            if (ConfigurationManager.AppSettings["ModuleWS"] == null)
                return false;

            string curSchema = ConfigurationManager.AppSettings["ModuleWS"].ToString();
            return new ModelProcessWS().IsActiveWS(curSchema);
        }

        /// <summary>
        /// Cloud deployments skip the license check entirely. Otherwise any exception from the
        /// license presenter counts as failure, so license problems surface to callers as the
        /// not-authorized response rather than as code 99.
        /// </summary>
        private bool IsActiveLock()
        {
            if (IsCloud())
            {
                return true;
            }

            try
            {
                LicenseInfoPresenter ll = new LicenseInfoPresenter(null, true);
                return ll.CheckHaspKey();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// For example, with centralization off, company 42 maps to 42. With centralization on, the
        /// model supplies the corporate id used to scope results and reports.
        /// </summary>
        private int GetCompanyCorporativeId(int companyId)
        {
            if (IsCentralized())
                return ModelProcessWS.GetCorporativeId(companyId);
            else
                return companyId;
        }

        #endregion
        
    }

    /// <summary>
    /// Deserialized from the SOAP header into ProcessWSAuthentication. Key is resolved to a user by
    /// ModelProcessWS.UserGetInfo.
    /// </summary>
    public class AuthHeader : SoapHeader
    {
        public string Key;
    }
}
