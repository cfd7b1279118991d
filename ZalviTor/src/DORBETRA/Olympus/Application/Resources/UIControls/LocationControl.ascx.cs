/*
 * Lets a user pick a location in three steps: country, then state, then city. Only one drop-down
 * is shown at a time, and a title label names the current step. The control is the view for a
 * presenter that is created on every load. The presenter fills the lists through the Bind methods
 * and answers the SearchStates and SearchCities events, which are raised when a country or a state
 * is picked. The person id and the flags for which city fields to update sit in hidden fields so
 * they come back on each postback. Picking a city builds a readable "city, state, country" path
 * and, when a person id is set, writes that city into the person's row of a table kept in session.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Application.Utils;
using System.Data;
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.CustomControls.Delegates;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public class LocationControl : System.Web.UI.UserControl, ILocationControlView
    {
        /// <summary>
        /// Built anew in Page_Load on every request, so it holds nothing between requests; the
        /// handlers that run after load can rely on it.
        /// </summary>
        private LocationControlPresenter objPresenter;
        /// <summary>
        /// Prefix of the session key for the bulk-edit table; the session id is appended to it to
        /// form the full key.
        /// </summary>
        private const string BULK_EDIT_SOURCE = "BULK_EDIT_SOURCE_";

        protected System.Web.UI.UpdatePanel udpLocationControl;
        protected HiddenField hdnLocationPathIDs;
        /// <summary>
        /// Empty hidden values are read as 0 or false by the properties below; any other value must
        /// parse as an integer or a bool.
        /// </summary>
        protected HiddenField hdnCurrentPersonID;
        protected HiddenField hdnUpdateBirthCity;
        protected HiddenField hdnUpdateSchoolCity;
        protected HiddenField hdnUpdateLocationCity;
        protected HiddenField hdnUseForBulkEdition;
        protected Label lblLocationPath;
        protected Label lblTitle;
        protected DropDownList ddlCountries;
        protected DropDownList ddlStates;
        protected DropDownList ddlCities;
        protected ImageButton imgResetLists;


        /// <summary>
        /// Write-only. The same size string, for example "8pt", is parsed and applied to each of
        /// the three drop-downs.
        /// </summary>
        public string CustomFontSizeForList
        {
            set
            {
                this.ddlCountries.Font.Size = FontUnit.Parse(value);
                this.ddlStates.Font.Size = FontUnit.Parse(value);
                this.ddlCities.Font.Size = FontUnit.Parse(value);
            }
        }

        /// <summary>
        /// Works on a copy of the session table: it finds the row whose id_persona equals
        /// CurrentPersonID and sets the city id and path text for each flagged city kind. It then
        /// stores a copy back under the same key. The table must already be in session. If no row
        /// matches, the table is stored back unchanged.
        /// </summary>
        private void UpdatePersonsSource()
        {
            DataTable bulkData = ((DataTable)Session[BULK_EDIT_SOURCE + Session.SessionID.ToString()]).Copy();

            foreach (DataRow person in bulkData.Rows)
            {
                if (Int32.Parse(person["id_persona"].ToString()).Equals(CurrentPersonID))
                {
                    // The flags are independent, so with several set, every flagged pair gets the
                    // same city id and the same path text.
                    if (UpdateBirthCity)
                    {
                        person["id_ciudad_nacimiento"] = ddlCities.SelectedValue;
                        person["ciudad_nacimiento"] = lblLocationPath.Text;
                    }
                    if (UpdateSchoolCity)
                    {
                        person["id_ciudad_institucion"] = ddlCities.SelectedValue;
                        person["ciudad_institucion"] = lblLocationPath.Text;
                    }
                    if (UpdateLocationCity)
                    {
                        person["id_ciudad_actual"] = ddlCities.SelectedValue;
                        person["ciudad_actual"] = lblLocationPath.Text;
                    }
                    // Stops at the first matching person, so any later rows with the same id are
                    // left as they were.
                    break;
                }
            }
            Session[BULK_EDIT_SOURCE + Session.SessionID.ToString()] = bulkData.Copy();
        }

        /// <summary>
        /// Lets the presenter select the stored city. If the city list then holds more than one
        /// item, it jumps straight to the city step, hiding the country and state lists.
        /// </summary>
        public void SetCityForShow()
        {
            objPresenter.SetCurrentCity();
            if (ddlCities.Items.Count > 1)
            {
                ddlCountries.Attributes.Add("style", "display: none");
                ddlStates.Attributes.Add("style", "display: none");
                ddlCities.Attributes.Add("style", "display: block");
                lblTitle.Text = "Ciudad";
            }
        }

        /// <summary>
        /// Returns to the first step: it clears the path, shows only the country list and selects
        /// its first item. The state and city lists keep their items.
        /// </summary>
        public void ResetControl()
        {
            lblLocationPath.Text = string.Empty;
            ddlCities.Attributes.Add("style", "display: none");
            ddlStates.Attributes.Add("style", "display: none");
            ddlCountries.Attributes.Add("style", "display: block");
            lblTitle.Text = "País";
            ddlCountries.SelectedIndex = 0;
        }

        #region ILocationControlView Members

        #region Pageload Event

        /// <summary>
        /// Initialize runs only while the country list is empty, so a list already filled on an
        /// earlier request is not loaded again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            objPresenter = new LocationControlPresenter(this, this.IsPostBack);
            if (ddlCountries.Items.Count == 0)
                this.objPresenter.Initialize();
        }

        #endregion Pageload Event

        #region Search City by State Event

        protected void ddlCountries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 counts as no choice, so selecting it leaves the control on the country step.
            if (ddlCountries.SelectedIndex > 0)
            {
                // The step advances only when a handler is attached; that handler is expected to
                // fill the state list through BindStates.
                if (SearchStates != null)
                {
                    SearchStates();
                    lblLocationPath.Text = string.Empty;
                    lblTitle.Text = "Estado";
                    ddlCountries.Attributes.Add("style", "display: none");
                    ddlStates.Attributes.Add("style", "display: block");
                }
            }
        }

        protected void ddlStates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlCountries.SelectedIndex > 0)
            {
                if (SearchCities != null)
                {
                    SearchCities();
                    lblLocationPath.Text = string.Empty;
                    lblTitle.Text = "Ciudad";
                    ddlStates.Attributes.Add("style", "display: none");
                    ddlCities.Attributes.Add("style", "display: block");
                }
            }
        }

        #endregion Search City by State Event

        #region Update City Text

        protected void ddlCities_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlCities.SelectedIndex > 0)
            {
                // Example: city "X", state "Y" and country "Z" give "X, Y, Z". An item reading
                // "Sin Registros" drops the city part and gives "Y, Z".
                string city = ddlCities.SelectedItem.Text == "Sin Registros" ? "" : ddlCities.SelectedItem.Text + ", ";
                this.lblLocationPath.Text = city + ddlStates.SelectedItem.Text + ", " + ddlCountries.SelectedItem.Text;
                // The session table is touched only when a person id is set, so the control also
                // works as a plain picker without bulk data.
                if (CurrentPersonID > 0)
                    UpdatePersonsSource();
            }
            else
                this.lblLocationPath.Text = string.Empty;
        }


        #endregion Update City Text

        #region Properties

        public int CurrentPersonID
        {
            // An empty value reads as 0, which means no person is set.
            get { return hdnCurrentPersonID.Value.Equals(string.Empty) ? 0 : Int32.Parse(hdnCurrentPersonID.Value); }
            set { hdnCurrentPersonID.Value = value.ToString(); }
        }

        public int CurrentCityID
        {
            // Returns 0 while the path text is empty, that is, until a city has been chosen, even
            // if the city list has a selection.
            get
            {
                if (!lblLocationPath.Text.Equals(string.Empty))
                    return Int32.Parse(ddlCities.SelectedValue);
                else
                    return 0;
            }
            set { ddlCities.SelectedValue = value.ToString(); }
        }

        public int CurrentStateID
        {
            // Unlike CurrentCityID, this property and CurrentCountryID parse the selected value
            // with no check for an empty value.
            get { return Int32.Parse(ddlStates.SelectedValue); }
            set { ddlStates.SelectedValue = value.ToString(); }
        }

        public int CurrentCountryID
        {
            get { return Int32.Parse(ddlCountries.SelectedValue); }
            set { ddlCountries.SelectedValue = value.ToString(); }
        }

        public bool UpdateBirthCity
        {
            // An empty value reads as false. Any other value is parsed as a bool, so it should be
            // "True" or "False", as the setter writes it.
            get { return !this.hdnUpdateBirthCity.Value.Equals(string.Empty) && bool.Parse(this.hdnUpdateBirthCity.Value); }
            set { this.hdnUpdateBirthCity.Value = value.ToString(); }
        }

        public bool UpdateSchoolCity
        {
            get { return !this.hdnUpdateSchoolCity.Value.Equals(string.Empty) && bool.Parse(this.hdnUpdateSchoolCity.Value); }
            set { this.hdnUpdateSchoolCity.Value = value.ToString(); }
        }

        public bool UpdateLocationCity
        {
            get { return !this.hdnUpdateLocationCity.Value.Equals(string.Empty) && bool.Parse(this.hdnUpdateLocationCity.Value); }
            set { this.hdnUpdateLocationCity.Value = value.ToString(); }
        }

        public string LocationPathIDs
        {
            get
            {
                return hdnLocationPathIDs.Value;
            }
            set
            {
                hdnLocationPathIDs.Value = value;
            }
        }


        public string CurrentLocationPath
        {
            get { return lblLocationPath.Text; }
            set { lblLocationPath.Text = value; }
        }

        #endregion Properties

        #region Methods

        public void BindCountries(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.ddlCountries, data, SelectionOptions.Seleccione);
        }

        public void BindStates(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.ddlStates, data, SelectionOptions.Seleccione);
        }

        public void BindCities(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.ddlCities, data, SelectionOptions.Seleccione);
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Raised by the selection handlers. With no subscriber, the control does not move past the
        /// country or state step.
        /// </summary>
        public event SearchHandler SearchStates;
        public event SearchHandler SearchCities;

        #endregion Events

        #endregion

        protected void imgResetLists_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            ResetControl();
        }
    }
}
