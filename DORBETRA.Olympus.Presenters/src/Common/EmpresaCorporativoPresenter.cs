/*
 * Loads a company's business-structure elements and the list of companies filtered by the selected
 * structure, and pushes both into an IEmpresaCorporativoView. The constructor subscribes the two
 * private loaders to view events, then reads the current company id into the view and the
 * idEmpresa field. Unless the option is "H", it looks up the corporate id for that company and
 * loads both lists at once. Later view events rerun the same loaders with the stored ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.Common;
using DORBETRA.Olympus.Views.CustomControls;
using DORBETRA.Olympus.Views.EnterpriseDesign;


namespace DORBETRA.Olympus.Presenters.Common
{
    public class EmpresaCorporativoPresenter : BasePresenter
    {
        private IEmpresaCorporativoView objCorporativoView;
        private ModelEnterpriseDesign objModelEnterprise;
        private Boolean blnIsPostBack;
        private int idCorporativo;
        private int idEmpresa;

        public EmpresaCorporativoPresenter(IEmpresaCorporativoView view, Boolean IsPostback,string opcion)
        {
            objCorporativoView = view;
            blnIsPostBack = IsPostback;
            objModelEnterprise = new ModelEnterpriseDesign();
            objCorporativoView.EstructuraNegocio += new DORBETRA.Olympus.Views.CustomControls.Delegates.GetEstructuraNegociosHandler(GetEst_Negocio);
            objCorporativoView.GetCompanyByStructure += new DORBETRA.Olympus.Views.CustomControls.Delegates.GetCompaniesByStructureLevelHandler(GetCompaniesByStructure);
            // The same company id goes to the view and to idEmpresa, which is later passed to
            // GetEmpresaByStructure alongside the corporate id.
            objCorporativoView.idEmpresaCorporativo = objCorporativoView.CurrentCompany.CompanyID;
            idEmpresa = objCorporativoView.CurrentCompany.CompanyID;
            // With option "H" no lookup or initial load happens, so idCorporativo keeps its
            // default 0 for any later event-driven call.
            if(!opcion.Equals("H"))
            {
                idCorporativo = objModelEnterprise.GetIdCorporativoByEmpresa(objCorporativoView.idEmpresaCorporativo);
                Initialize();
            }
        }

        public void Initialize()
        {
            GetEst_Negocio();
            GetCompaniesByStructure();           
        }

        private void GetEst_Negocio()
        {
            DataTable tblEstNegocio = new DataTable();
            tblEstNegocio = objModelEnterprise.GetBusinessStructureElementCorporativo(idCorporativo);
            objCorporativoView.GetEstructura_Negocio(tblEstNegocio);
        }

        private void GetCompaniesByStructure()
        {
            List<int> listaActiva;
            // EstructuraActiva is a semicolon-separated list of integers, for example "3;7" gives
            // [3, 7]; an empty string gives an empty list, while a blank element such as in "3;"
            // makes int.Parse throw FormatException.
            if (objCorporativoView.EstructuraActiva.Length > 0)
                listaActiva = objCorporativoView.EstructuraActiva.Split(new char[] { ';' }).Select(n => int.Parse(n)).ToList();
            else
                listaActiva = new List<int>();
            DataTable tblCompanies = objModelEnterprise.GetEmpresaByStructure(listaActiva,idCorporativo,idEmpresa);
            objCorporativoView.ListCompanies = tblCompanies;
        }
    }
}
