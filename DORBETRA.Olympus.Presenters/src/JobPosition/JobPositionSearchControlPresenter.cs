/*
 * Drives a paged job-position search view and saves job positions with their psychometric and
 * competence details. The constructor wires the view's search events to private handlers.
 * Initialize loads administrative elements on every request, and loads the segment list, panel
 * flag, level lists and first search only on the first load. A new search encodes its filters into
 * FiltersJPSearched and paging decodes that string, so both reach GetJobPositions with the same
 * criteria. GetJobPositions counts the matches, rebuilds the page list when the count changes, and
 * binds the current page of ten rows.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security;
using DORBETRA.Elrerio.Model;
using System.Data;

namespace DORBETRA.Olympus.Presenters.JobPosition
{
    public class JobPositionSearchControlPresenter
    {
        #region Attributes
        
        /// <summary>
        /// Diferencias postback
        /// </summary>
        private bool blnIsPostBack;

        /// <summary>
        /// View
        /// </summary>
        private IJobPositionSearchControlView objView;
        
        /// <summary>
        /// Objeto de negocio
        /// </summary>
        private ModelJobPositions objModel;
        
        #endregion

        #region Constructor
        public JobPositionSearchControlPresenter (IJobPositionSearchControlView view
                , bool isPostBack): this(view, new ModelJobPositions(), isPostBack)
        {}

        /// <summary>
        /// Takes the model from the caller; the two-argument constructor passes a new
        /// ModelJobPositions. Handlers are attached here, so the view's events reach this presenter
        /// as soon as it is built.
        /// </summary>
        public JobPositionSearchControlPresenter(IJobPositionSearchControlView view, ModelJobPositions objJobModel, bool isPostBack)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.objModel = objJobModel;
            this.objView.SearchJobPositions += new DORBETRA.Olympus.Views.JobDesign.Delegates.JobPositionsSearchHandler(GetJobPositionsSearch);
            // Paging shares the handler type with a new search, but it rebuilds the filters from
            // the stored string instead of reading the current controls.
            this.objView.SearchJobPositionsByPage += new DORBETRA.Olympus.Views.JobDesign.Delegates.JobPositionsSearchHandler(GetJobPositionsByPage);
            this.objView.SearchOrganizationalLevels += new DORBETRA.Olympus.Views.JobDesign.Delegates.OrganizationalLevelSearchHandler(GetOrganizationalsLevels);
            // SearchSegment reuses the parameterless search handler type to reload the segment
            // list.
            this.objView.SearchSegment += new DORBETRA.Olympus.Views.JobDesign.Delegates.JobPositionsSearchHandler(GetSegments);
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Inicializa
        /// </summary>
        public void Initialize()
        {
            // Runs on postbacks too, so AdministrativesElements is refilled on every request.
            GetAdministrativeElements();
            if (!blnIsPostBack)
            {
                GetSegments();
                GetShowPsiPanel();
                GetOrganizationalsLevels();
                // The first search runs last, after the segment and level lists are bound.
                GetJobPositionsSearch();
            }
        }

        /// <summary>
        /// Stores the current filters as one comma-joined string so that paging can rebuild the
        /// same query later. Example: element 5, no level, code "A1", name "Sales", type true gives
        /// "5,,A1,Sales,True". The code and name are URI-escaped so that a comma inside them does
        /// not shift the fields when the string is split.
        /// </summary>
        private void GetJobPositionsSearch()
        {
            //preparar variables de consulta
            objView.FiltersJPSearched = (!objView.AdministrativeElementID.HasValue ? string.Empty : objView.AdministrativeElementID.ToString()) + ","
                + (!objView.OrganizationalLevelID.HasValue ? string.Empty : objView.OrganizationalLevelID.ToString()) + ","
                + Uri.EscapeDataString(objView.JobPositionCode ?? string.Empty) + ","
                + Uri.EscapeDataString(objView.JobPositionName ?? string.Empty) + ","
                + (!objView.JobPositionType.HasValue ? string.Empty : objView.JobPositionType.ToString()); 
            
                
            // Passes the unescaped view values; escaping applies only to the stored filter string.
            GetJobPositions(objView.AdministrativeElementID, objView.OrganizationalLevelID, objView.JobPositionCode, objView.JobPositionName, objView.JobPositionType);

        }

        private void GetJobPositionsByPage()
        {
            // Expects five comma-separated fields as GetJobPositionsSearch writes them, and empty
            // fields become null. For example, "5,,A1,Sales,True" gives element 5, no level, code
            // A1, name Sales and type true.
            string[] filters = objView.FiltersJPSearched.Split(',');

            int? elementID = filters[0].Length > 0 ? Convert.ToInt32(filters[0]) : (int?)null;
            int? levelOrgID = filters[1].Length > 0 ? Convert.ToInt32(filters[1]) : (int?)null;
            string jobPositionCode = Uri.UnescapeDataString(filters[2]);
            string jobPositionName = Uri.UnescapeDataString(filters[3]);
            bool? jobPositionType = filters[4].Length > 0 ? Convert.ToBoolean(filters[4]) : (bool?)null;

            GetJobPositions(elementID, levelOrgID, jobPositionCode, jobPositionName, jobPositionType);
        }



        private void GetJobPositions(int? elementID, int? levelOrgID, string jobPositionCode, string jobPositionName, bool? jobPositionType)
        {
            bool isForTracking = objView.IsForTracking;
            // The count uses the same filters as the page query below, with the same four
            // arguments always passed as null.
            int rows = objModel.GetRowCountJP(objView.CurrentCompany.CompanyID,
                elementID,
                levelOrgID,
                null,
                null,
                null,
                null,
                jobPositionCode,
                jobPositionName,
                jobPositionType,
                objView.UseForEmployees,
                objView.ForConsultancy,
                isForTracking,
                objView.SegmentID,
                objView.SelectedCompanies);
            // Page size, also passed to the page query, so the page list and the bound rows agree.
            int maxRowPage = 10;

            if (rows > 0)
            {
                //se generan todas las páginas del grid
                if (objView.TotalRowsJP != rows)
                {
                    //generar las paginas
                    //bindear las paginas a todos los dropDowns
                    objView.TotalRowsJP = rows;
                    // The page list is rebuilt and the page reset to 1 only when the match count
                    // differs from the stored total. A new search with the same count keeps the
                    // current page.
                    objView.CurrentPageJP = 1;

                    // Integer division plus one page for any remainder: 23 rows give 2 full pages
                    // with 3 rows left over, so 3 pages.
                    int pages = Convert.ToInt32(rows / maxRowPage);
                    if (rows % maxRowPage > 0)
                        pages++;

                    Dictionary<string, string> pagesList = new Dictionary<string, string>();

                    for (int i = 1; i <= pages; i++)
                        pagesList.Add(i.ToString(), i.ToString());

                    objView.ddlSelectedPageJP_Bind(pagesList);
                }

                // Fetches only the rows of CurrentPageJP, under the same filters as the count.
                objView.JobPositionsBind(objModel.GetJobPositionsWithPage(objView.CurrentCompany.CompanyID,
                   elementID,
                   levelOrgID,
                   null,
                   null,
                   null,
                   null,
                   jobPositionCode,
                   jobPositionName,
                   jobPositionType,
                   objView.UseForEmployees,
                   objView.ForConsultancy,
                   objView.CurrentPageJP,
                   maxRowPage,
                   isForTracking,
                   objView.SegmentID,
                   objView.SelectedCompanies));
            }
            else
            {
                // Storing 0 means the next non-empty result differs from the stored total and
                // rebuilds the page list. The old page list is not cleared here.
                objView.TotalRowsJP = rows;
                objView.JobPositionsBind(null);
            }
                
        }

        /// <summary>
        /// Joins the first column of each row with '|' and drops the trailing separator: rows 3 and
        /// 7 give "3|7". A null or empty table gives an empty string.
        /// </summary>
        public void GetAdministrativeElements()
        {
            DataTable table;
            string elements = "";
            table = objModel.GetAdministrativesElements(objView.CurrentCompany.CompanyID);

            if (table != null)
            {
                foreach (DataRow r in table.Rows)
                    elements += r[0].ToString() + "|";
                if (elements.Length > 0)
                {
                    elements = elements.Substring(0, elements.Length - 1);
                }
            }

            objView.AdministrativesElements = elements;
        }

        public void GetOrganizationalsLevels()
        {
            DataTable tbl;
            Dictionary<string, string> levels = new Dictionary<string, string>();
            // The table is bound as is and also turned into a map from its first column to its
            // second for the combo. First-column values must be unique, because Dictionary.Add
            // throws on a repeated key.
            tbl = objModel.GetOrganizationalLevels(objView.CurrentCompany.CompanyID, objView.AllOrganizationalsLevels);
            objView.OrganizationalsLevelsBind(tbl);
            if (tbl.Rows.Count > 0)
            {
                foreach (DataRow r in tbl.Rows)
                    levels.Add(r[0].ToString(), r[1].ToString());
            }

            objView.OrganizationalsLevelsBindForCombo(levels);
        }

        void GetShowPsiPanel()
        {
            // Boolean.Parse accepts only "True" or "False" in any letter case, so any other value
            // of the bit_psi_puestos setting throws.
            objView.ShowPsiPanel = Boolean.Parse(objView.CurrentCompany.ConfigurationParameters["bit_psi_puestos"]);
        }

        void GetSegments()
        {
            // Uses a new ModelTracking instance, not the injected job-position model.
            objView.BindSegmentList(new ModelTracking().GetSegments(objView.CurrentCompany.CompanyID));
        }

        /// <summary>
        /// Guarda Puesto en la BD
        /// </summary>
        /// <param name="newRegister">Objeto que contiene todos los valores seleccionados en la vista</param>
        public string SaveJobPositionMassive(JobPositionRegister newRegister)
        {
            List<Detalle_Psicometria> psychometricValues = new List<Detalle_Psicometria>();
            List<Detalle_Competencias> competencesValues = new List<Detalle_Competencias>();

            Detalle_Psicometria detailPsychometric;
            Detalle_Competencias detailCompetence;

            // Each psychometric variable ID is looked up by its code. A "V133" code sets withPPV,
            // which is never set back to false here, so otherwise the incoming value stands.
            foreach (VarPsychometricDetail item in newRegister.arrayDetailPsychometric)
            {
                if (item.Code == "V133")
                    newRegister.withPPV = true;

                detailPsychometric = new Detalle_Psicometria();
                detailPsychometric.id_var_psicometria = objModel.GetIdVarPsychometric(item.Code);
                detailPsychometric.valor = (decimal)item.Valor;
                detailPsychometric.clave = item.IsKey;
                psychometricValues.Add(detailPsychometric);
            }

            foreach (VarCompetenceDetail item in newRegister.arrayDetailCompetence)
            {
                detailCompetence = new Detalle_Competencias();
                // Competence IDs are looked up by code within the current company; the
                // psychometric lookup takes only the code.
                detailCompetence.id_var_competencia = objModel.GetIdVarCompetence(item.Code, objView.CurrentCompany.CompanyID);
                detailCompetence.valor = item.Valor;
                detailCompetence.clave = item.IsKey;
                detailCompetence.basica = item.IsBasic;
                competencesValues.Add(detailCompetence);
            }

            Puesto P = new Puesto();
            Perfil perfil = new Perfil();

            P.id_puesto = newRegister.IdPuesto;
            P.bit_generico = true;
            // The position is saved as generic with an empty code and description. The name,
            // business line and level text go to JobPositionCreate as separate arguments.
            P.codigo = "";
            P.descripcion = "";
            P.fecha_actualizacion = DateTime.Now;
            P.fecha_creacion = DateTime.Now;
            P.id_estatus_puesto = 1; // Activo
            // The level comes from the view's current filter, not from newRegister.
            P.id_nivel_organizacional = objView.OrganizationalLevelID;
            // A missing profile ID becomes 0 on both the position and its profile.
            P.id_perfil = newRegister.IdPerfil.HasValue ? newRegister.IdPerfil.Value : 0;
            P.id_persona_actualiza = objView.CurrentUser.Id_Persona;
            P.id_persona_crea = objView.CurrentUser.Id_Persona;
            P.nombre = newRegister.Puesto;

            perfil.id_perfil = newRegister.IdPerfil.HasValue ? newRegister.IdPerfil.Value : 0;
            perfil.bit_activo = true;
            perfil.bit_Clasico = false;
            perfil.fecha_creacion = DateTime.Now;
            perfil.id_persona_crea = objView.CurrentUser.Id_Persona;
            perfil.isDefault = false;

            P.Perfil = perfil;

            // Both detail lists, the PPV flag and the company's corporative flag go to one model
            // call, and any exception from it propagates to the caller.
            objModel.JobPositionCreate(P, psychometricValues, competencesValues, newRegister.Giro, newRegister.Puesto, newRegister.Nivel, newRegister.withPPV,
                    objView.CurrentCompany.CompanyID, objView.CurrentUser.Id_Persona, objView.CurrentCompany.IsCorporative);
            // An empty string is returned whenever the model call completes without throwing.
            return String.Empty;
        }

        

        #endregion
    }
}
