/*
 * Lets a person pick a job position from a paged list, optionally filtered by organizational
 * level, and registers the tests tied to that position. Initialize binds the levels and the first
 * page on the first request. SearchJobs stores the company and level as a comma-separated filter
 * in the view, and SearchJobsByPage reads that filter back to load later pages. GetJobPositions
 * rebuilds the page list only when the total row count changes.
 */
using DORBETRA.Olympus.Views.Interactive;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using System;
using System.Collections.Generic;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class ProgramJobTestPresenter : InteractiveBasePresenter
    {
        private ModelJobPositions objModel;
        private ModelEnterpriseDesign objEnterprise;
        private IProgramJobTestView objView;
        private ModelConsultancy objModelPos;
 
        public ProgramJobTestPresenter(IProgramJobTestView view) : base(view)
        {
            objView = view;
            objModel = new ModelJobPositions();
            objModelPos = new ModelConsultancy();
            objEnterprise = new ModelEnterpriseDesign();
        }
 
        public void Initialize()
        {
            if (!ViewIsPostBack)
            {
                LoadLevelsOrg();
                SearchJobs();
            }
        }
 
        public void LoadLevelsOrg()
        {
            objView.OrganizationalLevelBind(objModel.GetOrganizationalLevels(objView.CurrentCompanyConfiguration.CompanyID, false));
        }
 
        public void SearchJobs()
        {
            // The filter has the form "companyId,level", e.g. "7,3", or "7," when no level is
            // chosen; SearchJobsByPage splits it and treats the empty part as level 0.
            objView.FilterJobSearch = objView.CurrentCompanyConfiguration.CompanyID.ToString() + "," + (objView.NivelOrg == null ? string.Empty : objView.NivelOrg);
 
            // Convert.ToInt32 turns a null level string into 0.
            GetJobPositions(objView.CurrentCompanyConfiguration.CompanyID, Convert.ToInt32(objView.NivelOrg));
        }
 
        public void SearchJobsByPage()
        {
            string[] arrFilter = objView.FilterJobSearch.Split(',');
            int companyID = Convert.ToInt32(arrFilter[0]);
            int nivel = string.IsNullOrEmpty(arrFilter[1]) ? 0 : Convert.ToInt32(arrFilter[1]);
 
            GetJobPositions(companyID, nivel);
        }
 
        public void GetJobPositions(int CompanyID, int nivel_org)
        {
            int rows = objModelPos.GetTotalOfPagesJob(CompanyID, nivel_org,null, false);
            if (rows > 0)
            {
                // The page list is rebuilt and the page reset to 1 only when the total changes, so
                // paging through the same result keeps CurrentPage.
                if (objView.TotalRows != rows)
                {
                    objView.TotalRows = rows;
                    objView.CurrentPage = 1;
 
                    // The page count rounds up: 45 rows at 10 per page give 4 from the division,
                    // and the remainder 5 adds a fifth page.
                    int cantidad = Convert.ToInt32(rows / objView.MaxRowsByPage);
 
                    if (rows % objView.MaxRowsByPage > 0)
                        cantidad++;
 
 
                    Dictionary<string, string> dct = new Dictionary<string, string>();
                    for (int i = 1; i <= cantidad; i++)
                    {
                        dct.Add(i.ToString(), i.ToString());
                    }
 
                    objView.BindPagesList(dct);
                }
 
 
                // When rows is 0, neither the page list nor the positions are bound.
                objView.BindJobPositions(objModelPos.GetJobPositions(CompanyID, nivel_org, null, false, objView.CurrentPage, objView.MaxRowsByPage));
            }
        }
        public void TestByConfigPsi()
        {
            // The selected position and level are converted to ints before registering; a null
            // level becomes 0.
            int PUT = Convert.ToInt32(objView.SelectedJobPositionID);
            int nivel_org = Convert.ToInt32(objView.NivelOrg);
            objEnterprise.RegisterTestsByJob(objView.CurrentCompanyConfiguration.CompanyID, objView.PersonProcessID,PUT,nivel_org);
        }

    }
}
