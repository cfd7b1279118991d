using System;
using System.Data;
using DORBETRA.Olympus;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    /// <summary>
    /// Presenter for organizational levels: lists, creates, edits and changes status.
    /// </summary>
    public class OrganizationalLevelPresenter : BasePresenter
    {
        private bool bIsPostBack;
        private IOrganizationalLevel objView;
        private ModelEnterpriseDesign objModel;

        /// <summary>
        /// Constructor de la clase. Asigna propiedades a utilizar por la línea
        /// </summary>
        /// <param name="view">Vista a manipular</param>
        /// <param name="isPostBack">Bandera que indica el estado repintado de la página</param>
        public OrganizationalLevelPresenter(IOrganizationalLevel view, bool isPostBack)
            :base(view)
        {
            objView = view;
            bIsPostBack = isPostBack;
            objModel = new ModelEnterpriseDesign();

            objView.OrganizationalLevelGetList += new OrganizationalLevelGetListHandler(OrganizationalLevelGetList);
            objView.OrganizationalLevelSave += new OrganizationalLevelSaveHandler(OrganizationalLevelSave);
            objView.OrganizationalLevelsRelationByStatus += new SwitchHandler(ExistRelationByUpdateStatus);
            objView.OrganizationalLevelUpdateStatus += new UpdateHandler(OrganizationalLevelUpdateStatus);
        }

        /// <summary>
        /// Inicializa los valores de la página cuando esta falsa la PostBack
        /// </summary>
        public void Initialize()
        {
            if (!bIsPostBack)
            {
                OrganizationalLevelGetList();
                OrganizationalLevelLoadBased();
            }
        }

        /// <summary>
        /// Gets a list of organizational Levels
        /// </summary>
        /// <returns></returns>
        public void OrganizationalLevelGetList()
        {
            DataTable dt;
            // Corporate companies read their own levels; others read those of sub-companies.
            if (objView.CurrentCompanyConfiguration.IsCorporative)
                dt = objModel.GetOrganizationalsLevels(objView.SelectedCompanies,true);
            else
                dt = objModel.GetOrganizationalsLevelsSubCompanies(objView.SelectedCompanies, true);
            objView.OrganizationalLevelListBind(dt);
        }

        /// <summary>
        /// Carga todos los niveles organizacionales. Incluyendo Genéricos y Tenant para basar el nuevo nivel i no es genérico
        /// </summary>
        public void OrganizationalLevelLoadBased()
        {
            // Feeds the base-level list as id/name pairs through GetDictionary, so the query's
            // first two columns must be id and name.
            objView.OrganizationalLevelBindBased(GetDictionary(objModel.GetOrganizationalsLevels(objView.CurrentCompanyConfiguration.CompanyID, objView.AllLevels)));
        }

        /// <summary>
        /// Revisa si el nombre marcado por el usuario ya existe. Se ocupar el global de empresa
        /// </summary>
        /// <param name="Name">Nombre del nivel organizacional</param>
        /// <returns>Booleano indicando si existe o no</returns>
        public bool ValidateName(string Name)
        {
            if (Name.Equals(string.Empty))
                return false;
            else if (objView.Organizational_LevelID > 0)
                return true;
            else
                return objModel.VerifyExistingLevelName(Name, objView.CurrentCompanyConfiguration.CompanyID);
        }

        /// <summary>
        /// Guarda un nivel Organizacional
        /// </summary>
        public void OrganizationalLevelSave()
        {
            Nivel_Organizacional nivelOrganizacional = new Nivel_Organizacional();
            int companyID = 0;
            companyID = objView.CurrentCompanyConfiguration.CompanyIdCalculate;

            // Editing loads the stored record first so fields not set below keep their values; new
            // levels start empty.
            if (objView.Organizational_LevelID > 0)
                nivelOrganizacional = objModel.GetLevelOrganizationalById(objView.Organizational_LevelID, companyID);

            nivelOrganizacional.nombre = objView.Name;
            nivelOrganizacional.descripcion = objView.Description;
            // Saved levels are always tenant levels, never generic.
            nivelOrganizacional.bit_generico = false;// Forzar a ser un nivel del tenant
            nivelOrganizacional.id_persona_crea = objView.CurrentIdentity.Id_Persona;
            nivelOrganizacional.id_persona_modifica = objView.CurrentIdentity.Id_Persona;
            nivelOrganizacional.id_nivel_basado = objView.LevelBased;
            // Corporate companies save the level as public (1), others as private (0).
            nivelOrganizacional.bit_publico = objView.CurrentCompanyConfiguration.IsCorporative ? 1 : 0;

            // Uses CompanyIdCalculate, while status changes and relation checks use CompanyID.
            objModel.UpdateOrganizationalLevel(nivelOrganizacional, objView.Current, objView.Active, companyID, 
                objView.CurrentCompanyConfiguration.IsCorporative);
        }

        /// <summary>
        /// Actualiza el estatus del nivel organizacional pasado como argumento
        /// </summary>
        /// <param name="OrganizationalLevelID">Identificador del nivel organizacional</param>
        public void OrganizationalLevelUpdateStatus(int OrganizationalLevelID)
        {
            objModel.UpdateLevelStatus(objView.CurrentCompanyConfiguration.CompanyID, OrganizationalLevelID);
        }

        public void OrganizationalLevelsChanged(bool bGenericos)
        {
        }

        /// <summary>
        /// Verifies if exist a relation to this Level
        /// </summary>
        /// <param name="organizationlevelID"></param>
        /// <returns></returns>
        private bool ExistRelationByUpdateStatus(int organizationlevelID)
        {
            return objModel.ExistRelationByLevelStatus(objView.CurrentCompanyConfiguration.CompanyID, organizationlevelID);
        }
    }
}
