/*
 * Defines the view contract for psychometric configuration by company, organizational level,
 * position and competence. Norm tables, configuration, levels and positions are held as read-write
 * DataTables, and the battery configuration before changes is kept as a list of ints. The view
 * raises many events for level lists, configuration and norm lookups, dropdown fills, saving,
 * inserting tests and reading the current configuration. It then receives the results through its
 * Fill and Set methods.
 */
#region Directives
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Collections.Generic;
using System.Data;

#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IConfiguration_Psychometrics : IBaseView
    {
        /// <summary>
        /// Read-write selection values, so either the view or an event handler can change the
        /// current company, level, position or competence.
        /// </summary>
        int CompanyID { get; set; }
        int LevelOrgID { get; set; }
        int PositionID { get; set; }
        int CompetenceID { get; set; }
        bool ShowAllLevels { get; set; }
        bool ShowPosition { get; set; }
        DataTable Baremos { get; set; }
        DataTable ConfPsi { get; set; }
        DataTable NivelOrg { get; set; }
        DataTable Puestos { get; set; }
        /// <summary>
        /// A read-write list of ints kept apart from ConfPsi, so the earlier set can be compared
        /// with later changes.
        /// </summary>
        List<int> ConfiguracionBateriaAntes { get; set; }
        int SelectedCompanies { get; }

        /// <summary>
        /// Levels and configuration arrive as DataTables, while competence and position choices
        /// arrive as string-pair dictionaries.
        /// </summary>
        void FillOrganizationalLevelsDropDownList(DataTable data);
        void SetConfigByLevelOrganizationalAndCompany(DataTable data);
        void SetBaremosByLevelOrganizationalAndCompany(DataTable data);
        void Fill_ddl_CompetencesConfigurations(Dictionary<string, string> data);
        void FillPositionsDropDownList(Dictionary<string, string> data);

        /// <summary>
        /// One delegate type serves three events, so a shared handler must be attached per event to
        /// tell them apart.
        /// </summary>
        event SetConfigHandlerGnrl OrganizationalLevelsListDropDrownEvent;
        event SetConfigHandlerGnrl SetConfigByLevelOrganizationalAndCompanyEvent;
        event SetConfigHandlerGnrl SetBaremosByLevelOrganizationalAndCompanyEvent;
        event DropDownListBindHandlerGnrl Fill_ddl_CompetencesConfigurationsEvent;
        event DropDownListBindHandlerGnrl FillPositionsDropDownListEvent;
        /// <summary>
        /// GetConfigHandlerGnrl is the type of four events, each a different lookup.
        /// </summary>
        event GetConfigHandlerGnrl GetConfigCompByPuestoEvent;
        event GetConfigHandlerGnrl GetConfigPsiPuestoByIdPuestoEvent;
        event GetConfigHandlerGnrl GetConfigPsiPuestoEvent;
        event GetConfigHandlerGnrl GetPruebasNivelOrgEvent;
        event SaveHandlerGnrl SaveConfigPsiEvent;
        event InsUpdHandlerGnrl InsertUpdateCompetenceConfigurationEvent;
        event GetIdHandlerGnrl LoadSelectedCompetenceConfigurationEvent;
        event InsertaNuevasPruebasGnrl InsertaNuevasPruebasEvent;
        event ObtenerConfiguracionActualGnrl ObtieneConfiguracionActualEvent;
        /// <summary>
        /// A separate event whose delegate type is EnabledData, not one of the Gnrl types above.
        /// </summary>
        event EnabledData EnablePanelData;
    }
}
