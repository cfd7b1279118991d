/*
 * Drives the psychometric test programming screen, either for one candidate process or, when
 * UseForMultipleCandidates is set, for the processes listed in PeopleProcesses. The constructor
 * wires the view's GenerateLogin, SaveProgramming, SearchTestData and DeleteRetaken events to
 * private handlers, so those actions run when the view raises them. On the first request,
 * Initialize loads the candidate header, the assigned tests, the additional tests and the
 * model-by-level flag into the view; the Reload methods refresh parts of that later. Saving builds
 * DataTables from the view's profile and additional test grids, leaves out retaken exams, and
 * passes the tables to ModelTracking. Login generation creates access data and mails or notifies
 * each candidate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Model.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;
using System.Linq;
namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class PsychometricProgrammingControlPresenter
    {

        #region Private Attributes

        private IPsychometricProgrammingControlView objView;
        /// <summary>
        /// One ModelTracking instance, created in the constructor and shared by every handler and
        /// loader in the class.
        /// </summary>
        private ModelTracking objModel;

        #endregion

        #region Contructors

        public PsychometricProgrammingControlPresenter(IPsychometricProgrammingControlView view)
        {
            objView = view;
            objModel = new ModelTracking();

            // Handlers are attached once per presenter instance. A second presenter built on the
            // same view attaches them again, and each event would then run both.
            objView.GenerateLogin += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.LoginAccountHandler(this.GenerateLoginAccount);

            objView.SaveProgramming += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.SaveHandler(this.SaveTestsSchedule);

            objView.SearchTestData += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.SearchHandler(this.SearchTestData);

            objView.DeleteRetaken += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.SaveHandler(this.DeleteRetaken);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Inicializa la vista
        /// </summary>
        public void Initialize()
        {
            // Runs only on the first request. The 0 passed to both loaders means no bilingual
            // filtering, and GetModelByLevel uses CompanyIdCalculate rather than CompanyID.
            if (!objView.IsPagePostBack)
            {
                this.LoadCandidateInformation();
                this.LoadAssignedTests(0);
                this.LoadAdditionalTests(0);
                GetModelByLevel(objView.CurrentCompany.CompanyIdCalculate, objView.PersonProcessID);
                
            }
        }

        public void ReloadAssignTest(int OrgLevLang)
        {
            // An argument of 1 removes the bilingual test abbreviations from the grid; any other
            // value shows every test.
            this.LoadAssignedTests(OrgLevLang);
        }

        public void ReLoadAdditionalTests(int OrgLevLang)
        {
            this.LoadAdditionalTests(OrgLevLang);
        }

        /// <summary>
        /// Recarga la información del candidato
        /// </summary>
        public void ReloadInfo()
        {
            // The header is reloaded only in single-candidate mode.
            if (!objView.UseForMultipleCandidates)
                this.LoadCandidateInformation();
        }


        /// <summary>
        /// Este método carga la información de los candidatos
        /// </summary>
        private void LoadCandidateInformation()
        {
            ModelEnterpriseDesign objEnterpriseDesignModel = new ModelEnterpriseDesign();
            // The header is read with CompanyIdCalculate and the current user's ID.
            DataTable objPersonInfo = objEnterpriseDesignModel.GetHeaderInfoByPersonProcess(objView.PersonProcessID,
                objView.CurrentCompany.CompanyIdCalculate, objView.CurrentUser.UserID);

            // Only the first header row is used. With no rows, the view keeps its previous values.
            // envio_datos is skipped when empty, but every other column goes through bool.Parse or
            // int.Parse, so each must hold a parseable value or a FormatException is thrown.
            if (objPersonInfo.Rows.Count > 0)
            {
                if (objPersonInfo.Rows[0]["envio_datos"].ToString() != "")
                    objView.SendData = int.Parse(objPersonInfo.Rows[0]["envio_datos"].ToString());
                // EnableCompetenceReport and EnableCompetenceEvaluate are both taken from the same
                // column, mostrar_reporte_comp.
                objView.EnableCompetenceReport = bool.Parse(objPersonInfo.Rows[0]["mostrar_reporte_comp"].ToString());
                objView.EnableCompetenceEvaluate = bool.Parse(objPersonInfo.Rows[0]["mostrar_reporte_comp"].ToString());
                objView.IsActiveVacancy = bool.Parse(objPersonInfo.Rows[0]["bit_activa"].ToString());
                objView.IsHiredCandidate = bool.Parse(objPersonInfo.Rows[0]["bit_contratado"].ToString());
                objView.IsRejectedCandidate = bool.Parse(objPersonInfo.Rows[0]["bit_rechazado"].ToString());
                objView.IsScoreReportVisible = bool.Parse(objPersonInfo.Rows[0]["bit_reporte_normalizacion"].ToString());
                objView.IsOpenedProcess = bool.Parse(objPersonInfo.Rows[0]["proceso_activo"].ToString());
                objView.PersonStatusID = int.Parse(objPersonInfo.Rows[0]["id_estatus_persona"].ToString());
                objView.ShowCalculateComp = bool.Parse(objPersonInfo.Rows[0]["perfil_comp"].ToString());
                objView.ShowCompExamFinish = bool.Parse(objPersonInfo.Rows[0]["examenes_comp"].ToString());
                objView.TieneParrilladeCompetencias = bool.Parse(objPersonInfo.Rows[0]["configuracion_activa"].ToString());
                objView.OrganizationalLevelID = int.Parse(objPersonInfo.Rows[0]["id_nivel_organizacional"].ToString());
                objView.OrgLevBilingual = bool.Parse(objPersonInfo.Rows[0]["OrgLevelBilingual"].ToString());
                objView.IsBilingue = bool.Parse(objPersonInfo.Rows[0]["IsBilingue"].ToString());
            }
        }

        /// <summary>
        /// Verifica si el candidato tiene prueba(s) interactiva(s)
        /// </summary>
        /// <returns></returns>
        public bool VerifyHasInteractive()
        {
            return objModel.HasInteractive(objView.PersonProcessID);
        }


        /// <summary>
        /// Carga las pruebas asignadas (Programación y puesto)
        /// </summary>
        private void LoadAssignedTests(int OrgLevLang)
        {
            // Single-candidate mode shows the tests scheduled for PersonProcessID.
            // Multiple-candidate mode instead shows the profile tests of the job position linked
            // to VacancyID.
            if (!objView.UseForMultipleCandidates)
            {
                DataTable objTestScheduled = objModel.GetLoadTest(objView.PersonProcessID, 
                    objView.CurrentCompany.CompanyID);
                // EnableIntegralReport is on when any scheduled row has completada true.
                // EnableInteractiveAccess is on when at least one interactive row is not yet
                // completed.
                objView.EnableIntegralReport = objTestScheduled.Select("completada").Length > 0;
                objView.EnableInteractiveAccess = objTestScheduled.Select("interactive='True' and completada = 'False'").Length > 0;


                // Copy followed by Rows.Clear gives an empty table with the same columns. Rows are
                // copied into it through ItemArray, so the model's table is not changed by the
                // filtering.
                DataTable objTestScheduledDestino = objTestScheduled.Copy();
                objTestScheduledDestino.Rows.Clear();

                // With OrgLevLang 1, rows whose abreviatura is P3, P6, P5 or P11 are dropped. For
                // example, scheduled P1, P3 and P9 leave P1 and P9.
                if (OrgLevLang == 1)
                {
                    int orgLevel = objView.OrganizationalLevelID;
                    string[] Bilingue = new string[] { "P3", "P6", "P5", "P11" };
                    foreach (DataRow item in objTestScheduled.Rows)
                    {
                        bool isExist = false;
                        for (int i = 0; i < Bilingue.Length; i++)
                        {
                            if (item["abreviatura"].ToString() == Bilingue[i])
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (!isExist)
                        {
                            var newRow = objTestScheduledDestino.NewRow();
                            newRow.ItemArray = item.ItemArray;
                            objTestScheduledDestino.Rows.Add(newRow);
                        }
                    }
                }
                else
                {
                    foreach (DataRow item in objTestScheduled.Rows)
                    {
                        var newRow = objTestScheduledDestino.NewRow();
                        newRow.ItemArray = item.ItemArray;
                        objTestScheduledDestino.Rows.Add(newRow);
                    }
                }
                objView.AssignedTestsBind(objTestScheduledDestino);
            }
            else
            {
                // Only the first vacancy row and the first job position row are read, so both
                // lookups must return a row. The (int) casts require id_puesto and
                // id_nivel_organizacional to hold Int32 values.
                DataTable objVacancy = objModel.GetVacancy(objView.VacancyID, objView.CurrentUser.Id_Persona);
                int objPosition = (int)objVacancy.Rows[0]["id_puesto"];

                ModelJobPositions objJobPositionsModel = new ModelJobPositions();
                DataTable objJobPosition = objJobPositionsModel.GetJobPositionByID(objPosition,
                    objView.CurrentCompany.CompanyIdCalculate);
                int objOrgLevelID = (int)objJobPosition.Rows[0]["id_nivel_organizacional"];
                DataTable objProfileTest = objModel.GetProfileTests(objPosition, objOrgLevelID,
                    objView.CurrentCompany.CompanyIdCalculate);
                // bit_retomado is added to the profile tests and set to 0 on each row before
                // copying, so every bound row carries the column.
                objProfileTest.Columns.Add("bit_retomado");

                DataTable objProfileTestDestino = objProfileTest.Copy();
                objProfileTestDestino.Rows.Clear();

                if (OrgLevLang == 1)
                {
                    int orgLevel = objView.OrganizationalLevelID;
                    // This list also drops P9, which the single-candidate filter above keeps. For
                    // example, profile tests P1, P3 and P9 leave only P1.
                    string[] Bilingue = new string[] { "P3", "P6", "P5", "P9", "P11" };
                    foreach (DataRow item in objProfileTest.Rows)
                    {
                        item["bit_retomado"] = 0;
                        bool isExist = false;
                        for (int i = 0; i < Bilingue.Length; i++)
                        {
                            if (item["abreviatura"].ToString() == Bilingue[i])
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (!isExist)
                        {
                            var newRow = objProfileTestDestino.NewRow();
                            newRow.ItemArray = item.ItemArray;
                            objProfileTestDestino.Rows.Add(newRow);
                        }
                    }
                }
                else
                {
                    foreach (DataRow item in objProfileTest.Rows)
                    {
                        item["bit_retomado"] = 0;
                        var newRow = objProfileTestDestino.NewRow();
                        newRow.ItemArray = item.ItemArray;
                        objProfileTestDestino.Rows.Add(newRow);
                    }
                }

                objView.AssignedTestsBind(objProfileTestDestino);
            }
        }


        /// <summary>
        /// Carga todas las pruebas adicionales a las asignadas
        /// </summary>
        private void LoadAdditionalTests(int OrgLevLang)
        {
            // Builds an id-to-name dictionary from the user's modules. A module qualifies when it
            // is not already in TestScheduleSource, its value starts with P, is shorter than four
            // characters, and is not one of the excluded abbreviations. For example, an
            // unscheduled P2 or P12 qualifies, while P123 or an already scheduled P2 does not.
            Dictionary<string, string> objAdditionalsTests = new Dictionary<string, string>();

            DataTable objTestSingle;
            DataTable objTestManual = new DataTable();
            objTestManual.Columns.Add("id_prueba");
            objTestManual.Columns.Add("nombre_prueba");
            objTestManual.Columns.Add("abreviatura");

            ModelEnterpriseDesign objEnterpriseModel = new ModelEnterpriseDesign();
            DataTable objTestsCompany = objEnterpriseModel.GetCompanyTests(objView.CurrentCompany.CompanyID);

            int exist = 0;
            foreach (KeyValuePair<string, string> testCurrentModule in objView.CurrentModules)
            {
                // exist counts the scheduled rows whose abreviatura equals the module value; the
                // value is placed inside the quoted filter text.
                exist = objView.TestScheduleSource.Select("abreviatura = '" + testCurrentModule.Value + "'").Length;
                if(exist==0 && testCurrentModule.Value.Substring(0,1).Equals("P") && 
                    testCurrentModule.Value.Length < 4 && testCurrentModule.Value != "PSI" && 
                    testCurrentModule.Value != "PFP" && testCurrentModule.Value != "PUB" &&
                    testCurrentModule.Value != "DORBETRA")
                {
                    // CopyToDataTable throws InvalidOperationException when no row matches, so
                    // every qualifying module must match a row in the company's tests from
                    // GetCompanyTests.
                    objTestSingle = objTestsCompany.Copy().Select("abreviatura = '" + testCurrentModule.Value + "'").CopyToDataTable();

                    DataRow objTestMRow = objTestManual.NewRow();
                    objTestMRow["id_prueba"] = objTestSingle.Rows[0]["id_prueba"];
                    // The company test's nombre_estudio becomes nombre_prueba in the manual table.
                    objTestMRow["nombre_prueba"] = objTestSingle.Rows[0]["nombre_estudio"];
                    objTestMRow["abreviatura"] = objTestSingle.Rows[0]["abreviatura"];

                    objTestManual.Rows.Add(objTestMRow);
                }
            }
            if (objTestManual.Rows.Count > 0)
            {
                // Applies the same four-abbreviation bilingual filter as the scheduled-test
                // branch. Dictionary.Add throws ArgumentException if the same id_prueba appears
                // twice.
                if (OrgLevLang == 1)
                {
                    int orgLevel = objView.OrganizationalLevelID;
                    string[] Bilingue = new string[] { "P3", "P6", "P5", "P11" };
                    foreach (DataRow item in objTestManual.Rows)
                    {
                        bool isExist = false;
                        for (int i = 0; i < Bilingue.Length; i++)
                        {
                            if (item["abreviatura"].ToString() == Bilingue[i])
                            {
                                isExist = true;
                            }
                        }
                        if (!isExist)
                        {
                            // Columns 0 and 1 are id_prueba and nombre_prueba, so the key is the
                            // test ID and the value is its name.
                            objAdditionalsTests.Add(item[0].ToString(), item[1].ToString());
                        }
                    }
                }
                else
                {
                    foreach (DataRow objRow in objTestManual.Rows)
                    {
                        objAdditionalsTests.Add(objRow[0].ToString(), objRow[1].ToString());
                    }
                }
            }

            // AdditionalTestsBind is called even when the dictionary is empty.
            objView.AdditionalTestsBind(objAdditionalsTests);
        }

        public void GetModelByLevel(int CompanyID, int PersonProcessID)
        {
            // The view flag simply mirrors the boolean that CheckModelByLevel returns for the
            // given company and person process.
            if(objModel.CheckModelByLevel(CompanyID, PersonProcessID))
                objView.CheckModelByLevel = true;
            else
                objView.CheckModelByLevel = false;

        }

        /// <summary>
        /// Este método permite generar los datos de acceso de los procesos interactivos
        /// </summary>
        public void GenerateLoginInteractive()
        {
            // Public entry into the same private handler that the GenerateLogin event triggers.
            this.GenerateLoginAccount();
        }

        /// <summary>
        /// Verifica si el usuario existe
        /// </summary>
        /// <returns></returns>
        public bool ValidateExistingUser()
        {
            return objModel.IsExistingUser(objView.User, objView.CurrentCompany.CompanyID);
        }


        /// <summary>
        /// Este método permite generar el login del usuario
        /// </summary>
        private void GenerateLoginAccount()
        {
            // EnviarCorreo is read first because every branch below uses it to choose between
            // sending mail and showing a notification.
            objView.EnviarCorreo = objModel.GetEnviarCorreo(objView.CurrentCompany.CompanyID);
            DataTable objAccess;
            string objLogin;
            string objPassword;
            string objName;
            string objSupervisor;
            string objPosition;
            string dias_expiracion;
            string main_Message;
            string objEmail;
            DataTable objLoginData;

            ModelEnterpriseDesign objEnterpriseModel = new ModelEnterpriseDesign();
            // In multiple-candidate mode, a login is generated for each process ID with the user
            // and password from the view, and the access rows then come from GetCandidatesEmail.
            // In single mode, only PersonProcessID gets a login.
            if (objView.UseForMultipleCandidates)
            {
                int[] objProcessIDs = this.GetProcessIDs();
                foreach (int objProcessID in objProcessIDs)
                {
                    objEnterpriseModel.GenerateLogin(objProcessID, null, objView.User, objView.Password);
                }

                objAccess = objModel.GetCandidatesEmail(objProcessIDs, objView.CurrentCompany.CompanyID, objView.IsBilingue);
            }
            else
            {
                DataTable objHead = objEnterpriseModel.GetHeaderInfoByPersonProcess(objView.PersonProcessID, objView.CurrentCompany.CompanyID, objView.CurrentUser.UserID);
                if (!bool.Parse(objHead.Rows[0]["IsEvento"].ToString()))
                    objHead.Rows[0]["puesto"] = " para el puesto " + objHead.Rows[0]["puesto"].ToString();
                else
                    objHead.Rows[0]["puesto"] = "";

                objEnterpriseModel.GenerateLogin(objView.PersonProcessID, null, objView.User, objView.Password);
                objAccess = objEnterpriseModel.GetAccesByPersonProcess(objView.PersonProcessID, objView.CurrentCompany.CompanyID, objView.IsBilingue);
            }

            // Each access row with an email and a non-empty login is mailed through the template,
            // or acknowledged with a notification. Rows missing either get a fresh login. SendData
            // is set to 1 whenever a mail or notification goes out.
            if (objAccess.Rows.Count > 0)
            {
                foreach (DataRow item in objAccess.Rows)
                {
                    objLogin = item["login"].ToString();
                    objPassword = item["password"].ToString();
                    objName = item["nombre_persona"].ToString();
                    objSupervisor = item["responsable"].ToString();
                    objPosition = item["puesto"].ToString();
                    dias_expiracion = item["dias_expiracion"].ToString();
                    main_Message = item["main_Message"].ToString();

                    if (item["correo_electronico"] != DBNull.Value && item["login"].ToString() != String.Empty)
                    {
                        objEmail = item["correo_electronico"].ToString();

                        if (objView.EnviarCorreo)
                            objView.SendMailAccountTemplate(objName, objEmail, objPosition, objLogin, objPassword, objSupervisor, false, dias_expiracion, main_Message);
                        else
                            objView.ShowNotification("Usuario creado correctamente.");

                        objView.SendData = 1;
                    }
                    else
                    {
                        // The fresh login is generated with an empty user and password for that
                        // row's id_persona_proceso. dias_expiracion and main_Message still come
                        // from the access row.
                        objLoginData = objEnterpriseModel.GenerateLogin(int.Parse(item["id_persona_proceso"].ToString()), null, String.Empty, String.Empty);

                        if (objLoginData.Rows.Count > 0)
                        {
                            objLogin = objLoginData.Rows[0]["login"].ToString();
                            objPassword = objLoginData.Rows[0]["password"].ToString();
                            objName = objLoginData.Rows[0]["nombre_persona"].ToString();
                            objSupervisor = objLoginData.Rows[0]["responsable"].ToString();
                            objPosition = objLoginData.Rows[0]["puesto"].ToString();
                            if (objLoginData.Rows[0]["correo_electronico"] != DBNull.Value)
                            {
                                objEmail = objLoginData.Rows[0]["correo_electronico"].ToString();
                                if (objView.EnviarCorreo)
                                    objView.SendMailAccountTemplate(objName, objEmail, objPosition, objLogin, objPassword, objSupervisor, false, dias_expiracion, main_Message);
                                else
                                    objView.ShowNotification("Usuario creado correctamente.");

                                objView.SendData = 1;
                            }
                        }
                    }
                }
            }
            else
            {
                // When no access rows come back, a login is generated for PersonProcessID and sent
                // through SendMailAccount, which takes no expiration days or message.
                objLoginData = objEnterpriseModel.GenerateLogin(objView.PersonProcessID, null, String.Empty, String.Empty);
                if (objLoginData.Rows.Count > 0)
                {
                    objLogin = objLoginData.Rows[0]["login"].ToString();
                    objPassword = objLoginData.Rows[0]["password"].ToString();
                    objName = objLoginData.Rows[0]["nombre_persona"].ToString();
                    objSupervisor = objLoginData.Rows[0]["responsable"].ToString();
                    objPosition = objLoginData.Rows[0]["puesto"].ToString();
                    if (objLoginData.Rows[0]["correo_electronico"] != DBNull.Value)
                    {
                        objEmail = objLoginData.Rows[0]["correo_electronico"].ToString();

                        if (objView.EnviarCorreo)
                            objView.SendMailAccount(objName, objEmail, objPosition, objLogin, objPassword, objSupervisor, false);
                        else
                            objView.ShowNotification("Usuario creado correctamente.");

                        objView.SendData = 1;
                    }
                }
            }           
            
        }


        #region Logica de programacion de pruebas

        /// <summary>
        /// Este método permite calcular las competencias.
        /// </summary>
        /// <param name="CandidateId"></param>
        public void CalculateCompetences(int CandidateId)
        {
            // Uses CompanyIdCalculate, the same company ID used for the header and the profile
            // tests, and passes false as the third argument.
            int calculoCompID = this.objView.CurrentCompany.CompanyIdCalculate;
            ModelCompetences modelCalculate = new ModelCompetences();
            modelCalculate.CalculateCompetencesResults(CandidateId, calculoCompID, false);
        }

        /// <summary>
        /// Regresa lo datos de las competencias
        /// </summary>
        /// <param name="personProcessID"></param>
        /// <returns></returns>
        public DataTable GetCompetencesByPersonProcessID(int personProcessID)
        {
            ModelCompetences model = new ModelCompetences();
            return model.GetCompetencesByPersonProcessID(personProcessID);
        }

        /// <summary>
        /// Desencripta el texto
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string Decrpyt(string text)
        {
            ModelCompetences model = new ModelCompetences();
            return model.Decrypt(text);
        }

        /// <summary>
        /// Vrifica si existen resultados disponibles
        /// </summary>
        /// <param name="PersonProcessID"></param>
        /// <returns></returns>
        public bool HasResultCompetences(int PersonProcessID)
        {
            ModelCompetences model = new ModelCompetences();
            return model.HasCompetencesResult(PersonProcessID);
        }


        /// <summary>
        /// Este método devuelve un arreglo de enteros con los IDs de proceso de los candidatos
        /// </summary>
        /// <returns></returns>
        private int[] GetProcessIDs()
        {
            // Returns one ID per PeopleProcesses row, in row order, or an empty array when
            // PeopleProcesses is null, in which case callers' loops do nothing. Convert.ToInt32
            // throws on a DBNull id_persona_proceso.
            if (objView.PeopleProcesses != null)
            {
                int[] objProcessIDs = new int[objView.PeopleProcesses.Rows.Count];
                int cont = 0;
                foreach (DataRow item in objView.PeopleProcesses.Rows)
                {
                    objProcessIDs[cont] = Convert.ToInt32(item["id_persona_proceso"]);
                    cont++;
                }
                return objProcessIDs;
            }

            return new int[0];
        }


        /// <summary>
        /// Este método regresa la información de las pruebas del DataGridView correspondientes al perfil
        /// </summary>
        /// <returns></returns>
        private DataTable GetProfileTests()
        {
            // Multiple-candidate mode keeps every grid row under the column TestID. Single mode
            // uses the column ExamID and drops rows whose exam_id appears in RetakedTest. In both
            // modes the value copied is register_id, not exam_id.
            if (objView.UseForMultipleCandidates)
            {
                DataTable objData = new DataTable();
                objData.Columns.Add("TestID", typeof(long));
                objData.Columns.Add("interactive_mode", typeof(bool));
                objData.Columns.Add("active_exam", typeof(bool));
                // AcceptChanges after each schema change or add leaves every row in the Unchanged
                // state.
                objData.AcceptChanges();

                foreach (DataRow item in objView.ScheduleProfileTests.Rows)
                {
                    DataRow objRow = objData.NewRow();
                    objRow["TestID"] = item["register_id"];
                    objRow["interactive_mode"] = item["interactive_mode"];
                    objRow["active_exam"] = item["active_exam"];
                    objData.Rows.Add(objRow);
                    objData.AcceptChanges();
                }

                return objData;
            }
            else
            {
                DataTable objData = new DataTable();
                objData.Columns.Add("ExamID", typeof(long));
                objData.Columns.Add("interactive_mode", typeof(bool));
                objData.Columns.Add("active_exam", typeof(bool));
                objData.AcceptChanges();

                foreach (DataRow itemProfileTest in objView.ScheduleProfileTests.Rows)
                {
                    // RetakedTest must not be null here, and exam_id is placed unquoted in the
                    // filter, so it must be numeric. For example, if RetakedTest holds
                    // id_examen_persona 12, the grid row with exam_id 12 is skipped.
                    if (objView.RetakedTest.Select("id_examen_persona=" + itemProfileTest["exam_id"].ToString()).Length == 0)
                    {
                        DataRow objRow = objData.NewRow();
                        objRow["ExamID"] = itemProfileTest["register_id"];
                        objRow["interactive_mode"] = itemProfileTest["interactive_mode"];
                        objRow["active_exam"] = itemProfileTest["active_exam"];
                        objData.Rows.Add(objRow);
                        objData.AcceptChanges();
                    }
                }

                return objData;
            }
        }


        /// <summary>
        /// Este método regresa la información de las pruebas del DataGridView correspondientes a las pruebas Adicionales
        /// </summary>
        /// <returns></returns>
        private DataTable GetAdditionalTests()
        {
            // Applies the same retaken-exam exclusion as the single-mode profile tests.
            // deactive_exam values that are null or empty, and interactive_mode values that are
            // empty, are stored as DBNull instead of being written into the bool columns.
            DataTable objData = new DataTable();
            objData.Columns.Add("RegisterID", typeof(int));
            objData.Columns.Add("DeleteExam", typeof(bool));
            objData.Columns.Add("InteractiveMode", typeof(bool));
            objData.Columns.Add("RegisteredExam", typeof(bool));
            objData.Columns.Add("RetakedExam", typeof(bool));
            objData.Columns.Add("ExamID", typeof(long));
            objData.AcceptChanges();

            foreach (DataRow item in objView.ScheduleAdditionalTests.Rows)
            {
                if (objView.RetakedTest.Select("id_examen_persona=" + item["exam_id"].ToString()).Length == 0)
                {
                    DataRow objRow = objData.NewRow();
                    objRow["RegisterID"] = item["register_id"];
                    objRow["DeleteExam"] = item["deactive_exam"] == DBNull.Value || item["deactive_exam"].ToString() == "" ? DBNull.Value : item["deactive_exam"];
                    objRow["InteractiveMode"] = item["interactive_mode"].ToString().Equals(String.Empty) ? DBNull.Value : item["interactive_mode"];
                    objRow["RegisteredExam"] = item["registered_exam"];
                    objRow["RetakedExam"] = item["retaked_exam"];
                    objRow["ExamID"] = item["exam_id"];
                    objData.Rows.Add(objRow);
                    objData.AcceptChanges();
                }
            }

            return objData;
        }


        /// <summary>
        /// Este método permite guardar la programación de las pruebas
        /// </summary>
        private void SaveTestsSchedule()
        {
            // Runs when the view raises SaveProgramming. Multiple mode saves the profile tests for
            // every process ID and then the bilingual flag. Single mode also passes the additional
            // tests and TestScheduleSource, saves the bilingual flag, and reloads the assigned
            // grid with OrgLevLang 0.
            if (objView.UseForMultipleCandidates)
            {
                objModel.SaveMultiplePsychometricSchedule(this.GetProcessIDs(), this.GetProfileTests());
                objModel.SavePsychometricMultipleTestBilingue(this.GetProcessIDs(), objView.IsBilingue);
            }
            else
            {
                objModel.SavePsychometricSchedule(objView.PersonProcessID, this.GetProfileTests(),
                    this.GetAdditionalTests(), objView.TestScheduleSource, objView.CurrentCompany.CompanyID);
                objModel.SavePsychometricTestBilingue(objView.PersonProcessID, objView.IsBilingue);

                LoadAssignedTests(0);
            }
        }

        #endregion

        #region Logica de Edicion de Pruebas

        /// <summary>
        /// Obtiene el nombre de la prueba por el ID de la misma
        /// </summary>
        private void SearchTestData()
        {
            // Looks up CurrentTestID in Spanish. TestData becomes "abreviatura|nombre_estudio",
            // for example "P1|Name". When no row is found, TestData keeps its previous value.
            DataTable objData = new ModelPsychometric().GetTest((int)enumLanguages.Spanish, this.objView.CurrentTestID, false);
            if(objData.Rows.Count>0)
            {
                objView.TestData = string.Empty;
                objView.TestData = objData.Rows[0]["abreviatura"].ToString() + "|" + objData.Rows[0]["nombre_estudio"].ToString();
            }
        }

        /// <summary>
        /// Este método elimina los registros de las pruebas retomadas
        /// </summary>
        private void DeleteRetaken()
        {
            // Makes one DeleteRetakenTest call per RetakedTest row for the current person process.
            // It does nothing when the table is null or empty.
            DataTable objRetakedTest = this.objView.RetakedTest;
            if (objRetakedTest != null && objRetakedTest.Rows.Count > 0)
            {
                for (int cont = 0; cont < objRetakedTest.Rows.Count; cont++)
                {
                    objModel.DeleteRetakenTest(objView.PersonProcessID, int.Parse(objRetakedTest.Rows[cont]["id_examen_persona"].ToString()));
                }
            }
        }

        #endregion

        #region Cleaver Logic

        /// <summary>
        /// Este método permite calcular los resultados de la prueba Cleaver
        /// </summary>
        /// <param name="cleaverExamID"></param>
        public void CalculateCleaverProcess(int cleaverExamID)
        {
            CleaverProcess objProcess = new CleaverProcess();
            // UpdateExamReapplyCleaver is called with false only when CalculateResults returns
            // false; a true result leaves the exam as it is.
            if (!objProcess.CalculateResults(cleaverExamID, objView.PersonProcessID, (int)enumLanguages.Spanish, objView.CurrentCompany.CompanyID))
            {
                new ModelPsychometric().UpdateExamReapplyCleaver(cleaverExamID, objView.PersonProcessID,false);
            }
        }

        #endregion

        public string GetUbicacionInteractive()
        {
            ModelEnterpriseDesign objModelE = new ModelEnterpriseDesign();
            // Looked up by CompanyID, not CompanyIdCalculate.
            return objModelE.GetUbicacionInt(objView.CurrentCompany.CompanyID);
        }

        public string GetAbreviatura(int testID)
        {
            ModelPsychometric objModelP = new ModelPsychometric();
            return objModelP.GetAbreviatureByTestId(testID);
        }


        #endregion
    }
}
