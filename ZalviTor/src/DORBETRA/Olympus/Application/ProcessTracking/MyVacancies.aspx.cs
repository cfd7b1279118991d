using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using ZalviTor.Resources.UIControls;
using DORBETRA.Olympus.Application.Resources.UIControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;


namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class MyVacancies : BasePage, IMyVacanciesView
    {
        #region Properties

        /// <summary>
        /// Implementa la propiedad para el numero maximo de regiostros por pagina
        /// </summary>
        public int MaxRows
        {
            get { return 20; }
        }

        /// <summary>
        /// Implementa la propiedad para el alias de la vacante
        /// </summary>
        public string VacancyAlias
        {
            get { return this.txtAlias.Text.Trim(); }
        }

        /// <summary>
        /// Implementa la propiedad para el nombre de la vacante
        /// </summary>
        public string JobPositionName
        {
            get { return this.txtJobPositionName.Text.Trim(); }
        }

        /// <summary>
        /// Implementa la propiedad para el nombre del candidato
        /// </summary>
        public string CandidateName
        {
            get { return this.txtCandidateName.Text.Trim(); }
        }

        /// <summary>
        /// Implementa la propiedad para comunicar las unidades administrativas elegidas al presentador
        /// </summary>
        public string AdministrativesElements
        {
            get { return this.hdfAdministrativesElements.Value; }
            set { this.hdfAdministrativesElements.Value = value; }
        }

        /// <summary>
        /// Implementa la propiedad para el estatus de la vacante
        /// </summary>
        public int? VacancyStatusID
        {
            get 
            {
                return (this.ddlStatus.SelectedIndex == 0) ? (int?)null : int.Parse(this.ddlStatus.SelectedValue);
            }
        }

        /// <summary>
        /// Implementa la propiedad para el tipo de nivel organizacional 
        /// </summary>
        public int? OrganizationalLevelID
        {
            get 
            {
                return (this.ddlOrganizationalLevel.SelectedIndex == 0) ? (int?)null : int.Parse(this.ddlOrganizationalLevel.SelectedValue);
            }
        }

        /// <summary>
        /// Implementa la propiedad para el id de la unidad administrativa
        /// </summary>
        public int? AdministrativeElementID
        {
            get 
            {
                // Both "0" and an empty hidden value mean no unit filter. Any other non-numeric
                // value throws.
                return hdfAdministrativeElementID.Value.Equals("0")
                    || hdfAdministrativeElementID.Value.Equals(string.Empty) ? (int?)null : int.Parse(hdfAdministrativeElementID.Value);
            }
        }

        /// <summary>
        /// Implementa la propiedad para indicar si todos los niveles han sido seleccionados
        /// </summary>
        public bool AllOrganizationalLevels
        {
            get { return this.chkAllOrganizationalLevels.Checked; }
        }

        /// <summary>
        /// Implementa la propiedad para indicar si solo las vacantes fast tracking serán mostradas
        /// </summary>
        public bool UseFastTracking
        {
            get { return this.chkFastTracking.Checked; }
        }
        
        /// <summary>
        /// Implementa la propiedad de la fecha inicial de activación de la vacante
        /// </summary>
        public DateTime? ActivationBeginDate
        {
            get 
            {
                // The calendar text must be in dd/MM/yyyy. The textbox is made read-only in
                // ConfigurePage so it only changes through the calendar.
                return this.txtBeginDate.Text.Equals(string.Empty)
                    ? (DateTime?)null
                    : DateTime.ParseExact(this.txtBeginDate.Text, "dd/MM/yyyy", null);
            }
        }

        /// <summary>
        /// Implementa la propiedad de la fecha final de activación de la vacante
        /// </summary>
        public DateTime? ActivationEndDate
        {
            get 
            {
                return this.txtEndDate.Text.Equals(string.Empty) 
                    ? (DateTime?)null
                    : DateTime.ParseExact(this.txtEndDate.Text, "dd/MM/yyyy", null);
            }
        }

        /// <summary>
        /// Implementa la propiedad para la página actual del listado de vacantes
        /// </summary>
        public int CurrentPage
        {
            get
            {
                // An empty hidden value, for example on the first load, means page 1.
                return hdnCurrentPage.Value.Equals(string.Empty) ? 1 : int.Parse(hdnCurrentPage.Value);
            }
            set { hdnCurrentPage.Value = value.ToString(); }
        }

        /// <summary>
        /// Implementa la propiedad para el total de registros encontrados
        /// </summary>
        public int TotalRows
        {
            get 
            {
                // An empty hidden value means no search has run yet, so the total is 0.
                return hdnFoundRegisters.Value.Equals(string.Empty) ? 0 : int.Parse(hdnFoundRegisters.Value);
            }
            set { hdnFoundRegisters.Value = value.ToString(); }
        }

        /// <summary>
        /// Implementa la propiedad para los filtros buscados 
        /// </summary>
        public string FiltersSearched
        {
            get { return hdnFiltersSearch.Value; }
            set { hdnFiltersSearch.Value = value; }
        }

        /// <summary>
        /// Implementa la propiedad para las empresas corporativas elegidas
        /// </summary>
        public string SelectedCompanies
        {
            get
            {
                var empresas = string.Empty;

                var listaEmpresas = SelectedCompaniesCorporation();

                // With no corporate selection, the search is limited to the current company.
                if (listaEmpresas.Count == 0)
                    listaEmpresas.Add(CurrentCompanyConfiguration.CompanyID);

                foreach (var Empresa in listaEmpresas)
                    empresas += Empresa.ToString() + ",";

                // This drops the trailing comma. The list always has at least one item here, so
                // the length is never zero. For example companies 3 and 7 give "3,7".
                empresas = empresas.Substring(0, empresas.Length - 1);
                return empresas;
            }
        }

        /// <summary>
        /// Implementa la propiedad del tiempo de cobertura para el reporte
        /// </summary>
     
       	public string IndicatorCoveragetime
        {
            get { return this.hdnCoveragetime.Value; }
            set { this.hdnCoveragetime.Value = value; }
        }

        /// <summary>
        /// Implementa la propiedad del promedio de contrataciones para el reporte
        /// </summary>
        public string IndicatorHiringNumber
        {
            get { return this.hdnHiringNumber.Value; }
            set { this.hdnHiringNumber.Value = value; }
        }

        /// <summary>
        /// Implementa la propiedad del porcentaje de descartados para el reporte
        /// </summary>
        public string IndicatorPercentDiscarded
        {
            get { return this.hdnPercentDiscarded.Value; }
            set { this.hdnPercentDiscarded.Value = value; }
        }

        #endregion Properties

        #region Member Variables

        private MyVacanciesPresenter objPresenter;

        #endregion Member Variables

        #region Public Methods

        #region Postback only

        /// <summary>
        /// Implementa el metodo para la carga de mis vacantes
        /// </summary>
        /// <param name="data">La lista de registros</param>
        public void MyVacanciesBind(object data)
        {
            rptVacancies.DataSource = data;
            rptVacancies.DataBind();
            if (rptVacancies.Items.Count > 0)
            {
                this.pnlPager.Visible = true;
                // Setting SelectedValue throws if CurrentPage has no matching option, so
                // BindPagesList must run before this method.
                this.ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                this.lblTotalRows.Text = TotalRows.ToString() + DEFAULT_FOUND_REGISTER_TEXT;
            }
            else
            {
                // With no results the page is reset to 1, so the next search starts from the
                // beginning.
                CurrentPage = 1;
                this.pnlPager.Visible = false;
                this.lblTotalRows.Text = " 0 registro(s) encontrado(s).";
            }
        }
        
        /// <summary>
        /// Implementa el metodo para cargar las opciones de estatus de vacante
        /// </summary>
        /// <param name="dictionary">Los datos con la informacion</param>
        public void VacancyStatusBind(Dictionary<string, string> dictionary)
        {
            SetDictionaryInList(this.ddlStatus, dictionary, SelectionOptions.Todos);
        }

        /// <summary>
        /// Implementa el metodo para cargar las páginas del listado
        /// </summary>
        /// <param name="data">La colección con los datos de las páginas</param>
        public void BindPagesList(Dictionary<string, string> data)
        {
            SetDictionaryInList(this.ddlSelectedPage, data);
            // SetDictionaryInList without an option argument appears to insert a leading item. It
            // is removed so that the option count equals the page count used by NEXT_PAGE.
            this.ddlSelectedPage.Items.RemoveAt(0);
        }

        /// <summary>
        /// Implementa el metodo para cargar la lista de niveles organizacionales
        /// </summary>
        /// <param name="dictionary">Los datos con la informacion</param>
        public void OrganizationalLevelsBind(Dictionary<string, string> dictionary)
        {
            SetDictionaryInList(this.ddlOrganizationalLevel, dictionary, SelectionOptions.Todos);
        }

        /// <summary>
        /// Implementa el metodo para carga los indicadores
        /// </summary>
        /// <param name="data">Los datos con información</param>
        public void BindIndicators(object data)
        {
            // The presenter must pass a DataTable, or the cast throws.
            rptIndicators.DataSource = (DataTable)data;
            rptIndicators.DataBind();
        }
        #endregion Postback only

        #endregion Public methods

        #region Events

        /// <summary>
        /// Implementa el evento para la busqueda en organizacionales
        /// </summary>
        public event VacancySearchHandler SearhOrganizationalLevels;

        #endregion Events

        #region Page events

        /// <summary>
        /// Maneja el evento para la carga de la página
        /// </summary>
        /// <param name="sender">El control que invocó a este método</param>
        /// <param name="e">El conjunto de parámetros de este método</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.ConfigurePage();

            // The presenter is created on every request, including postbacks, because the event
            // handlers below use objPresenter.
            this.objPresenter = new MyVacanciesPresenter(this, IsPostBack);
            this.objPresenter.Initialize();

            // The corporate company control is looked up inside the master page's first control.
            // Its search event is wired on every load because event subscriptions do not persist
            // across postbacks.
            Empresa_Corporativo_Control jobGeneral = (Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
            jobGeneral.EjecutaBuscar += new ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
        }

        private void EjecutaSearchCorporativo()
        {
            objPresenter.SearchMyVacanciesSearch();
            // The results panel is refreshed explicitly because the search is raised by a control
            // outside udpRegisters.
            this.udpRegisters.Update();
        }

        /// <summary>
        /// Maneja el evento checkeado del checkbox para todos los niveles
        /// </summary>
        /// <param name="sender">El control que invocó a este método</param>
        /// <param name="e">El conjunto de parámetros de este método</param>
        protected void chkAllOrganizationalLevels_CheckedChanged(object sender, EventArgs e)
        {
            // The handler runs only if the presenter subscribed to the event.
            if (SearhOrganizationalLevels != null)
                SearhOrganizationalLevels();
        }

        /// <summary>
        /// Maneja el evento click del boton buscar
        /// </summary>
        /// <param name="sender">El control que invocó a este método</param>
        /// <param name="e">El conjunto de parámetros de este método</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.objPresenter.SearchMyVacanciesSearch();
        }

        /// <summary>
        /// Maneja el evento al cargar los datos en el control repetidor
        /// </summary>
        /// <param name="sender">El control que invocó a este método</param>
        /// <param name="e">El conjunto de parámetros de este método</param>
        protected void rptVacancies_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                string vacancyId = DataBinder.Eval(e.Item.DataItem, "id_vacante").ToString();
                double progressPercentage = double.Parse(DataBinder.Eval(e.Item.DataItem, "porcentaje_avance").ToString());
                string totalDays = DataBinder.Eval(e.Item.DataItem, "total_dias").ToString();
                string elapsedDays = DataBinder.Eval(e.Item.DataItem, "dias_transcurridos").ToString();
                var actualResponsableGeneral = DataBinder.Eval(e.Item.DataItem, "responsable_general").ToString();
                var actualJefeVacante = DataBinder.Eval(e.Item.DataItem, "jefe_vacante").ToString();
                var actualReclutador = DataBinder.Eval(e.Item.DataItem, "reclutador").ToString();
                // This is the logged-in person, not a value from the row. It is passed as
                // RecruiterID in the candidates link.
                var ActualReclutadorID = CurrentIdentity.Id_Persona.ToString();
                string recruitersInformation = DataBinder.Eval(e.Item.DataItem, "reclutadores_info").ToString();

                Repeater rptRecruiters = (Repeater)e.Item.FindControl("rptRecruiters");
                if (rptRecruiters != null)
                {
                    rptRecruiters.DataSource = getRecruitersTable(recruitersInformation);
                    rptRecruiters.DataBind();
                }

                WebProgressBar webProgressBar = (WebProgressBar)e.Item.FindControl("webProgressBar");
                if (webProgressBar != null)
                {
                    // This parses porcentaje_avance a second time. It gives the same value as
                    // progressPercentage, and an empty value throws at line 366, unlike the
                    // recruiter rows.
                    webProgressBar.ProgressPercentage = double.Parse(DataBinder.Eval(e.Item.DataItem, "porcentaje_avance").ToString()); ;
                    // The colours are 0 to 80 green, above 80 up to 100 yellow, and anything else,
                    // including negative values or values over 100, red. For example 95 is yellow
                    // and 120 is red.
                    if (progressPercentage >= 0 && progressPercentage <= 80)
                        webProgressBar.ProgressBarStyle =  "progress-bar-green";
                    else
                        if (progressPercentage > 80 && progressPercentage <= 100)
                            webProgressBar.ProgressBarStyle = "progress-bar-yellow";
                        else
                            webProgressBar.ProgressBarStyle = "progress-bar-red";

                    webProgressBar.ProgressBarText = elapsedDays + " / " + totalDays;
                }


                HyperLink hplJobPositionName = (HyperLink)e.Item.FindControl("hplJobPositionName");
                 
                // The link is enabled only when the current user holds one of the three roles in
                // this row, signalled by the value "OK".
                if (hplJobPositionName != null && (actualResponsableGeneral.Equals("OK") || 
                                                   actualReclutador.Equals("OK")               ||
                                                   actualJefeVacante.Equals("OK")))
                {
                    hplJobPositionName.CssClass = "regular-gridview-labellink cursor-pointer";

                    // The general manager and the vacancy boss go to the vacancy information page.
                    // A recruiter only goes to the candidates page, scoped to their own person ID.
                    if(actualResponsableGeneral.Equals("OK") || actualJefeVacante.Equals("OK"))
                        hplJobPositionName.NavigateUrl = "~/ProcessTracking/TrackingManagement/VacancyInformation.aspx?VacancyID=" + vacancyId;
                    else if (actualReclutador.Equals("OK"))
                        hplJobPositionName.NavigateUrl = "~/ProcessTracking/CandidatesManagement/Candidates.aspx?VacantID=" + vacancyId+"&RecruiterID="+ActualReclutadorID;
                        
                }
                else
                { 
                    // This branch also runs when hplJobPositionName is null, so a template without
                    // that control throws here.
                    hplJobPositionName.NavigateUrl = "javascript:alert('No puede ingresar a esta vacante ya que no le pertenece al usuario.');";
                }
            }
            
        }
        
        protected void rptRecruiter_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {

            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                string percentage = DataBinder.Eval(e.Item.DataItem, "porcentaje_avance").ToString();
                // An empty percentage is treated as 0, so recruiters with no progress show a green
                // bar instead of failing the parse.
                double progressPercentage = (percentage == "") ? 0 : double.Parse(percentage);
                string totalDays = DataBinder.Eval(e.Item.DataItem, "total_dias").ToString();
                string elapsedDays = DataBinder.Eval(e.Item.DataItem, "dias_transcurridos").ToString();

                WebProgressBar webRecruiterProgressBar = (WebProgressBar)e.Item.FindControl("webRecruiterProgressBar");
                if (webRecruiterProgressBar != null)
                {
                    webRecruiterProgressBar.ProgressPercentage = (percentage == "") ? 0 : double.Parse(percentage);
                    if (progressPercentage >= 0 && progressPercentage <= 80)
                        webRecruiterProgressBar.ProgressBarStyle = "progress-bar-green";
                    else
                        if (progressPercentage > 80 && progressPercentage <= 100)
                            webRecruiterProgressBar.ProgressBarStyle = "progress-bar-yellow";
                        else
                            webRecruiterProgressBar.ProgressBarStyle = "progress-bar-red";

                    webRecruiterProgressBar.ProgressBarText = elapsedDays + " / " + totalDays;
                }
            }
        }

        /// <summary>
        /// This builds a grouped two-level header. Vacantes, Periodo del Proceso and Personas each
        /// span their subcolumns.
        /// </summary>
        protected void dtgVacancies_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                GridView grid = (GridView)sender;

                // Crear la fila.
                GridViewRow gvrow = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);

                // Añadir la celda de alias y sueldos.
                TableCell hcell = new TableCell();
                hcell.Text = "Alias";
                gvrow.Cells.Add(hcell);

                hcell = new TableCell();
                hcell.Text = "Puesto";
                gvrow.Cells.Add(hcell);

                hcell = new TableCell();
                hcell.Text = "Responsable General";
                gvrow.Cells.Add(hcell);

                // Celda de vacantes.
                hcell = new TableCell();
                hcell.ColumnSpan = 2;
                hcell.Width = Unit.Pixel(90);

                Table table = new Table();
                TableRow trow = new TableRow();
                TableCell tcell = new TableCell();

                table.Width = Unit.Percentage(100);

                tcell.Text = "Vacantes";
                tcell.ColumnSpan = 2;
                trow.Cells.Add(tcell);
                table.Rows.Add(trow);

                trow = new TableRow();

                tcell = new TableCell();
                tcell.Text = "VS";
                tcell.ToolTip = "Vacantes Solicitadas";
                trow.Cells.Add(tcell);

                tcell = new TableCell();
                tcell.Text = "VC";
                tcell.ToolTip = "Vacantes Cubiertas";
                trow.Cells.Add(tcell);

                table.Rows.Add(trow);

                hcell.Controls.Add(table);
                gvrow.Cells.Add(hcell);

                // Añadir la celda de meses.
                hcell = new TableCell();
                hcell.ColumnSpan = 2;
                hcell.Width = Unit.Parse("150px");

                table = new Table();
                trow = new TableRow();
                tcell = new TableCell();

                table.Width = Unit.Percentage(100);

                tcell.Text = "Periodo del Proceso";
                tcell.ColumnSpan = 2;
                trow.Cells.Add(tcell);
                table.Rows.Add(trow);

                trow = new TableRow();

                tcell = new TableCell();
                tcell.Text = "Inicio";
                tcell.ToolTip = "Fecha de Inicio de la Vacante";
                trow.Cells.Add(tcell);

                tcell = new TableCell();
                tcell.Text = "Meta";
                tcell.ToolTip = "Fecha Meta de la Vacante";
                trow.Cells.Add(tcell);

                table.Rows.Add(trow);

                hcell.Controls.Add(table);
                gvrow.Cells.Add(hcell);

                // Añadir la celda de resumen de vacantes.
                hcell = new TableCell();
                hcell.ColumnSpan = 3;
                hcell.Width = Unit.Pixel(130);

                table = new Table();
                trow = new TableRow();
                tcell = new TableCell();

                table.Width = Unit.Percentage(100);

                tcell.Text = "Personas";
                tcell.ColumnSpan = 3;
                trow.Cells.Add(tcell);
                table.Rows.Add(trow);

                trow = new TableRow();

                tcell = new TableCell();
                tcell.Text = "EP";
                tcell.ToolTip = "Personas En Proceso";
                trow.Cells.Add(tcell);

                tcell = new TableCell();
                tcell.Text = "SC";
                tcell.ToolTip = "Personas Sin Considerar";
                trow.Cells.Add(tcell);

                tcell = new TableCell();
                tcell.Text = "BO";
                tcell.ToolTip = "Personas En Bolsa";
                trow.Cells.Add(tcell);

                table.Rows.Add(trow);

                hcell.Controls.Add(table);
                gvrow.Cells.Add(hcell);

                // Añadir la celda de estátus.
                hcell = new TableCell();
                hcell.Text = "Estatus";
                gvrow.Cells.Add(hcell);

                hcell = new TableCell();
                hcell.Text = "Tiempo Transcurrido";
                gvrow.Cells.Add(hcell);


                // Dar formato a la fila de los encabezados.
                gvrow.BackColor = Color.FromName("#63b0c7");
                gvrow.ForeColor = Color.FromName("#FFFFFF");
                gvrow.Font.Bold = true;
                gvrow.Style.Value = "text-align: center";

                // Añadir al principio.
                grid.Controls[0].Controls.AddAt(0, gvrow);
            }
        }

        /// <summary>
        /// This handles the back and next buttons of the pager. Other command names are ignored.
        /// </summary>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "BACK_PAGE":
                    // Paging back stops at page 1 and does not search again.
                    if (CurrentPage == 1) return;
                    CurrentPage -= 1;
                    this.objPresenter.SearchMyVacanciesByPage();
                    break;
                case "NEXT_PAGE":
                    // The page count is taken from the number of options in ddlSelectedPage, so
                    // the list must hold exactly one option per page after BindPagesList removes
                    // its first item.
                    if (CurrentPage == ddlSelectedPage.Items.Count) return;
                    CurrentPage += 1;
                    this.objPresenter.SearchMyVacanciesByPage();
                    break;
            }
        }

        /// <summary>
        /// Maneja el evento de cambio de selección de página
        /// </summary>
        /// <param name="sender">El control que invocó a este método</param>
        /// <param name="e">El conjunto de parámetros de este método</param>
        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The search only runs again when the chosen page differs from the stored one, which
            // avoids a repeated query when the same page is reselected.
            if (CurrentPage != int.Parse(this.ddlSelectedPage.SelectedValue)) 
            {
                CurrentPage = int.Parse(this.ddlSelectedPage.SelectedValue);
                this.objPresenter.SearchMyVacanciesByPage();
            }
        }

        /// <summary>
        /// Maneja el evento de generar impresion
        /// </summary>
        /// <param name="sender">El control que invocó a este método</param>
        /// <param name="e">El conjunto de parámetros de este método</param>
        protected void lnkImpresion_click(object sender, EventArgs e)
        {
            // aqui se manda al reporte
            if (rptVacancies.Items.Count > 0)
            {
                string mandarParam = string.Empty;
                // The positions in FiltersSearched are fixed: 0 alias, 1 position, 2 status, 3
                // level, 4 fast tracking, 5 begin date, 6 end date, 7 unit, 8 candidate. The
                // string must have at least nine comma-separated parts or indexing throws. The text
                // filters are stored escaped (see MyVacanciesPresenter), so a comma in them is kept.
                string[] Split_Param = FiltersSearched.Split(new char[] { ',' });
                mandarParam = "personID=" + CurrentIdentity.Id_Persona;
                mandarParam += Split_Param[0] != "" ? "&vacancyAlias=" + HttpUtility.UrlEncode(Uri.UnescapeDataString(Split_Param[0])) : "";
                mandarParam += Split_Param[1] != "" ? "&jobPositionName=" + HttpUtility.UrlEncode(Uri.UnescapeDataString(Split_Param[1])) : "";
                // The outer check already makes the value non-empty, so the inner length test
                // always takes the Convert.ToInt32 branch.
                mandarParam += Split_Param[2] != "" ? "&statusID=" + (Split_Param[2].Length > 0 ? Convert.ToInt32(Split_Param[2]) : Convert.ToInt32(null)) : "";
                mandarParam += Split_Param[3] != "" ? "&organizationalLevelID=" + (Split_Param[3].Length > 0 ? Convert.ToInt32(Split_Param[3]) : Convert.ToInt32(null)) : "";
                mandarParam += Split_Param[4] != "" ? "&useFastTracking=" + Convert.ToBoolean(Split_Param[4]) : "";
                // The date is parsed back from dd/MM/yyyy and then appended with the server
                // culture's default DateTime format, not in dd/MM/yyyy.
                mandarParam += Split_Param[5] != "" ? "&activationBeginDate=" + (Split_Param[5].Length > 0 ? Convert.ToDateTime(DateTime.ParseExact(Split_Param[5], "dd/MM/yyyy", null)) : Convert.ToDateTime(null)) : "";
                mandarParam += Split_Param[6] != "" ? "&activationEndDate=" + (Split_Param[6].Length > 0 ? Convert.ToDateTime(DateTime.ParseExact(Split_Param[6], "dd/MM/yyyy", null)) : Convert.ToDateTime(null)) : "";
                mandarParam += Split_Param[7] != "" ? "&administrativeElementID=" + (Split_Param[7].Length > 0 ? Convert.ToInt32(Split_Param[7]) : Convert.ToInt32(null)) : "";
                mandarParam += Split_Param[8] != "" ? "&personName=" + HttpUtility.UrlEncode(Uri.UnescapeDataString(Split_Param[8])) : "";
                // SelectedCompanies is rebuilt each time it is read, so this line evaluates it
                // twice. It is never empty, because it falls back to the current company.
                mandarParam += this.SelectedCompanies != "" ? "&selectedCompanies=" + this.SelectedCompanies : "";

                // Only the first row of the indicator table is read. An empty table throws here.
                DataTable dataPag = objPresenter.GetIndicadoresReporte();

                string varTotal_vacantes = dataPag.Rows[0]["total_plazas"].ToString();
                string varCobertura_Promedio = dataPag.Rows[0]["Prom_dias"].ToString();
                string varContrataciones = dataPag.Rows[0]["candidatos_contratados"].ToString();
                string varCandidatos_diagnostico = dataPag.Rows[0]["candidatos_en_diagnostico"].ToString();
                string varTotal_candidatos = dataPag.Rows[0]["total_candidatos"].ToString();
                string varTotal_descartados = dataPag.Rows[0]["candidatos_descartados"].ToString();
                string varPorcentaje_descartados = dataPag.Rows[0]["porcentaje_descartado"].ToString();
                string varPorcentaje_proceso = dataPag.Rows[0]["porcentaje_diagnostico"].ToString();

                mandarParam += varTotal_vacantes != "" ? "&plazas=" + varTotal_vacantes : "";
                mandarParam += varCobertura_Promedio != "" ? "&cobPromedio=" + varCobertura_Promedio : "";
                mandarParam += varContrataciones != "" ? "&contrataciones=" + varContrataciones : "";
                mandarParam += varTotal_candidatos != "" ? "&TotalCand=" + varTotal_candidatos : "";
                mandarParam += varTotal_descartados != "" ? "&Descartados=" + varTotal_descartados : "";
                mandarParam += varCandidatos_diagnostico != "" ? "&Proceso=" + varCandidatos_diagnostico : "";
                mandarParam += varPorcentaje_descartados != "" ? "&PorDesc=" + varPorcentaje_descartados : "";
                mandarParam += varPorcentaje_proceso != "" ? "&PorProceso=" + varPorcentaje_proceso : "";

                // The whole URL is encoded for a JavaScript string literal so that quotes in
                // filter values cannot break the OpenReport call. The individual values are
                // URL-encoded only for text filters.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "scr", "OpenReport('" + HttpUtility.JavaScriptStringEncode("../../Reportes/ghIndicadoresCorporativo.ashx?" + mandarParam) + "');", true);
            }
            else
                ScriptManager.RegisterStartupScript(this, this.GetType(), "scr", "alert('Reporte no disponible');", true);
        }

        #endregion Page events

        #region Private Methods

        /// <summary>
        /// Implementa el metodo para configurar la pagina
        /// </summary>
        private void ConfigurePage()
        {
            // Read-only forces the dates to be picked through the calendar extenders, which keeps
            // the format that ParseExact expects.
            this.txtBeginDate.Attributes.Add("readonly", "true");
            this.txtEndDate.Attributes.Add("readonly", "true");
        }

        private DataTable getRecruitersTable(string recruitersInformation)
        {
            string[] recruiters;
            DataTable recruitersTable = new DataTable();

            recruitersTable.Columns.Add("nombre_reclutador");
            recruitersTable.Columns.Add("fecha_inicio");
            recruitersTable.Columns.Add("fecha_meta");
            recruitersTable.Columns.Add("plazas_activas");
            recruitersTable.Columns.Add("plazas_cubiertas");
            recruitersTable.Columns.Add("total_plazas");
            recruitersTable.Columns.Add("dias_transcurridos");
            recruitersTable.Columns.Add("dias_vencidos");
            recruitersTable.Columns.Add("total_dias");
            recruitersTable.Columns.Add("porcentaje_avance");
            recruitersTable.Columns.Add("porcentaje_excedente");

            // The list uses '|' between recruiters and ',' between fields. Each recruiter needs
            // exactly eleven comma-separated values in the column order above, because ItemArray
            // assigns them by position. For example "A,01/01/2020,...,45,0" fills one row. An
            // empty string still yields one recruiter with a single value.
            recruiters = recruitersInformation.Split('|');

            foreach (string recruiter in recruiters) 
            {
                DataRow row = recruitersTable.NewRow();
                // Assigning ItemArray throws when a segment has more values than the table has
                // columns. Segments with fewer values leave the remaining columns empty.
                row.ItemArray = recruiter.Split(',');
                recruitersTable.Rows.Add(row);
                
            }

            return recruitersTable;
        }

        #endregion Private methods
    }
}
