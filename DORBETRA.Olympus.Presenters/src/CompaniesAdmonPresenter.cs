/*
 * Lets a corporate account manage its sub-companies: list and filter them, create one with its
 * administrator users, change a company's active flag, period, structure and user quotas, and show
 * the corporate user-contract figures. The constructor subscribes private handlers to the view's
 * events, so nearly all work runs from view callbacks, and Initialize is the only public entry the
 * page must call. Every change handler ends by reloading the company list. The two handlers that
 * touch contracts first write the corporate contract and then reread it, so the view shows the
 * figures after the change. Data lives in the view; the presenter keeps only the view, the model
 * and the postback flag.
 */
using System;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Presenters
{
    public class CompaniesAdmonPresenter : BasePresenter
    {
        private ICompaniesAdmonView objView;
        private ModelCorporative objModel;
        /// <summary>
        /// Captured at construction. Initialize loads the company list and the structure only on
        /// the first request, while contract info reloads on every request.
        /// </summary>
        private bool blnIsPostBack;

        public CompaniesAdmonPresenter(ICompaniesAdmonView view, bool isPostBack) : base(view)
        {
            objView = view;
            objModel = new ModelCorporative();
            blnIsPostBack = isPostBack;

            objView.Search += new SearchEventsHandler(GetCompanies);
            objView.ActiveCompany += new ActiveHandler(SetOffCompany);
            objView.SaveCompany += new SaveHandler(SaveCompany);
            objView.UpdateCompanyActions += new SaveHandler(UpdateCompanyActions);
            objView.GetCompanyContractInfo += new GetCompanyContract(GetCompanyContractInformation);
        }

        public void Initialize()
        {
            if(!blnIsPostBack)
            {
                GetCompanies();
                GetStructure();
            }
            GetCorporativeContractInfo();
        }

        private void GetStructure()
        {
            DataTable objDt = new DataTable();

            string strElements = "";

            // The first column of each structure row is joined with pipes, e.g. rows "A" and "B"
            // give "A|B". A null table or a table with no rows leaves the view with an empty
            // string.
            objDt = objModel.GetStructureElements(objView.CurrentCompanyConfiguration.CompanyID);

            if (objDt != null)
            {
                foreach (DataRow objRow in objDt.Rows)
                {
                    strElements += objRow[0].ToString() + "|";
                }

                if(strElements.Length > 0)
                {
                    // Drops the pipe added after the last element.
                    strElements = strElements.Substring(0, strElements.Length - 1);
                }
            }
            objView.Elements = strElements;
        }

        private void GetCompanies()
        {
            string strCompanies = string.Empty;
            // The returned table is used without a null check. Names from "nombre" are joined with
            // commas, and the trailing comma is removed only when there is at least one row.
            DataTable objDt = objModel.getCompaniesFromCorporative(objView.CurrentCompanyConfiguration.CompanyID, objView.companyName, objView.beginDate, objView.endDate, objView.structureID);
            foreach (DataRow objDr in objDt.Rows)
                strCompanies += objDr["nombre"] + ",";

            if (objDt.Rows.Count > 0)
                strCompanies = strCompanies.Substring(0, strCompanies.Length - 1);

            objView.bindCompanies(objDt);
            objView.CompanyNames = strCompanies;
        }

        private void SaveCompany()
        {
            //Variables de usuarios
            string adminName = objView.adminName;
            // The login is the admin's first initial plus the last name, e.g. "Ana" and "Lopez"
            // give "ALopez", and an empty admin name makes Substring throw. Ids are appended to it
            // later, per user.
            string login = objView.adminName.Substring(0, 1) + objView.adminLastName;
            string password = new ModelBase().GenerateRandomPassword(12);

            //Fecha de vigencia
            string dateOfVigencia = DateTime.Today.AddYears(1).ToString("MMMM/yyyy");

            //Verificar si se pone periodo indefinido || fecha de inicio es null
            DateTime dtBegin = objView.subBeginDate.HasValue ? objView.subBeginDate.Value : DateTime.Today;
            // With the undefined-period flag, the end becomes the far-future sentinel; otherwise
            // subEndDate must have a value or .Value throws. The start falls back to today when
            // none is given.
            DateTime dtEnd = objView.undefinedPeriod? DateTime.ParseExact("31/12/9999", "dd/MM/yyyy", null): objView.subEndDate.Value;
            // Moves the end to the last second of its day so the period covers the whole end date;
            // the sentinel plus these hours stays within DateTime's range.
            dtEnd = dtEnd.AddHours(23).AddMinutes(59).AddSeconds(59);

            //Guardar los datos en la tabla de administrador de empresas
            DataTable dtCompRec = objModel.AddCompanyForCorp(objView.CurrentCompanyConfiguration.CompanyID, objView.subCompanyName, objView.adminName, objView.adminMiddleName, objView.adminLastName, objView.adminSLastName, objView.adminEmail, dtBegin, dtEnd, (int)objView.subStructureId, false, adminName, login, password, dateOfVigencia, objView.undefinedPeriod, objView.faUsers, objView.spUsers, objView.cnUsers);

            // If the insert or the user query returns null, nothing further happens and no refresh
            // runs.
            if (dtCompRec != null)
            {
                //Obtenemos el usuario
                DataTable dtRecent = objModel.GetRecentUsers((int)dtCompRec.Rows[0][0], objView.CurrentIdentity.Id_Persona);

                // The first cell of the insert result's first row is cast to int and used, with
                // the current person's id, to fetch the users just created.
                if (dtRecent != null)
                {
                    //Ajustar los valores del login y password
                    foreach (DataRow dr in dtRecent.Rows)
                    {
                        // Users with code "PA" get the company id appended to login and password,
                        // and all others get their own person id. For example, "ALopez" with id 57
                        // becomes "ALopez57".
                        if (dr["codigo"].ToString() == "PA")
                        {
                            dr["login"] = dr["login"].ToString() + dr["id_empresa"].ToString();
                            dr["password"] = dr["password"].ToString() + dr["id_empresa"].ToString();
                        }
                        else
                        {
                            dr["login"] = dr["login"].ToString() + dr["id_persona"].ToString();
                            dr["password"] = dr["password"].ToString() + dr["id_persona"].ToString();
                        }

                        // The location value is replaced in the same row by its decrypted text.
                        dr["ubicacion"] = objModel.Decrypt(dr["ubicacion"].ToString());
                    }

                    //Se guarda el cambio en la bd
                    dtRecent.AcceptChanges();
                    // The earlier AcceptChanges marks the edited rows as unchanged before the
                    // whole table is handed to the model.
                    objModel.UpdateRecentUsers(dtRecent);

                    //Actualizar información
                    UpdateCorpContract();
                    // The contract is written before this reread, so the view shows the updated
                    // figures.
                    GetCorporativeContractInfo();
                    GetCompanies();

                    //Mandar Correo a los usuarios creados
                    objView.dataTableUsers = dtRecent;
                }
            }
        }

        /// <summary>
        /// SetOffCompany
        /// </summary>
        private void SetOffCompany(bool active, int companyId)
        {
            // Saves the active flag for the given company, then reloads the list so the change
            // shows.
            objModel.SetOffCompany(active, companyId);
            GetCompanies();
        }

        private void GetCompanyActions()
        {
            objView.bindCompanyActions(objModel.GetCompanyAcctions());
        }

        private void UpdateCompanyActions()
        {
            // Both bounds are built as "dd/MM/yyyy" text with explicit times. With an undefined
            // period the start is today whatever subBeginDate holds, and the end is the same
            // far-future sentinel SaveCompany uses.
            string dtBegin = (objView.undefinedPeriod ? DateTime.Today : objView.subBeginDate.HasValue ? objView.subBeginDate.Value : DateTime.Today).ToString("dd/MM/yyyy") + " 00:00:00.000";          
            string dtEnd = (objView.undefinedPeriod ? DateTime.ParseExact("31/12/9999", "dd/MM/yyyy", null) : objView.subEndDate.Value).ToString("dd/MM/yyyy") + " 23:59:59.000";

            objModel.UpdateCompanyActions(objView.companyForUpdate, objView.undefinedPeriod, dtBegin, dtEnd, (int)objView.subStructureId, objView.companyAvailableUsers);
            UpdateCorpContract();
            GetCorporativeContractInfo();
            GetCompanies();
        }

        private void GetCorporativeContractInfo()
        {
            string contractInfo = string.Empty;

            DataTable objDt =  new ModelEnterpriseDesign().GetInfoRolesByCompany(objView.CurrentCompanyConfiguration.CompanyID);

            if (objDt != null)
            {
                foreach (DataRow objRow in objDt.Rows)
                {
                    // Each role row becomes "codigo:available,contracted", and the rows are joined
                    // with pipes; e.g. a row PA, 5, 9 gives "PA:5,9". The trailing pipe is then
                    // removed.
                    contractInfo += objRow["codigo"].ToString() + ":" + objRow["usuarios_disponibles"].ToString() + "," + objRow["usuarios_contratados"].ToString() + "|";
                }

                if (contractInfo.Length > 0)
                    contractInfo = contractInfo.Substring(0, contractInfo.Length - 1);
            }

            objView.bindCorporativeContractInfo(contractInfo);
        }
        
        /// <summary>
        /// Does nothing when the view's contract text is empty.
        /// </summary>
        private void UpdateCorpContract()
        {
            //Actualizar contrato corporativo
            if (!objView.contractDataForUpdate.Equals(string.Empty))
            {
                //Pa:5,9|Pc:4,10|Cl:10,10
                string[] arrCont = objView.contractDataForUpdate.Split('|');

                // Each of the first three pipe segments is split on the comma, and both halves are
                // passed in order. Fewer than three segments, or a segment without a comma,
                // throws.
                objModel.UpdateCorpContract(objView.CurrentCompanyConfiguration.CompanyID, arrCont[0].Split(',')[0], arrCont[0].Split(',')[1], arrCont[1].Split(',')[0], arrCont[1].Split(',')[1], arrCont[2].Split(',')[0], arrCont[2].Split(',')[1]);
            }
        }

        /// <summary>
        /// GetCompanyContractInformation
        /// </summary>
        private void GetCompanyContractInformation(int companyId)
        {
            // Reuses dataTableUsers, here filled with the role and quota rows of the requested
            // company rather than with newly created users.
            objView.dataTableUsers = new ModelEnterpriseDesign().GetInfoRolesByCompany(companyId);
        }
    }
}
