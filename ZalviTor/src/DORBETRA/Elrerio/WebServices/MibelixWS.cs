/*
 * Exposes SOAP web methods that let an authenticated client list job positions, register
 * candidates, and query test status, test results and an integral report. Each method starts from
 * a default success response and first checks that the service is enabled through the IUSWS app
 * setting; Register also requires the license lock. It then validates the required strings and
 * resolves the caller through LoginDataGet before calling ModelMibelix. Validation and model
 * failures are thrown as MibelixWSException and copied into the response's Code and Description,
 * any other exception becomes code 99 with its message, and a disabled service returns code 98.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using ModelIntermediateClasses;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Elrerio.Model.WebServices;
#endregion

namespace DORBETRA.Elrerio.WebServices
{
    [WebService(Namespace = "http://www.elrerio.example/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class MibelixWS : System.Web.Services.WebService
    {        

        #region webMethods

        [WebMethod]
        public JobPositionResult JobPositionList(string userLogin, string userPassword)
        {
            // The success Response is set up front, so only the failing paths replace it;
            // JobPositions stays unset when login or the lookup throws.
            JobPositionResult response = new JobPositionResult();
            response.Response = new ResponseWS() { Error = false, Code = 0, Description = "Consulta correcta" };
            if (IsActiveWS())
            {
                // Unlike the other methods, the credentials are not checked for null or empty
                // here; they go straight to LoginDataGet, and any exception from it lands in the
                // catch blocks below.
                try
                {
                    // loginData utilizado para validar login y password
                    LoginData loginData = new ModelMibelix().LoginDataGet(userLogin, userPassword);
                    response.JobPositions = ModelMibelix.JobPositionList();
                }
                catch (MibelixWSException wse)
                {
                    response.Response = new ResponseWS() { Error = true, Code = wse.Code, Description = wse.Description };
                }
                catch (Exception ex)
                {                    
                    // Any exception other than MibelixWSException is reported as code 99, with the
                    // raw exception message as Description.
                    response.Response = new ResponseWS() { Error = true, Code = 99, Description = ex.Message };
                }               
            }
            else
                response.Response = ResponseNotAutorizedSett();            

            return response;
        }

        [WebMethod]
        public ResponseWS Register(string userLogin, string userPassword, string cveUser, string password, string name, string nameLastFirst, string nameLastSecond, string birthday, string gender, string email, string jobPositionCode, bool retaked)
        {            
            ResponseWS response = new ResponseWS() { Error = false, Code = 0, Description = "Registro insertado correctamente."};
            // && short-circuits, so the license lock is checked only when the service is enabled;
            // if either check fails, the result is code 98.
            if (IsActiveWS() && IsActiveLock())
            {
                try
                {
                    // Credentials are validated before the candidate fields, so a call with an
                    // empty userLogin and an empty email reports userLogin (code 2) first.
                    RegisterValidateUserRequired(userLogin, userPassword);
                    RegisterValidateCandidateRequired(cveUser, password, name, nameLastFirst, nameLastSecond, birthday, gender, email, jobPositionCode); 
                    

                    // The earlier shape check only counts the length and the slashes, so a value
                    // such as "ab/cd/efgh" passes it, then fails here with a FormatException that
                    // is reported as code 99.
                    DateTime birthdayDate = DateTime.ParseExact(birthday, "dd/MM/yyyy", null);
                    

                    ModelMibelix modelMibelix = new ModelMibelix();
                    LoginData loginData = modelMibelix.LoginDataGet(userLogin, userPassword);
                    // The company, the event and the acting person all come from the caller's
                    // LoginData rather than from the request arguments.
                    IdText personProcess = modelMibelix.RegisterCandidate(loginData.IdCompany, cveUser, password, name, nameLastFirst,
                        nameLastSecond, birthdayDate, gender, email, jobPositionCode, loginData.IdEvent, retaked, loginData.IdPerson);

                    // nameLastSecond is optional; a null value concatenates as an empty string,
                    // leaving a trailing space in the name.
                    string candidateName = name + " " + nameLastFirst + " " + nameLastSecond;
                    string jobPositionName = ModelMibelix.JobPositionNameByCode(loginData.IdCompany, jobPositionCode);

                    // En este método se busca el template del correo y se envia el correo
                    SendMail(loginData.IdCompany, cveUser, password, candidateName, email, jobPositionName, loginData.ExpireDays);

                }
                catch (MibelixWSException wse)
                {
                    // SendMail runs after RegisterCandidate has returned, so an exception while
                    // building or sending the mail is reported here as an error even though the
                    // registration call completed.
                    response = new ResponseWS() { Error = true, Code = wse.Code, Description = wse.Description };
                }
                catch (Exception ex)
                {
                    response = new ResponseWS() { Error = true, Code = 99, Description = ex.Message };
                } 
            }
            else
                response = ResponseNotAutorizedSett();

            return response;
        }

        [WebMethod]
        public ProcessTestStatus StatusProcessTests(string userLogin, string userPassword, string cveUser)
        {
            
            ProcessTestStatus status = new ProcessTestStatus();
            if (IsActiveWS())
            {
                try
                {
                    RegisterValidateUserRequired(userLogin, userPassword);
                    ValidateRequired(cveUser, "cveUser");

                    LoginData loginData = new ModelMibelix().LoginDataGet(userLogin, userPassword);
                    // A process id of 0 means no person with this cveUser exists in the caller's
                    // company, which becomes code 12 before any status lookup. StatusProcessTests
                    // itself receives only cveUser.
                    if (ModelMibelix.GetPersonProcessIdByCveUser(loginData.IdCompany, cveUser) == 0)
                        throw new MibelixWSException() { Code = 12, Description = "No existe la persona que intenta consultar" };
                    status = ModelMibelix.StatusProcessTests(cveUser);
                    
                }
                catch (MibelixWSException wse)
                {
                    status.Response = new ResponseWS() { Error = true, Code = wse.Code, Description = wse.Description };
                }
                catch (Exception ex)
                {
                    status.Response = new ResponseWS() { Error = true, Code = 99, Description = ex.Message };
                } 
            }
            else
                status.Response = ResponseNotAutorizedSett();

            return status;
        }

        [WebMethod]
        public ProcessTestResult ResultProcessTests(string userLogin, string userPassword, string cveUser)
        {
            ProcessTestResult testResult = new ProcessTestResult();
            if (IsActiveWS())
            {
                try
                {
                    RegisterValidateUserRequired(userLogin, userPassword);
                    ValidateRequired(cveUser, "cveUser");

                    LoginData loginData = new ModelMibelix().LoginDataGet(userLogin, userPassword);                    
                    // This is the same company-scoped existence check as in StatusProcessTests,
                    // and it yields code 12 before ResultProcessTests is called.
                    if (ModelMibelix.GetPersonProcessIdByCveUser(loginData.IdCompany, cveUser) == 0)
                        throw new MibelixWSException() { Code = 12, Description = "No existe la persona que intenta consultar" };
                    testResult = ModelMibelix.ResultProcessTests(cveUser);
                    
                }
                catch (MibelixWSException wse)
                {
                    testResult.Response = new ResponseWS() { Error = true, Code = wse.Code, Description = wse.Description };
                }
                catch (Exception ex)
                {
                    testResult.Response = new ResponseWS() { Error = true, Code = 99, Description = ex.Message };
                }                
            }
            else
                testResult.Response = ResponseNotAutorizedSett();

            return testResult;
        }


        [WebMethod]
        public ProcessTestResult ResultProcessTestsByName(string userLogin, string userPassword, string name, string lastName)
        {
            ProcessTestResult testResult = new ProcessTestResult();
            if (IsActiveWS())
            {
                try
                {
                    RegisterValidateUserRequired(userLogin, userPassword);
                    ValidateRequired(name, "name");
                    ValidateRequired(lastName, "lastName");

                    LoginData loginData = new ModelMibelix().LoginDataGet(userLogin, userPassword);
                    // The name and lastName are matched within the caller's company, with no
                    // separate existence check, so the outcome of an empty match is whatever the
                    // model returns.
                    testResult = ModelMibelix.ResultProcessTestsByName(loginData.IdCompany, name, lastName);

                }
                catch (MibelixWSException wse)
                {
                    testResult.Response = new ResponseWS() { Error = true, Code = wse.Code, Description = wse.Description };
                }
                catch (Exception ex)
                {
                    testResult.Response = new ResponseWS() { Error = true, Code = 99, Description = ex.Message };
                }
            }
            else
                testResult.Response = ResponseNotAutorizedSett();

            return testResult;
        }

        [WebMethod]
        public ReportResult IntegralReportByCveUser(string userLogin, string userPassword, string cveUser)
        {
            // Here the default description is empty rather than a success text, and Response is
            // replaced only for the not-found, unfinished or error cases.
            ReportResult reportResult = new ReportResult() {
                Response = new ResponseWS() {
                    Code = 0,
                    Error = false,
                    Description = string.Empty
                }
            };
            if (IsActiveWS())
            {
                try
                {
                    // cveUser is not passed through ValidateRequired in this method, so a null or
                    // empty value goes straight to GetPersonProcessIdByCveUser.
                    RegisterValidateUserRequired(userLogin, userPassword);
                    LoginData loginData = new ModelMibelix().LoginDataGet(userLogin, userPassword);
                    int personProcessId = ModelMibelix.GetPersonProcessIdByCveUser(loginData.IdCompany, cveUser);
                    // PersonProcessId is returned even when it is 0, so the client can see that
                    // the lookup found nothing.
                    reportResult.PersonProcessId = personProcessId;
                    // Codes 12 and 13 are set here with Error false, whereas StatusProcessTests
                    // and ResultProcessTests report code 12 with Error true, so clients of this
                    // method must test Code as well as Error.
                    if (personProcessId == 0)
                        reportResult.Response = new ResponseWS() { Code = 12, Error = false, Description = "No existe la persona que intenta consultar" };
                    else
                    {
                        // Verificar si el proceso tiene pruebas PSI terminadas
                        bool personProcessContainsPsi = ModelMibelix.PersonProcessIdContainsPsi(personProcessId);

                        if (personProcessContainsPsi)
                        {
                            // The report is built in-process by instantiating the Web API
                            // ReportController; Report stays null on the code 12 and code 13
                            // paths.
                            reportResult.Report = new ZalviTor.WebApi.Controllers.ReportController().GetReportIntegralByPersonProcessId(loginData.IdCompany, personProcessId);
                        }
                        else
                            reportResult.Response = new ResponseWS() { Code = 13, Error = false, Description = "Es necesario que termine primero el proceso de evaluación antes de descargar el reporte" };
                    }                    
                        
                }
                catch (MibelixWSException wse)
                {
                    reportResult.Response = new ResponseWS() { Error = true, Code = wse.Code, Description = wse.Description };
                }
                catch (Exception ex)
                {
                    reportResult.Response = new ResponseWS() { Error = true, Code = 99, Description = ex.Message };
                }
            }
            else
                reportResult.Response = ResponseNotAutorizedSett();

            return reportResult;
        }
        #endregion

        

        #region privates

        private void SendMail(int companyId, string login, string password, string candidate, string email, string jobPositionName, int days)
        {
            string result = string.Empty;
            // The per-company template supplies the message text, and the fixed HTML file at
            // templateRoute wraps it through the mainMessage replacement passed to MailUtils.
            string mailBody = new ModelMibelix().CandidateMailTemplateGet(companyId);
            string templateRoute = Server.MapPath("~/Resources/MailTemplates/CandidateAccountMailTemplate.htm");
            string logoRoute = Server.MapPath("~/Resources/Images/logo-company.png");

            string ligaAcceso = new Model.ModelEnterpriseDesign().GetUbicacionInt(companyId);
            string adminMail = string.Empty;

            // Each Replace substitutes every occurrence of its placeholder. @administrador is
            // replaced with an empty string, so it disappears from the mail, and @dias becomes the
            // number of days, for example 15 gives "15".
            mailBody = mailBody.Replace("@usuario", login);
            mailBody = mailBody.Replace("@contraseña", password);
            mailBody = mailBody.Replace("@nombre", candidate);
            mailBody = mailBody.Replace("@jobposition", jobPositionName);
            mailBody = mailBody.Replace("@administrador", adminMail);
            mailBody = mailBody.Replace("@liga", ligaAcceso);
            mailBody = mailBody.Replace("@dias", days.ToString());

            Dictionary<string, string> replaceAdditional = new Dictionary<string, string>();
            replaceAdditional.Add("mainMessage", mailBody);
            // MailUtils receives the wrapper template, the recipient, the subject, the extra
            // replacements, the logo path and the company; the string returned by SendMail is kept
            // only in a local.
            MailUtils mailUtils = new MailUtils(templateRoute, email, string.Empty, "Cuenta de Acceso a Elrerio", replaceAdditional, logoRoute, companyId, result);

            result = mailUtils.SendMail();
        }

        /// <summary>
        /// A missing IUSWS setting disables all six web methods. When the setting is present, its
        /// value is passed to ModelMibelix.IsActiveWS, which makes the decision.
        /// </summary>
        private bool IsActiveWS()
        {
            if (System.Configuration.ConfigurationManager.AppSettings["IUSWS"] == null)
                return false;
            else
            {
                string appSetting = System.Configuration.ConfigurationManager.AppSettings["IUSWS"].ToString();
                return new ModelMibelix().IsActiveWS(appSetting);
            }
        }

        /// <summary>
        /// Cloud deployments skip the hardware key check. Elsewhere, CheckHaspKey decides, and any
        /// exception it throws counts as no license, which Register turns into code 98.
        /// </summary>
        private bool IsActiveLock()
        {
            if (IsCloud())
                return true;

            try
            {
                return new LicenseInfoPresenter(null, true).CheckHaspKey();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A missing EnviromentConfiguration setting means a non-cloud environment, which forces
        /// the license check in IsActiveLock.
        /// </summary>
        private bool IsCloud()
        {
            if (System.Configuration.ConfigurationManager.AppSettings["EnviromentConfiguration"] == null)
                return false;
            else
            {
                string appSetting = System.Configuration.ConfigurationManager.AppSettings["EnviromentConfiguration"].ToString();
                return new ModelMibelix().IsCloud(appSetting);
            }
        }

        private ResponseWS ResponseNotAutorizedSett()
        {
            return new ResponseWS() { Code = 98, Description = "No esta autorizado para utilizar este modulo", Error = true };
        }

        private void RegisterValidateUserRequired(string userLogin, string userPassword)
        {
            ValidateRequired(userLogin, "userLogin");
            ValidateRequired(userPassword, "userPassword");
        }

        /// <summary>
        /// nameLastSecond is the only candidate argument left unchecked, so it may be null or
        /// empty.
        /// </summary>
        private void RegisterValidateCandidateRequired(string cveUser, string password, string name, string nameLastFirst, string nameLastSecond, string birthday, string gender, string email, string jobPositionCode)
        {
            ValidateRequired(cveUser, "cveUser");
            ValidateRequired(password, "password");
            ValidateRequired(name, "name");
            ValidateRequired(nameLastFirst, "nameLastFirst");
            ValidateRequired(birthday, "birthday");
            ValidateRequired(gender, "gender");
            ValidateRequired(email, "email");
            ValidateRequired(jobPositionCode, "jobPositionCode");

            // Uppercasing makes "m" and "f" acceptable. The uppercased copy is local, so
            // RegisterCandidate still receives the caller's original casing.
            gender = gender.ToUpper();
            if (gender != "M" && gender != "F")
                throw new MibelixWSException() { Code = 6, Description = "El campo gender debe contener solo una letra F para femenino o M para masculino" };

            // "05/03/1990" passes this check, while "5/3/1990" has a length of 8 and fails with
            // code 7.
            if (birthday.Length != 10 || birthday.Count(f => (f == '/')) != 2)
                throw new MibelixWSException() { Code = 7, Description = "El campo birthday debe contener una fecha en formato dd/MM/yyyy" };

        }

        /// <summary>
        /// A null value gives code 1 and an empty string gives code 2; a whitespace-only value such
        /// as "  " passes.
        /// </summary>
        private void ValidateRequired(string text, string param)
        {
            if (text == null)
                throw new MibelixWSException() { Code = 1, Description = string.Format("Parámetro nulo no permitido: {0}", param) };

            if (text.Length == 0)
                throw new MibelixWSException() { Code = 2, Description = string.Format("El campo {0} es obligatorio.", param) };
        }
        #endregion

    }        
}
