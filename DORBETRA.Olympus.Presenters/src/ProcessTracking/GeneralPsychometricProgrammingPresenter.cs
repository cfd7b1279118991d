/*
 * Presenter for scheduling psychometric tests for one or more person processes and for issuing the
 * login accounts used to take them. Initialize binds the suggested tests. The view's
 * SaveProgramming event turns the selected schedule rows into test configurations, saves them and,
 * for a single person, recalculates a retaken P1 exam. The GenerateLoginAccount event creates
 * logins for the first process in PeopleProcesses and mails the credentials through the view when
 * the company's notification parameter is on. The remaining public methods are lookups the view
 * calls directly.
 */
using System;
using System.Data;
using System.Collections;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class GeneralPsychometricProgrammingPresenter
    {
        #region Declaration

        IGeneralPsychometricProgrammingView objView;
        ModelPsychometric objModel;

        #endregion

        #region Constructors

        public GeneralPsychometricProgrammingPresenter(IGeneralPsychometricProgrammingView view)
        {
            objView = view;
            objModel = new ModelPsychometric();

            objView.SaveProgramming += new SaveHandler(SaveProgramming);
            objView.GenerateLoginAccount += new SaveHandler(GenerateLoginAccount);
        }

        #endregion

        #region Methods

        public void Initialize()
        {
            LoadAssignedTests();
        }

        private void LoadAssignedTests()
        {
            // The suggested tests depend on company, organizational level, job position and person
            // process, so those view values must be set before Initialize runs.
            DataTable dtbScheduleTest = objModel.GetSuggestedTests(objView.CurrentCompany.CompanyID, objView.OrganizationalLevelID, objView.JobPositionID, objView.PersonProcessID);
            objView.AssignedTestsBind(dtbScheduleTest);
        }

        private void SaveProgramming()
        {
            // CreateConfigTests runs before the save, so it sees the schedule as it is at that
            // moment; the Cleaver check below reads the same TestScheduleSource.
            objModel.SavePsychometricTest(objView.PeopleProcesses, CreateConfigTests(), objView.UseCleaverOp, objView.CurrentCompany.CompanyID, objView.IsMultipleProgramming);

            if (!objView.IsMultipleProgramming)
            {
                // Applies only to single programming with a non-zero person process: if any
                // selected P1 row is marked retaken, the first such row's examen_persona is the
                // exam to recalculate.
                if (objView.TestScheduleSource.Select("abreviatura = 'P1' AND retomado = 1 AND seleccionado = 1").Length > 0 && objView.CurrentPersonProcessID != 0)
                {
                    // The same filter runs again here, and examen_persona must parse as an int or
                    // int.Parse throws.
                    int nCleaverExamId = int.Parse(objView.TestScheduleSource.Select("abreviatura = 'P1' AND retomado = 1 AND seleccionado = 1")[0]["examen_persona"].ToString());
                    CalculateCleaverProcess(nCleaverExamId, objView.CurrentPersonProcessID);
                }
            }
        }

        private ArrayList CreateConfigTests()
        {
            ArrayList arrConfigTests = new ArrayList();
            ConfigExamenPersona configExamenPersona;

            // Only rows with seleccionado true become configurations, so Active is always true in
            // the output. The columns seleccionado and retomado, and modo_captura when it is not
            // empty, must hold text that bool.Parse accepts, such as "True" or "False".
            foreach (DataRow dtRow in objView.TestScheduleSource.Rows)
            {
                if (bool.Parse(dtRow["seleccionado"].ToString()))
                {
                    configExamenPersona = default(ConfigExamenPersona);

                    configExamenPersona.TestID = (int)dtRow["id_prueba"];
                    // An empty modo_captura gives null, meaning no mode is set; otherwise the
                    // parsed flag is used.
                    configExamenPersona.InteractiveMode = dtRow["modo_captura"].ToString() == string.Empty ? (bool?)null : bool.Parse(dtRow["modo_captura"].ToString()) ? true : false;
                    configExamenPersona.Active = bool.Parse(dtRow["seleccionado"].ToString());
                    configExamenPersona.Retaked = bool.Parse(dtRow["retomado"].ToString());
                 
                    // An empty examen_persona gives null, meaning there is no earlier exam to
                    // retake; otherwise its integer ID is used.
                    configExamenPersona.RetakedExamID = (dtRow["examen_persona"] != null && dtRow["examen_persona"].ToString().Length > 0) ? (int?)Convert.ToInt32(dtRow["examen_persona"].ToString()) : (int?)null;
                    
                    arrConfigTests.Add(configExamenPersona);
                }
            }

            return arrConfigTests;
        }

        /// <summary>
        /// When CalculateResults returns false, the exam's reapply flag is cleared through
        /// UpdateExamReapplyCleaver; a true result leaves the flag unchanged. The update reads
        /// CurrentPersonProcessID from the view, which is the same value SaveProgramming passes as
        /// currentProcessID.
        /// </summary>
        public void CalculateCleaverProcess(int cleaverExamID, int currentProcessID)
        {
            CleaverProcess objCleaverProcess = new CleaverProcess();

            if (!objCleaverProcess.CalculateResults(cleaverExamID, currentProcessID, 1, objView.CurrentCompany.CompanyID))
            {
                objModel.UpdateExamReapplyCleaver(cleaverExamID, objView.CurrentPersonProcessID, false);                
            }
        }

        private void GenerateLoginAccount()
        {
            DataTable dtblLoginInformation;
            DataTable dtMasterDetail;
            string LoginNombreUsuario, LoginPassword, NombreCompleto, NombreResponsable, NombrePuesto, NoLogin, strMainMessage;
            int ProcessID = 0;
            DataTable dtblLogin;
            ModelEnterpriseDesign objModelEnterprise = new ModelEnterpriseDesign();
            // The notification flag is read once from the company's configuration parameters and
            // gates every mail sent below.
            bool SendNotification = Convert.ToBoolean(objView.CurrentCompany.ConfigurationParameters["bit_enviar_notificacion"]);

            // Only the first person process in PeopleProcesses drives this method, so the list
            // must hold at least one entry.
            ProcessID = objView.PeopleProcesses[0];

            DataTable dtbHeaderInfoByProcess = objModelEnterprise.GetHeaderInfoByPersonProcess(ProcessID, objView.CurrentCompany.CompanyID, objView.CurrentUser.UserID);
            // Header row 0 must exist. For a position rather than an event, puesto is prefixed
            // with " para el puesto "; for an event it is blanked.
            if (!bool.Parse(dtbHeaderInfoByProcess.Rows[0]["IsEvento"].ToString()))
                dtbHeaderInfoByProcess.Rows[0]["puesto"] = " para el puesto " + dtbHeaderInfoByProcess.Rows[0]["puesto"].ToString();
            else
                dtbHeaderInfoByProcess.Rows[0]["puesto"] = "";

            // The expiry is MaxDate for consultancy accounts and null otherwise, and every
            // GenerateLogin call below uses the same rule.
            objModelEnterprise.GenerateLogin(ProcessID, objView.ForConsultancy ? objModel.MaxDate : (DateTime?)null, objView.UserName, objView.Password);

            // The access rows for the process decide the path: when rows exist, each one is mailed
            // or given a new login; when there are none, a login is generated again for ProcessID
            // and its first row is mailed.
            dtMasterDetail = objModelEnterprise.GetAccesByPersonProcess(ProcessID, objView.CurrentCompany.CompanyID, objView.IsBilingue);
            if (dtMasterDetail.Rows.Count > 0)
            {
                foreach (DataRow dtrow in dtMasterDetail.Rows)
                {
                    LoginNombreUsuario = dtrow["login"].ToString();
                    LoginPassword = dtrow["password"].ToString();
                    NombreCompleto = dtrow["nombre_persona"].ToString();
                    NombreResponsable = dtrow["responsable"].ToString();
                    NombrePuesto = dtrow["puesto"].ToString();
                    NoLogin = dtrow["dias_expiracion"].ToString();
                    strMainMessage = dtrow["main_Message"].ToString();

                    // Mail goes only when the row has an address, a login and notifications are
                    // enabled. The address is read from the current row.
                    if (dtrow["correo_electronico"] != DBNull.Value && dtrow["login"].ToString() != string.Empty && SendNotification)
                    {
                        string Email = dtrow["correo_electronico"].ToString();
                        objView.SendMailAccountTemplate(NombreCompleto, Email, NombrePuesto, LoginNombreUsuario, LoginPassword,
                            NombreResponsable, false, NoLogin, strMainMessage);
                    }
                    else
                    {
                        // Reached when the row has no address or no login, or when notifications
                        // are off. A login is generated for that row's own person process and
                        // mailed only if the new row has an address and notifications are on;
                        // strMainMessage keeps the value read from the access row.
                        dtblLogin = objModelEnterprise.GenerateLogin(int.Parse(dtrow["id_persona_proceso"].ToString()), 
                                                                     objView.ForConsultancy ? objModel.MaxDate: (DateTime?)null,
                                                                     objView.UserName,objView.Password);
                        if (dtblLogin.Rows.Count > 0)
                        {
                            LoginNombreUsuario = dtblLogin.Rows[0]["login"].ToString();
                            LoginPassword = dtblLogin.Rows[0]["password"].ToString();
                            NombreCompleto = dtblLogin.Rows[0]["nombre_persona"].ToString();
                            NombreResponsable = dtblLogin.Rows[0]["responsable"].ToString();
                            NombrePuesto = dtblLogin.Rows[0]["puesto"].ToString();
                            NoLogin = dtblLogin.Rows[0]["dias_expiracion"].ToString();

                            if (dtblLogin.Rows[0]["correo_electronico"] != DBNull.Value && SendNotification)
                            {
                                string Email = dtblLogin.Rows[0]["correo_electronico"].ToString();
                                objView.SendMailAccountTemplate(NombreCompleto, Email, NombrePuesto, LoginNombreUsuario, 
                                                                LoginPassword, NombreResponsable, false, NoLogin,
                                                                strMainMessage); 
                            }
                        }
                    }
                }
            }
            else
            {
                // With no access rows, only the first returned login row is used, and its own
                // main_Message is mailed.
                dtblLogin = objModelEnterprise.GenerateLogin(ProcessID, objView.ForConsultancy ? objModel.MaxDate : (DateTime?)null, objView.UserName, objView.Password);

                if (dtblLogin.Rows.Count > 0)
                {
                    LoginNombreUsuario = dtblLogin.Rows[0]["login"].ToString();
                    LoginPassword = dtblLogin.Rows[0]["password"].ToString();
                    NombreCompleto = dtblLogin.Rows[0]["nombre_persona"].ToString();
                    NombreResponsable = dtblLogin.Rows[0]["responsable"].ToString();
                    NombrePuesto = dtblLogin.Rows[0]["puesto"].ToString();
                    NoLogin = dtblLogin.Rows[0]["dias_expiracion"].ToString();
                    strMainMessage = dtblLogin.Rows[0]["main_Message"].ToString();

                    if (dtblLogin.Rows[0]["correo_electronico"] != DBNull.Value && SendNotification)
                    {
                        string Email = dtblLogin.Rows[0]["correo_electronico"].ToString();
                        objView.SendMailAccountTemplate(NombreCompleto, Email, NombrePuesto, LoginNombreUsuario, 
                                                        LoginPassword, NombreResponsable, false, NoLogin, strMainMessage);   
                    }
                }
            }
        }

        public string GetUbicacionInteractive()
        {
            ModelEnterpriseDesign objModelEnterprise = new ModelEnterpriseDesign();
            return objModelEnterprise.GetUbicacionInt(objView.CurrentCompany.CompanyID);
        }

        public string GetOrganizationLevelbyJobPosition(int JobPosition, int companyID)
        {
            ModelJobPositions objModelJP = new ModelJobPositions();
            DataRow dtJobPosition = objModelJP.GetInfoJobPosition(JobPosition, companyID);
            // Returns the organizational level ID as text; the job position must exist, because
            // the returned row is indexed directly.
            return dtJobPosition["id_nivel_organizacional"].ToString();
        }
        #endregion
    }
}
