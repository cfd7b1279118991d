/*
 * Builds, on the server, the psychometry input area of the job position page for one test at a
 * time, as HtmlTable controls. One method makes a one-row toolbar of clear, copy and options
 * buttons; the other makes a grid with one row per psychometric variable, then an averages row and
 * a descriptors row. The grid reads the page's shared dtVariables and dtBasadoPsi tables, the
 * cb_Basado checkbox and the JobPositionGeneric and bMostrarDescriptores flags, and fills each
 * value box from a saved match or a per-test default. Each grid call also appends one serialized
 * segment for its test to the shared strSeriePsi string, so the order of calls sets the order of
 * segments. Both methods wire client-side handlers by putting the test key and row number into
 * control IDs and script call strings, so these must match the page's script.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using AjaxControlToolkit;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

//CONTRATO DE DATOS

//PROCESOS DEL NEGOCIO

using DORBETRA.Olympus.Views.JobDesign.Interfaces;



namespace DORBETRA.Olympus.Application.JobPosition
{
    /// <summary>
    /// Page for Job position management
    /// </summary>
    public partial class JobPosition_JobPosition : BasePage, IJobPositionView
    {
        #region Methods
        #region Métodos que generan controles dinamicamente

        /// <summary>
        /// Method creates HTML table of test controls.
        /// </summary>
        /// <param name="strNombrePrueba">Nombre de la prueba</param>
        /// <param name="strPrueba">Prueba clave</param>
        /// <param name="iNumVar">Numero de variables</param>
        /// <returns>Table for test controls</returns>
        HtmlTable GeneratePsychometryOptionsControls(string strNombrePrueba, string strPrueba, int iNumVar)
        {
            // Builds one toolbar row. Every button ID ends with strPrueba, so each test can have
            // its own toolbar on the page. iNumVar is passed unchanged into the clear and copy
            // client handlers.
            HtmlTable tbl = new HtmlTable();
            tbl.Attributes["Class"] = "table-butttons-header-options regular-menu";
            // For a generic job position the toolbar is still built and rendered, with its hidden
            // field, but is hidden with display:none.
            if (JobPositionGeneric)
                tbl.Attributes.Add("style", "display:none");
            HtmlInputButton HtmlInput;
            HtmlTableCell Cell;
            HtmlTableRow Row;
            HiddenField hf;

            Row = new HtmlTableRow();

            #region Botón Clear

            // The clear button renders a handler such as limpiarControles('P2', 7);. strPrueba
            // sits inside single quotes in that script, and iNumVar is written as a bare number.
            HtmlInput = new HtmlInputButton();
            HtmlInput.ID = "btn_clear_" + strPrueba;
            HtmlInput.Attributes.Add("style", "text-aling:center; width:14px; height:14px; background: url(../Resources/CSS/images/btn-job-limpiar.png) no-repeat left; border-style:none");
            HtmlInput.Attributes.Add("class", "regular-button");
            HtmlInput.Attributes.Add("title", "Limpiar " + strNombrePrueba);
            HtmlInput.Attributes.Add("onclick", "limpiarControles('" + strPrueba + "', " + iNumVar + ");");

            Cell = new HtmlTableCell();
            Cell.Width = "20px";
            Cell.Controls.Add(HtmlInput);
            Row.Cells.Add(Cell);
            Cell.Attributes["Class"] = "first";
            #endregion
            
            #region Botón Copy Comparativo 1
            // The three copy buttons differ only in their ID suffix, their position class (second,
            // third, fourth) and the last argument 1, 2 or 3 passed to
            // copiarComparativoPrueba_click. These are numbered like the c1 to c3 columns that
            // GeneratePsychometryControls creates.
            HtmlInput = new HtmlInputButton();
            HtmlInput.ID = "btn_copy_Comparativo1_" + strPrueba;
            HtmlInput.Attributes.Add("style", "text-aling:center; width:14px; height:14px; background: url(../Resources/CSS/images/btn-job-copiar.png) no-repeat left; border-style:none");
            HtmlInput.Attributes.Add("onclick", "copiarComparativoPrueba_click('" + strPrueba + "', " + iNumVar + ", 1);");
            HtmlInput.Attributes.Add("title", "Copiar " + strNombrePrueba);

            Cell = new HtmlTableCell();
            Cell.Width = "20px";
            Cell.Controls.Add(HtmlInput);
            Row.Cells.Add(Cell);
            Cell.Attributes["Class"] = "second";
            #endregion
            
            #region Botón Copy Comparativo 2

            HtmlInput = new HtmlInputButton();
            HtmlInput.ID = "btn_copy_Comparativo2_" + strPrueba;
            HtmlInput.Attributes.Add("style", "text-aling:center; width:14px; height:14px; background: url(../Resources/CSS/images/btn-job-copiar.png) no-repeat left; border-style:none");
            HtmlInput.Attributes.Add("onclick", "copiarComparativoPrueba_click('" + strPrueba + "', " + iNumVar + ", 2);");
            HtmlInput.Attributes.Add("title", "Copiar " + strNombrePrueba);

            Cell = new HtmlTableCell();
            Cell.Width = "20px";
            Cell.Controls.Add(HtmlInput);
            Row.Cells.Add(Cell);
            Cell.Attributes["Class"] = "third";

            #endregion
            
            #region Botón Copy Comparativo 3

            HtmlInput = new HtmlInputButton();
            HtmlInput.ID = "btn_copy_Comparativo3_" + strPrueba;
            HtmlInput.Attributes.Add("style", "text-aling:center; width:14px; height:14px; background: url(../Resources/CSS/images/btn-job-copiar.png) no-repeat left; border-style:none");
            HtmlInput.Attributes.Add("onclick", "copiarComparativoPrueba_click('" + strPrueba + "', " + iNumVar + ", 3);");
            HtmlInput.Attributes.Add("title", "Copiar " + strNombrePrueba);

            Cell = new HtmlTableCell();
            Cell.Width = "20px";
            Cell.Controls.Add(HtmlInput);
            Row.Cells.Add(Cell);
            Cell.Attributes["Class"] = "fourth";
            #endregion

            #region Botón opciones Cleaver

            // Only the P1 test gets an options button driven by an AjaxControlToolkit
            // ModalPopupExtender. Clicking the button opens the pnlOpciones_Cleaver panel, and
            // img_close_opciones_cleaver cancels it, so both of those IDs must exist elsewhere on
            // the page.
            if (strPrueba.Equals(AbreviaturaPrueba.P1.ToString()))
            {
                Cell = new HtmlTableCell();
                Cell.Width = "20px";
                Cell.Attributes["Class"] = "fifth";
                HtmlInput = new HtmlInputButton();
                HtmlInput.ID = "opciones_" + strPrueba;
                HtmlInput.Attributes.Add("class", "regular-button");
                HtmlInput.Attributes.Add("style", "text-aling:center; width:14px; height:14px; background:url(../Resources/CSS/images/btn-job-opciones.png) no-repeat left; border-style:none");
                HtmlInput.Attributes.Add("title", "Opciones para Cleaver");

                ModalPopupExtender mpe = new ModalPopupExtender();
                // The extender ID and its BehaviorID mpeOpcionesCleaver are fixed strings, not
                // built from strPrueba. Client script finds the popup through that behavior ID,
                // and this table can be built only once for P1 on a page without repeating those
                // IDs.
                mpe.ID = "mpe_opciones_CLE";
                mpe.TargetControlID = "opciones_" + strPrueba;
                mpe.PopupControlID = "pnlOpciones_Cleaver";
                mpe.CancelControlID = "img_close_opciones_cleaver";
                mpe.DropShadow = false;
                mpe.BackgroundCssClass = "modal-background";
                mpe.BehaviorID = "mpeOpcionesCleaver";

                Cell.Controls.Add(HtmlInput);
                Cell.Controls.Add(mpe);
                Row.Cells.Add(Cell);
            }
            #endregion

            #region Boton para Lifo
            // The P12 options button has no extender. Its onclick calls showLifoQuestionnaire()
            // directly. It reuses the same cell class "fifth", which works because P1 and P12
            // never both match one strPrueba.
            if (strPrueba.Equals(AbreviaturaPrueba.P12.ToString()))
            {
                Cell = new HtmlTableCell();
                Cell.Width = "20px";
                Cell.Attributes["Class"] = "fifth";
                HtmlInput = new HtmlInputButton();
                HtmlInput.ID = "opciones_" + strPrueba;
                HtmlInput.Attributes.Add("class", "regular-button");
                HtmlInput.Attributes.Add("style", "text-aling:center; width:14px; height:14px; background:url(../Resources/CSS/images/btn-job-opciones.png) no-repeat left; border-style:none");
                HtmlInput.Attributes.Add("onclick", "showLifoQuestionnaire();");
                HtmlInput.Attributes.Add("title", "Opciones para Lifo");

                Cell.Controls.Add(HtmlInput);
                Row.Cells.Add(Cell);
            }
            #endregion

            // The hidden field hf_<test> starts at "0" each time the toolbar is built. It goes in
            // its own last cell so that it posts back with the form.
            hf = new HiddenField();
            hf.ID = "hf_" + strPrueba;
            hf.Value = "0";

            Cell = new HtmlTableCell();

            Cell.Controls.Add(hf);
            Row.Cells.Add(Cell);
            Row.Align = "left";
            Row.VAlign = "middle";
            Row.Attributes.Add("style", "padding-top:2px");
            tbl.Rows.Add(Row);
            return tbl;
        }

        /// <summary>
        /// Method creates HTML table for trials
        /// </summary>
        /// <param name="strPrueba">Prueba clave</param>
        /// <param name="idPrueba">Id de la prueba en cuestion</param>
        /// <returns>Html_table representation of the trial search</returns>
        HtmlTable GeneratePsychometryControls(string strPrueba, string idPrueba)
        {
            // The grid holds one row per dtVariables row, in table order, then a 20px spacer row,
            // an averages row and a descriptors row. Its ID tabla_<test> lets client code find a
            // whole test.
            HtmlTable tbl = new HtmlTable();
            DataRow drFind = null;

            tbl.Attributes.Add("style", "width:350px; float:left");

            tbl.ID = "tabla_" + strPrueba;

            // Each call first drops the last character of strSeriePsi, which is the trailing '#'
            // of the previous test, and then adds '|' as a test separator. Example: "|P3#A,4,,F#"
            // becomes "|P3#A,4,,F|" before the next segment. On the first call the string is
            // empty, so it starts with "|".
            if (strSeriePsi.Length > 0)
                strSeriePsi = strSeriePsi.Substring(0, strSeriePsi.Length - 1);
            strSeriePsi += "|";

            HtmlTableRow Row;
            HtmlTableCell Cell;
            TextBox txt;
            Label l;
            HtmlInputButton HtmlInput;
            int iRow = 0;
            // iRow is 1-based and counts every variable row, including hidden ones. The same
            // number goes into control IDs such as tb_P2_3 and into the client handler arguments.
            foreach (DataRow drVariables in dtVariables.Rows)
            {
                iRow++;
                drFind = null;
                String idVar = drVariables["id_var_psicometrica"].ToString();

                // A linear search for the saved value of this variable. It compares the variable's
                // id_var_psicometrica with each saved row's id_var_psicometria, both as strings,
                // and stops at the first match. drFind stays null when nothing matches.
                foreach (DataRow dr in dtBasadoPsi.Rows)
                {

                    if (idVar.Equals(dr["id_var_psicometria"].ToString()))
                    {
                        drFind = dr;
                        break;
                    }
                }

                Row = new HtmlTableRow();

                Cell = new HtmlTableCell();
                l = new Label();
                l.ID = "Nom_var_" + strPrueba + "_" + iRow.ToString();
                l.Text = drVariables["nombre"].ToString();
                l.ToolTip = drVariables["nombre"].ToString();
                l.Width = 240;
                // These two variable names keep their row, label and value box in the markup but
                // hide them with CSS, so row numbering and IDs are unchanged.
                if (drVariables["nombre"].ToString().Equals("Receptividad")
                    || drVariables["nombre"].ToString().Equals("Agresividad"))
                    l.Style.Add("display", "none");
                Cell.Controls.Add(l);

                // A zero-size TextBox with the hidden-object class carries the variable id, so the
                // id posts back along with the row.
                txt = new TextBox();
                txt.ID = "hf_" + strPrueba + "_idvar_" + iRow.ToString();
                txt.Width = 0;
                txt.Height = 0;
                txt.Text = drVariables["id_var_psicometrica"].ToString();
                txt.CssClass = "hidden-object";
                // The hidden id box is also set to display:none for a third name, "Disposición
                // General para la Venta", whose label stays visible.
                if (drVariables["nombre"].ToString().Equals("Receptividad")
                    || drVariables["nombre"].ToString().Equals("Agresividad")
                    || drVariables["nombre"].ToString().Equals("Disposición General para la Venta"))
                    txt.Style.Add("display", "none");

                Cell.Controls.Add(txt);
                Cell.Width = "230px";

                Row.Cells.Add(Cell);

                HtmlInput = new HtmlInputButton();
                HtmlInput.ID = "btn_SetKeyVariable_" + strPrueba + "_" + iRow.ToString();
                HtmlInput.Attributes.Add("class", "regular-button");

                // On a generic job position the star button gets no onclick, so it shows but
                // cannot mark a key variable.
                if (!JobPositionGeneric)
                    HtmlInput.Attributes.Add("onclick", "MakeKeyVariable('" + strPrueba + "','" + iRow.ToString() + "');");

                HtmlInput.Attributes.Add("title", "Variable Clave");
                HtmlInput.Attributes.Add("style", "width:20px;height:20px;font-size:x-small; background:url(../Resources/Images/star-inactive.png) no-repeat left; border-style:none");

                // The star turns active only when cb_Basado is checked, a saved row matched, and
                // its clave column as text equals Boolean.TrueString ("True"). Adding "style"
                // again replaces the inactive style set above.
                if (cb_Basado.Checked)
                {
                    if (drFind != null)
                    {
                        if (drFind["clave"].ToString().Equals(Boolean.TrueString))
                            HtmlInput.Attributes.Add("style", ";height:20px;font-size:x-small; background:url(../Resources/Images/star-active.png) no-repeat left; border-style:none");
                    }
                }

                // For P9 the style is reset to the inactive star, replacing any active star set
                // just above.
                if (strPrueba.Equals(AbreviaturaPrueba.P9.ToString()))
                {
                    HtmlInput.Attributes.Add("style", "width:20px;height:20px;font-size:x-small; background:url(../Resources/Images/star-inactive.png) no-repeat left; border-style:none");
                }

                // Visible = false means the star button is not rendered at all, unlike the
                // display:none used for the other hidden controls.
                if (drVariables["nombre"].ToString().Equals("Receptividad") || drVariables["nombre"].ToString().Equals("Agresividad") || drVariables["nombre"].ToString().Equals("Disposición General para la Venta"))
                    HtmlInput.Visible = false;
                Cell = new HtmlTableCell();
                Cell.Width = "20px";
                Cell.Controls.Add(HtmlInput);

                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_" + strPrueba + "_" + iRow.ToString();
                txt.Width = 20;

                // Value boxes accept two characters for P1, P12 and P13, and one character for
                // every other test.
                if (strPrueba.Equals(AbreviaturaPrueba.P1.ToString()) ||
                    strPrueba.Equals(AbreviaturaPrueba.P12.ToString()) ||
                    strPrueba.Equals(AbreviaturaPrueba.P13.ToString()))
                    txt.MaxLength = 2;
                else
                    txt.MaxLength = 1;

                // Client handlers by test: P12 gets blur, focus and keyup; P13 gets focus and blur
                // but no keyup; P1 gets keyup only; all other tests get focus and keyup. P12 boxes
                // also get the name attribute P12.
                if (strPrueba.Equals(AbreviaturaPrueba.P12.ToString())) {
                    txt.Attributes.Add("name", "P12");
                    txt.Attributes.Add("onblur", "tb_onBlur('" + strPrueba + "','" + iRow.ToString() + "');");
                }

                if (!strPrueba.Equals(AbreviaturaPrueba.P1.ToString()))
                {
                    txt.Attributes.Add("onFocus", "tb_Focus('" + strPrueba + "','" + iRow.ToString() + "');");
                }

                if (strPrueba.Equals(AbreviaturaPrueba.P13.ToString()))
                {
                    txt.Attributes.Add("onblur", "tb_onBlur('" + strPrueba + "','" + iRow.ToString() + "');");
                }
                    
                if (!strPrueba.Equals(AbreviaturaPrueba.P13.ToString()))
                    txt.Attributes.Add("onkeyup", "text_changed('" + strPrueba + "','" + iRow.ToString() + "');");

                txt.TabIndex = 1;
                txt.CssClass = "regular-textbox";
                if (drVariables["nombre"].ToString().Equals("Receptividad")
                    || drVariables["nombre"].ToString().Equals("Agresividad"))
                    txt.Style.Add("display", "none");
                
                // With cb_Basado checked, only variables that have a saved match add to
                // strSeriePsi, as name,value,flag#. Example: first row "A" with valor "4.5" and
                // clave "True" on P2 gives "P2#A,4.5,T#", and the box shows "4". Unmatched rows
                // add nothing and keep an empty box.
                if (cb_Basado.Checked)
                {
                    if (drFind != null)
                    {
                        // The test prefix is written only when row 1 itself matched. If the first
                        // variable has no saved row, the segment has no "<test>#" prefix.
                        if (iRow == 1)
                            strSeriePsi += strPrueba + "#";
                        // Nombre
                        strSeriePsi += drVariables["nombre"].ToString() + ",";
                        // valor
                        strSeriePsi += drFind["valor"].ToString() + ",";
                        // clave
                        string[] sVal = drFind["valor"].ToString().Split('.');
                        // The box shows only the part before the first '.', while the series keeps
                        // the full stored text.
                        txt.Text = sVal[0].ToString();
                        if (drFind["clave"].ToString().Equals(Boolean.TrueString))
                        {
                            // A key variable's value box also gets a highlight back color.
                            txt.BackColor = Color.FromName("#D2E2E8");
                            strSeriePsi += "T";
                        }
                        else
                            strSeriePsi += "F";
                        strSeriePsi += "#";
                    }
                }
                else if (strPrueba.Equals(AbreviaturaPrueba.P9.ToString()))
                {
                    // This branch runs only when cb_Basado is unchecked. Every P9 variable is
                    // written as value 3 with key flag T and its box is highlighted, but the box
                    // text is left empty, while its tb_toggle box below is set to "C".
                    if (iRow == 1)
                        strSeriePsi += strPrueba + "#";
                    // Nombre
                    strSeriePsi += drVariables["nombre"].ToString() + ",";
                    // valor
                    strSeriePsi += "3,";
                    // clave
                    strSeriePsi += "T#";
                    txt.BackColor = Color.FromName("#D2E2E8");


                }
                else
                {
                    // Default branch for tests other than P9 when cb_Basado is unchecked. P3 and
                    // P6 default to 4, P2, P5 and P11 to 3, and P16 to 5, shown in the box and
                    // written to the series. Then an empty field and the flag F follow. Example:
                    // P3, first row "A" gives "P3#A,4,,F#". A test in none of these lists gives
                    // "A,,F#" with an empty box.
                    if (iRow == 1)
                        strSeriePsi += strPrueba + "#";
                    // Nombre
                    strSeriePsi += drVariables["nombre"].ToString() + ",";
                    // valor
                    // clave
                    if (strPrueba.Equals(AbreviaturaPrueba.P3.ToString())
                        || strPrueba.Equals(AbreviaturaPrueba.P6.ToString()))
                    {
                        txt.Text = "4";
                        strSeriePsi += "4,";
                    }
                    else if (strPrueba.Equals(AbreviaturaPrueba.P2.ToString())
                        || strPrueba.Equals(AbreviaturaPrueba.P5.ToString())
                        || strPrueba.Equals(AbreviaturaPrueba.P9.ToString())
                        || strPrueba.Equals(AbreviaturaPrueba.P11.ToString()))
                    {
                        txt.Text = "3";
                        strSeriePsi += "3,";
                    }
                    else if (strPrueba.Equals(AbreviaturaPrueba.P16.ToString()))
                    {
                        txt.Text = "5";
                        strSeriePsi += "5,";
                    }
                    strSeriePsi += ",";
                    strSeriePsi += "F#";
                }


                // The value cell also holds tb_toggle_<test>_<row>, a zero-size hidden TextBox.
                Cell = new HtmlTableCell();
                Cell.Width = "20px";
                Cell.Controls.Add(txt);
                txt = new TextBox();
                txt.ID = "tb_toggle_" + strPrueba + "_" + iRow.ToString();
                // tb_toggle holds "C" for a key variable: from a saved clave of "True" when
                // cb_Basado is checked, and always for P9. Otherwise it stays empty.
                if (cb_Basado.Checked)
                {
                    if (drFind != null)
                    {
                        if (drFind["clave"].ToString().Equals(Boolean.TrueString))
                            txt.Text = "C";
                    }
                }
                if (strPrueba.Equals(AbreviaturaPrueba.P9.ToString()))
                    txt.Text = "C";
                txt.Width = 0;
                txt.Height = 0;
                txt.CssClass = "hidden-object";
                Cell.Controls.Add(txt);

                Row.Cells.Add(Cell);

                // The three read-only comparison boxes c1 to c3 use visibility:hidden rather than
                // display:none, so they keep their column width while empty.
                txt = new TextBox();
                txt.ID = "tb_" + strPrueba + "_c1_" + iRow.ToString();
                txt.ReadOnly = true;
                txt.Width = 20;
                txt.CssClass = "regular-textbox";
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.InnerHtml = "&nbsp;";
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_" + strPrueba + "_c2_" + iRow.ToString();
                txt.ReadOnly = true;
                txt.Width = 20;
                txt.CssClass = "regular-textbox";
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.InnerHtml = "&nbsp;";
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_" + strPrueba + "_c3_" + iRow.ToString();
                txt.ReadOnly = true;
                txt.Width = 20;
                txt.CssClass = "regular-textbox";
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.InnerHtml = "&nbsp;";
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);
                tbl.Rows.Add(Row);

            }

            // For P1 only, GetCleaverQuestionnaire and GetAnalysis run after all variable rows are
            // built. int.Parse throws a FormatException if idPrueba is not an integer.
            if (strPrueba.Equals(AbreviaturaPrueba.P1.ToString()))
            {
                GetCleaverQuestionnaire(int.Parse(idPrueba), JobPositionID);
                GetAnalysis();

                Row = new HtmlTableRow();
                Row.Height = "20px";
                tbl.Rows.Add(Row);
                Row = new HtmlTableRow();
                Row.Attributes["Class"] = "tr-promedios-clave";
                // The P1 averages row has an empty label, and all four average boxes (tb_prom and
                // c1 to c3) are hidden.
                l = new Label();
                l.Text = "";
                l.Width = 80;
                l.Attributes.Add("style", "text-align:left; width:230px;");
                Cell = new HtmlTableCell();
                Cell.Controls.Add(l);
                Cell.Width = "240px";
                Row.Cells.Add(Cell);

                Cell = new HtmlTableCell();
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_prom_" + strPrueba;
                txt.ReadOnly = true;
                txt.Attributes.Add("style", "visibility:hidden");
                txt.Width = 27;
                Cell = new HtmlTableCell();
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_prom_c1_" + strPrueba;
                txt.Width = 27;
                txt.ReadOnly = true;
                txt.Attributes.Add("style", "visibility:hidden");
                // The second identical Add replaces the same style value, so the box stays hidden.
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_prom_c2_" + strPrueba;
                txt.Width = 27;
                txt.ReadOnly = true;
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.Attributes.Add("style", "padding-left:2px");
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_prom_c3_" + strPrueba;
                txt.Width = 27;
                txt.ReadOnly = true;
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.Attributes.Add("style", "padding-left:2px");
                Cell.Controls.Add(txt);
                Cell.Width = "20px";

                Row.Cells.Add(Cell);

                tbl.Rows.Add(Row);

            }
            else
            {
                Row = new HtmlTableRow();
                Row.Height = "20px";
                tbl.Rows.Add(Row);
                Row = new HtmlTableRow();
                Row.Attributes["Class"] = "tr-promedios-clave";
                l = new Label();
                // For other tests the row is labeled "Promedio Claves", and tb_prom_<test> stays
                // visible while the c1 to c3 averages are hidden.
                l.Text = "Promedio Claves";
                l.Width = 80;
                // For P12 the label is not rendered (Visible = false) and the main average box is
                // hidden too, so the row shows nothing.
                if (strPrueba.Equals(AbreviaturaPrueba.P12.ToString()))
                {
                    l.Attributes.Add("style", "text-align:left; width:230px;visibility:hidden;");
                    l.Visible = false;
                }
                else
                    l.Attributes.Add("style", "text-align:left; width:230px;");
                Cell = new HtmlTableCell();
                Cell.Controls.Add(l);
                Cell.Width = "240px";
                Row.Cells.Add(Cell);

                Cell = new HtmlTableCell();
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_prom_" + strPrueba;
                if (strPrueba.Equals(AbreviaturaPrueba.P12.ToString()))
                    txt.Attributes.Add("style", "visibility:hidden");
                txt.ReadOnly = true;
                txt.Width = 27;
                Cell = new HtmlTableCell();
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_prom_c1_" + strPrueba;
                txt.Width = 27;
                txt.ReadOnly = true;
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_prom_c2_" + strPrueba;
                txt.Width = 27;
                txt.ReadOnly = true;
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.Attributes.Add("style", "padding-left:2px");
                Cell.Controls.Add(txt);
                Cell.Width = "20px";
                Row.Cells.Add(Cell);

                txt = new TextBox();
                txt.ID = "tb_prom_c3_" + strPrueba;
                txt.Width = 27;
                txt.ReadOnly = true;
                txt.Attributes.Add("style", "visibility:hidden");
                Cell = new HtmlTableCell();
                Cell.Attributes.Add("style", "padding-left:2px");
                Cell.Controls.Add(txt);
                Cell.Width = "20px";

                Row.Cells.Add(Cell);

                tbl.Rows.Add(Row);
            }

            // The last row holds the tb_descriptores_<test> label, spanning 8 columns across the
            // grid. It is hidden unless bMostrarDescriptores is set.
            Row = new HtmlTableRow();

            Cell = new HtmlTableCell();
            l = new Label();
            l.ID = "tb_descriptores_" + strPrueba;
            l.Width = 395;
            if (!bMostrarDescriptores)
            {
                l.CssClass = "hidden-object";
                l.Attributes.Add("style", "display:none");
            }
            Cell.Controls.Add(l);
            Cell.Attributes.Add("class", "label-container-border");
            Cell.ColSpan = 8;
            Row.Cells.Add(Cell);

            tbl.Rows.Add(Row);
            // Zero cell padding and spacing keep the 20px cells aligned with the toolbar buttons
            // above.
            tbl.CellPadding = 0;
            tbl.CellSpacing = 0;

            return tbl;
        }

        #endregion
        #endregion
    }


}
