/*
 * Edits competence descriptors per organizational level. On the first request Initialize fills the
 * level list. The constructor subscribes SaveDescriptor to the view's save event. The model can be
 * supplied to the constructor. A save writes the descriptor for the view's company, then for
 * corporate companies repeats it for every company returned with its own competence id, and
 * finally reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DORBETRA.Olympus.Views.Interview;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.Interview
{
    public class Competence_DescriptorPresenter
    {
        private Boolean blnPostBack;
        private ICompetence_DescriptorView objIntView;
        private ModelCompetences objBusinessComponent;

        #region "Constructors"
        public Competence_DescriptorPresenter(ICompetence_DescriptorView view, Boolean isPostback)
            : this(view, new ModelCompetences(), isPostback)
        { }
        /// <summary>
        /// Unlike the other presenters shown, this one has no base class, so everything it needs
        /// comes from the view.
        /// </summary>
        public Competence_DescriptorPresenter(ICompetence_DescriptorView view, ModelCompetences bizCom, Boolean isPostback)
        {
            objIntView = view;
            blnPostBack = isPostback;         
            objBusinessComponent = bizCom;
            objIntView.SaveDescriptor += new DORBETRA.Olympus.Views.Interview.Delegates.SaveDescriptor(SaveDescriptor);
        }
        #endregion "Constructors"

        /// <summary>
        /// Inicializa los valores del presentador
        /// </summary>
        public void Initialize()
        {
            if (!blnPostBack)
                GetOrganizationalsLevels();            
        }

        /// <summary>
        /// Llena el dropdown de niveles organizacionales
        /// </summary>
        public void GetOrganizationalsLevels()
        {
            DataTable dt;

            Dictionary<string, string> dtl_list = new Dictionary<string, string>();
            ModelEnterpriseDesign business_object;
            // Levels come from a ModelEnterpriseDesign created on each call, not from the model
            // held in objBusinessComponent.
            business_object = new ModelEnterpriseDesign();

            // allLevels comes from the view and the third filter is null.
            dt = business_object.GetOrganizationalsLevels(objIntView.CompanyIdCalculate, objIntView.allLevels, null);

            objIntView.OrganizationalsLevelsBind(dt);
        }

        /// <summary>
        /// Llena el grid de definiciones de los niveles de la competencia seleccionada
        /// </summary>
        public void GetDescriptorList()
        {
            // Reads use CompanyIdCalculate, while SaveDescriptor writes with CompanyID.
            objIntView.GetDescriptorList(objBusinessComponent.GetDescriptorList(objIntView.CompanyIdCalculate, objIntView.LevelID, objIntView.CompetenceId));
        }

        /// <summary>
        /// Método para guardar la definición del nivel definido.
        /// </summary>
        public void SaveDescriptor()
        {
            objBusinessComponent.SaveDescriptor(objIntView.CompanyID, objIntView.LevelID, objIntView.CompetenceId, objIntView.Range, objIntView.TitleRange, objIntView.Descriptor);
            if (objIntView.EsCorporativo)
            {
                // Each returned row gives a company id and that company's own competence id, which
                // can differ from the view's CompetenceId; level, range, title and descriptor are
                // copied unchanged. An empty table adds no saves.
                DataTable dtbCompanies = objBusinessComponent.GetCompanyByCorporativeWithCompetence(objIntView.CompanyID, objIntView.CompetenceId);
                foreach (DataRow dr in dtbCompanies.Rows)
                {
                    objBusinessComponent.SaveDescriptor(Convert.ToInt32(dr["id_empresa"]), objIntView.LevelID, Convert.ToInt32(dr["id_var_competencia"]), objIntView.Range, objIntView.TitleRange, objIntView.Descriptor);
                }
            }
            // The grid is reloaded after all saves so it shows what was written.
            GetDescriptorList();
        }

    }
}
