/*
 * Backs the company administration page. The constructor subscribes presenter methods to the
 * view's save-company, save-contract, get-account, create-demo and exists-company events. On the
 * first request, Initialize binds license types, tests and models, plus the details and contracts
 * of an existing company. Most methods read their inputs from view properties, pass them to
 * EnterpriseDesignBusinessComponent and write any result back into the view. SaveCompany stores
 * the company id in the view, and the methods that use CompanyID.Value need that id set first.
 * SaveProfilesMassive turns a job position register into a generic job with its profile and detail
 * lists.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Elrerio.Model;
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Model.Utils;

namespace DORBETRA.Olympus.Presenters.Security
{
	public partial class CompanyInformationPresenter : BasePresenter
	{
		#region Atributes
		/// <summary>
		/// Taken from the constructor argument rather than the base presenter, so Initialize
		/// follows whatever the caller passed.
		/// </summary>
		private Boolean blnViewIsPostBack;

		private ICompanyInformationView objView;

		private EnterpriseDesignBusinessComponent objBusinessComponent;
		/// <summary>
		/// Not created in the constructor; GetAdminAccount creates a new instance on each call.
		/// </summary>
		private SecurityBusinessComponent objSecurityBusinessComponent;
		private ModelEnterpriseDesign objModel;
		#endregion //Atributes

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyInformationPresenter"/> class.
		/// </summary>
		/// <param name="view">The view.</param>
		public CompanyInformationPresenter (ICompanyInformationView view, bool isPostBack)
			: base (view)
		{
			blnViewIsPostBack = isPostBack;
			objView = view;
			objModel = new ModelEnterpriseDesign ();
			objBusinessComponent = new EnterpriseDesignBusinessComponent ();
            objView.SaveCompany += SaveCompany;
			objView.SaveContract += SaveContract;
			// The view's GetUserAccount event is served by GetAdminAccount.
			objView.GetUserAccount += GetAdminAccount;
			objView.CreateDemo += CreateDemo;
			objView.ExistsCompany += ExistsCompany;

		}
		#endregion //Constructors

		#region Methods
		public void Initialize ()
		{
			if (!blnViewIsPostBack)
			{
				GetLicenseTypes ();
				// Details and contracts need an existing company id; tests and models are loaded
				// either way.
				if (objView.CompanyID.HasValue)
				{
					GetCompanyInformation ();
					GetCompanyContracts ();
				}
				GetCompanyTests ();
				GetModels();
			}
		}

		/// <summary>
		/// Gets the license types.
		/// </summary>
		public void GetLicenseTypes ()
		{
			objView.BindLicenseTypes (GetDictionary (objBusinessComponent.GetLicenseTypes ()));
		}

		/// <summary>
		/// Gets the company tests.
		/// </summary>
		public void GetCompanyTests ()
		{
			objView.BindCompanyTests (objBusinessComponent.GetTests (objView.CompanyID, objView.KeyCode));
		}

		/// <summary>
		/// Gets the company information.
		/// </summary>
		public void GetCompanyInformation ()
		{
			objView.BindCompanyInformation (objModel.GetCurrentCompanyInformation (objView.CompanyID.Value));
			// Binding tests here lets a caller of this method alone refresh them too; on first
			// load Initialize binds them again through GetCompanyTests.
			objView.BindCompanyTests (objBusinessComponent.GetTests (objView.CompanyID, objView.KeyCode));
		}

		/// <summary>
		/// Gets the company contracts.
		/// </summary>
		public void GetCompanyContracts ()
		{
			objView.BindCompanyContracts (objBusinessComponent.GetCompanyContracts (objView.CompanyID.Value, false));
		}

        /// <summary>
        /// Encripta todas las cuentas de usuario con password en nulo
        /// </summary>
        public void EncryptUser(DataTable dtUsers) {
            objBusinessComponent.EncryptUser(dtUsers, objView.KeyCode);
        }

		/// <summary>
		/// Saves the company information.
		/// </summary>
		public void SaveCompany ()
		{
			// The returned id replaces the view's CompanyID, which CreateDemo, GetAdminAccount and
			// GetCompanyContracts later read through CompanyID.Value.
			objView.CompanyID = objBusinessComponent.SaveCompanyInfo (
				 objView.CompanyName, 0, objView.ContractExpirationDate, objView.SaveWithIPM
				 , objView.ContactFirstName, objView.ContactSecondName, objView.ContactLastName
				 , objView.ContactMaternalSurName, objView.ModelID, objView.KeyCode, objView.WithGenericProfiles, objView.CompanyContactEmail);
		}
		/// <summary>
		/// Creates the demo.
		/// </summary>
		public void CreateDemo ()
		{
			// CompanyID.Value throws when the view has no company id, so a company must be saved
			// or selected first.
			objView.dtDemoUsers = objBusinessComponent.CreateDemoInfo (objView.CompanyID.Value);
		}
		/// <summary>
		/// Gets the company SA information.
		/// </summary>
		public string[] GetCompanySaInfo ()
		{
			return objBusinessComponent.GetCompanySaInfo (objView.CompanyID.Value, objView.KeyCode);
		}

		/// <summary>
		/// Validates the dates.
		/// </summary>
		public bool ValidateDate ()
		{
			return objBusinessComponent.ValidateDates (objView.CompanyID, objView.ContractBeginDate);
		}

		/// <summary>
		/// Saves the contract.
		/// </summary>
		public void SaveContract ()
		{
			DateTime dtCanceledDate = DateTime.Now;
			// The cancel date is the contract expiration date only when IsNextContract is true;
			// null or false keeps the current time.
			if (!(objView.IsNextContract == null || objView.IsNextContract == false))
				dtCanceledDate = objView.ContractExpirationDate;


			// The three dates after the cancel date are the begin date plus 3, 6 and 12 months.
			// AddMonths clamps to the last day of a shorter month, so a begin on the 31st can give
			// the 30th or earlier.
			objBusinessComponent.SaveContract (objView.CompanyID, objView.LicenseTypeID, objView.SalesExecutiveName, objView.SalesExecutiveEmail, objView.SalesExecutivePhone, objView.CompanyContactEmail, objView.CompanyContactPhone
				, objView.ContractBeginDate, objView.ContractExpirationDate, dtCanceledDate
				, objView.ContractBeginDate.AddMonths (3), objView.ContractBeginDate.AddMonths (6), objView.ContractBeginDate.AddMonths (12)
				, objView.AssessmentsNumber, objView.FullAccessUsers, objView.SupportUsers, objView.BrowseUsers
				, objView.ContractID, objView.CancelContract, objView.NumberOfPayment, objView.IsNextContract
				 , objView.ContactFirstName, objView.ContactSecondName, objView.ContactLastName, objView.ContactMaternalSurName
				 , objView.With_PSI, objView.With_ENT, objView.With_COMP, objView.With_REQ, objView.IsLite);
		}

		/// <summary>
		/// Cancels a contract of the list.
		/// </summary>
		public void CancelContractInList (int contractID)
		{
			// Reuses every other field from the view, but takes the contract id from the argument
			// and forces the cancel flag to true, the cancel date to now and the payment number to
			// null.
			objBusinessComponent.SaveContract (objView.CompanyID, objView.LicenseTypeID, objView.SalesExecutiveName, objView.SalesExecutiveEmail, objView.SalesExecutivePhone, objView.CompanyContactEmail, objView.CompanyContactPhone
				, objView.ContractBeginDate, objView.ContractExpirationDate, DateTime.Now
				, objView.ContractBeginDate.AddMonths (3), objView.ContractBeginDate.AddMonths (6), objView.ContractBeginDate.AddMonths (12)
				, objView.AssessmentsNumber, objView.FullAccessUsers, objView.SupportUsers, objView.BrowseUsers
				, contractID, true, null, objView.IsNextContract
				, objView.ContactFirstName, objView.ContactSecondName, objView.ContactLastName, objView.ContactMaternalSurName
				, objView.With_PSI, objView.With_ENT, objView.With_COMP, objView.With_REQ, objView.IsLite);
		}

		/// <summary>
		/// Gets the administrator account.
		/// </summary>
		public void GetAdminAccount ()
		{
			objSecurityBusinessComponent = new SecurityBusinessComponent ();
			DataTable dt = objSecurityBusinessComponent.GetAdminAccount (objView.CompanyID.Value, objView.KeyCode);
			// Expects at least one row; the login and password of the first row are copied into
			// the view's contact fields.
			objView.ContactLogin = dt.Rows[0]["login"].ToString ();
			objView.ContactDorbetra = dt.Rows[0]["password"].ToString ();
		}

		public string GetUrlCompany ()
		{
			DataTable dt = objBusinessComponent.GetUrlAccessCompany (objView.CompanyID.Value);
			return "ruta";
		}

		public bool ExistsCompany ()
		{
			// Answers the view's ExistsCompany event by checking the view's CompanyName, with null
			// as the second argument.
			return objBusinessComponent.ExistsCompanyName (objView.CompanyName, null);
		}

		/// <summary>
		/// Gets the models.
		/// </summary>
		public void GetModels ()
		{
			objView.BindModels (GetDictionary (objBusinessComponent.GetUnassignedModels ()));
		}

        /// <summary>
        /// Se recalcula perfil general para la empresa
        /// </summary>
        public void Recalculate_Comp(int company)
        {
            // Builds its own ModelEnterpriseDesign instead of using objModel, and works on the
            // company passed in rather than the view's CompanyID.
            ModelEnterpriseDesign modelEnt = new ModelEnterpriseDesign();
            modelEnt.RecalculateGeneral(company, true, true, true);                      
        }

        #region Metodos Lectura Masiva de Usuarios

        /// <summary>
        /// Maps a register onto new entity objects and hands them to JobPositionCreatebyCompany.
        /// The empresa argument is used only to look up competence ids, while the job is created
        /// for the view's CompanyID. Always returns an empty string.
        /// </summary>
        public string SaveProfilesMassive(JobPositionRegister newRegister, int empresa)
        {
            List<Detalle_Psicometria> arrayDetallePsicometriaFinal = new List<Detalle_Psicometria>();
            List<Detalle_Competencias> arrayDetalleCompetenciasFinal = new List<Detalle_Competencias>();

            Detalle_Psicometria objNewDetailPsychometric;
            Detalle_Competencias objDetCompetencias;
            ModelJobPositions objModelJobPositions = new ModelJobPositions();

            foreach (VarPsychometricDetail item in newRegister.arrayDetailPsychometric)
            {
                // A psychometric code of V133 anywhere in the list sets withPPV on the register,
                // and that flag is passed on to the job creation.
                if (item.Code == "V133")
                    newRegister.withPPV = true;

                objNewDetailPsychometric = new Detalle_Psicometria();
                // Codes are turned into ids one by one through ModelJobPositions, so each detail
                // costs a lookup.
                objNewDetailPsychometric.id_var_psicometria = objModelJobPositions.GetIdVarPsychometric(item.Code);
                objNewDetailPsychometric.valor = (decimal)item.Valor;
                objNewDetailPsychometric.clave = item.IsKey;
                arrayDetallePsicometriaFinal.Add(objNewDetailPsychometric);
            }
            foreach (VarCompetenceDetail item in newRegister.arrayDetailCompetence)
            {
                objDetCompetencias = new Detalle_Competencias();
                objDetCompetencias.id_var_competencia = GetIdVarCompetence(item.Code, empresa);
                objDetCompetencias.valor = item.Valor;
                objDetCompetencias.clave = item.IsKey;
                objDetCompetencias.basica = item.IsBasic; 
                // Excluyente is fixed to false for every competence; basica and clave come from
                // the register.
                objDetCompetencias.excluyente = false;
                arrayDetalleCompetenciasFinal.Add(objDetCompetencias);
            }
            Puesto newJob = new Puesto();
            Perfil objProfile = new Perfil();

            newJob.id_puesto = newRegister.IdPuesto;
            // The job is created generic, with status id 1, an empty code and description, and the
            // register's name; creation and update are stamped with the current time and person.
            newJob.bit_generico = true;
            newJob.codigo = "";
            newJob.descripcion = "";

            newJob.fecha_actualizacion = DateTime.Now;
            newJob.fecha_creacion = DateTime.Now;
            newJob.id_estatus_puesto = 1;
            // A null IdPerfil becomes 0 for both the job and its new profile.
            newJob.id_perfil =  (newRegister.IdPerfil == null) ? 0 : newRegister.IdPerfil.Value;
            newJob.id_persona_actualiza = objView.CurrentIdentity.Id_Persona;
            newJob.id_persona_crea = objView.CurrentIdentity.Id_Persona;
            newJob.nombre = newRegister.Puesto;

            objProfile.id_perfil = (newRegister.IdPerfil == null) ? 0 : newRegister.IdPerfil.Value;
            objProfile.bit_activo = true;
            objProfile.bit_Clasico = false;
            objProfile.fecha_creacion = DateTime.Now;
            objProfile.id_persona_crea = objView.CurrentIdentity.Id_Persona;
            objProfile.isDefault = false;
            // The profile is attached to the job object, so it travels with the job into
            // JobPositionCreatebyCompany.
            newJob.Perfil = objProfile;
            // int.Parse on CompanyID.ToString() needs a value: a null nullable prints as an empty
            // string, which int.Parse rejects with a FormatException.
            JobPositionCreatebyCompany(newJob, arrayDetallePsicometriaFinal, arrayDetalleCompetenciasFinal, newRegister.Giro,
                                       newRegister.Puesto, newRegister.Nivel, newRegister.withPPV, int.Parse(objView.CompanyID.ToString()), objView.CurrentIdentity.Id_Persona);

            return string.Empty;
        }
        #endregion
        #endregion //Methods
    }
}
