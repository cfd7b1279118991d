/*
 * Part of a web page class that implements a job position view. It loads questionnaire rows into a
 * repeater as one row per question, fills a segment drop-down from a dictionary, and exposes the
 * selected segment as a nullable number. It also declares the search, validation, update and
 * delete events that the view publishes through its interface.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
using System.Collections.Generic;
using DORBETRA.Olympus.Views;

namespace DORBETRA.Olympus.Application.JobPosition
{
    public partial class JobPosition_JobPosition : BasePage, IJobPositionView
    {

        #region Propiedades

        public void BindLifoQuestionnaire(DataTable data)
        {
            // The whole table is stored even when it has no rows, but the repeater is rebound only
            // when rows exist. An empty table therefore leaves the repeater showing its previous
            // content.
            dtLifoQuestions = data;
            if (data.Rows.Count > 0)
            {
                DataTable distinctQuestions = new DataTable();
                DataView dv = new DataView(data);
                // Passing true keeps only distinct pairs of id_pregunta and pregunta. For example,
                // three rows for question 5 that differ in other columns become one repeater row.
                distinctQuestions = dv.ToTable(true, new string[] { "id_pregunta", "pregunta" });

                repLifoQuestionnaire.DataSource = distinctQuestions;
                repLifoQuestionnaire.DataBind();
            }

        }

        public void BindSegments(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlSegment, data, SelectionOptions.Seleccione);
        }

        public int? SegmentId
        {
            get
            {
                // Index 0 counts as no selection and yields null. Any other item's value must
                // parse as an integer, or int.Parse throws a FormatException.
                return ddlSegment.SelectedIndex == 0 ? null : new int?(int.Parse(ddlSegment.SelectedValue));
            }

            set
            {
                ddlSegment.SelectedValue = value.ToString();
            }
        }

        #endregion

        #region Eventos de la Vista

        /// <summary>
        /// These events carry no logic here; each one only does work if code elsewhere subscribes
        /// to it.
        /// </summary>
        public event OrganizationalLevelSearchHandler SearchLevels;
        public event SearchProfileInfo SearchPsiProfile;
        public event SearchProfileInfo SearchTestsByPsiConfiguration;
        public event SearchDataHandler SearchDescriptors;
        public event SearchDataHandler SearchPsiVariables;
        public event SearchProfileInfo SearchCleaverDescriptors;
        public event SearchProfileInfo SearchCleaverPercentiles;
        public event SearchProfileInfo SearchClassicProfiles;
        public event SearchDataHandler SearchTestQuestionnaire;
        public event SearchProfileInfo SearchCleaverAnalysis;
        public event SearchProfileInfo SearchCompetencesProfile;
        public event SearchProfileInfo SearchCompetencesType;
        public event SearchProfileInfo SearchCompetencesDescriptors;
        public event SearchDataHandler SearchCompetencesVariables;
        public event ValidateHandler ValidateExistingPosition;
        public event JobPositionsSearchHandler UpdateJobPosition;
        public event SearchDataHandler GetPsyProfile;
        public event SearchDataHandler GetDetailClassicProfile;
        public event SearchDataHandler GetCompProfile;
        public event FiltersDeleteHandler DeleteUpdProfileTmp;

        #endregion
    }
}
