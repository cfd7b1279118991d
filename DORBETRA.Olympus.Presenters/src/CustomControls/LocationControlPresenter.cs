/*
 * Fills a cascading country, state and city selector. Initialize binds the countries, and the
 * view's SearchStates and SearchCities events reload the states for the current country and the
 * cities for the current state.
 */
using System;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.CustomControls.Delegates;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
	public class LocationControlPresenter 
	{
		private bool blnIsPostBack;
		private ILocationControlView objView;
		private ModelBase objModel;

		public LocationControlPresenter (ILocationControlView view, bool isPostBack)
		{
			this.objView = view;
			this.blnIsPostBack = isPostBack;
            this.objModel = new ModelBase();
			this.objView.SearchStates += new SearchHandler(GetStates);
			this.objView.SearchCities += new SearchHandler(GetCities);
		}

		public void Initialize()
		{
			this.GetCountries();
		}

        public void SetCurrentCity()
        {
            // LocationPathIDs holds country, state and city IDs separated by commas, for example
            // "1,5,42". Each list is bound before its selection is set, because GetStates reads
            // CurrentCountryID and GetCities reads CurrentStateID. Fewer than three parts, or a
            // part that is not a number, throws.
            if (!this.objView.LocationPathIDs.Equals(string.Empty))
            {
                string[] locationIDs = this.objView.LocationPathIDs.Split(',');
                this.objView.CurrentCountryID = int.Parse(locationIDs[0]);
                this.GetStates();
                this.objView.CurrentStateID = int.Parse(locationIDs[1]);
                this.GetCities();
                this.objView.CurrentCityID = int.Parse(locationIDs[2]);
            }
        }

		#region Métodos

		private void GetCountries()
		{
			this.objView.BindCountries(this.objModel.GetCountries());
		}

		private void GetStates()
		{
			this.objView.BindStates(this.objModel.GetStates(this.objView.CurrentCountryID));
        }

		private void GetCities()
		{
        	this.objView.BindCities(this.objModel.GetCities(this.objView.CurrentStateID));
		}

		#endregion

	}
}
