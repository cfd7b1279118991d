using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    /// <summary>
    /// Lists, pages, saves and deletes careers in the current company's catalogue.
    /// </summary>
    public class CatalogCareersPresenter : BasePresenter
    {
        #region Atributos
        private bool blnIsPostBack;
        private ICatalogCareersView objView;
        private ModelEnterpriseDesign objModel;
        #endregion

        public CatalogCareersPresenter(ICatalogCareersView view, bool isPostBack)
            : base(view)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objModel = new ModelEnterpriseDesign();

            objView.SaveCareer += new CareerSaveHandler(SaveCareer);
            objView.SearchCareer += new CareerSearchHandler(SearchCareer);
            objView.SearchByPage += new SearchCareerByPage(SearchCareerByPage);
            objView.DeleteCareer += new CareerDelete(DeleteCareer);
            objView.CareerExist += new ExistCareer(ExistCareer);
            objView.ExistsRelation += new CareerExistRelationHandler(RelationCareer);
            objView.CareerUpdateRelation += new CareerRelationByUpdateHandler(RelationByUpdate);
        }

        /// <summary>
        /// Inicia el presentador
        /// </summary>
        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                SearchCareer();
            }
        }

        /// <summary>
        /// Guarda una carrera.
        /// </summary>
        private void SaveCareer()
        {
            Carreras carrera = new Carreras();
            // A positive ID edits the stored career; otherwise a new one is created.
            if (objView.CareerId > 0)
                carrera = objModel.GetCarrerByID(objView.CareerId);

            carrera.descripcion = objView.CareerName;
            carrera.bit_generico = 0;
            // Only corporative companies can mark a career public; all others are always saved as
            // private.
            carrera.bit_publico = (objView.CurrentCompanyConfiguration.IsCorporative ? (objView.isPublic ? 1 : 0) : 0);
            
            objModel.UpdateCareer(carrera, objView.CurrentCompanyConfiguration.CompanyID,objView.CurrentCompanyConfiguration.IsCorporative);
        }

        /// <summary>
        /// Consulta si la carrera tiene relaciones en otras tablas
        /// </summary>
        /// <returns>Si existe carrera relacionada en otra tabla</returns>
        private Boolean RelationCareer()
        {
            return objModel.ExistRelationCareerPerson(objView.CurrentCompanyConfiguration.CompanyID, objView.CareerId);
        }

        /// <summary>
        /// Consulta si la carrera que se pretende editar tiene relaciones con Perosona
        /// </summary>
        /// <returns>Si la carrera tiene relaciones con persona</returns>
        private bool RelationByUpdate()
        {
            return objModel.ExistRelationByUpdate(objView.CurrentCompanyConfiguration.CompanyID, objView.CareerId);
        }

        /// <summary>
        /// verifica si la carrera existe
        /// </summary>
        /// <returns>true si la carrera existe, false si la carrera no existe</returns>
        private bool ExistCareer()
        {
            return objModel.ExistCareer(objView.CareerName);
        }

        /// <summary>
        /// eliminación de una carrera
        /// </summary>
        private void DeleteCareer()
        {
            objModel.DeleteCareer(objView.CareerId);

        }

        /// <summary>
        /// busca las carreras según el filtro registrado para la página actual.
        /// </summary>
        public void SearchCareerByPage()
        {
            // The filter is "companyId,name", written by SearchCareer. The name is the last field,
            // so a comma in it stays in the name.
            string[] Filter = objView.FilterCareerSearch.Split(new[] { ',' }, 2);
            int CompanyID = Convert.ToInt32(Filter[0]);
            string CareerName = Filter[1].ToString();
            GetCareersBind(CompanyID, CareerName);
        }

        /// <summary>
        /// Consulta las carreras de una empresa en específico
        /// </summary>
        private void SearchCareer()
        {
            objView.FilterCareerSearch = objView.CurrentCompanyConfiguration.CompanyID + "," + objView.CareerName;
            GetCareersBind(objView.CurrentCompanyConfiguration.CompanyID, objView.CareerName);
        }

        /// <summary>
        /// Consulta las carreras y cargar el número de páginas de la paginación
        /// </summary>
        public void GetCareersBind(int CompanyID, string CareerName)
        {
            int lintTotalRows = objModel.GetCarrersTotalOfPages(CompanyID, CareerName);
            if (lintTotalRows > 0)
            {
                // The page list is rebuilt only when the total changes, so paging through the same
                // result set keeps it.
                if (!(objView.TotalRows == lintTotalRows))
                {
                    objView.TotalRows = lintTotalRows;
                    decimal lintRest = (decimal)lintTotalRows % (decimal)objView.MaxRowsByPage;
                    // Integer division then rounding up, e.g. 23 rows at 10 per page give 2 + 1 =
                    // 3 pages. When the total is below the page size the remainder equals the
                    // total and no page is added, leaving the 1 set just before.
                    int lintNumPages = Convert.ToInt32(lintTotalRows / objView.MaxRowsByPage);
                    lintNumPages = lintNumPages == 0 ? 1 : lintNumPages;
                    lintNumPages = lintRest > 0 && lintRest != lintTotalRows ? lintNumPages + 1 : lintNumPages;
                    Dictionary<String, String> lstrPages = new Dictionary<string, string>();
                    for (int i = 1; i <= lintNumPages; i++)
                    {
                        lstrPages.Add(i.ToString(), i.ToString());
                    }
                    objView.BindPagesList(lstrPages);
                }
            }
            else
                objView.TotalRows = 0;

            objView.CareersBind(objModel.GetCurrentCareers(CompanyID, CareerName,objView.CurrentPage, objView.MaxRowsByPage));
        }
    }
}
