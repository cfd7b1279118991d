/*
 * Backs the user administration page. The constructor subscribes to the view's search, paging,
 * save, company-quota and activation events. Initialize runs the first search, the quota load and
 * the role list only on a non-postback request. A search packs its nine filter values into a
 * comma-joined string kept on the view, so a later page change can rebuild the same query by
 * splitting it. GetEmployees counts the matching users, rebuilds the page list when the total
 * changes and binds one page of ten rows. Saving a user, changing its active flag and listing
 * users all end by reloading the per-role company information shown on the page.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using SecurityManager.Security;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
#endregion

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    /// <summary>
    /// allows to edit, and save users
    /// </summary>
    public class UsersPresenter : BasePresenter
    {
        #region
        /// <summary>
        /// Created anew on each GetCompanyInformation call; only its CloudEnviroment flag is read
        /// here.
        /// </summary>
        SecurityController SecObj;
        /// <summary>
        /// Verifies if is postback
        /// </summary>
        private bool blnIsPostBack;
        /// <summary>
        /// user view to connect to
        /// </summary>
        private IUsersView objView;
        /// <summary>
        /// Model to connect to save data
        /// </summary>
        private DORBETRA.Elrerio.Model.ModelEnterpriseDesign objModel;

        /// <summary>
        /// Wires the view's events to this presenter's private handlers, so those handlers run only
        /// when the view raises them; the model is created once per presenter.
        /// </summary>
        public UsersPresenter(IUsersView view, bool isPostBack)
            : base(view)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objModel = new DORBETRA.Elrerio.Model.ModelEnterpriseDesign();
            objView.SearchEmployees += new EmployeeSearchHandler(GetEmployeesSearch);
            objView.SearchEmployeesByPage += new EmployeeSearchHandler(GetEmployeesByPage);
            objView.SaveEmployee += new EmployeeSaveHandler(SaveCurrentUser);
            objView.GetCompanyUserQty += new EmployeeGetCompanyInformation(GetCompanyInformation);
            objView.EmployeeSetActive += new EmployeeSetActive(UserSetActive);
        }
        #endregion

        #region Main Methods
        /// <summary>
        /// when is postback it looks for more users
        /// </summary>
        public void Initialize()
        {
            // On a postback nothing is reloaded here; the event handlers wired in the constructor
            // do the later work.
            if (!blnIsPostBack)
            {
                GetEmployeesSearch();
                GetCompanyInformation();
                GetUserType();
            }
        }

        /// <summary>
        /// gets the usertype 
        /// </summary>
        private void GetUserType()
        {
            objView.UserTypeBind(objModel.GetCurrentRoles(objView.SelectedCompanies));
        }

        /// <summary>
        /// gets the employees by different criteria
        /// </summary>
        private void GetEmployeesSearch()
        {
            // The order of the nine fields appended here is the order GetEmployeesByPage reads
            // back by index, so the two methods must change together.
            StringBuilder searchFilters = new StringBuilder();
            searchFilters.Append(objView.FirstName);
            searchFilters.Append(",");
            searchFilters.Append(objView.MiddleName);
            searchFilters.Append(",");
            searchFilters.Append(objView.FirstLastName);
            searchFilters.Append(",");
            searchFilters.Append(objView.SecondLastName);
            searchFilters.Append(",");
            searchFilters.Append(objView.PersonalIdentifier);
            searchFilters.Append(",");
            searchFilters.Append(objView.Email);
            searchFilters.Append(",");
            // UserType and the two flags are stored as their ToString text so that Convert.ToInt32
            // and Convert.ToBoolean can parse them back on a page change.
            searchFilters.Append(objView.UserType.ToString());
            searchFilters.Append(",");
            searchFilters.Append(objView.IsAutorizador.ToString());
            searchFilters.Append(",");
            searchFilters.Append(objView.IsHumanResources.ToString());
            objView.FiltersUsersSearch = searchFilters.ToString();
            GetEmployees(objView.FirstName, objView.MiddleName, objView.FirstLastName, objView.SecondLastName
                , objView.PersonalIdentifier, objView.Email, objView.UserType, objView.IsAutorizador, objView.IsHumanResources
                );
        }

        /// <summary>
        /// Gets the employess by search criteria and current page
        /// </summary>
        private void GetEmployeesByPage()
        {
            // Needs the string saved by an earlier search, split into at least nine parts; a
            // missing or shorter string makes the indexing below throw.
            string[] strFilterUSers = objView.FiltersUsersSearch.Split(new Char[] { ',' });
            string firstName = strFilterUSers[0];
            string middleName = strFilterUSers[1];
            string firstLastName = strFilterUSers[2];
            string secondLastName = strFilterUSers[3];
            string personalIdentifier = strFilterUSers[4];
            string email = strFilterUSers[5];
            int userType = Convert.ToInt32(strFilterUSers[6]);
            Boolean isAutorizador = Convert.ToBoolean(strFilterUSers[7]);
            Boolean isHumanResources = Convert.ToBoolean(strFilterUSers[8]);
            GetEmployees(firstName, middleName, firstLastName, secondLastName
                , personalIdentifier, email, userType, isAutorizador, isHumanResources
                );
        }

        private void GetEmployees(string firstName, string middleName, string firstLastName, string secondLastName
            , string personalIdentifier, string email, int userType, Boolean isAutorizador, Boolean isHumanResources
            )
        {
            int selectedCompanyID = objView.CurrentCompanyConfiguration.CompanyID;
            // The query uses the company selected on the view; the configuration's company value
            // read on the line above is replaced before it is used.
            selectedCompanyID = objView.SelectedCompanies;
            // The total row count drives both the paging and whether any rows are bound at all.
            int totalRows = objModel.GetFilteredUsersRowCount(selectedCompanyID, firstName,
                                                              middleName, firstLastName, secondLastName,
                                                              personalIdentifier, email, userType, isAutorizador, isHumanResources
                                                              );
            // Fixed page size, used both to compute the page count and to ask the model for a
            // single page.
            int rowsOnPage = 10;
            if (totalRows > 0)
            {
                // The page list is rebuilt and the view sent back to page 1 only when the total
                // differs from the one stored on the view; with an unchanged total the current
                // page is kept, which lets GetEmployeesByPage move between pages of the same
                // result.
                if (objView.TotalRows != totalRows)
                {
                    objView.TotalRows = totalRows;

                    objView.CurrentPage = 1;

                    // Integer division counts the full pages and any remainder adds one more: 23
                    // rows give 23 / 10 = 2 and 23 % 10 = 3 > 0, so 3 pages.
                    int pages = Convert.ToInt32(totalRows / rowsOnPage);


                    if (totalRows % rowsOnPage > 0)
                        pages++;

                    Dictionary<string, string> pageList = new Dictionary<string, string>();

                    // Each page number, starting at 1, is both the key and the value of its
                    // dropdown entry.
                    for (int page = 1; page <= pages; page++)
                        pageList.Add(page.ToString(), page.ToString());

                    objView.ddlSelectedPage_Bind(pageList);
                }


                // Asks the model for the current page only, using the page number kept on the
                // view.
                objView.EmployeesBind(
                    objModel.GetFilteredUsersByPage(selectedCompanyID, firstName, middleName,
                      firstLastName, secondLastName, personalIdentifier, email, userType,
                      isAutorizador, isHumanResources, objView.CurrentPage, rowsOnPage)
                );

                GetCompanyInformation();
                GetUserType();
            }
            else
            {
                // Storing zero means the next search that finds rows will differ from it and so
                // rebuild the page list.
                objView.TotalRows = totalRows;
                objView.EmployeesBind(null);
            }
        }

        /// <summary>
        /// set the user active
        /// </summary>
        /// <param name="intPersonID">personID</param>
        /// <param name="activeStatus">active status</param>
        private void UserSetActive(int intPersonID, bool activeStatus, int intCompanyID, int userID, int rolID)
        {
            // Only the person, company and status reach the model; the role counts shown on the
            // page are reloaded afterwards.
            objModel.UpdateActiveStatus(intPersonID, intCompanyID, activeStatus);
            GetCompanyInformation();
        }

        /// <summary>
        /// gets the company information
        /// </summary>
        private void GetCompanyInformation()
        {
            // Starts from the per-role table for the selected company; in a cloud environment this
            // table is passed to the view unchanged.
            DataTable dt = objModel.GetInfoRolesByCompany(objView.SelectedCompanies);
            SecObj = new SecurityController();
            // Outside the cloud environment the table is adjusted using the active-user text from
            // the tracking component and the role usage counts for the selected company.
            if (!SecObj.CloudEnviroment)
            {
                TrackingBusinessComponent TrackingBzComponent = new TrackingBusinessComponent();
                string ActiveUsers = TrackingBzComponent.GetHaspActiveUsers();
                DataTable dtUsedCount = objModel.GetInfoRolesUsers(objView.SelectedCompanies);
                //tipo de candado, antes de usuarios y perfiles
                if (objModel.LicenseType() == 1)
                {
                    // With license type 1 only a corporative company gets the corporative
                    // adjustment; a non-corporative company keeps the unadjusted table.
                    if (objView.CurrentCompanyConfiguration.IsCorporative)
                    {
                        dt = objModel.GetInfoRolesByCompany_Candado_Corporative(dt, dtUsedCount, ActiveUsers);
                    }
                    
                }
                else
                {
                    // Every license type other than 1 uses this adjustment, whatever the
                    // corporative flag.
                    dt = objModel.GetInfoRolesByCompany_Candado(dt, dtUsedCount, ActiveUsers);
                }
            }
            objView.GetCompanyInformation(dt);
        }

         /// <summary>
        /// saves the user
        /// </summary>
        private void SaveCurrentUser()
        {
            // Builds the user and its role from the view's current field values and writes both
            // through a single UpdateUser call.
            Usuario objUser = new Usuario();
            Usuario_Roles objUserRol = new Usuario_Roles();
            // A UserID of 0 marks a new user; this flag sets the active flag, decides whether the
            // old role is looked up and how the contract counts change.
            bool blNew = objView.UserID != 0 ? false : true;


            objUser.Persona = new Persona();
            // A missing PersonID is sent as 0.
            objUser.Persona.id_persona = !objView.PersonID.HasValue ? 0 : objView.PersonID.Value;
            objUser.Persona.identificador_personal = objView.PersonalIdentifier;
            objUser.Persona.numero_empleado = objView.EmployeeNumber;
            objUser.Persona.primer_nombre = objView.FirstName;
            objUser.Persona.segundo_nombre = objView.MiddleName;
            objUser.Persona.apellido_paterno = objView.FirstLastName;
            objUser.Persona.apellido_materno = objView.SecondLastName;
            objUser.Persona.correo_electronico = objView.Email;
            objUser.Persona.bit_RH = objView.IsHumanResources;
            objUser.Persona.bit_autoriza = objView.IsAutorizador;
            objUser.Persona.id_empresa = objView.SelectedCompanies;
            objUser.Persona.sexo = objView.Gender;

            objUser.id_usuario = objView.UserID;
            objUser.fecha_actualizacion = DateTime.Now;
            objUser.bit_activo = blNew;
            // Login and password are always sent empty from this page.
            objUser.login = string.Empty;
            objUser.password = string.Empty;
            objUser.id_empresa = objView.SelectedCompanies;

            // User type 0 has no role id of its own, so its role id is fetched from the model
            // through GetIdMovil.
            if (objView.UserType == 0)//si es movil 
            {
                //se busca el movil del perfil
                int rolMovil = objModel.GetIdMovil();
                //se asigna el perfil
                objUserRol.id_rol = rolMovil;
                objUserRol.id_usuario = objView.UserID;
            }
            else
            {
                objUserRol.id_rol = objView.UserType;
                objUserRol.id_usuario = objView.UserID;
            }
            
            // The old role is read before UpdateUser so the comparison below sees the role from
            // before the save; a new user has none and gets 0.
            int intOldRolId = blNew ? 0 : objModel.GetRolIdByUserId(objView.UserID);

            int intUsuarioId = objModel.UpdateUser(objUser, objUserRol);

            // A new user adds 1 to the contract count of its role; an existing user changes counts
            // only when its stored role was found and differs, e.g. moving from role 3 to role 5
            // subtracts 1 from role 3 and adds 1 to role 5.
            if (blNew)
                objModel.UpdateCompanyContract(objView.SelectedCompanies, objView.ContractID, objUserRol.id_rol, objView.CurrentCompanyConfiguration.IsCorporative,1);
            else
				if (intOldRolId > 0 && intOldRolId != objUserRol.id_rol)
				{
					objModel.UpdateCompanyContract(objView.SelectedCompanies, objView.ContractID, intOldRolId, objView.CurrentCompanyConfiguration.IsCorporative,-1);
					objModel.UpdateCompanyContract(objView.SelectedCompanies, objView.ContractID, objUserRol.id_rol, objView.CurrentCompanyConfiguration.IsCorporative,1);
				} 

            // Email data is fetched for the id returned by UpdateUser, so it belongs to the record
            // just saved.
            objView.EmailData = objModel.GetEmailData(intUsuarioId);
            GetCompanyInformation();
        }

        /// <summary>
        /// Verified if exists user already in the DB
        /// </summary>
        public bool VerifyExisitingEmployees()
        {
            // Checks the identifier and email within the selected company, passing the person id,
            // or 0 when it is absent.
            return objModel.VerifyExistingUser(objView.PersonalIdentifier, objView.Email, objView.SelectedCompanies, !objView.PersonID.HasValue ? 0 : objView.PersonID.Value);
        }

        /// <summary>
        /// Verified if exists a associated process
        /// </summary>
        public bool VerifyVacanyRol(int personID)
        {
            // Passes the person id straight to the model.
            return objModel.VerifyIsProcessAssociated(personID);
        }

        /// <summary>
        /// Asks the model about the roles of the selected company; the check itself is done by
        /// VerifyRolesToRH.
        /// </summary>
        public bool VerifyFAandSP() { 
            return objModel.VerifyRolesToRH(objView.SelectedCompanies);
        }

        /// <summary>
        /// Returns the model's text for the given role within the selected company.
        /// </summary>
        public string VerifyRol(int id_rol)
        {
            return objModel.VerifyRol(id_rol, objView.SelectedCompanies);
        }

        public bool EmailUnificado()
        {
            // Reads the parameter for the configured company, not for the one selected on the
            // view.
            return new ModelSecurityManager().ParameterUnificarEmail(objView.CurrentCompanyConfiguration.CompanyID);
        }
        #endregion
    }
}
