/*
 * Drives a search page for people to compare. On first load it fills the level, job position and
 * event lists and runs a search from the view's current filters. GetSearchPeopleSearch stores
 * those filters as one comma-separated string on the view, and GetSearchPeopleByPage depends on
 * that string, because it splits it back into typed values to rerun the same search. Both paths
 * end in GetSearchPeople, which counts matches, rebuilds the page list when the count changes and
 * binds one page of people. When the view raises CalculateResults, the selected people rows are
 * packed into strings and handed to the model's comparative report fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using DORBETRA.Olympus.Views.Consultancy;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Consultancy
{
    public class AssessmentsPresenter : BasePresenter
    {
        #region Atributos
        /// <summary>
        /// The paging state this presenter reads back lives on the view rather than here:
        /// TotalRows, CurrentPage and FitersSearched.
        /// </summary>
        private IAssessmentsView objView;
        private ModelConsultancy objModel;
        /// <summary>
        /// Set once in the constructor; Initialize loads the lists and runs the first search only
        /// when it is false.
        /// </summary>
        private bool blnIsPostBack;
        #endregion

        public AssessmentsPresenter(IAssessmentsView view, bool isPostBack)
            : base(view)
        {
            this.objView = view;
            this.objModel = new ModelConsultancy();
            this.blnIsPostBack = isPostBack;
            // CalculateTemporalResults runs whenever the view raises CalculateResults,
            // independently of Initialize.
            this.objView.CalculateResults += new SaveHandler(CalculateTemporalResults);
        }

        #region Métodos
        /// <summary>
        /// Inicia el presentador
        /// </summary>
        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                this.GetOrganizationalLevels();
                this.GetJobPositions();
                this.GetEvents();
                // Runs a first search with whatever filters the view holds, which also stores the
                // filter string that later page changes rely on.
                GetSearchPeopleSearch();
               
            }
        }

        /// <summary>
        /// Carga la lista de los niveles organizacionales de la empresa seleccionada
        /// </summary>
        public void GetOrganizationalLevels()
        {
            // Levels are read for the current company with the view's ViewAllLevels flag, then
            // passed through the base presenter's GetDictionary before binding.
            this.objView.BindOrganizationalLevels(
            this.GetDictionary(
                objModel.GetOrganizationalLevels(objView.CurrentCompanyConfiguration.CompanyID,objView.ViewAllLevels)));
        }

        /// <summary>
        /// Carga el listado de eventos  por usuario y empresa
        /// </summary>
        public void GetEvents()
        {
            this.objView.BindEvents(objModel.GetEvents(objView.CurrentIdentity.Id_Persona,objView.CurrentCompanyConfiguration.CompanyID));
        }

        /// <summary>
        /// Carga la lista de los puestos
        /// </summary>
        public void GetJobPositions()
        {
            // Only the role code "CON" sets the owner-process flag passed to the model; every
            // other role passes false.
            bool IsOwnerProcess = objView.CurrentIdentity.Codigo_Rol.Equals("CON");
            // Positions are narrowed by the view's current LevelID, which may be null.
            this.objView.BindJobPositions(
            objModel.GetJobPositionsDDL(objView.CurrentCompanyConfiguration.CompanyID, null, objView.LevelID, false, IsOwnerProcess,null));
        }

        /// <summary>
        /// Registra los criterios de filtrado
        /// </summary>
        public void GetSearchPeopleSearch()
        {
            StringBuilder SearchFilters = new StringBuilder();
            // A null filter becomes an empty field, keeping each value at a fixed position. For
            // example, only a level of 4 and an event of 12 give "4,,,,,,,12,," with ten fields.
            SearchFilters.Append(objView.LevelID == null ? string.Empty : objView.LevelID.ToString());
            SearchFilters.Append(",");
            SearchFilters.Append(objView.JobPositionID == null ? string.Empty : objView.JobPositionID.ToString());
            SearchFilters.Append(",");
            // The person name is URL-encoded so that a comma in it cannot shift the later fields.
            SearchFilters.Append(HttpUtility.UrlEncode(objView.PersonName));
            SearchFilters.Append(",");
            SearchFilters.Append(objView.BeginYieldRange == null ? string.Empty : objView.BeginYieldRange.ToString());
            SearchFilters.Append(",");
            SearchFilters.Append(objView.EndYieldRange == null ? string.Empty : objView.EndYieldRange.ToString());
            SearchFilters.Append(",");
            // Dates are written as dd/MM/yyyy, the same pattern GetSearchPeopleByPage passes to
            // ParseExact.
            SearchFilters.Append(objView.RegisterBeginDate == null ? string.Empty : objView.RegisterBeginDate.Value.ToString("dd/MM/yyyy"));
            SearchFilters.Append(",");
            SearchFilters.Append(objView.RegisterEndDate == null ? string.Empty : objView.RegisterEndDate.Value.ToString("dd/MM/yyyy"));
            SearchFilters.Append(",");
            SearchFilters.Append(objView.EventID == null ? string.Empty : objView.EventID.ToString());
            SearchFilters.Append(",");
            SearchFilters.Append(objView.BeginAge == null ? string.Empty : objView.BeginAge.ToString());
            SearchFilters.Append(",");
            SearchFilters.Append(objView.EndAge == null ? string.Empty : objView.EndAge.ToString());
            // Saved on the view so a later page change can rebuild the same search without reading
            // the filter controls again.
            objView.FitersSearched = SearchFilters.ToString();
            this.GetSearchPeople(objView.LevelID, objView.JobPositionID, objView.PersonName,
                objView.BeginYieldRange, objView.EndYieldRange, objView.RegisterBeginDate,
                 objView.RegisterEndDate, objView.EventID, objView.BeginAge, objView.EndAge);
        }

      
        /// <summary>
        /// Carga la lista de personas filtrada por página
        /// </summary>
        public void GetSearchPeopleByPage()
        {
            // Index positions must match the order written in GetSearchPeopleSearch, and an empty
            // field turns that filter back into null.
            string[] Filters = objView.FitersSearched.Split(',');
            int? levelID;
            int? jobPositionID;
            string personName;
            double? beginYieldRange;
            double? endYieldRange;
            DateTime? registerBeginDate;
            DateTime? registerEndDate;
            int? eventID;
            int? beginAge;
            int? endAge;
            if (Filters[0].Length != 0) levelID = Convert.ToInt32(Filters[0]); else levelID = null;
            if (Filters[1].Length != 0) jobPositionID = Convert.ToInt32(Filters[1]); else jobPositionID = null;
            // Decoding reverses the encoding applied when the string was built, restoring any
            // comma in the name.
            personName = HttpUtility.UrlDecode(Filters[2]);
            if (Filters[3].Length != 0) beginYieldRange = Convert.ToDouble(Filters[3]); else beginYieldRange = null;
            if (Filters[4].Length != 0) endYieldRange = Convert.ToDouble(Filters[4]); else endYieldRange = null;
            if (Filters[5].Length != 0) registerBeginDate = DateTime.ParseExact(Filters[5], "dd/MM/yyyy", null); else registerBeginDate = null;
            if (Filters[6].Length != 0) registerEndDate = DateTime.ParseExact(Filters[6], "dd/MM/yyyy", null); else registerEndDate = null;
            if (Filters[7].Length != 0) eventID = Convert.ToInt32(Filters[7]); else eventID = null;
            if (Filters[8].Length != 0) beginAge = Convert.ToInt32(Filters[8]); else beginAge = null;
            if (Filters[9].Length != 0) endAge = Convert.ToInt32(Filters[9]); else endAge = null;
            this.GetSearchPeople(levelID, jobPositionID, personName, beginYieldRange, endYieldRange, registerBeginDate, registerEndDate, eventID, beginAge, endAge);
        }

        /// <summary>
        /// Carga los perfiles a comparar
        /// </summary>
        /// <param name="levelID">Identificador del nivel organizacional</param>
        /// <param name="jobPositionID">Identificador del puesto</param>
        /// <param name="personName">nombre a buscar</param>
        private void GetSearchPeople(int? levelID, int? jobPositionID, string personName,
            double? beginYieldRange, double? endYieldRange, DateTime? registerBeginDate, 
            DateTime? registerEndDate, int? eventID, int? beginAge, int? endAge)
        {
             // The returned value is treated as a row count: it is compared with and stored as
             // TotalRows and divided by the page size.
             int totalRows = objModel.GetTotalOfPages(objView.CurrentCompanyConfiguration.CompanyID, levelID, 
                jobPositionID, personName, beginYieldRange, endYieldRange, registerBeginDate,registerEndDate,eventID,
                beginAge,endAge,objView.CurrentIdentity.Id_Persona);

             // Page size used both for counting pages and for the GetPeople request, so the two
             // stay consistent.
             int maxRows = 25;
            // With no matches the view receives null as its people list.
            if (totalRows > 0)
            {
                // The page list is rebuilt and CurrentPage reset to 1 only when the count differs
                // from the view's last one. With an unchanged count the view's CurrentPage is
                // kept, which is how a page change loads another page of the same result.
                if (!(objView.TotalRows == totalRows))
                {
                    objView.TotalRows = totalRows;
                    objView.CurrentPage = 1;
                    // Ceiling division: 60 rows give 60 / 25 = 2 with a remainder of 10, so 3
                    // pages; 50 rows give exactly 2.
                    int CalculatePages = Convert.ToInt32(totalRows / maxRows);
                    if ((totalRows % maxRows) > 0)
                        CalculatePages = CalculatePages + 1;

                    Dictionary<String, String> Pages = new Dictionary<string, string>();
                    for (int i = 1; i <= CalculatePages; i++)
                    {
                        // Key and value are both the page number as text.
                        Pages.Add(i.ToString(), i.ToString());
                    }
                    objView.BindPagesList(Pages);
                }
                // Only page CurrentPage, at most maxRows rows, is fetched and bound.
                objView.BindPeople(
                    objModel.GetPeople(objView.CurrentCompanyConfiguration.CompanyID, levelID, jobPositionID, personName,
                                        beginYieldRange, endYieldRange, registerBeginDate, registerEndDate,
                                        eventID, beginAge, endAge, objView.CurrentIdentity.Id_Persona,
                                         objView.CurrentPage, maxRows));
            }
            else
                objView.BindPeople(null);
         }

        /// <summary>
        /// Realizar el calculo para el reporte comparativo
        /// </summary>
        public void CalculateTemporalResults()
        {
                   // The selected people strings, the view's selected job positions, the user, the
                   // comparative-report flag and the company go to the model in a single call.
                   objModel.FillDataForComparativeReport(GetPeopleProcessesCollection(),
                                                         objView.JobPositionsSelected,
                                                         objView.CurrentIdentity.UserID,
                                                         objView.IsComparativeReport,
                                                         objView.CurrentCompanyConfiguration.CompanyID);
        }

        /// <summary>
        /// Obtiene la lista de los candidatos seleccionados
        /// </summary>
        /// <returns>Retonar la lista de IDs</returns>
        private List<String> GetPeopleProcessesCollection()
        {
            List<String> peopleProcessesCollection = new List<string>();
            string PeopleProcessID = string.Empty;

            foreach (DataRow dr in this.objView.PeopleSource.Rows)
            {
                // Only rows whose seleccionado column is true are taken; the cast requires a bool
                // there, so a DBNull value would throw.
                if ((bool)dr["seleccionado"])
                {
                    PeopleProcessID = string.Empty;
                    // Seven ids are joined by commas in a fixed order: person process, profile,
                    // level, the three baremo ids and the comp configuration, e.g.
                    // "101,7,3,11,12,13,2". A DBNull column becomes an empty field.
                    PeopleProcessID = dr["id_persona_proceso"].ToString() + "," +
                                      dr["id_perfil"].ToString() + "," +
                                      dr["id_nivel_organizacional"].ToString() + "," +
                                      dr["id_baremo_tmn"].ToString() + "," +
                                      dr["id_baremo_gdn"].ToString() + "," +
                                      dr["id_baremo_bta"].ToString() + "," +
                                      dr["id_configuracion_comp"].ToString();

                    peopleProcessesCollection.Add(PeopleProcessID);
                }
            }
            return peopleProcessesCollection;
        }

        /// <summary>
        /// Obtiene la lista de los puestos seleccionados
        /// </summary>
        /// <returns>Retonar la lista de IDs</returns>
        private List<String> GetJobPositionsCollection()
        {
            // Uses the same seven-field layout as GetPeopleProcessesCollection, but with id_puesto
            // first and taken from every row of the job positions table, with no selection check.
            List<String> peopleJobPositionCollection = new List<string>();
            string PeopleJobPositionID;
            foreach (DataRow dr in this.objView.JobPositionsSource.Rows)
            {
                PeopleJobPositionID = string.Empty;
                PeopleJobPositionID = dr["id_puesto"].ToString() + "," +
                                      dr["id_perfil"].ToString() + "," +
                                      dr["id_nivel_organizacional"].ToString() + "," +
                                      dr["id_baremo_tmn"].ToString() + "," +
                                      dr["id_baremo_gdn"].ToString() + "," +
                                      dr["id_baremo_bta"].ToString() + "," +
                                      dr["id_configuracion_comp"].ToString();

                peopleJobPositionCollection.Add(PeopleJobPositionID);
            }
            return peopleJobPositionCollection;
        }
        #endregion
    }
}
