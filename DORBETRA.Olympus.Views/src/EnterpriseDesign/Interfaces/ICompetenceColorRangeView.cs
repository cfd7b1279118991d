#region Directives
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Collections.Generic;
using DORBETRA.Elrerio.Model.Classes;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface ICompetenceColorRangeView : IBaseView
    {
        /// <summary>
        /// Defines the view contract for competence color ranges per organizational level. The view
        /// supplies configuration, level, range-count and flag values as get-only inputs and keeps
        /// the range detail in a read-write DataTable. It raises save, search, level-list and
        /// update events, and receives level combos and ranges with their language list.
        /// </summary>
        int ColorConfigurationID { get; }
        int Organizational_LevelID { get; }
        bool Bit_Default { get; }
        int Range_Number { get; }
        bool Bit_Tope { get; }
        bool Bit_Todos { get; }
        /// <summary>
        /// The only read-write member besides the inherited ones, so range rows can be read from or
        /// written into the view.
        /// </summary>
        DataTable ColorRangeDetail { get; set; }
        bool Bit_Psi { get; }
        int SelectedCompanies { get;}
        int languageId { get; }

        void OrganizationalLevelComboBind(Dictionary<string, string> data);
        /// <summary>
        /// Takes no arguments, so it works only from state already held by the view.
        /// </summary>
        void SetInformation();
        /// <summary>
        /// Receives the range rows together with a language parameter list, so the view can show
        /// ranges across languages.
        /// </summary>
        void GetRanges(DataTable data, List<Lista_Parametros> languages);

        event ColorRangeSaveHandler ColorRangeSave;
        event ColorRangeSearchHandler ColorRangeSearch;
        event ColorRangeGetOrganizationalLevelListHandler ColorRangeGetOrganizationalLevelList;
        event UpdateColorRanges UpdateColorRanges;
    }
}
