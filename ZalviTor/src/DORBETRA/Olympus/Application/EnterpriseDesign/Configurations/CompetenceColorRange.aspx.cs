/*
 * Lets a user view and edit a set of three, four or five color bands, each with a name,
 * description, color and numeric limits, for a chosen organizational level, and hands loading and
 * saving to a presenter through events. Page_Load creates the presenter on every request, wires
 * the company selector and sets the edit permissions. Search, save and status changes are raised
 * as events, and the public members SetInformation, GetRanges and OrganizationalLevelComboBind
 * write loaded data back into the controls. State between postbacks is kept in hidden fields:
 * hf_rangos holds the band count, hf_tope the cap flag, and the hf_rango_inf_N fields the lower
 * limits. A save runs ConstruirTabla, then llenarTabla, then ValidFields and ValidateRanges, and
 * only then raises ColorRangeSave.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls; 
using System.Drawing;
using DORBETRA.Elrerio.Model.Classes;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Presenters.EnterpriseDesign; 
using DORBETRA.Olympus.Application.Utils; 


namespace DORBETRA.Olympus.Application.EnterpriseDesign.Configurations
{
    public partial class CompetenceColorRange : BasePage, ICompetenceColorRangeView
    {
        /// <summary>
        /// Built again on every request in Page_Load. EjecutaSearchCorporativo calls it directly,
        /// so it must be set before any postback handler runs, and page control events fire after
        /// Load.
        /// </summary>
        private CompetenceColorRangePresenter objPresenter;
        ArrayList ListColors = new ArrayList();
        /// <summary>
        /// Detail table behind ColorRangeDetail. A page instance serves one request, so the table
        /// starts each request with no columns and no rows until ConstruirTabla or the
        /// ColorRangeDetail setter supplies them.
        /// </summary>
        DataTable dtConfColorCompDet = new DataTable();  

        /// <summary>
        /// Scratch references that the fill, clear and check methods reuse for whichever cell
        /// control they handle at the moment. For bands 1 to 3, CleanControls depends on the
        /// controls its switch leaves in these fields.
        /// </summary>
        Panel panel;
        TextBox textbox;
        /// <summary>
        /// Holds a TextBox, not a label: the lower-limit fields tbl_rango_inf_N are text boxes used
        /// only for display, while saving reads the hf_rango_inf_N hidden copies.
        /// </summary>
        TextBox lbl;
        HiddenField hf;
 
        /// <summary>
        /// True only after PermisosCorporativo grants editing in the current request. Until
        /// PermisosCorporativo runs, it keeps the default false. SetInformation reads it to decide
        /// which fields to enable.
        /// </summary>
        private bool actionActive;
        /// <summary>
        /// Returns the company string that BasePage.SingleCompanySelected provides. An empty string
        /// means no single company is selected.
        /// </summary>
        public String CompaniesSession { get { return ((BasePage)Page).SingleCompanySelected(); } }
        /// <summary>
        /// Falls back to the user's own company when no company is selected. For example, "" with
        /// CompanyID 7 gives 7, and "12" gives 12. A non-numeric string makes int.Parse throw.
        /// </summary>
        public int SelectedCompanies { get { return CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : CurrentCompanyConfiguration.CompanyID; } }
        /// <summary>
        /// False only when the user's company is corporative and a different company is selected,
        /// and true in every other case. For example, corporative company 7 with company 12
        /// selected gives false, while a non-corporative user gets true whatever is selected.
        /// </summary>
        public bool EsUsuarioEmpresaSeleccionada { get { int valor = 0; if (CurrentCompanyConfiguration.CompanyID != SelectedCompanies && CurrentCompanyConfiguration.IsCorporative) { valor = 0; } else { valor = 1; } return (valor != 0); } } 
         

        /// <summary>
        /// Runs on every request. Setup that must survive postbacks happens only on the first load,
        /// while the presenter, the selector subscription and the permissions are redone each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Only the parameter text "1" counts as capped, and any other value means
                // uncapped. The result is stored as "True" or "False" because Bit_Tope,
                // llenarTabla and CleanControls read it back later with bool.Parse.
                bool esTope = GetCurrentCompanyParameter("Tope_Rendimiento").ToString() == "1";
                hf_tope.Value = esTope.ToString();

                //Valida los rangos de los text_sup
                text_rango_sup_1.Attributes.Add("onchange", "validarRangos(this);");
                // These client attributes are added only on the first load. WebControl attributes
                // are kept in view state, so they stay on the fields after postbacks.
                text_rango_sup_2.Attributes.Add("onchange", "validarRangos(this);");
                text_rango_sup_3.Attributes.Add("onchange", "validarRangos(this);");
                text_rango_sup_4.Attributes.Add("onchange", "validarRangos(this);");
                text_rango_sup_5.Attributes.Add("onchange", "validarRangos(this);");

                // validarRangos and doted are client-side functions that the page's script must
                // define. Without them, the browser raises script errors on change and keyup.
                text_rango_sup_1.Attributes.Add("onkeyup", "doted(this);");
                text_rango_sup_2.Attributes.Add("onkeyup", "doted(this);");
                text_rango_sup_3.Attributes.Add("onkeyup", "doted(this);");
                text_rango_sup_4.Attributes.Add("onkeyup", "doted(this);");
                text_rango_sup_5.Attributes.Add("onkeyup", "doted(this);");

                // When results are not capped, band 1's upper limit is open-ended and shows ">".
                // llenarTabla never parses this text; it stores 500 for band 1 instead.
                if (!esTope)
                    text_rango_sup_1.Text = ">"; 
            }

            // Passing IsPostBack lets the presenter tell the first load from a postback.
            // Initialize runs before the permission check below.
            objPresenter = new CompetenceColorRangePresenter(this, IsPostBack);
            objPresenter.Initialize();
             
            // Looks up the company selector inside the master page's first control. The cast
            // throws if that control is of another type. The handler is attached on every request
            // because event subscriptions do not persist between requests.
            ZalviTor.Resources.UIControls.Empresa_Corporativo_Control mets = (ZalviTor.Resources.UIControls.Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
            mets.EjecutaBuscar += EjecutaSearchCorporativo;
            // Runs on every load, so the button state and actionActive always reflect the current
            // company selection and permissions.
            PermisosCorporativo();
        }

        /// <summary>
        /// Editing is allowed only when the user acts on their own company (or a non-corporative
        /// one) and the matching company action is true. Bit_Psi selects which action key is
        /// checked. When Bit_Psi is set but the psychometrics action is off, the title shows the
        /// competencies text. Every branch sets both the buttons and actionActive.
        /// </summary>
        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
            {
                if (Bit_Psi)
                {
                    // ActionsCompany is indexed by the action's display name, and
                    // Convert.ToBoolean turns the stored value into the permission flag.
                    if (Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Rango Colores Psicometría"]))
                    {
                        lbl_title.Text = "Rango de Colores para Psicometría";
                        Botones(true, "Guardar");
                        actionActive = true;
                    }
                    else
                    {
                        lbl_title.Text = "Rango de Colores para Competencias";
                        Botones(false, "Opción Deshabilitada");
                        actionActive = false;
                    }                       
                }
                else
                {
                    if (Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Rango Colores Competencias"]))
                    {
                        Botones(true, "Guardar");
                        actionActive = true;
                    }
                    else
                    {
                        Botones(false, "Opción Deshabilitada");
                        actionActive = false;
                    }
                }
            }
            else
            {
                Botones(false, "Opción Deshabilitada");
                actionActive = false;
            }
            // Pushes the refreshed button state through the update panel so that partial postbacks
            // show it.
            pnl_upd.Update();
        }

        /// <summary>
        /// Shows or hides the save button and sets its tooltip to the given text. It also sets
        /// Enabled on every status image already in the grid. This overrides the per-row Enabled
        /// value that dtgRangos_RowDataBound set, so when valor is true, rows bound as active
        /// become clickable too.
        /// </summary>
        private void Botones(bool valor, string texto)
        {
            btn_acept.Enabled = valor;
            btn_acept.Visible = valor;
            btn_acept.ToolTip = texto;
            foreach (GridViewRow row in dtgRangos.Rows)
            {
                ImageButton img = (ImageButton)row.FindControl("imgStatus");
                img.Enabled = valor;
            }
        }

        /// <summary>
        /// Handles a new company selection. It reads the language first, reloads the organizational
        /// levels, clears the form, searches again, and finally reapplies permissions because the
        /// selected company may have changed.
        /// </summary>
        private void EjecutaSearchCorporativo()
        {
            int languageId = int.Parse(ddlTextInteractiveLanguage.SelectedValue);
            objPresenter.CargaNivelOrganizacional();
            CleanControls();
            // The null check skips the search when nothing is subscribed to the event.
            if (ColorRangeSearch != null) ColorRangeSearch(languageId);
            PermisosCorporativo();
        }

        #region "Events"
        /// <summary>
        /// Handles the grid's commands, whose argument is the band count: "3", "4" or "5". Any
        /// other value leaves the panel visibility unchanged but still clears the form and searches
        /// again.
        /// </summary>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            int languageId = int.Parse(ddlTextInteractiveLanguage.SelectedValue);
            string command = e.CommandName;
            switch (command)
            {
                case "EDIT_RANGE":
                    pnl_cont.Visible = true;
                    // hf_rangos carries the band count across postbacks. ValidFields, llenarTabla,
                    // ValidateRanges and Range_Number all read it.
                    hf_rangos.Value = e.CommandArgument.ToString();
                    switch (hf_rangos.Value)
                    {
                        case "3":
                            pnl_r4.Visible = false;
                            pnl_r5.Visible = false;
                            btn_acept.Visible = true;
                            hf_rangos.Value = "3";
                            btn_Cancel.Visible = true;
                            break;
                        case "4":
                            pnl_r4.Visible = true;
                            pnl_r5.Visible = false;
                            hf_rangos.Value = "4";
                            btn_acept.Visible = true;
                            btn_Cancel.Visible = true;
                            break;
                        case "5":
                            pnl_r4.Visible = true;
                            pnl_r5.Visible = true;
                            hf_rangos.Value = "5";
                            btn_acept.Visible = true;
                            btn_Cancel.Visible = true;
                            break;
                    }
                    // The form is cleared before searching because SetInformation writes only the
                    // bands present in ColorRangeDetail. Without this step, bands missing from the
                    // new data would keep values left from the previous view.
                    CleanControls(); 
                    if (ColorRangeSearch != null) ColorRangeSearch(languageId); 
                    break;
                case "RANGE_UPDATE_STATUS":
                    // The count is stored before UpdateColorRanges is raised, so Range_Number
                    // returns the new count while the event is handled.
                    hf_rangos.Value = e.CommandArgument.ToString();
                    
                    if (UpdateColorRanges != null)
                    {
                        UpdateColorRanges();
                    }

                    switch (hf_rangos.Value)
                    {
                        case "3":
                            pnl_r4.Visible = false;
                            pnl_r5.Visible = false;
                            hf_rangos.Value = "3";
                            break;
                        case "4":
                            pnl_r4.Visible = true;
                            pnl_r5.Visible = false;
                            hf_rangos.Value = "4";
                            break;
                        case "5":
                            pnl_r4.Visible = true;
                            pnl_r5.Visible = true;
                            hf_rangos.Value = "5";
                            break;
                    }
                    // Permissions are recomputed before the fields are refilled, so actionActive
                    // is already current if the search refills them through SetInformation.
                    PermisosCorporativo();
                    CleanControls(); 
                    if (ColorRangeSearch != null) ColorRangeSearch(languageId);
                    // Closes the mpeWorking popup once the status change and reload have finished.
                    mpeWorking.Hide();
                    break;
            }
        }

        /// <summary>
        /// Active rows show the active image and are disabled; inactive rows show the inactive
        /// image and stay clickable. bit_activo must read as "True" or "False", because a DBNull
        /// value becomes an empty string and bool.Parse throws.
        /// </summary>
        protected void dtgRangos_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The status image is expected in the first cell of each data row. If it is
                // missing, the row is left as it is.
                ImageButton image = ((ImageButton)e.Row.Cells[0].FindControl("imgStatus"));
                if (image != null)
                {
                    if (bool.Parse(DataBinder.Eval(e.Row.DataItem, "bit_activo").ToString()))
                    {
                        image.ImageUrl = "~/Resources/Images/element-active.png";
                        image.Enabled = false;
                    }
                    else
                    {
                        image.ImageUrl = "~/Resources/Images/element-inactive.png";
                        image.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the band set. It checks the company and the organizational level, builds and fills
        /// the detail table, then validates the text fields and the limits. Only when every check
        /// passes does it raise ColorRangeSave, clear the form and reload it from storage. Each
        /// outcome is reported with a browser alert.
        /// </summary>
        protected void btn_acept_Click(object sender, EventArgs e)
        {
            int languageId = int.Parse(ddlTextInteractiveLanguage.SelectedValue);
            // This is the exact case in which EsUsuarioEmpresaSeleccionada is false. The
            // permissions are reapplied so the save button is hidden again.
            if (CurrentCompanyConfiguration.IsCorporative && CurrentCompanyConfiguration.CompanyID != SelectedCompanies)
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "MensajeSave", "alert('Opción no disponible. Favor de seleccionar su empresa.');", true);
                PermisosCorporativo();
                return;
            }
            else
            {
                // A selected value of "0" is treated as no level chosen, and nothing is built or
                // saved.
                if (ddl_nivel_org.SelectedValue != "0")
                {
                    // ConstruirTabla must run first. llenarTabla writes by column name, and a
                    // DataRow throws when a column does not exist.
                    ConstruirTabla();
                    // ColorRangeDetail returns the same table, so this empties its rows and keeps
                    // the columns just added.
                    ColorRangeDetail.Clear();
                    llenarTabla();

                    // The table is already filled when validation fails, but ColorRangeSave is
                    // raised only after both checks pass.
                    if (ValidFields())
                    {
                        if (ValidateRanges())
                        {
                            if (ColorRangeSave != null) ColorRangeSave();
                            // Clearing and searching after the save makes the form show the stored
                            // values, including any new detail ids.
                            CleanControls();
                            if (ColorRangeSearch != null) ColorRangeSearch(languageId);
                            ScriptManager.RegisterStartupScript(Page, GetType(), "MensajeSave", "alert('Rangos de Colores Guardados Correctamente');", true);
                        }
                        else
                            ScriptManager.RegisterStartupScript(Page, GetType(), "MensajeSave", "alert('Rangos de Colores inválidos!\\nVerifique los rangos de colores');", true);
                    }
                    else
                        ScriptManager.RegisterStartupScript(Page, GetType(), "MensajeSave", "alert('Faltan campos de Texto por llenar');", true);
                    // Hides the popup after every outcome except two: the corporate early return
                    // and the case with no level chosen.
                    mpeWorking.Hide();
                }
                else
                    ScriptManager.RegisterStartupScript(Page, this.GetType(), "Mensaje", "alert('Debe Seleccionar Un nivel Organizacional!');", true);
            }
        }

        /// <summary>
        /// Closes the editor and clears it without searching again. The band count in hf_rangos and
        /// the panel visibility are left as they are.
        /// </summary>
        protected void btn_Cancel_Click(object sender, ImageClickEventArgs e)
        {
            pnl_cont.Visible = false;
            CleanControls();
            btn_Cancel.Visible = false;
            btn_acept.Visible = false;
        }

        /// <summary>
        /// A new level means a different band set, so the form is cleared before searching in the
        /// current language.
        /// </summary>
        protected void ddl_nivel_org_SelectedIndexChanged(object sender, EventArgs e)
        {
            int languageId = int.Parse(ddlTextInteractiveLanguage.SelectedValue);
            CleanControls();
            if (ColorRangeSearch != null) ColorRangeSearch(languageId);
        }

        /// <summary>
        /// Refreshes the form and then the organizational level list, which the presenter can
        /// rebuild using the Bit_Todos value of the check box.
        /// </summary>
        protected void cb_Todos_CheckedChanged(object sender, EventArgs e)
        {
            int languageId = int.Parse(ddlTextInteractiveLanguage.SelectedValue);
            CleanControls();
            if (ColorRangeSearch != null) ColorRangeSearch(languageId);
            if (ColorRangeGetOrganizationalLevelList != null) ColorRangeGetOrganizationalLevelList();
        }

        /// <summary>
        /// Unlike the other handlers, this one raises ColorRangeSearch with no null check and
        /// without clearing the form first. It depends on a subscriber being attached.
        /// </summary>
        protected void ddlTextInteractiveLanguage_Change(object sender, EventArgs e)
        {
            int languageId = int.Parse(ddlTextInteractiveLanguage.SelectedValue);
            ColorRangeSearch(languageId);
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Returns false if any band in use has an empty name, description, color value or color
        /// description. Every band is checked, with no early exit. Controls are found by position,
        /// with each one at index 1 of its cell, so any change to the markup inside those cells
        /// shifts these indexes. Cell 3 is never read. A field holding only spaces counts as
        /// filled.
        /// </summary>
        private bool ValidFields()
        {
            bool all_ok = true;
            // Example with hf_rangos set to "4": i = 1 to 3 check rows 1 to 3 of tabla_controles,
            // and i = 4 checks tabla_controles_4. For i = 5, no branch matches, so band 5 is
            // skipped.
            for (int i = 1; i <= 5; i++)
            {
                if (i == 4 && (hf_rangos.Value == "4" || hf_rangos.Value == "5"))
                {
                    //Nombre
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[0].Controls[1];
                    // Only the empty string fails. Whitespace-only text passes.
                    if (textbox.Text == "") all_ok = false;
                    //Descripcion
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[1].Controls[1];
                    if (textbox.Text == "") all_ok = false;
                    //Color
                    hf = (HiddenField)tabla_controles_4.Rows[0].Cells[2].Controls[1];
                    if (hf.Value == "") all_ok = false;
                    panel = (Panel)tabla_controles_4.Rows[0].Cells[2].Controls[3];
                    //Descripcion de color
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[4].Controls[1];
                    if (textbox.Text == "") all_ok = false;
                }
                else if (i == 5 && hf_rangos.Value == "5")
                {
                    //Nombre
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[0].Controls[1];
                    if (textbox.Text == "") all_ok = false;
                    //Descripcion
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[1].Controls[1];
                    if (textbox.Text == "") all_ok = false;
                    //Color
                    hf = (HiddenField)tabla_controles_5.Rows[0].Cells[2].Controls[1];
                    if (hf.Value == "") all_ok = false;
                    //Descripcion de color
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[4].Controls[1];
                    if (textbox.Text == "") all_ok = false;
                }
                //cuando trae 4 o menos columnas (3,2,1)
                else if (i <= 3)
                {
                    //Nombre
                    textbox = (TextBox)tabla_controles.Rows[i].Cells[0].Controls[1];
                    if (textbox.Text == "") all_ok = false;
                    //Descripcion
                    textbox = (TextBox)tabla_controles.Rows[i].Cells[1].Controls[1];
                    if (textbox.Text == "") all_ok = false;
                    //Color
                    hf = (HiddenField)tabla_controles.Rows[i].Cells[2].Controls[1];
                    if (hf.Value == "") all_ok = false;
                    //Descripcion de color
                    textbox = (TextBox)tabla_controles.Rows[i].Cells[4].Controls[1];
                    if (textbox.Text == "") all_ok = false;
                }
            }
            return all_ok;
        }

        /// <summary>
        /// Adds fourteen columns. DataColumnCollection.Add(name) creates string columns, so the
        /// integers and booleans that llenarTabla assigns are stored as text. llenarTabla never
        /// sets id_color or id_rango_color, so those stay DBNull.
        /// </summary>
        private void ConstruirTabla()
        {
            dtConfColorCompDet.Columns.Add("id_configuracion_color_comp_det");
            dtConfColorCompDet.Columns.Add("id_configuracion_color_comp");
            dtConfColorCompDet.Columns.Add("id_color");
            dtConfColorCompDet.Columns.Add("id_rango_color");
            dtConfColorCompDet.Columns.Add("rango");
            dtConfColorCompDet.Columns.Add("bit_excedido"); 
            dtConfColorCompDet.Columns.Add("bit_excluyente");
            dtConfColorCompDet.Columns.Add("nombre");
            dtConfColorCompDet.Columns.Add("descripcion");
            dtConfColorCompDet.Columns.Add("color");
            dtConfColorCompDet.Columns.Add("nombre_color");
            dtConfColorCompDet.Columns.Add("lim_inf");
            dtConfColorCompDet.Columns.Add("lim_sup");
            dtConfColorCompDet.Columns.Add("excedente");
        }

        /// <summary>
        /// Adds one row per band in use: bands 1 to 3 always, band 4 when the count is 4, and bands
        /// 4 and 5 when it is 5. Each row has its band number in rango, the shared configuration
        /// id, the detail id from text_idConfigColorDet_N, and excedente and the two flags set to 0
        /// or false.
        /// </summary>
        private void llenarTabla()
        {
            // Colors come from hf_colores, split on '|', not from the per-band hf_color_N fields.
            // Band N takes part N - 1, so a count of 5 needs at least five parts; with fewer, the
            // index throws.
            string[] colores = hf_colores.Value.Split('|');
            DataRow row = dtConfColorCompDet.NewRow();
            //rango1
            row["id_configuracion_color_comp_det"] = UIUtils.ParseInt(text_idConfigColorDet_1.Text, 0);
            row["id_configuracion_color_comp"] = UIUtils.ParseInt(hf_idConfigColor.Value, 0);
            row["rango"] = 1;
            row["bit_excedido"] = false;
            row["bit_excluyente"] = false;
            row["nombre"] = tb_nombre_1.Text;
            row["descripcion"] = tb_desc_1.Text;
            row["color"] = colores[0].ToString();
            row["nombre_color"] = tb_desc_color_1.Text;
            // Lower limits are read from the hidden fields, not from the visible tbl_rango_inf_N
            // boxes.
            row["lim_inf"] = UIUtils.ParseInt(hf_rango_inf_1.Value, 0);
            // Band 1's upper limit ignores text_rango_sup_1 completely. It is fixed at 100 when
            // capped and 500 when not, so the ">" shown in the uncapped case never reaches the
            // table.
            if (bool.Parse(hf_tope.Value))
                row["lim_sup"] = 100;
            else
                row["lim_sup"] = 500;
            row["excedente"] = 0;
            dtConfColorCompDet.Rows.Add(row);
             
            row = dtConfColorCompDet.NewRow();
            //rango2
            row["id_configuracion_color_comp_det"] = UIUtils.ParseInt(text_idConfigColorDet_2.Text, 0);
            row["id_configuracion_color_comp"] = UIUtils.ParseInt(hf_idConfigColor.Value, 0);
            row["rango"] = 2;
            row["bit_excedido"] = false;
            row["bit_excluyente"] = false;
            row["nombre"] = tb_nombre_2.Text;
            row["descripcion"] = tb_desc_2.Text;
            row["color"] = colores[1].ToString();
            row["nombre_color"] = tb_desc_color_2.Text;
            row["lim_inf"] = UIUtils.ParseInt(hf_rango_inf_2.Value, 0);
            // From band 2 onward, the upper limit is parsed from the text box. Text that does not
            // parse is stored as 0.
            row["lim_sup"] = UIUtils.ParseInt(text_rango_sup_2.Text, 0);
            row["excedente"] = 0;
            dtConfColorCompDet.Rows.Add(row);


            row = dtConfColorCompDet.NewRow();
            //rango3
            row["id_configuracion_color_comp_det"] = UIUtils.ParseInt(text_idConfigColorDet_3.Text, 0);
            row["id_configuracion_color_comp"] = UIUtils.ParseInt(hf_idConfigColor.Value, 0);
            row["rango"] = 3;
            row["bit_excedido"] = false;
            row["bit_excluyente"] = false;
            row["nombre"] = tb_nombre_3.Text;
            row["descripcion"] = tb_desc_3.Text;
            row["color"] = colores[2].ToString();
            row["nombre_color"] = tb_desc_color_3.Text;
            row["lim_inf"] = UIUtils.ParseInt(hf_rango_inf_3.Value, 0);
            row["lim_sup"] = UIUtils.ParseInt(text_rango_sup_3.Text, 0);
            row["excedente"] = 0;
            dtConfColorCompDet.Rows.Add(row);


            //llena las tablas de 4 y 5
            if (hf_rangos.Value.Equals("4"))
            {
                row = dtConfColorCompDet.NewRow();
                //rango4
                row["id_configuracion_color_comp_det"] = UIUtils.ParseInt(text_idConfigColorDet_4.Text, 0);
                row["id_configuracion_color_comp"] = UIUtils.ParseInt(hf_idConfigColor.Value, 0);
                row["rango"] = 4;
                row["bit_excedido"] = false;
                row["bit_excluyente"] = false;
                row["nombre"] = tb_nombre_4.Text;
                row["descripcion"] = tb_desc_4.Text;
                row["color"] = colores[3].ToString();
                row["nombre_color"] = tb_desc_color_4.Text;
                row["lim_inf"] = UIUtils.ParseInt(hf_rango_inf_4.Value, 0);
                row["lim_sup"] = UIUtils.ParseInt(text_rango_sup_4.Text, 0);
                row["excedente"] = 0;
                dtConfColorCompDet.Rows.Add(row);
            }
            else if (hf_rangos.Value.Equals("5"))
            {
                // The count-5 branch repeats band 4 exactly as in the count-4 branch and then adds
                // band 5, so both counts store band 4 the same way.
                row = dtConfColorCompDet.NewRow();
                //rango4
                row["id_configuracion_color_comp_det"] = UIUtils.ParseInt(text_idConfigColorDet_4.Text, 0);
                row["id_configuracion_color_comp"] = UIUtils.ParseInt(hf_idConfigColor.Value, 0);
                row["rango"] = 4;
                row["bit_excedido"] = false;
                row["bit_excluyente"] = false;
                row["nombre"] = tb_nombre_4.Text;
                row["descripcion"] = tb_desc_4.Text;
                row["color"] = colores[3].ToString();
                row["nombre_color"] = tb_desc_color_4.Text;
                row["lim_inf"] = UIUtils.ParseInt(hf_rango_inf_4.Value, 0);
                row["lim_sup"] = UIUtils.ParseInt(text_rango_sup_4.Text, 0);
                row["excedente"] = 0;
                dtConfColorCompDet.Rows.Add(row);


                row = dtConfColorCompDet.NewRow();
                //rango5
                row["id_configuracion_color_comp_det"] = UIUtils.ParseInt(text_idConfigColorDet_5.Text, 0);
                row["id_configuracion_color_comp"] = UIUtils.ParseInt(hf_idConfigColor.Value, 0);
                row["rango"] = 5;
                row["bit_excedido"] = false;
                row["bit_excluyente"] = false;
                row["nombre"] = tb_nombre_5.Text;
                row["descripcion"] = tb_desc_5.Text;
                row["color"] = colores[4].ToString();
                row["nombre_color"] = tb_desc_color_5.Text;
                row["lim_inf"] = UIUtils.ParseInt(hf_rango_inf_5.Value, 0);
                row["lim_sup"] = UIUtils.ParseInt(text_rango_sup_5.Text, 0);
                row["excedente"] = 0;
                dtConfColorCompDet.Rows.Add(row);
            }
        }

        /// <summary>
        /// Resets all five bands whatever the current count, including the hidden bands 4 and 5.
        /// Controls are found by id inside their cells. hf_colores and hf_idConfigColor are left
        /// unchanged.
        /// </summary>
        private void CleanControls()
        {
            for (int j = 1; j <= 5; j++)
            {
                if (j == 4 )
                {
                    //Nombre
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[0].FindControl("tb_nombre_4");
                    textbox.Text = "";
                    //Descripcion
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[1].FindControl("tb_desc_4");
                    textbox.Text = "";
                    //Color
                    hf = (HiddenField)tabla_controles_4.Rows[0].Cells[2].FindControl("hf_color_4");
                    hf.Value = "";
                    panel = (Panel)tabla_controles_4.Rows[0].Cells[2].FindControl("div_color_4");
                    // Both the BackColor property and an inline background-color style are reset,
                    // mirroring how SetInformation writes them.
                    panel.BackColor = Color.Transparent;
                    panel.Style.Add("background-color", "#FFFFFF");
                    //Descripcion de color
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[4].FindControl("tb_desc_color_4");
                    textbox.Text = "";
                    //Rango inferior
                    lbl = (TextBox)tabla_controles_4.Rows[0].Cells[5].FindControl("tbl_rango_inf_4");
                    // Resets only the displayed lower limit. The hidden copy, which is the value
                    // saving uses, is reset after the loop.
                    lbl.Text = "0";
                    //Rango superior
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[6].FindControl("text_rango_sup_4");
                    textbox.Text = "0";
                }
                else if (j == 5)
                {
                    //Nombre
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[0].FindControl("tb_nombre_5");
                    textbox.Text = "";
                    //Descripcion
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[1].FindControl("tb_desc_5");
                    textbox.Text = "";
                    //Color
                    hf = (HiddenField)tabla_controles_5.Rows[0].Cells[2].FindControl("hf_color_5");
                    hf.Value = "";
                    panel = (Panel)tabla_controles_5.Rows[0].Cells[2].FindControl("div_color_5");
                    panel.BackColor = Color.Transparent;
                    panel.Style.Add("background-color", "#FFFFFF");
                    //Descripcion de color
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[4].FindControl("tb_desc_color_5");
                    textbox.Text = "";
                    //Rango inferior
                    lbl = (TextBox)tabla_controles_5.Rows[0].Cells[5].FindControl("tbl_rango_inf_5");
                    lbl.Text = "0";
                    //Rango superior
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[6].FindControl("text_rango_sup_5");
                    textbox.Text = "0";
                }
                else
                {
                    // For bands 1 to 3, the switch only looks up the controls. The shared code
                    // after it resets them through hf, panel, lbl and textbox, and it needs
                    // textbox to point at that band's upper-limit box when the switch ends.
                    switch (j)
                    {
                        case 1:
                            // lbl is assigned first because the name and description lookups below
                            // reuse textbox and would overwrite it.
                            lbl = (TextBox)tabla_controles.Rows[1].Cells[5].FindControl("tbl_rango_inf_1");
                            //Nombre
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[0].FindControl("tb_nombre_1");
                            textbox.Text = "";
                            //Descripcion
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[1].FindControl("tb_desc_1");
                            textbox.Text = "";
                            //Color
                            hf = (HiddenField)tabla_controles.Rows[1].Cells[2].FindControl("hf_color_1");
                            panel = (Panel)tabla_controles.Rows[1].Cells[2].FindControl("div_color_1");
                            //Descripcion de color
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[4].FindControl("tb_desc_color_1");
                            textbox.Text = "";
                            //Rango Superior
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[6].FindControl("text_rango_sup_1");
                            // Leaves textbox on band 1's upper-limit box so the shared code can
                            // reset it.
                            break;
                        case 2:
                            lbl = (TextBox)tabla_controles.Rows[2].Cells[5].FindControl("tbl_rango_inf_2");
                            //Nombre
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[0].FindControl("tb_nombre_2");
                            textbox.Text = "";
                            //Descripcion
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[1].FindControl("tb_desc_2");
                            textbox.Text = "";
                            //Color
                            hf = (HiddenField)tabla_controles.Rows[2].Cells[2].FindControl("hf_color_2");
                            panel = (Panel)tabla_controles.Rows[2].Cells[2].FindControl("div_color_2");
                            //Descripcion de color
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[4].FindControl("tb_desc_color_2");
                            textbox.Text = "";
                            //Rango Superior
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[6].FindControl("text_rango_sup_2");
                            break;
                        case 3:
                            lbl = (TextBox)tabla_controles.Rows[3].Cells[5].FindControl("tbl_rango_inf_3");
                            //Nombre
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[0].FindControl("tb_nombre_3");
                            textbox.Text = "";
                            //Descripcion
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[1].FindControl("tb_desc_3");
                            textbox.Text = "";
                            //Color
                            hf = (HiddenField)tabla_controles.Rows[3].Cells[2].FindControl("hf_color_3");
                            panel = (Panel)tabla_controles.Rows[3].Cells[2].FindControl("div_color_3");
                            //Descripcion de color
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[4].FindControl("tb_desc_color_3");
                            textbox.Text = "";
                            //Rango Superior
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[6].FindControl("text_rango_sup_3");
                            break;
                    }
                    
                    //Color
                    hf.Value = "";
                    panel.BackColor = Color.Transparent;
                    panel.Style.Add("background-color", "#FFFFFF");
                    //Rango inferior
                    lbl.Text = "0";
                    //Rango superior
                    if (j == 1)
                    {
                        // Band 1 gets "100" when capped and ">" when not, the same value Page_Load
                        // sets on the first load. Bands 2 and 3 get "0".
                        if (bool.Parse(hf_tope.Value))
                            textbox.Text = "100";
                        else
                            textbox.Text = ">";
                    }
                    else
                        textbox.Text = "0";
                }
            }
            // These hidden fields are what llenarTabla and ValidateRanges read. After a clear with
            // no refill, every lower limit is 0, so ValidateRanges fails for bands 1 to N-1 until
            // the fields are set again.
            hf_rango_inf_1.Value = "0";
            hf_rango_inf_2.Value = "0";
            hf_rango_inf_3.Value = "0";
            hf_rango_inf_4.Value = "0";
            hf_rango_inf_5.Value = "0";
            hf_color_1.Value = "";
            hf_color_2.Value = "";
            hf_color_3.Value = "";
            hf_color_4.Value = "";
            hf_color_5.Value = "";
            // Resets every detail id to "0", which llenarTabla later parses into
            // id_configuracion_color_comp_det.
            text_idConfigColorDet_1.Text = "0";
            text_idConfigColorDet_2.Text = "0";
            text_idConfigColorDet_3.Text = "0";
            text_idConfigColorDet_4.Text = "0";
            text_idConfigColorDet_5.Text = "0";
        }

        /// <summary>
        /// An empty or non-numeric hf_rangos makes int.Parse throw before the switch runs.
        /// Likewise, any non-empty, non-numeric limit makes int.Parse throw FormatException instead
        /// of returning false.
        /// </summary>
        private bool ValidateRanges()
        {
            // Bands are numbered so that the last one is the bottom band. Only its lower limit may
            // be 0; every other limit must be from 1 to 100, except band 1's upper limit, which is
            // checked only when results are capped. For example, with three bands, band 3
            // may start at 0, but bands 1 and 2 must start at 1 or more. An empty field counts as
            // 0, so an empty upper limit fails. Each limit is checked on its own, and nothing here
            // compares one band's limits with another's.
            switch (int.Parse(hf_rangos.Value))
            {
                case 3:
                    // The `!Bit_Tope ||` test short-circuits, so when results are uncapped, band
                    // 1's ">" text is never passed to int.Parse.
                    if ((!Bit_Tope || ValidateRange(int.Parse(text_rango_sup_1.Text == "" ? "0" : text_rango_sup_1.Text), false)) &&
                        ValidateRange(int.Parse(hf_rango_inf_1.Value == "" ? "0" : hf_rango_inf_1.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_2.Text == "" ? "0" : text_rango_sup_2.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_2.Value == "" ? "0" : hf_rango_inf_2.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_3.Text == "" ? "0" : text_rango_sup_3.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_3.Value == "" ? "0" : hf_rango_inf_3.Value), true))
                        return true; 
                    else
                        return false;
                case 4:
                    if ((!Bit_Tope || ValidateRange(int.Parse(text_rango_sup_1.Text == "" ? "0" : text_rango_sup_1.Text), false)) &&
                        ValidateRange(int.Parse(hf_rango_inf_1.Value == "" ? "0" : hf_rango_inf_1.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_2.Text == "" ? "0" : text_rango_sup_2.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_2.Value == "" ? "0" : hf_rango_inf_2.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_3.Text == "" ? "0" : text_rango_sup_3.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_3.Value == "" ? "0" : hf_rango_inf_3.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_4.Text == "" ? "0" : text_rango_sup_4.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_4.Value == "" ? "0" : hf_rango_inf_4.Value), true))                        
                        return true; 
                    else
                        return false;
                case 5:
                    if ((!Bit_Tope || ValidateRange(int.Parse(text_rango_sup_1.Text == "" ? "0" : text_rango_sup_1.Text), false)) &&
                        ValidateRange(int.Parse(hf_rango_inf_1.Value == "" ? "0" : hf_rango_inf_1.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_2.Text == "" ? "0" : text_rango_sup_2.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_2.Value == "" ? "0" : hf_rango_inf_2.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_3.Text == "" ? "0" : text_rango_sup_3.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_3.Value == "" ? "0" : hf_rango_inf_3.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_4.Text == "" ? "0" : text_rango_sup_4.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_4.Value == "" ? "0" : hf_rango_inf_4.Value), false) &&
                        ValidateRange(int.Parse(text_rango_sup_5.Text == "" ? "0" : text_rango_sup_5.Text), false) &&
                        ValidateRange(int.Parse(hf_rango_inf_5.Value == "" ? "0" : hf_rango_inf_5.Value), true))
                        return true; 
                    else
                        return false;
                // Any count other than 3, 4 or 5, including 0, fails validation.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Both bounds are inclusive, and only the lower limit of the bottom band may be 0. Traces:
        /// (0, true) gives true; (0, false) gives false; (100, false) gives true; (101, true) gives
        /// false; (-1, true) gives false.
        /// </summary>
        private bool ValidateRange(int range, bool isRangeInf)
        {
            if (isRangeInf)
            {
                if (range < 0 || range > 100)
                    return false;
                return true;
            }
            else
            {
                if (range < 1 || range > 100)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Fills the level drop-down from the dictionary through BasePage.SetDictionaryInList,
        /// passing SelectionOptions.Seleccione. btn_acept_Click treats a selected value of "0" as
        /// no level chosen.
        /// </summary>
        public void OrganizationalLevelComboBind(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddl_nivel_org, data,SelectionOptions.Seleccione );
        }
        #endregion

        /// <summary>
        /// Reads the language straight from the drop-down on each access. An empty list gives an
        /// empty SelectedValue, and int.Parse throws. The handlers above read the value the same
        /// way.
        /// </summary>
        public int languageId
        {
            get
            {
                return int.Parse(ddlTextInteractiveLanguage.SelectedValue);
            }
        }

        /// <summary>
        /// Binding the grid raises dtgRangos_RowDataBound for each row, so the data must have a
        /// bit_activo column. The language list binds the valor and nombre properties of
        /// Lista_Parametros by name, and those names are resolved at bind time.
        /// </summary>
        public void GetRanges(DataTable data, List<Lista_Parametros> languages)
        {
            dtgRangos.DataSource = data;
            dtgRangos.DataBind();

            ddlTextInteractiveLanguage.DataSource = languages;
            ddlTextInteractiveLanguage.DataValueField = "valor";
            ddlTextInteractiveLanguage.DataTextField = "nombre";
            ddlTextInteractiveLanguage.DataBind();
        }

        /// <summary>
        /// SetInformation fills this from the first detail row. It is 0 when no rows were loaded or
        /// the value does not parse.
        /// </summary>
        public int ColorConfigurationID
        {
            get { return UIUtils.ParseInt(hf_idConfigColor.Value, 0); }
        }

        /// <summary>
        /// Gives 0 for the "0" placeholder and for any value that does not parse.
        /// </summary>
        public int Organizational_LevelID
        {
            get { return UIUtils.ParseInt(ddl_nivel_org.SelectedValue, 0); }
        }

        /// <summary>
        /// Always false for this view.
        /// </summary>
        public bool Bit_Default
        {
            get { return false; }
        }

        /// <summary>
        /// Gives 0 while hf_rangos is empty, for example before any EDIT_RANGE command.
        /// </summary>
        public int Range_Number
        {
            get { return UIUtils.ParseInt(hf_rangos.Value, 0); }
        }

        /// <summary>
        /// hf_tope holds "True" or "False" from the first load. An empty value would make
        /// bool.Parse throw.
        /// </summary>
        public bool Bit_Tope
        {
            get { return bool.Parse(hf_tope.Value); }
        }

        public bool Bit_Todos
        {
            get { return cb_Todos.Checked; }
        }

        /// <summary>
        /// Request.Params searches the query string, form, cookies and server variables. A missing
        /// key gives null, and bool.Parse(null) throws, which the catch turns into false; the same
        /// happens for "1", because bool.Parse accepts only "True" or "False" in any letter case.
        /// </summary>
        public bool Bit_Psi
        {
            get {
                try
                {
                    return bool.Parse(Request.Params["Bit_Psi"]);
                }
                catch (Exception)
                {
                    return false;
                } 
            }
        }

        /// <summary>
        /// SetInformation reads whatever table is held here, so this must be assigned before
        /// SetInformation runs. The setter replaces the table that ConstruirTabla built.
        /// </summary>
        public DataTable ColorRangeDetail
        {
            get { return dtConfColorCompDet; }
            set { dtConfColorCompDet = value; }
        }

        #region Events
        /// <summary>
        /// The handlers in this page raise these events after a null check, except
        /// ddlTextInteractiveLanguage_Change.
        /// </summary>
        public event ColorRangeSaveHandler ColorRangeSave;
        public event ColorRangeSearchHandler ColorRangeSearch;
        public event ColorRangeGetOrganizationalLevelListHandler ColorRangeGetOrganizationalLevelList;
        public event UpdateColorRanges UpdateColorRanges;
        #endregion

        /// <summary>
        /// Copies each detail row into the controls of its band, chosen by rango. soloCorporativo
        /// controls whether the description and upper-limit fields are enabled; the name and color
        /// description fields are never enabled or disabled here. Both the display box and the
        /// hidden field get each lower limit.
        /// </summary>
        public void SetInformation()
        {
            // Examples: a corporative user with their own company selected gets true; a
            // non-corporative user with actionActive false gets false; anyone with another company
            // selected gets false.
            bool soloCorporativo = (CurrentCompanyConfiguration.IsCorporative || actionActive) && CurrentCompanyConfiguration.CompanyID == SelectedCompanies;

            #region "Llenado de controles"
            // The configuration id comes from the first row, and rows are expected to share it.
            // With no rows, it is set to "0".
            if (ColorRangeDetail.Rows.Count > 0)
                hf_idConfigColor.Value = ColorRangeDetail.Rows[0]["id_configuracion_color_comp"].ToString();
            else
                hf_idConfigColor.Value = "0";

            int cont = 0;
            foreach (DataRow row in ColorRangeDetail.Rows)
            {
                // Rows with a rango outside 1 to 5 match no branch and are skipped. If two rows
                // share a rango, the later one overwrites the earlier.
                cont = int.Parse(row["rango"].ToString());
                if (cont == 4)
                {
                    //Nombre
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[0].FindControl("tb_nombre_4");
                    textbox.Text = row["nombre"].ToString();
                    //Descripcion
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[1].FindControl("tb_desc_4");
                    textbox.Text = row["descripcion"].ToString();
                    textbox.Enabled = soloCorporativo;
                    //Color
                    hf = (HiddenField)tabla_controles_4.Rows[0].Cells[2].FindControl("hf_color_4");
                    hf.Value = row["color"].ToString();
                    panel = (Panel)tabla_controles_4.Rows[0].Cells[2].FindControl("div_color_4");
                    // The inline style puts "#" before the stored color, so the value is expected
                    // without a leading '#'.
                    panel.BackColor = Color.FromName(row["color"].ToString());
                    panel.Style.Add("background-color", "#" + hf.Value);
                    //Descripcion de color
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[4].FindControl("tb_desc_color_4");
                    textbox.Text = row["nombre_color"].ToString();
                    //Rango inferior
                    lbl = (TextBox)tabla_controles_4.Rows[0].Cells[5].FindControl("tbl_rango_inf_4");
                    lbl.Text = row["lim_inf"].ToString();
                    // The hidden copy is the value that llenarTabla and ValidateRanges read later.
                    // Setting only the display box would leave the stored lower limit unchanged.
                    hf = (HiddenField)tabla_controles_4.Rows[0].Cells[5].FindControl("hf_rango_inf_4");
                    hf.Value = row["lim_inf"].ToString();
                    //Rango Superior
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[6].FindControl("text_rango_sup_4");
                    textbox.Text = row["lim_sup"].ToString();
                    textbox.Enabled = soloCorporativo;
                    // The detail id box sits in the same cell as the upper limit. Saving writes
                    // the id back, so an existing band is sent with its detail id.
                    textbox = (TextBox)tabla_controles_4.Rows[0].Cells[6].FindControl("text_idConfigColorDet_4");
                    textbox.Text = row["id_configuracion_color_comp_det"].ToString();
                }
                else if (cont == 5)
                {
                    //Nombre
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[0].FindControl("tb_nombre_5");
                    textbox.Text = row["nombre"].ToString();
                    //Descripcion
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[1].FindControl("tb_desc_5");
                    textbox.Text = row["descripcion"].ToString();
                    textbox.Enabled = soloCorporativo;
                    //Color
                    hf = (HiddenField)tabla_controles_5.Rows[0].Cells[2].FindControl("hf_color_5");
                    hf.Value = row["color"].ToString();
                    panel = (Panel)tabla_controles_5.Rows[0].Cells[2].FindControl("div_color_5");
                    panel.BackColor = Color.FromName(row["color"].ToString());
                    panel.Style.Add("background-color", "#" + hf.Value);
                    //Descripcion de color
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[4].FindControl("tb_desc_color_5");
                    textbox.Text = row["nombre_color"].ToString();
                    //Rango inferior
                    lbl = (TextBox)tabla_controles_5.Rows[0].Cells[5].FindControl("tbl_rango_inf_5");
                    lbl.Text = row["lim_inf"].ToString();
                    hf = (HiddenField)tabla_controles_5.Rows[0].Cells[5].FindControl("hf_rango_inf_5");
                    hf.Value = row["lim_inf"].ToString();
                    //Rango superior
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[6].FindControl("text_rango_sup_5");
                    textbox.Text = row["lim_sup"].ToString();
                    textbox.Enabled = soloCorporativo;
                    textbox = (TextBox)tabla_controles_5.Rows[0].Cells[6].FindControl("text_idConfigColorDet_5");
                    textbox.Text = row["id_configuracion_color_comp_det"].ToString();
                }
                else
                {
                    // Bands 1 to 3 occupy rows 1 to 3 of tabla_controles, the same rows that
                    // ValidFields and CleanControls use.
                    switch (cont)
                    {
                        case 1:
                            //Nombre
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[0].FindControl("tb_nombre_1");
                            textbox.Text = row["nombre"].ToString();
                            //Descripcion
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[1].FindControl("tb_desc_1");
                            textbox.Text = row["descripcion"].ToString();
                            textbox.Enabled = soloCorporativo;
                            //Color
                            hf = (HiddenField)tabla_controles.Rows[1].Cells[2].FindControl("hf_color_1");
                            hf.Value = row["color"].ToString();
                            panel = (Panel)tabla_controles.Rows[1].Cells[2].FindControl("div_color_1");
                            panel.BackColor = Color.FromName(row["color"].ToString());
                            panel.Style.Add("background-color", "#" + hf.Value);
                            //Descripcion de color
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[4].FindControl("tb_desc_color_1");
                            textbox.Text = row["nombre_color"].ToString();
                            //Rango inferior
                            lbl = (TextBox)tabla_controles.Rows[1].Cells[5].FindControl("tbl_rango_inf_1");
                            lbl.Text = row["lim_inf"].ToString();
                            hf = (HiddenField)tabla_controles.Rows[1].Cells[5].FindControl("hf_rango_inf_1");
                            hf.Value = row["lim_inf"].ToString();
                            //Rango Superior
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[6].FindControl("text_rango_sup_1");
                            textbox.Text = row["lim_sup"].ToString();
                            textbox.Enabled = soloCorporativo;
                            textbox = (TextBox)tabla_controles.Rows[1].Cells[6].FindControl("text_idConfigColorDet_1");
                            textbox.Text = row["id_configuracion_color_comp_det"].ToString();
                            break;
                        case 2:
                            //Nombre
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[0].FindControl("tb_nombre_2");
                            textbox.Text = row["nombre"].ToString();
                            //Descripcion
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[1].FindControl("tb_desc_2");
                            textbox.Text = row["descripcion"].ToString();
                            textbox.Enabled = soloCorporativo;
                            //Color
                            hf = (HiddenField)tabla_controles.Rows[2].Cells[2].FindControl("hf_color_2");
                            hf.Value = row["color"].ToString();
                            panel = (Panel)tabla_controles.Rows[2].Cells[2].FindControl("div_color_2");
                            panel.BackColor = Color.FromName(row["color"].ToString());
                            panel.Style.Add("background-color", "#" + hf.Value);
                            //Descripcion de color
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[4].FindControl("tb_desc_color_2");
                            textbox.Text = row["nombre_color"].ToString();
                            //Rango inferior
                            lbl = (TextBox)tabla_controles.Rows[2].Cells[5].FindControl("tbl_rango_inf_2");
                            lbl.Text = row["lim_inf"].ToString();
                            hf = (HiddenField)tabla_controles.Rows[2].Cells[5].FindControl("hf_rango_inf_2");
                            hf.Value = row["lim_inf"].ToString();
                            //Rango Superior
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[6].FindControl("text_rango_sup_2");
                            textbox.Text = row["lim_sup"].ToString();
                            textbox.Enabled = soloCorporativo;
                            textbox = (TextBox)tabla_controles.Rows[2].Cells[6].FindControl("text_idConfigColorDet_2");
                            textbox.Text = row["id_configuracion_color_comp_det"].ToString();
                            break;
                        case 3:
                            //Nombre
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[0].FindControl("tb_nombre_3");
                            textbox.Text = row["nombre"].ToString();
                            //Descripcion
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[1].FindControl("tb_desc_3");
                            textbox.Text = row["descripcion"].ToString();
                            textbox.Enabled = soloCorporativo;
                            //Color
                            hf = (HiddenField)tabla_controles.Rows[3].Cells[2].FindControl("hf_color_3");
                            hf.Value = row["color"].ToString();
                            panel = (Panel)tabla_controles.Rows[3].Cells[2].FindControl("div_color_3");
                            panel.BackColor = Color.FromName(row["color"].ToString());
                            panel.Style.Add("background-color", "#" + hf.Value);
                            //Descripcion de color
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[4].FindControl("tb_desc_color_3");
                            textbox.Text = row["nombre_color"].ToString();
                            //Rango inferior
                            lbl = (TextBox)tabla_controles.Rows[3].Cells[5].FindControl("tbl_rango_inf_3");
                            lbl.Text = row["lim_inf"].ToString(); 
                            hf = (HiddenField)tabla_controles.Rows[3].Cells[5].FindControl("hf_rango_inf_3");
                            hf.Value = row["lim_inf"].ToString();
                            //Rango Superior
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[6].FindControl("text_rango_sup_3");
                            textbox.Text = row["lim_sup"].ToString();
                            textbox.Enabled = soloCorporativo; 
                            textbox = (TextBox)tabla_controles.Rows[3].Cells[6].FindControl("text_idConfigColorDet_3");
                            textbox.Text = row["id_configuracion_color_comp_det"].ToString();
                            break;
                    }
                }
            }
            #endregion
        }
    }
}
