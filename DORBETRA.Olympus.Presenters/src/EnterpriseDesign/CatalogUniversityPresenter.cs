using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;


namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    /// <summary>
    /// Clase Presenter para manejar la vista de CatalogUniversity
    /// </summary>
    public class CatalogUniversityPresenter : BasePresenter
    {
        /// <summary>
        /// Set once in the constructor; Initialize reads it to skip the initial search and country
        /// binding on postbacks.
        /// </summary>
        private Boolean blnIsPostBack;
        private ICatalogUniversityView objView;
        private ModelEnterpriseDesign objModel;

        /// <summary>
        /// Clase Constructor
        /// </summary>
        /// <param name="view">Objeto de la vista CatalogUniversity</param>
        /// <param name="isPostBack">Bandera para identificar si el llamado se hace por un postback</param>
        public CatalogUniversityPresenter(ICatalogUniversityView view, Boolean isPostBack)
            : base(view)
        {
            //Ejecutamos el proceso de inicializacion
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.objModel = new ModelEnterpriseDesign();

            // Each handler reads its inputs from the view's current properties when the event
            // fires, so none of the handlers take parameters.
            this.objView.SaveUniversity += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.UniversitySaveHandler(this.SaveUniversity);
            this.objView.SearchUniversity += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.UniversitySearchHandler(this.SearchUniversity);
            this.objView.SearchByPage += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.SearchUniversityByPage(this.SearchUniversityByPage);
            this.objView.DeleteUniversity += new Olympus.Views.EnterpriseDesign.Delegates.UniversityDelete(this.DeleteUniversity);
            this.objView.UniversityExist += new Olympus.Views.EnterpriseDesign.Delegates.ExistUniversity(this.ExistUniversity);
            this.objView.ExistsRelation += new Olympus.Views.EnterpriseDesign.Delegates.UniversityExistRelationHandler(this.RelationUniversity);
            this.objView.UniversityUpdateRelation += new Olympus.Views.EnterpriseDesign.Delegates.UniversityRelationByUpdateHandler(this.RelationByUpdateUniversity);
        }
        /// <summary>
        /// Metodo de inicio
        /// </summary>
        public void Initialize()
        {
            //Cargamos algunos elementos sólo si es la primera ocasión que cargamos el formulario
            if (!blnIsPostBack)
            {
                this.SearchUniversity();
                this.GetCountries();
            }
        }

        /// <summary>
        /// Metodo privado encargado de guardar la universidad
        /// </summary>
        private void SaveUniversity()
        {
            Universidades objUniversity = new Universidades();

            // An ID above zero loads the stored record, so fields not set below keep their saved
            // values. Zero or less saves a new, empty entity.
            if (objView.UniversityId > 0)
                objUniversity = objModel.GetUniversityByID(objView.UniversityId);

            objUniversity.nombre_universidad = objView.UniversityName;
            objUniversity.siglas = objView.UniversityAcronym;
            // The generic flag is always saved as false, whether the record is new or existing.
            objUniversity.bit_generico = false;
            objUniversity.id_estado = objView.CurrentStateID;
            // A university is public only when the company is corporative and the view asks for
            // public. A non-corporative company always saves it as non-public.
            if (((objView.CurrentCompanyConfiguration.IsCorporative) && (objView.isPublic)))
                objUniversity.bit_publico = true;
            else
                objUniversity.bit_publico = false;
            // The company ID and corporative flag go with the entity, so the model can apply
            // company-specific handling.
            objModel.UpdateUniversity(objUniversity,objView.CurrentCompanyConfiguration.CompanyID,objView.CurrentCompanyConfiguration.IsCorporative);
        }
        /// <summary>
        /// Metodo para verificar si la universidad se encuentra relacionada con alguna persona
        /// </summary>
        /// <returns>Bool</returns>
        private Boolean RelationUniversity()
        {
            return objModel.ExistRelationUniversityPerson(objView.CurrentCompanyConfiguration.CompanyID, objView.UniversityId);                
        }

        private Boolean RelationByUpdateUniversity()
        {
            return objModel.ExistRelationByUpdateUniversity(objView.CurrentCompanyConfiguration.CompanyID, objView.UniversityId);
        }

        private Boolean ExistUniversity()
        {
            return objModel.ExistUniversity(objView.UniversityName,objView.CurrentStateID);
        }
        /// <summary>
        /// Metodo privado para borrar una universidad
        /// </summary>
        private void DeleteUniversity()
        {
            objModel.DeleteUniversity(objView.UniversityId);
        }

        /// <summary>
        /// Metodo publico para buscar por paginas una universidad
        /// </summary>
        public void SearchUniversityByPage()
        {
            // The filter string holds company ID, name, acronym and state ID, in the order
            // SearchUniversity writes them. Index 0 is skipped and the current company ID is used
            // instead. Convert.ToInt32 throws if the state field is not numeric.
            String[] filter = objView.FilterUniversitySearch.Split('\u001F');
            Int32 CompanyID = objView.CurrentCompanyConfiguration.CompanyID;
            String UniversityName = filter[1].ToString();
            String siglas = filter[2].ToString();
            Int32 State = Convert.ToInt32(filter[3]);

            GetUniversityBind(CompanyID, UniversityName, siglas, State);
        }

        /// <summary>
        /// Metodo privado para buscar universidad
        /// </summary>
        private void SearchUniversity()
        {
            // The filters are saved before binding so later page changes repeat the same search
            // without re-reading the form fields.
            objView.FilterUniversitySearch = objView.CurrentCompanyConfiguration.CompanyID.ToString()
                                             + "\u001F" + objView.UniversityName
                                             + "\u001F" + objView.UniversityAcronym
                                             + "\u001F" + objView.CurrentStateID.ToString();
            GetUniversityBind(objView.CurrentCompanyConfiguration.CompanyID, objView.UniversityName,objView.UniversityAcronym,objView.CurrentStateID);
        }

        /// <summary>
        /// Metodo publico para traer una universidad
        /// </summary>
        public void GetUniversityBind(Int32 CompanyID, string UniversityName, string siglas, Int32 state)
        {
            // The row count decides the page list. The grid itself is filled by the separate paged
            // query at the end.
            Int32 numOfRows = objModel.GetUniversityTotalOfPages(CompanyID, UniversityName, siglas, state);

            Int32 totalOfPages = default(Int32);
            if (numOfRows > 0)
            {
                // The page list is rebuilt only when the count differs from the last one stored in
                // the view. Moving between pages of the same result keeps the existing list.
                if (objView.TotalRows != numOfRows)
                {
                    objView.TotalRows = numOfRows;
                    // With an integer page size of 10 and 25 rows, the quotient is 2 and the
                    // remainder 5, giving 3 pages. With 20 rows the remainder is 0, giving 2
                    // pages.
                    decimal module = numOfRows % objView.MaxRowsByPage;
                    totalOfPages = Convert.ToInt32(numOfRows / objView.MaxRowsByPage);
                    // With fewer rows than a page, for example 5 rows and a page size of 10, the
                    // quotient 0 becomes 1. The remainder then equals the row count, so the check
                    // below does not add a second page.
                    totalOfPages = totalOfPages == 0 ? 1 : totalOfPages;

                    if (((module > 0) && (module != numOfRows)))
                        totalOfPages++;


                    Dictionary<String, String> dicDropdownPage = new Dictionary<String, String>();
                    for (int i = 1; i <= totalOfPages; i++)
                    {
                        // Each page number is used as both the key and the display text of the
                        // dropdown.
                        dicDropdownPage.Add(i.ToString(), i.ToString());
                    }

                    objView.BindPagesList(dicDropdownPage);
                }
            }
            else
                objView.TotalRows = 0;

            // This runs whether or not rows were found, and it uses the view's current page as is.
            objView.UniversitysBind(objModel.GetCurrentUniversitys(CompanyID, UniversityName, siglas, state, objView.CurrentPage, objView.MaxRowsByPage));
        }

        /// <summary>
        /// Metodo publico para identificar el estado actual
        /// </summary>
        public void SetCurrentState()
        {
            // LocationPathIDs is a comma list whose first two entries are the country ID and the
            // state ID. When it is empty, the current selection is left unchanged.
            if (!objView.LocationPathIDs.Equals(String.Empty))
            {
                String[] arrIDs = objView.LocationPathIDs.Split(',');
                objView.CurrentCountryID = int.Parse(arrIDs[0]);

                // The states are bound for the chosen country before the state ID is assigned, so
                // the state list matches that country.
                GetStates();

                objView.CurrentStateID = int.Parse(arrIDs[1]);
            }
        }

        /// <summary>
        /// Metodo publico para obtener los paises
        /// </summary>
        public void GetCountries()
        {
            objView.BindCountries(objModel.GetCountries());
        }

        /// <summary>
        /// Metodo publico para obtener los estados
        /// </summary>
        public void GetStates()
        {
            objView.BindStates(objModel.GetStates(objView.CurrentCountryID));
        }        
    }
}
