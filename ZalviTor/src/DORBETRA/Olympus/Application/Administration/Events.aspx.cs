/*
 * Configures the events page on every load, postbacks included: the events control gets the
 * competence flag, company settings and identity, and the person-information popup is set up for
 * event use with the events control's vacancy id. A search raised by the corporate selector on the
 * master page is passed on to the events control's search. The add-person button prepares the
 * popup for update-or-register and then displays it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using DORBETRA.Olympus.Application.Resources.UIControls;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Application;
using ZalviTor.Resources.UIControls;

namespace DORBETRA.Olympus.Application.Administration
{
    public partial class Events : BasePage
    {        

        #region Member Variables

        protected void Page_Load(object sender, EventArgs e)
        {
            ctrlEvents.ShowCompetences = ShowCompetences;            
            ctrlEvents.CurrentCompany = CurrentCompanyConfiguration;
            ctrlEvents.CurrentUser = CurrentIdentity;
            personalInformationControl.SetAtribute(false);
            personalInformationControl.IsEvent = true;
            // Only the "CON" role sets the consultancy flag; other roles leave it as the control
            // already holds it.
            if (CurrentIdentity.Codigo_Rol == "CON")
            {
                personalInformationControl.ForConsultancy = true;
            }
            personalInformationControl.FromDashboard = false;
            personalInformationControl.VacancyID = ctrlEvents.VacancyID;
            // The selector sits inside the master page's first control, so it is looked up there.
            Empresa_Corporativo_Control ctrl_Cor = (Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor"); //Permite acceder a Host.Master
            ctrl_Cor.EjecutaBuscar += new DORBETRA.Olympus.Views.CustomControls.Delegates.ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
        }

        /// <summary>
        /// Muestra el popUp para agregar a la persona
        /// </summary>
        private void ShowAddPersonControl()
        {
            personalInformationControl.ActionType = (int)ActionTypes.Update_Register;
            personalInformationControl.LoadInterview();
            personalInformationControl.SetRblProcess();
            mpeAddPerson.Show();
        }

        protected void btnShowAddPersonControl_Click(object sender, EventArgs e)
        {
            ShowAddPersonControl();
        }

        private void EjecutaSearchCorporativo()
        {
            ctrlEvents.EjecutaBtnBuscar();            
        }


        #endregion
    }
}
