/*
 * Declares a paged view for managing users and their employee records. It exposes the person's
 * identity fields, user type, contract, account credentials and role flags, and keeps CurrentPage
 * and TotalRows for paging. Catalog and company data arrive through bind methods. Requests leave
 * through events for searching employees, paging, saving, sending an account, reading company user
 * counts and setting an employee active.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IUsersView : IBaseView
    {
        #region Propiedades

        int UserID { get; set; }
        int? PersonID { get; }
        string PersonalIdentifier { get; }
        string EmployeeNumber { get; }
        string FirstName { get; }
        string MiddleName { get; }
        string FirstLastName { get; }
        string SecondLastName { get; }
        string Email { get; }
        int CurrentActionType { get; }
        bool IsHumanResources { get; set; }
        bool IsAutorizador { get; set; }
        string UserEmployee { get; }
        string PwdEmployee { get; }
        string LogoImageURL { get; }
        int UserType { get; }
        int ContractID { get; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        /// <summary>
        /// Nullable, so a third state beyond true and false can be stored.
        /// </summary>
        bool? isColapsado { get; set;}
        /// <summary>
        /// Typed as a string rather than a bool, so the implementation and its callers must agree
        /// on its text values.
        /// </summary>
        string isEdit { get; }
        string EmailData { get; set; }
        string Gender { get; set; }
        string FiltersUsersSearch { get; set; }
        int SelectedCompanies { get; }
        #endregion        
        
        void ddlSelectedPage_Bind(Dictionary<string, string> data);

        #region Bindeo de Catálogos

        void EmployeesBind(object data);
        
        /// <summary>
        /// Guarda los valores del data bindeado a la lista
        /// </summary>
        /// <param name="data"></param>
        void UserTypeBind(Dictionary<string, string> data);
        void GetCompanyInformation(DataTable data);
        void GetCompanyContract(DataTable data);
        #endregion

        #region Eventos

        event EmployeeSearchHandler SearchEmployees;
        event EmployeeSearchHandler SearchEmployeesByPage;
        event EmployeeSaveHandler SaveEmployee;
        event EmployeeSendAccount SendAccount;
        event EmployeeGetCompanyInformation GetCompanyUserQty;
        #endregion

        event EmployeeSetActive EmployeeSetActive;
    }
}
