/*
 * Defines the view contract for distributing a competence model across organizational levels. It
 * reads company, model, central and distribution values, fills competence lists and levels, and
 * raises events for variables, competence types, the current model and saving.
 */
#region Directives
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Data;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IModelDistributionbyLevelView : IBaseView
    {
        int CompanyID { get; }
        int idModelo { get; }
        /// <summary>
        /// The central and distribution selections come from the view as strings, so their format
        /// is set by the implementation.
        /// </summary>
        string strCentrales { get; }
        string strDistribucion { get; }
        int SelectedCompanies { get; }

        /// <summary>
        /// Takes no arguments, so the list is filled from state the view already holds.
        /// </summary>
        void llenarListCompetences();
        void OrganizationLevelBind(DataTable dt);

        event GetVarHandler GetVariables;
        event GetCompetenceGenericHandler GetTypeCompetence_Active;
        event GetCompetenceGenericHandler CurrentModel;
        event SaveDistributionHandler DistributionSave;


    }
}
