/*
 * Drives the job position editor. The constructor subscribes a handler to each view event, so the
 * view raises a request and the presenter answers with model data or performs a save. Initialize
 * fills the lookup lists and the current position only on first load. JobPositionTmpId, when above
 * zero, switches reads from the saved position to a temporary pending copy. UpdateJobPosition
 * parses the view's delimited profile strings into detail lists, then either stores a pending
 * request or saves directly. After a direct save of an existing position it recalculates stored
 * test, competence and interview results for the people linked to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters
{
    /// <summary>
    /// Presenter for job positions manage view
    /// </summary>
    public class JobPositionPresenter : BasePresenter
    {
        private IJobPositionView objView;
        private ModelJobPositions objModel;
        /// <summary>
        /// Read only by Initialize, so the lookup lists are loaded once per page and not rebuilt on
        /// every postback.
        /// </summary>
        private bool blnIsPostBack;

        /// <summary>
        /// Current job position to update or create
        /// </summary>
        private Puesto CurrentJobPosition
        {
            // Builds a new Puesto from the current view values on every read, so each use
            // (validation, saving, pending requests) sees fresh data, and changes made to a
            // returned object are not kept. Creation and update dates and creator and updater ids
            // are always set to now and the current person. Whether they are honoured for an
            // existing record depends on the model.
            get
            {
                Puesto objJobPosition = new Puesto();
                Perfil objProfile = new Perfil();
                objJobPosition.id_puesto = objView.JobPositionID;
                objJobPosition.bit_generico = false;
                objJobPosition.codigo = objView.JobPositionCode;
                objJobPosition.descripcion = objView.JobPositionDescription;
                objJobPosition.fecha_actualizacion = DateTime.Now;
                objJobPosition.fecha_creacion = DateTime.Now;
                objJobPosition.id_elemento_ua = objView.AdministrativeElementID;
                objJobPosition.id_estatus_puesto = objView.JobPositionStatusID;
                objJobPosition.id_nivel_organizacional = objView.OrganizationalLevelID;
                objJobPosition.id_perfil = objView.ProfileID;
                objJobPosition.id_persona_actualiza = objView.CurrentIdentity.Id_Persona;
                objJobPosition.id_persona_crea = objView.CurrentIdentity.Id_Persona;
                objJobPosition.nombre = objView.JobPositionName;
                objProfile.id_perfil = objView.ProfileID;
                objProfile.bit_activo = true;
                objProfile.bit_Clasico = false;
                // A profile creation date is stamped only when ProfileID is 0, that is, when the
                // profile is new; otherwise it is left unset.
                if (objView.ProfileID == 0)
                    objProfile.fecha_creacion = DateTime.Now;

                objProfile.id_persona_crea = objView.CurrentIdentity.Id_Persona;
                objProfile.isDefault = false;
                objJobPosition.Perfil = objProfile;

                return objJobPosition;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobPositionPresenter" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="isPostBack">if set to <c>true</c> [is post back].</param>
        public JobPositionPresenter(IJobPositionView view, bool isPostBack)
            : base(view)
        {
            objView = view;
            objModel = new ModelJobPositions();
            blnIsPostBack = isPostBack;
            // Each subscription connects a view event to a private handler below; without these,
            // the view's searches, validation and save requests would have no handler to run.
            objView.SearchLevels += new DORBETRA.Olympus.Views.JobDesign.Delegates.OrganizationalLevelSearchHandler(GetOrganizationalLevels);
            objView.SearchPsiProfile += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetPsiProfiles);
            objView.SearchTestsByPsiConfiguration += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetTestsByPsiConfiguration);
            objView.SearchPsiVariables += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchDataHandler(GetPsychometricsVariables);
            objView.SearchDescriptors += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchDataHandler(GetDescriptorsByTestID);
            objView.SearchCleaverPercentiles += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetCleaverPercentiles);
            objView.SearchCleaverDescriptors += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetCleaverDescriptors);
            objView.SearchClassicProfiles += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetClassicProfiles);
            objView.SearchTestQuestionnaire += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchDataHandler(GetQuestionnaireByTestOrJobPosition);
            objView.SearchCleaverAnalysis += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetCleaverAnalysis);
            objView.SearchCompetencesProfile += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetCompetencesProfile);
            objView.SearchCompetencesType += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetCompetencesType);
            objView.SearchCompetencesDescriptors += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchProfileInfo(GetCompetencesDescriptors);
            objView.SearchCompetencesVariables += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchDataHandler(GetCompetencesVariables);
            objView.ValidateExistingPosition += new DORBETRA.Olympus.Views.JobDesign.Delegates.ValidateHandler(ValidateExistingJobPosition);
            objView.UpdateJobPosition += new DORBETRA.Olympus.Views.JobDesign.Delegates.JobPositionsSearchHandler(UpdateJobPosition);
            objView.GetPsyProfile += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchDataHandler(GetPsyProfile);
            objView.GetDetailClassicProfile += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchDataHandler(GetClassicProfile);
            objView.GetCompProfile += new DORBETRA.Olympus.Views.JobDesign.Delegates.SearchDataHandler(GetCompetencesProfileByJobPositionID);
            objView.DeleteUpdProfileTmp += new DORBETRA.Olympus.Views.JobDesign.Delegates.FiltersDeleteHandler(DeleteUpdProfileTmp);
            objView.VerifyCanEditProfileTmp += new DORBETRA.Olympus.Views.JobDesign.Delegates.VerifyData(VerifyCanEditProfileTmp);
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                // The LIFO questionnaire is loaded last because it depends on ProfileID and
                // JobPositionTmpId, which the view has by then.
                GetSegments();
                GetShowPsiPanel();
                GetOrganizationalLevels();
                GetAdministrativeElements();
                GetJobPositionInformation();
                GetProfileLifoQuestionnaire();
            }
        }

        /// <summary>
        /// Gets the show basic competence.
        /// </summary>
        /// <returns></returns>
        public bool GetShowBasicCompetence()
        {
            return objModel.GetShowBasicCompetence(objView.CurrentCompanyConfiguration.CompanyID);
        }

        /// <summary>
        /// Gets the organizational levels.
        /// </summary>
        private void GetOrganizationalLevels()
        {
            // AllLevels is passed through to the model as given.
            objView.BindOrganizationalLevels(objModel.GetOrganizationalLevels(objView.CurrentCompanyConfiguration.CompanyID, objView.AllLevels));
        }

        /// <summary>
        /// Gets the administrative elements.
        /// </summary>
        private void GetAdministrativeElements()
        {
            DataTable dtAdministrativeElements;
            String strElements = "";
            dtAdministrativeElements = objModel.GetAdministrativeElements(objView.CurrentCompanyConfiguration.CompanyID);
            // Joins the first column of each row with '|' and strips the trailing separator, e.g.
            // rows "A" and "B" give "A|B|" and then "A|B". A null table or one with no rows leaves
            // an empty string.
            if (dtAdministrativeElements != null)
            {
                foreach (DataRow dr in dtAdministrativeElements.Rows)
                    strElements = strElements + dr[0].ToString() + "|";
                if (strElements.Length > 0)
                {
                    strElements = strElements.Substring(0, strElements.Length - 1);
                }
            }
            objView.AdministrativeElements = strElements;
        }

        /// <summary>
        /// Gets the job position information.
        /// </summary>
        private void GetJobPositionInformation()
        {
            // A temporary pending copy takes precedence over the saved position; when neither id
            // is above zero nothing is bound and the form stays empty.
            if (objView.JobPositionTmpId > 0)
                objView.BindJobPositionInformation(objModel.GetJobPositionTmpByID(objView.JobPositionTmpId));
            else if (objView.JobPositionID > 0)
                objView.BindJobPositionInformation(objModel.GetJobPositionByID(objView.JobPositionID, objView.SelectedProfileCompanyId));
        }

        /// <summary>
        /// Validates if job position already exists into current company
        /// </summary>
        /// <returns>True if job position already exists into current company</returns>
        private bool ValidateExistingJobPosition(bool byCode)
        {
            // se corrige el companyid que se manda como cero cuando se tienen schemacentralcorp pues el criterio que se va a evaluar son
            // todos los puestos que se tenga en la BD, se quita la bandera schemacentralcorp pues ya no es necesaria por la caracteristica dada
            int companyId = objView.CurrentCompanyConfiguration.SchemaCentralCorp ? objView.CurrentCompanyConfiguration.CorporativeId
                : objView.CurrentCompanyConfiguration.CompanyID;
            // CurrentJobPosition is rebuilt here, so the check uses the code and name the view
            // holds at the moment of validation.
            return objModel.VerifyExistingJobPosition(CurrentJobPosition, byCode, companyId);
        }

        /// <summary>
        /// Updates the job position
        /// </summary>
        private void UpdateJobPosition()
        {
            // This company id is used only for the competence recalculation further down.
            int intCompanyID = objView.CurrentCompanyConfiguration.CompanyIdCalculate;

            string[] arrItems, arrPsychometricsItems;
            string strItem;
            bool actualizaDatos = false;

            Detalle_Psicometria objPsiProfile;
            Detalle_Competencias objCompProfile;
            Detalle_Cuestionario objQuestionnaireProfile;

            CleaverProcess objCleaver = new CleaverProcess();
            InteractiveBusinessComponent objLogic = new InteractiveBusinessComponent();

            List<Detalle_Psicometria> lstPsychometricsProfile = new List<Detalle_Psicometria>();
            List<Detalle_Competencias> lstCompetencesProfile = new List<Detalle_Competencias>();
            List<Detalle_Cuestionario> lstQuestionnaireProfile = new List<Detalle_Cuestionario>();
            string strPsychometric;
            string[] arrPsychometrics;

            string strPsiDetail;
            string[] arrPsiDetails;
            int periodo;
            string[] arrCompetences;
            DataTable dtInterviews;

            // The psychometry string holds items separated by '|', each "variableId,value,key".
            // For example, "12,3.5,true|15,2,false" yields two details, the first with variable
            // 12, value 3.5 and key true. Items with fewer than three parts or values that fail
            // int, decimal or bool parsing throw, so nothing is saved for that request.
            if (objView.StringPsychometryProfile.Length > 0)
            {
                arrPsychometricsItems = objView.StringPsychometryProfile.Split(new Char[] { '|' });
                if (arrPsychometricsItems.Length > 0)
                {
                    foreach (string strItemPsiProfile in arrPsychometricsItems)
                    {
                        strPsychometric = strItemPsiProfile;
                        arrPsychometrics = strPsychometric.Split(new Char[] { ',' });
                        if (arrPsychometrics.Length > 0)
                        {
                            objPsiProfile = new Detalle_Psicometria();
                            objPsiProfile.id_perfil = objView.ProfileID;
                            objPsiProfile.id_var_psicometria = int.Parse(arrPsychometrics[0]);
                            objPsiProfile.valor = Decimal.Parse(arrPsychometrics[1]);
                            objPsiProfile.clave = bool.Parse(arrPsychometrics[2]);
                            lstPsychometricsProfile.Add(objPsiProfile);
                        }
                    }
                }
            }

            // Competence items use the form "variableId,value,key,basic" and need all four parts.
            // The excluyente flag is always set to false, whatever the string holds.
            if (objView.StringCompetencesProfile.Length > 0)
            {
                arrItems = objView.StringCompetencesProfile.Split(new Char[] { '|' });
                if (arrItems.Length > 0)
                {
                    foreach (string itemProfile in arrItems)
                    {
                        strItem = itemProfile;
                        arrCompetences = strItem.Split(new Char[] { ',' });
                        if (arrCompetences.Length > 0)
                        {
                            objCompProfile = new Detalle_Competencias();
                            objCompProfile.id_perfil = objView.ProfileID;
                            objCompProfile.id_var_competencia = int.Parse(arrCompetences[0]);
                            objCompProfile.valor = Decimal.Parse(arrCompetences[1]);
                            objCompProfile.clave = bool.Parse(arrCompetences[2]);
                            objCompProfile.excluyente = false;
                            objCompProfile.basica = bool.Parse(arrCompetences[3]);
                            lstCompetencesProfile.Add(objCompProfile);
                        }
                    }
                }
            }

            // Questionnaire items use "questionId,value,lifoChar", where an empty part becomes
            // null. For example, "7,,A" gives a null numeric value with LIFO char "A", and "8,3,"
            // gives value 3 with a null char.
            if (objView.StringCleaverQuestionnaire.Length > 0)
            {
                arrItems = objView.StringCleaverQuestionnaire.Split(new Char[] { '|' });
                if (arrItems.Length > 0)
                {
                    foreach (string itemCleaver in arrItems)
                    {
                        strItem = itemCleaver;
                        arrCompetences = strItem.Split(new Char[] { ',' });
                        if (arrCompetences.Length > 0)
                        {
                            objQuestionnaireProfile = new Detalle_Cuestionario();
                            objQuestionnaireProfile.id_perfil = objView.ProfileID;
                            objQuestionnaireProfile.id_pregunta = int.Parse(arrCompetences[0]);
                            objQuestionnaireProfile.valor = arrCompetences[1] == string.Empty ? (int?)null : int.Parse(arrCompetences[1]);
                            objQuestionnaireProfile.valorchar_lifo = arrCompetences[2] == string.Empty ? null : arrCompetences[2];
                            lstQuestionnaireProfile.Add(objQuestionnaireProfile);
                        }
                    }
                }
            }

            // Evaluated before saving, so a new position whose JobPositionID is still 0 is never
            // recalculated. In central schema only a corporate company qualifies, which excludes
            // the pending branch below.
            if (objView.JobPositionID > 0 && (!objView.CurrentCompanyConfiguration.SchemaCentralCorp || objView.CurrentCompanyConfiguration.IsCorporative))
                actualizaDatos = true;

            // In central schema a non-corporate company does not save directly. It stores the raw
            // strings and the built position as a request with status "PEN" and keeps the returned
            // temporary id on the view. The parsed lists above are not used in this branch.
            if (objView.CurrentCompanyConfiguration.SchemaCentralCorp && !objView.CurrentCompanyConfiguration.IsCorporative)
            {
                objView.JobPositionTmpId = ModelJobPositions.JPsPendingUpdSave(objView.CurrentCompanyConfiguration.CompanyID,
                                                                               objView.CurrentIdentity.UserID,
                                                                               objView.JobPositionTmpId,
                                                                               CurrentJobPosition,
                                                                               objView.UseAutomaticCode,
                                                                               objView.StringPsychometryProfile,
                                                                               objView.StringCompetencesProfile,
                                                                               objView.StringCleaverQuestionnaire,
                                                                               "PEN");//pending
            }
            else
            {

                // The direct save returns the position id, which is written back to the view. The
                // recalculation and later reads then use the saved id, including for a newly
                // created position.
                objView.JobPositionID = objModel.UpdateJobPosition(CurrentJobPosition,
                                                                   objView.UseAutomaticCode,
                                                                   lstPsychometricsProfile,
                                                                   lstCompetencesProfile,
                                                                   lstQuestionnaireProfile,
                                                                   objView.ShowPsychometrics,
                                                                   objView.ShowCompetences,
                                                                   LanguageID,
                                                                   objView.CurrentCompanyConfiguration.CompanyID,
                                                                   objView.SegmentId);

                // Reached only by a corporate company in central schema that has edited a pending
                // request. Once the position is saved, the same request is recorded again with
                // status "AUT".
                if (objView.CurrentCompanyConfiguration.SchemaCentralCorp && objView.JobPositionID > 0 && objView.JobPositionTmpId > 0)
                {
                    ModelJobPositions.JPsPendingUpdSave(objView.CurrentCompanyConfiguration.CompanyID,
                                                                                   objView.CurrentIdentity.UserID,
                                                                                   objView.JobPositionTmpId,
                                                                                  CurrentJobPosition,
                                                                                   objView.UseAutomaticCode,
                                                                                   objView.StringPsychometryProfile,
                                                                                   objView.StringCompetencesProfile,
                                                                                   objView.StringCleaverQuestionnaire,
                                                                                   "AUT");//aut
                }
            }

            if (actualizaDatos)
            {
                // Each returned item is a comma-separated string whose first part is parsed as a
                // long and second as an int, both passed on. The third part picks the calculation;
                // codes not listed in the switch are skipped.
                arrItems = objModel.PersonProcessRecalculations(objView.JobPositionID, objView.ShowPsychometrics, false);


                if (arrItems.Length > 0)
                {
                    foreach (string itemProcess in arrItems)
                    {
                        strPsiDetail = itemProcess;
                        arrPsiDetails = strPsiDetail.Split(new Char[] { ',' });

                        switch (arrPsiDetails[2])
                        {
                            case "P1":
                                objLogic.CalculateP1Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                // P1 also runs the Cleaver calculation with the company id. When
                                // that returns false, the reapply option for that exam is set to
                                // false.
                                if (!objCleaver.CalculateResults(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]), 1, objView.CurrentCompanyConfiguration.CompanyID))
                                {
                                    //Actualiza la posibilidad de reaplicar el cuestionario
                                    new DORBETRA.Elrerio.Model.ModelPsychometric().UpdateExamReapplyCleaver(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]), false);
                                }
                                break;
                            case "P2":
                                // P2 alone needs an extra value read from the company's
                                // configuration, which is passed as the third argument.
                                periodo = new ModelPsychometric().ObtenerTopeRendimiento(objView.CurrentCompanyConfiguration.CompanyID);
                                objLogic.CalculateP2Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]), periodo);
                                break;
                            case "P3":
                                objLogic.CalculateP3Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P4":
                                objLogic.CalculateP4Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P5":
                                objLogic.CalculateP5Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P6":
                                objLogic.CalculateP6Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P7":
                                objLogic.CalculateP7Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P8":
                                objLogic.CalculateP8Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P9":
                                objLogic.CalculateP9Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P10":
                                objLogic.CalculateP10Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P11":
                                objLogic.CalculateP11Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P12":
                                objLogic.CalculateP12Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            case "P13":
                                objLogic.CalculateP13Results(long.Parse(arrPsiDetails[0]), int.Parse(arrPsiDetails[1]));
                                break;
                            default:
                                break;
                        }
                    }
                }

                if (objView.ShowCompetences)
                {
                    // Here the flags are swapped (psychometrics false, competences true). Each
                    // returned item is parsed as an int id and recalculated with the company id
                    // taken at the start of the method.
                    arrPsychometrics = objModel.PersonProcessRecalculations(objView.JobPositionID, false, objView.ShowCompetences);
                    if (arrPsychometrics.Length > 0)
                    {
                        foreach (string itemProcess in arrPsychometrics)
                        {
                            strPsychometric = itemProcess;
                            new ModelCompetences().CalculateCompetencesResults(int.Parse(strPsychometric), intCompanyID, false);
                        }
                    }
                }

                if (objView.ShowInterview)
                {
                    // Each interview row must provide id_entrevista, id_persona_proceso and
                    // id_vacante as integer text, or the parse throws and the remaining rows are
                    // not recalculated.
                    dtInterviews = objModel.GetInterviewsToRecalculate(objView.JobPositionID);
                    if (dtInterviews.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtInterviews.Rows)
                        {
                            objModel.CalculateInterviewResults(int.Parse(dr["id_entrevista"].ToString()), int.Parse(dr["id_persona_proceso"].ToString()), objView.CurrentCompanyConfiguration.CompanyID, int.Parse(dr["id_vacante"].ToString()), false);
                        }
                    }
                }

            }

            // Runs after every save, pending or direct, so the questionnaire shown reflects any
            // new temporary id or saved profile.
            GetProfileLifoQuestionnaire();

        }

        /// <summary>
        /// Gets the show psi panel.
        /// </summary>
        private void GetShowPsiPanel()
        {
            // bool.Parse accepts only "true" or "false" (any case), so any other value in this
            // parameter throws a FormatException during Initialize.
            objView.ShowPsiPanel = bool.Parse(objView.CurrentCompanyConfiguration.ConfigurationParameters["bit_psi_puestos"]);
        }

        /// <summary>
        /// Gets the PSI profiles.
        /// </summary>
        /// <returns>The PSI profiles.</returns>
        private DataTable GetPsiProfiles()
        {
            // With no pending copy the profile comes from the saved position; otherwise it comes
            // from the temporary request.
            if (objView.JobPositionTmpId == 0)
                return objModel.GetBasedPsychometricProfile(objView.JobPositionID);
            else
                return objModel.GetJobPositionTmpProfilePSI(objView.JobPositionTmpId);
        }

        /// <summary>
        /// Gets the PSI tests by level or job position.
        /// </summary>
        /// <returns>The PSI tests by level or job position.</returns>
        private DataTable GetTestsByPsiConfiguration()
        {
            // se corrige el companyid que se manda como cero cuando se tienen schemacentralcorp pues el criterio que se va a evaluar son
            // todos los puestos que se tenga en la BD, se quita la bandera schemacentralcorp pues ya no es necesaria por la caracteristica dada
            int companyId = objView.CurrentCompanyConfiguration.SchemaCentralCorp ? objView.CurrentCompanyConfiguration.CorporativeId
                : objView.CurrentCompanyConfiguration.CompanyID;
            // Like the other lookups that switch ids, central schema uses the corporate id so the
            // query covers all of the corporate's positions.
            return objModel.GetPsiTestsByLevelOrJobPosition(companyId, objView.OrganizationalLevelID, objView.JobPositionID);
        }

        /// <summary>
        /// Gets the descriptors by test ID.
        /// </summary>
        /// <param name="testID">The test ID.</param>
        /// <returns>The descriptors in a DataTable.</returns>
        private DataTable GetDescriptorsByTestID(int testID)
        {
            return objModel.GetDescriptorsByTest(testID);
        }

        /// <summary>
        /// Gets the psychometrics variables by test ID.
        /// </summary>
        /// <param name="testID">The test ID.</param>
        /// <returns>The psychometrics variables in a DataTable.</returns>
        private DataTable GetPsychometricsVariables(int testID)
        {
            return objModel.GetPsychometricsVariables(testID);
        }

        /// <summary>
        /// Gets the cleaver descriptors.
        /// </summary>
        /// <returns>The cleaver descriptors.</returns>
        private DataTable GetCleaverDescriptors()
        {
            return objModel.GetCleaverDescriptors();
        }

        /// <summary>
        /// Gets the cleaver percentiles.
        /// </summary>
        /// <returns>The cleaver percentiles.</returns>
        private DataTable GetCleaverPercentiles()
        {
            // The two arguments are fixed and pass through to the model unchanged.
            return objModel.GetCleaverPercentiles(4, 0);
        }

        /// <summary>
        /// Gets the classic profiles.
        /// </summary>
        /// <returns>The clasic profiles.</returns>
        private DataTable GetClassicProfiles()
        {
            return objModel.GetClassicProfiles();
        }

        /// <summary>
        /// Gets the questionnaire with questions by test or job position id.
        /// </summary>
        /// <param name="testID">The test ID.</param>
        /// <returns>The test.</returns>
        private DataTable GetQuestionnaireByTestOrJobPosition(int testID)
        {
            return objModel.GetQuestionnaireByTestOrJobPosition(objView.JobPositionID, testID);
        }

        /// <summary>
        /// Gets the cleaver analysis.
        /// </summary>
        /// <returns>The cleaver analysis.</returns>
        private DataTable GetCleaverAnalysis()
        {
            return objModel.GetCleaverAnalysis();
        }

        /// <summary>
        /// Gets the psicometrics profile by job position id.
        /// </summary>
        /// <param name="jobPositionID">The job position ID.</param>
        /// <returns>The profile.</returns>
        private DataTable GetPsyProfile(int jobPositionID)
        {
            return objModel.GetPsyProfileByJobPositionID(jobPositionID);
        }

        /// <summary>
        /// Gets the classic profile detail.
        /// </summary>
        /// <param name="profileID">The profile ID.</param>
        /// <returns>The profile.</returns>
        private DataTable GetClassicProfile(int profileID)
        {
            return objModel.GetDetailClassicProfile(profileID);
        }

        /// <summary>
        /// Gets the profile lifo questionnaire.
        /// </summary>
        private void GetProfileLifoQuestionnaire()
        {
            DataTable ObjDT;
            // A ProfileID of zero or below is sent as null.
            ObjDT = objModel.GetProfileLifoQuestionnaire(objView.ProfileID <= 0 ? (int?)null : objView.ProfileID);

            // With a pending copy, the base questionnaire is passed to the model together with the
            // temporary id, and the result is bound instead of the base table.
            if (objView.JobPositionTmpId == 0)
                objView.BindLifoQuestionnaire(ObjDT);
            else
                objView.BindLifoQuestionnaire(objModel.GetJobPositionTmpProfileQuestionnaire(objView.JobPositionTmpId, ObjDT));
        }

        /// <summary>
        /// Gets the competences profile.
        /// </summary>
        private DataTable GetCompetencesProfile()
        {
            // The temporary profile is read with the corporate id, while the saved one uses the
            // company id.
            if (objView.JobPositionTmpId == 0)
                return objModel.GetCompetencesProfileByJobPosition(objView.JobPositionID, objView.CurrentCompanyConfiguration.CompanyID);
            else
                return objModel.GetJobPositionTmpProfileCOMP(objView.CurrentCompanyConfiguration.CorporativeId, objView.JobPositionTmpId);
        }

        /// <summary>
        /// Gets the competences types by level.
        /// </summary>
        /// <returns>The competences type from the database.</returns>
        private DataTable GetCompetencesType()
        {
            // se corrige el companyid que se manda como cero cuando se tienen schemacentralcorp pues el criterio que se va a evaluar son
            // todos los puestos que se tenga en la BD, se quita la bandera schemacentralcorp pues ya no es necesaria por la caracteristica dada
            int companyId = objView.CurrentCompanyConfiguration.SchemaCentralCorp ? objView.CurrentCompanyConfiguration.CorporativeId
                : objView.CurrentCompanyConfiguration.CompanyID;
            return objModel.GetCompetencesTypeByLevel(companyId, objView.OrganizationalLevelID);
        }

        /// <summary>
        /// Gets the competences descriptors.
        /// </summary>
        /// <returns></returns>
        private DataTable GetCompetencesDescriptors()
        {
            // se corrige el companyid que se manda como cero cuando se tienen schemacentralcorp pues el criterio que se va a evaluar son
            // todos los puestos que se tenga en la BD, se quita la bandera schemacentralcorp pues ya no es necesaria por la caracteristica dada
            int companyId = objView.CurrentCompanyConfiguration.SchemaCentralCorp ? objView.CurrentCompanyConfiguration.CorporativeId
                : objView.CurrentCompanyConfiguration.CompanyID;
            return objModel.GetCompetencesDescriptorByLevel(companyId, objView.OrganizationalLevelID);
        }

        /// <summary>
        /// Gets the competences variables by type.
        /// </summary>
        /// <param name="typeID">The type ID.</param>
        /// <returns>The variables.</returns>
        private DataTable GetCompetencesVariables(int typeID)
        {
            // Unlike the type and descriptor lookups, this query passes CompanyID directly without
            // switching to the corporate id.
            return objModel.GetCompetencesVariablesByType(objView.CurrentCompanyConfiguration.CompanyID, objView.OrganizationalLevelID, typeID);
        }

        /// <summary>
        /// Gets the competences profile by job position id.
        /// </summary>
        /// <param name="jobPositionID">The job position ID.</param>
        /// <returns>The profile.</returns>
        private DataTable GetCompetencesProfileByJobPositionID(int jobPositionID)
        {
            return objModel.GetCompetencesProfileDetailByJobPositionID(jobPositionID);
        }

        /// <summary>
        /// Deletes the UPD prof tmp.
        /// </summary>
        /// <param name="jobPositionTmpId">The job position tmp id.</param>
        private void DeleteUpdProfileTmp(int jobPositionTmpId)
        {
            // Marks the pending request as "CAN" under the current user id rather than deleting
            // it.
            ModelJobPositions.JPsPendingEstatusUpd(objView.CurrentIdentity.UserID, jobPositionTmpId, "CAN");
        }

        /// <summary>
        /// Verifies the can edit prof tmp.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <returns>A value indicating whether can edit the prof tmp.</returns>
        private bool VerifyCanEditProfileTmp(int companyId)
        {
            // The answer comes from the model for the given company and the view's current
            // position id.
            return ModelJobPositions.JPsPendingCanUpd(companyId, objView.JobPositionID);
        }

        /// <summary>
        /// Gets the segments.
        /// </summary>
        /// <returns>The segments.</returns>
        private void GetSegments()
        {
            // Segments come from the tracking model and are filtered by the current company id.
            objView.BindSegments(new ModelTracking().GetSegments(objView.CurrentCompanyConfiguration.CompanyID));
        }
    }
}
