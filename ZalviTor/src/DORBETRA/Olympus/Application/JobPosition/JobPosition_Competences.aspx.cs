/*
 * Builds and fills the competence and psychometric profile sections of the job position page.
 * GenerateCompetencesControls adds a collapsible header and content panel for each competence type
 * in dtTipos, with a table of competences and a chart. While it does so,
 * GenerateCompetencesHTMLContainer adds one entry per competence to the shared strSerieComp
 * string, and CreateCompetenceChartFirstTime later parses that string to plot the chart points.
 * addComparePsycometricProfile fills one of three comparison columns in the psychometric tables
 * from another job position's saved profile and then recalculates the page's own averages. Control
 * IDs are built from each type's abbreviation, so these methods find each other's controls through
 * FindControl with matching name patterns.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Web.Services;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.JobDesign;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;

namespace DORBETRA.Olympus.Application.JobPosition
{
    public partial class JobPosition_JobPosition : BasePage, IJobPositionView
    {
        /// <summary>
        /// Method to get comparative of psycometric tests
        /// </summary>
        protected void addComparePsycometricProfile()
        {
            HtmlTable tabla;
            TextBox txt;

            // Selects which of the three comparison columns is filled: "1", "2" or "3". It goes
            // into the control IDs below and chooses the hidden field that collects key-box IDs.
            string compare = this.hf_Comparativo.Value;
            // Int32.Parse is applied to this ID later, so a selection that is empty or not numeric
            // throws a FormatException.
            string strJobPositionComparedID = this.jobPositionSearch.SelectedJobPositionID;
            string strJobPositionCompared = this.jobPositionSearch.SelectedJobPositionName;
            string strPruebaID = "";
            string strAbreviatura = "";
            int iNumReactivos;
            string[] pruebas;
            DataTable dtDatosPruebaComp;
            double iTotal, iContador, iPromedio;
            int index;
            float fPromOp;
            int keyItemCount;
            int iIndex;
            string hf_abreviatura;
            int idex;
            TextBox tb_resp;
            TextBox tb_toggle;
            int respuesta;
            TextBox tb_prom;


            // Each psychometric test is handled in turn, using its abbreviation to find its table
            // and the count of its items.
            foreach (DataRow drPrueba in dtConfigPsi.Rows)
            {
                strPruebaID = drPrueba["id_prueba"].ToString();
                strAbreviatura = drPrueba["abreviatura"].ToString();
                iNumReactivos = 0;
                // hf_Pruebas holds one entry per test, separated by '#', with fields separated by
                // '|'. Field 2 is matched against the abbreviation and field 3 gives the item
                // count, so "x|y|AB|12" gives 12 items for AB. A test with no matching entry keeps
                // a count of 0 and fills no items.
                String[] pruebasArray = hf_Pruebas.Value.Split('#');
                foreach (String prueba in pruebasArray)
                {
                    pruebas = prueba.Split('|');
                    // Every entry must have at least four fields, or the indexing throws an
                    // IndexOutOfRangeException.
                    if (pruebas[2].ToString().Equals(strAbreviatura))
                        iNumReactivos = Int32.Parse(pruebas[3].ToString());
                }


                // The test's table must exist under tablePsycometricProfile, because a null result
                // fails on the first FindControl call made on it below.
                tabla = (HtmlTable)tablePsycometricProfile.FindControl("tabla_" + strAbreviatura);
                // This runs once for every test row and sets the same label and buttons each time.
                // It hides the add button of the chosen slot and shows its copy and remove
                // buttons. Any other value changes none of them.
                switch (compare)
                {
                    case "1":
                        lbl_comparativoPsi1.Text = strJobPositionCompared;
                        this.btn_add_ComparativoPsi1.Attributes.Add("style", "display:none");
                        this.btn_copy_ComparativoPsi1.Attributes.Add("style", "display:block");
                        this.btn_remove_ComparativoPsi1.Attributes.Add("style", "display:block");
                        break;
                    case "2":
                        lbl_comparativoPsi2.Text = strJobPositionCompared;
                        this.btn_add_ComparativoPsi2.Attributes.Add("style", "display:none");
                        this.btn_copy_ComparativoPsi2.Attributes.Add("style", "display:block");
                        this.btn_remove_ComparativoPsi2.Attributes.Add("style", "display:block");
                        break;
                    case "3":
                        lbl_comparativoPsi3.Text = strJobPositionCompared;
                        this.btn_add_ComparativoPsi3.Attributes.Add("style", "display:none");
                        this.btn_copy_ComparativoPsi3.Attributes.Add("style", "display:block");
                        this.btn_remove_ComparativoPsi3.Attributes.Add("style", "display:block");
                        break;
                }

                // The compared position's profile is fetched inside the loop, once per test row,
                // with the same ID. When no delegate is assigned, the empty table leaves every
                // comparison box untouched.
                dtDatosPruebaComp = new DataTable();
                if (this.GetPsyProfile != null)
                    dtDatosPruebaComp = this.GetPsyProfile.Invoke(Int32.Parse(strJobPositionComparedID));

                // The sum and count are reset for each test, so each test gets its own average.
                iTotal = 0; iContador = 0; iPromedio = 0;


                if (dtDatosPruebaComp.Rows.Count > 0)
                {
                    for (iIndex = 1; iIndex <= iNumReactivos; iIndex++)
                    {
                        // The hidden textbox for item i holds the psychometric variable ID that
                        // links the item to a profile row.
                        txt = (TextBox)tabla.FindControl("hf_" + strAbreviatura + "_idvar_" + iIndex);
                        hf_abreviatura = txt.Text;
                        // For example, abbreviation "AB", slot 2 and item 5 give "tb_AB_c2_5".
                        // This replaces the visibility:hidden style that the comparison boxes are
                        // created with.
                        txt = (TextBox)tabla.FindControl("tb_" + strAbreviatura + "_c" + this.hf_Comparativo.Value + "_" + iIndex);
                        txt.Attributes["Class"] = "regular-textbox";
                        txt.CssClass = "regular-textbox";
                        txt.Attributes.Add("style", "visibility:show");
                        // Every profile row is checked against the item. If two rows match, the
                        // last one sets the text, and each matching key row adds to the total.
                        foreach (DataRow drDatosPruebaComp in dtDatosPruebaComp.Rows)
                        {
                            if (hf_abreviatura.Equals(drDatosPruebaComp["id_var_psicometria"].ToString()))
                            {
                                // Only the part before the first '.' is shown and summed, so a
                                // stored "4.50" appears as "4".
                                string[] word = drDatosPruebaComp["valor"].ToString().Split('.');
                                txt.Text = word[0].ToString();

                                // The key flag is compared as text. A boolean column gives "True"
                                // from ToString.
                                if ((drDatosPruebaComp["clave"].ToString()).Equals("True"))
                                {
                                    txt.BackColor = System.Drawing.Color.FromName("#D2E2E8");
                                    iTotal = iTotal + Int32.Parse(word[0].ToString());
                                    iContador = iContador + 1;

                                    // The IDs of the shaded key boxes are appended as "id|" with a
                                    // trailing '|'. A slot other than "1" or "2" appends to
                                    // hf_CompareValues3.
                                    if (compare == "1")
                                        this.hf_CompareValues1.Value += txt.ID + "|";
                                    else if (compare == "2")
                                        this.hf_CompareValues2.Value += txt.ID + "|";
                                    else
                                        this.hf_CompareValues3.Value += txt.ID + "|";
                                }
                                else
                                    txt.BackColor = System.Drawing.Color.White;
                            }
                        }

                    }

                    // Test P1 has no average box, so it is skipped both here and in the
                    // recalculation below.
                    if (strAbreviatura != AbreviaturaPrueba.P1.ToString())
                    {
                        txt = (TextBox)tabla.FindControl("tb_prom_c" + this.hf_Comparativo.Value + "_" + strAbreviatura);
                        txt.Attributes["Class"] = "regular-textbox";
                        txt.CssClass = "regular-textbox";
                        txt.Attributes.Add("style", "visibility:show");
                        // If the compared profile has no key items for this test, the average box
                        // keeps its previous text instead of dividing by zero.
                        if (iContador > 0)
                        {
                            // For example, key values 4 and 3 give a total of 7 and a count of 2,
                            // so the box shows 3.5.
                            iPromedio = Math.Round(iTotal / iContador, 2);
                            txt.Text = iPromedio.ToString();
                        }
                    }
                }
            }
            // The psychometric UpdatePanel is refreshed so the changes above reach the browser in
            // a partial postback.
            this.upPsycometricProfile.Update();


            // Panels rebuilt on postback render collapsed, so the ones the user had open are
            // reopened from their hidden fields.
            checkPsycometricPanelStatus();

            /*
             * Se recalcula el valor del promedio
            */

            string[] pruebasCalculadas = hf_Pruebas.Value.Split('#');
            // The page's own averages are recalculated from the answer boxes, using the same
            // hf_Pruebas format as above.
            for (idex = 0; idex < pruebasCalculadas.Length; idex++)
            {
                fPromOp = 0;
                keyItemCount = 0;
                string[] pruebasCal = pruebasCalculadas[idex].Split('|');
                iNumReactivos = Int32.Parse(pruebasCal[3].ToString());
                hf_abreviatura = pruebasCal[2].ToString();
                if (!hf_abreviatura.Equals(AbreviaturaPrueba.P1.ToString()))
                {
                    //Get the control table
                    tabla = (HtmlTable)tablePsycometricProfile.FindControl("tabla_" + hf_abreviatura);
                    //Go throught the Reactives
                    for (index = 1; index <= iNumReactivos; index++)
                    {
                        //Controls
                        tb_resp = (TextBox)tabla.FindControl("tb_" + hf_abreviatura + "_" + index);
                        tb_toggle = (TextBox)tabla.FindControl("tb_toggle_" + hf_abreviatura + "_" + index);

                        // Only items whose toggle box holds "C" (the key items) count toward the
                        // average.
                        if (tb_toggle.Text.Equals("C"))
                        {
                            respuesta = 0;
                            // A blank or non-numeric answer adds 0 but still counts as an item.
                            // For example, key answers "4", "" and "5" give 9 / 3 = 3.
                            Int32.TryParse(tb_resp.Text, out respuesta);
                            fPromOp += respuesta;
                            keyItemCount++;
                        }
                    }
                    // If no key items are found, tb_prom is not looked up and keeps its text.
                    if (keyItemCount > 0)
                    {
                        tb_prom = (TextBox)tabla.FindControl("tb_prom_" + hf_abreviatura);
                        // This uses float division. Math.Round then rounds to two decimals, so 10
                        // / 3 shows as 3.33.
                        float value = fPromOp / keyItemCount;
                        tb_prom.Text = Math.Round(value, 2).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Check the status of each panel. If panel remains open store the status in the hidden field
        /// </summary>
        private void checkPsycometricPanelStatus()
        {
            HiddenField myHiddenField;
            Panel myPanel;
            HtmlImage img;
            String strAbreviatura = "";


            // The hidden field "hf_" + abbreviation holds "1" when that test's panel is open.
            // Panels whose field holds any other value are left as rendered.
            foreach (DataRow drPrueba in dtConfigPsi.Rows)
            {
                strAbreviatura = drPrueba["abreviatura"].ToString();

                myHiddenField = (HiddenField)tablePsycometricProfile.FindControl("hf_" + strAbreviatura);
                if (myHiddenField.Value.Equals("1"))
                {
                    myPanel = (Panel)tablePsycometricProfile.FindControl("pnl_" + strAbreviatura + "_content");
                    img = (HtmlImage)tablePsycometricProfile.FindControl("img_" + strAbreviatura);
                    // The content panel is shown inline and its toggle image is switched to the
                    // hide icon, so the icon matches the open panel.
                    myPanel.Attributes.Add("style", "display:inline");
                    img.Src = "../Resources/Images/hide-panel.png";
                }
            }
        }

        /// <summary>
        /// Turns the detail rows of the classic profile into a string in hf_ClasicProfileDetail.
        /// Each row becomes "id_pregunta,valor", and rows are separated by '#'. For example, rows
        /// (1,3) and (2,5) give "1,3#2,5". Nothing is written when hf_ClasicProfileID is empty.
        /// </summary>
        private void GetClassicProfile()
        {
            if (!String.IsNullOrEmpty(this.hf_ClasicProfileID.Value))
            {
                int iClasicProfileID = Int32.Parse(this.hf_ClasicProfileID.Value);
                // GetDetailClassicProfile is invoked without a null check, so it must be assigned
                // whenever the profile ID field has a value. A non-numeric ID makes Int32.Parse
                // throw.
                DataTable dtEstiloCognoscitivoDetalle = this.GetDetailClassicProfile.Invoke(iClasicProfileID);
                string sEstiloCognoscitivoDetalle = "";
                if (dtEstiloCognoscitivoDetalle != null)
                {
                    foreach (DataRow dr in dtEstiloCognoscitivoDetalle.Rows)
                    {
                        sEstiloCognoscitivoDetalle += dr["id_pregunta"].ToString() + "," + dr["valor"].ToString() + "#";
                    }
                }
                // Drops the trailing '#'. When the table is null or has no rows, the string stays
                // empty and the hidden field is cleared.
                if (sEstiloCognoscitivoDetalle.Length > 0)
                    sEstiloCognoscitivoDetalle = sEstiloCognoscitivoDetalle.Substring(0, sEstiloCognoscitivoDetalle.Length - 1);
                this.hf_ClasicProfileDetail.Value = sEstiloCognoscitivoDetalle;
            }
        }

        /// <summary>
        /// Loads the saved competence profile rows into dtBasadoComp.
        /// GenerateCompetencesHTMLContainer reads these rows for every competence, so they must be
        /// loaded first. With no delegate assigned, the previous contents are kept.
        /// </summary>
        private void GetCompetencesProfileDetail()
        {
            if (this.SearchCompetencesProfile != null)
                dtBasadoComp = this.SearchCompetencesProfile.Invoke();
        }

        /// <summary>
        /// Loads the competence types into dtTipos. MakeCompetencesString and
        /// GenerateCompetencesControls loop over these rows, so this load must come first.
        /// </summary>
        private void GetCompetencesType(int OrganizationalLevelID)
        {
            if (this.SearchCompetencesType != null)
                dtTipos = this.SearchCompetencesType.Invoke();
        }

        /// <summary>
        /// Builds two strings for the client. hf_TiposComp gets "id|name|abbreviation|count" for
        /// each type, separated by '#'. hf_descriptoresCompetencias gets
        /// "id_var|titulo_rango|descriptor" entries, also separated by '#'. dtTipos must not be
        /// null.
        /// </summary>
        private void MakeCompetencesString()
        {
            // Because at least one type exists, strCompetences always ends with '#', so trimming
            // the last character below is safe.
            if (dtTipos.Rows.Count > 0)
            {
                String strCompetences = "";
                String descriptores = "";
                foreach (DataRow drTipoCompetencia in dtTipos.Rows)
                    {
                        strCompetences = strCompetences
                                                + drTipoCompetencia["id_tipo_competencia"].ToString() + "|"
                                                + drTipoCompetencia["tipo_competencia"].ToString() + "|"
                                                + drTipoCompetencia["abreviatura"].ToString() + "|"
                                                + drTipoCompetencia["num_variables"].ToString() + "#";
                        // If no descriptor delegate is assigned, dtDescriptoresComp must already
                        // hold a table, or the row count check below fails.
                        if (this.SearchCompetencesDescriptors != null)
                            dtDescriptoresComp = this.SearchCompetencesDescriptors.Invoke();

                        if (dtDescriptoresComp.Rows.Count > 0)
                        {
                            foreach (DataRow drDescriptor in dtDescriptoresComp.Rows)
                                descriptores = descriptores + drDescriptor["id_var_competencia"].ToString() + "|" + drDescriptor["titulo_rango"].ToString() + "|" + drDescriptor["descriptor"].ToString() + "#";
                        }
                    }//Tipo Competencia
                // Removes the trailing '#' from the last type entry.
                strCompetences = strCompetences.Substring(0, strCompetences.Length - 1);
                this.hf_TiposComp.Value = strCompetences;
                // The descriptor string may be empty, so it is trimmed only when it has content.
                if (descriptores.Length > 0)
                    descriptores = descriptores.Substring(0, descriptores.Length - 1);
                hf_descriptoresCompetencias.Value = descriptores;
            }
        }

        /// <summary>
        /// Builds the clickable header strip for one competence type. It holds a toggle image and a
        /// title label, and both call CompImg_click with the abbreviation. It also holds a hidden
        /// field "hf_" + abbreviation that starts at "0". The psychometric panels use the same hf_
        /// prefix, with "1" marking an open panel.
        /// </summary>
        private HtmlTable GenerateCompetencesHTMLHeaders(string strTipoComp, string strTipoCompAbrev, int iNumVar)
        {
            HtmlTable tabla = new HtmlTable();
            // This class is replaced when the attribute is set again below, so the header renders
            // with table-bottom-job-position.
            tabla.Attributes["Class"] = "header-accordion";

            HtmlTableCell celda;
            HtmlTableRow rengloncito = new HtmlTableRow();

            Label lbl;
            HtmlImage img_competence = new HtmlImage();
            img_competence.ID = "img_" + strTipoCompAbrev;
            img_competence.Src = "~/Resources/Images/display-panel.png";
            // The abbreviation is placed inside quotes in the inline script, so the browser
            // handler gets it as a string argument. The trailing return false stops the click from
            // posting back.
            img_competence.Attributes.Add("onclick", "CompImg_click('" + strTipoCompAbrev + "');return false;");
            img_competence.Attributes.Add("style", "padding-left:3px");

            celda = new HtmlTableCell();
            celda.Width = "14px";
            celda.Align = "Center";
            celda.Controls.Add(img_competence);
            rengloncito.Cells.Add(celda);

            lbl = new Label();
            lbl.Text = strTipoComp.ToUpper();
            lbl.Width = 640;
            lbl.Attributes.Add("onclick", "CompImg_click('" + strTipoCompAbrev + "'); return false;");
            lbl.Font.Size = FontUnit.XSmall;

            celda = new HtmlTableCell();
            celda.Width = "100%";
            celda.Attributes.Add("style", "padding-left:5px");
            celda.Controls.Add(lbl);
            rengloncito.Cells.Add(celda);

            HiddenField hf;
            hf = new HiddenField();
            // The ID is unique only within each type's header, because it is built only from the
            // abbreviation.
            hf.ID = "hf_" + strTipoCompAbrev;
            hf.Value = "0";

            celda = new HtmlTableCell();
            celda.Controls.Add(hf);
            rengloncito.Cells.Add(celda);

            tabla.Rows.Add(rengloncito);

            tabla.Width = "100%";
            tabla.CellPadding = 0;
            tabla.CellSpacing = 0;
            tabla.Attributes["Class"] = "table-bottom-job-position";

            return tabla;
        }

        /// <summary>
        /// Builds the table of competences for one type, with one row per row of dtComp. Each row
        /// holds the name, the key and base star buttons, the value box, a hidden toggle box and
        /// three read-only comparison boxes. The method also appends the type's chart data to the
        /// shared strSerieComp string. dtComp and dtBasadoComp must be loaded before it is called.
        /// </summary>
        private HtmlTable GenerateCompetencesHTMLContainer(string strTipoCompAbrev, string strIdTipoComp)
        {
            HtmlTable tabla = new HtmlTable();
            tabla.CellSpacing = 0;
            tabla.CellPadding = 0;
            tabla.Attributes.Add("style", "width:420px;");
            DataRow drCompBasic = null;

            // A generic job position gets a disabled table and no competence options. The star
            // buttons below also get no click handlers in that case.
            tabla.Disabled = JobPositionGeneric;
            divCompetenceOptions.Visible = !JobPositionGeneric;
            tabla.ID = "tabla_" + strTipoCompAbrev;
            // strSerieComp is shared across calls. Each call drops its last character (after a
            // type that added entries, the '#' closing that type's last entry) and then appends
            // '|'. This is how type segments end up separated by '|'.
            if (strSerieComp.Length > 0)
                strSerieComp = strSerieComp.Substring(0, strSerieComp.Length - 1);
            strSerieComp += "|";
            int index = 0;
            // iContador counts the entries this type has written to strSerieComp. The abbreviation
            // prefix is written only when it reaches 1.
            int iContador = 0;
            string strIdVarComp;
            HtmlTableRow renglon;
            HtmlTableCell celda;
            Label lbl;
            TextBox myHiddenField, tbIDVarComp;
            HtmlTableCell celda2, celda3, celda4, celda2p2, celda3p2;
            TextBox tbBASICA;
            HtmlInputButton cBtnClave, cBtnBasica;

            TextBox myTextbox;
            TextBox tbTOGGLE;
            TextBox tb2;
            TextBox tb3;

            HtmlTableRow rengloncitoDescriptores;
            HtmlTableCell celdaDescriptores;
            Label lblDescriptores;

            foreach (DataRow drComp in dtComp.Rows)
            {
                index = index + 1;
                iContador = iContador + 1;
                strIdVarComp = drComp["id_var_competencia"].ToString();
                drCompBasic = null;

                // Finds the first saved profile row for this competence, if any. drCompBasic stays
                // null when the competence has no saved value.
                foreach (DataRow drCompPerf in dtBasadoComp.Rows)
                {
                    if (strIdVarComp.Equals(drCompPerf["id_var_competencia"].ToString()))
                    {
                        drCompBasic = drCompPerf;
                        break;
                    }
                }

                renglon = new HtmlTableRow();
                celda = new HtmlTableCell();
                celda.Width = "220px";
                lbl = new Label();
                lbl.ID = "Nom_comp_" + strTipoCompAbrev + "_" + index.ToString();
                lbl.Text = drComp["nombre"].ToString();
                lbl.ToolTip = drComp["nombre"].ToString();
                lbl.Width = 220;
                // bool.Parse throws unless bit_central is "True" or "False". Central competences
                // get a shaded name cell, and the flag is also copied to a hidden box.
                if (bool.Parse(drComp["bit_central"].ToString()))
                    celda.Attributes.Add("Style", "background-color:#D2E2E8");
                celda.Controls.Add(lbl);

                myHiddenField = new TextBox();
                myHiddenField.ID = "hf_" + strTipoCompAbrev + "_central_" + index.ToString();
                myHiddenField.CssClass = "hidden-object";
                myHiddenField.Text = drComp["bit_central"].ToString();
                celda.Controls.Add(myHiddenField);

                tbIDVarComp = new TextBox();
                // This hidden box holds the variable ID under "hf_" + abbreviation + "_idvar_" +
                // index. addComparePsycometricProfile reads IDs of this form when it matches
                // profile rows.
                tbIDVarComp.ID = "hf_" + strTipoCompAbrev + "_idvar_" + index.ToString();
                tbIDVarComp.Width = 0;
                tbIDVarComp.Height = 0;
                tbIDVarComp.Text = drComp["id_var_competencia"].ToString();
                tbIDVarComp.CssClass = "hidden-object";
                // View state is disabled here, so the ID text comes from this assignment on every
                // rebuild and not from a saved state.
                tbIDVarComp.EnableViewState = false;
                tbIDVarComp.ViewStateMode = ViewStateMode.Disabled;
                celda.Controls.Add(tbIDVarComp);

                renglon.Cells.Add(celda);

                celda2 = new HtmlTableCell();
                celda2.Width = "220px";

                cBtnClave = new HtmlInputButton();
                cBtnClave.ID = "btn_SetKeyVariable_" + strTipoCompAbrev + "_" + index.ToString();
                cBtnClave.Attributes.Add("class", "regular-button");
                if (!JobPositionGeneric)
                    cBtnClave.Attributes.Add("onclick", "MakeCompKeyVariable('" + strTipoCompAbrev + "','" + index.ToString() + "');");

                cBtnClave.Attributes.Add("title", "Variable Clave");
                cBtnClave.Attributes.Add("style", "width:20px;height:20px;font-size:x-small; background:url(../Resources/Images/star-inactive.png) no-repeat left; border-style:none; ");
                // The star buttons show their active image only when cb_Basado is checked and a
                // saved row marks the competence as key or base.
                if (this.cb_Basado.Checked)
                {
                    if (drCompBasic != null)
                    {
                        if (drCompBasic["clave"].ToString().Equals("True"))
                            cBtnClave.Attributes.Add("style", "height:20px;font-size:x-small; background:url(../Resources/Images/star-active.png) no-repeat left; border-style:none;");
                    }
                }
                celda2.Controls.Add(cBtnClave);


                if (ShowBasicCompetence)
                {
                    cBtnBasica = new HtmlInputButton();
                    cBtnBasica.ID = "btn_SetBasVariable_" + strTipoCompAbrev + "_" + index.ToString();
                    cBtnBasica.Attributes.Add("class", "regular-button");
                    if (!JobPositionGeneric)
                        cBtnBasica.Attributes.Add("onclick", "MakeCompBaseVariable('" + strTipoCompAbrev + "','" + index.ToString() + "');");

                    cBtnBasica.Attributes.Add("title", "Variable Base");
                    cBtnBasica.Attributes.Add("style", "width:20px;height:20px;font-size:x-small; background:url(../Resources/Images/star-inactive.png) no-repeat left; border-style:none;");
                    if (this.cb_Basado.Checked)
                    {
                        if (drCompBasic != null)
                        {
                            if (drCompBasic["basica"].ToString().Equals("True"))
                                cBtnBasica.Attributes.Add("style", "height:20px;font-size:x-small; background:url(../Resources/Images/star-base.png) no-repeat left; border-style:none; ");
                        }
                    }
                    celda2.Controls.Add(cBtnBasica);
                }
                renglon.Cells.Add(celda2);

                celda3 = new HtmlTableCell();

                myTextbox = new TextBox();
                myTextbox.ID = "tb_" + strTipoCompAbrev + "_" + index.ToString();
                myTextbox.Width = 20;
                myTextbox.MaxLength = 3;
                myTextbox.Attributes.Add("onfocus", "tb_CompFocus('" + strTipoCompAbrev + "','" + index.ToString() + "');");
                myTextbox.Attributes.Add("onkeyup", "CompText_changed('" + strTipoCompAbrev + "','" + index.ToString() + "');");
                myTextbox.TabIndex = 1;
                // When cb_Basado is checked, a competence without a saved row writes nothing to
                // the chart string and iContador is decremented again. For example, if the first
                // competence has no row, the count goes 1 then 0, so the abbreviation prefix is
                // written with the second competence.
                if (this.cb_Basado.Checked)
                {
                    if (drCompBasic != null)
                    {
                        // Each type segment reads "ABBR#name,value,flag#name,value,flag#". The
                        // flag is B for base, T for key and F for any other competence.
                        if (iContador == 1)
                            strSerieComp = strSerieComp + strTipoCompAbrev + "#";
                        strSerieComp = strSerieComp + drComp["nombre"].ToString() + ",";
                        strSerieComp = strSerieComp + drCompBasic["valor"].ToString() + ",";
                        // A saved value of "0" is shown as an empty box, but the chart string
                        // still receives "0".
                        myTextbox.Text = drCompBasic["valor"].ToString().Equals("0") ? string.Empty : drCompBasic["valor"].ToString();
                        // A base competence is marked B only while ShowBasicCompetence is true.
                        // Otherwise a competence that is also key falls through to T.
                        if (drCompBasic["basica"].ToString().Equals("True") && ShowBasicCompetence)
                        {
                            myTextbox.BackColor = System.Drawing.Color.FromName("#86C2D3");
                            strSerieComp += "B";
                        }
                        else if (drCompBasic["clave"].ToString().Equals("True"))
                        {
                            myTextbox.BackColor = System.Drawing.Color.FromName("#D2E2E8");
                            strSerieComp += "T";
                        }
                        else
                            strSerieComp += "F";
                        strSerieComp += "#";
                    }
                    else
                        iContador--;
                }
                else
                {
                    // Without a saved profile, every competence is plotted with an empty value and
                    // flag F, giving entries such as "name,,F#".
                    if (iContador == 1)
                        strSerieComp = strSerieComp + strTipoCompAbrev + "#";
                    strSerieComp = strSerieComp + drComp["nombre"].ToString() + ",";
                    strSerieComp += ",";

                    myTextbox.Text = "";
                    strSerieComp += "F#";
                }

                celda3.Controls.Add(myTextbox);

                tbTOGGLE = new TextBox();
                tbTOGGLE.ID = "tb_toggle_" + strTipoCompAbrev + "_" + index.ToString();
                // The hidden toggle box holds "B" for base and "C" for key, and is left empty
                // otherwise. The average calculation counts items whose toggle holds "C".
                if (this.cb_Basado.Checked)
                {
                    if (drCompBasic != null)
                        if (drCompBasic["basica"].ToString().Equals("True") && ShowBasicCompetence)
                            tbTOGGLE.Text = "B";
                        else if (drCompBasic["clave"].ToString().Equals("True"))
                            tbTOGGLE.Text = "C";
                }

                tbTOGGLE.Width = 0;
                tbTOGGLE.Height = 0;
                tbTOGGLE.CssClass = "hidden-object";
                celda3.Controls.Add(tbTOGGLE);

                renglon.Cells.Add(celda3);

                celda4 = new HtmlTableCell();
                celda4.InnerHtml = "&nbsp;";
                celda2p2 = new HtmlTableCell();
                celda2p2.InnerHtml = "&nbsp;";
                celda3p2 = new HtmlTableCell();
                celda3p2.InnerHtml = "&nbsp;";

                tbBASICA = new TextBox();
                // These three read-only boxes are the comparison columns c1 to c3. They start
                // hidden and use the "tb_" + abbreviation + "_c" + slot + "_" + index pattern that
                // addComparePsycometricProfile looks up.
                tbBASICA.ID = "tb_" + strTipoCompAbrev + "_c1_" + index.ToString();
                tbBASICA.Width = 20;
                tbBASICA.ReadOnly = true;
                tbBASICA.Attributes.Add("style", "visibility:hidden");
                celda4.Controls.Add(tbBASICA);
                renglon.Cells.Add(celda4);

                tb2 = new TextBox();
                tb2.ID = "tb_" + strTipoCompAbrev + "_c2_" + index.ToString();
                tb2.Width = 20;
                tb2.ReadOnly = true;
                tb2.Attributes.Add("style", "visibility:hidden");
                celda2p2.Controls.Add(tb2);
                renglon.Cells.Add(celda2p2);

                tb3 = new TextBox();
                tb3.ID = "tb_" + strTipoCompAbrev + "_c3_" + index.ToString();
                tb3.Width = 20;
                tb3.ReadOnly = true;
                tb3.Attributes.Add("style", "visibility:hidden");
                celda3p2.Controls.Add(tb3);
                renglon.Cells.Add(celda3p2);

                tabla.Rows.Add(renglon);
            }

            // A final row holds the descriptor label for the type. It spans 8 columns and is
            // hidden unless bMostrarDescriptores is set.
            rengloncitoDescriptores = new HtmlTableRow();
            celdaDescriptores = new HtmlTableCell();
            lblDescriptores = new Label();
            lblDescriptores.ID = "tb_descriptores_" + strTipoCompAbrev;
            lblDescriptores.Width = 395;
            if (!bMostrarDescriptores)
            {
                lblDescriptores.CssClass = "hidden-object";
                lblDescriptores.Attributes.Add("style", "display:none");
            }
            celdaDescriptores.Controls.Add(lblDescriptores);
            celdaDescriptores.Attributes.Add("class", "label-container-border");
            celdaDescriptores.ColSpan = 8;
            rengloncitoDescriptores.Cells.Add(celdaDescriptores);
            tabla.Rows.Add(rengloncitoDescriptores);
            return tabla;
        }

        /// <summary>
        /// Creates the 3D cylinder bar chart and a refresh button for one type, inside a
        /// conditional UpdatePanel. Points are added later by CreateCompetenceChartFirstTime, which
        /// finds the chart as "chart_" + abbreviation and the panel as "up_chart_" + abbreviation.
        /// </summary>
        private Panel GenerateCompetencesChart(string strTipoCompAbrev, string strIdTipoComp)
        {
            Chart chartPerfilOLINT = new Chart();
            chartPerfilOLINT.ID = "chart_" + strTipoCompAbrev;
            chartPerfilOLINT.RenderType = RenderType.ImageTag;
            // Rendered as an image tag whose image is served through the chart HTTP handler, so
            // that handler must be registered for the image to load.
            chartPerfilOLINT.ImageStorageMode = ImageStorageMode.UseHttpHandler;
            ChartArea area = new ChartArea();
            area.BackColor = System.Drawing.Color.Transparent;

            // The Y axis is fixed from 0 to 5 in steps of 1, so competence values outside that
            // range are drawn past the axis limits.
            area.AxisY.Minimum = 0;
            area.AxisY.Maximum = 5;
            area.AxisY.Interval = 1;
            area.AxisY.MajorGrid.LineColor = System.Drawing.Color.Transparent;
            area.AxisX.MajorGrid.LineColor = System.Drawing.Color.Transparent;
            area.AxisX.Interval = 1;
            area.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.None;
            area.Area3DStyle.Enable3D = true;
            area.Area3DStyle.LightStyle = LightStyle.Realistic;
            area.Area3DStyle.Inclination = 0;
            area.Area3DStyle.Rotation = 0;
            area.Area3DStyle.Perspective = 0;

            //Add AsxisX and AsxisY
            chartPerfilOLINT.ChartAreas.Add(area);
            //Add Series
            Series serie = new Series();
            serie.Name = "Perfil";
            serie.Color = System.Drawing.Color.LightBlue;
            chartPerfilOLINT.Series.Add(serie);
            //Style series
            serie.ChartType = SeriesChartType.Bar;
            serie.CustomProperties = "DrawingStyle=Cylinder";//drawingStyle is only supported by Bar and Column chart types
            chartPerfilOLINT.Series[0]["PointWidth"] = "0.5";
            chartPerfilOLINT.Series[0]["BarLabelStyle"] = "Outside";

            chartPerfilOLINT.Height = 410;
            chartPerfilOLINT.Width = 500;


            Button cBtn = new Button();
            cBtn.ID = "lnk_refreshChart_" + strTipoCompAbrev;
            cBtn.Width = 140;
            cBtn.Height = 30;
            cBtn.CausesValidation = false;
            cBtn.CssClass = "ui-button ui-widget ui-state-default ui-corner-all";
            // The Click handler is attached to a button created at runtime. ASP.NET raises the
            // event only if the button is recreated with the same ID on the postback.
            cBtn.Click += new EventHandler(this.btn_refreshCompetenceChart_Click);
            cBtn.CausesValidation = false;
            cBtn.Text = "Actualizar Gráfica";
            // The refresh button starts disabled, so it cannot post back until something else
            // enables it.
            cBtn.Enabled = false;

            //UpdatePanel that renders the controls
            UpdatePanel up = new UpdatePanel();
            up.ID = "up_chart_" + strTipoCompAbrev;
            // In Conditional mode, the panel re-renders in a partial postback only when Update is
            // called, as CreateCompetenceChartFirstTime does.
            up.UpdateMode = UpdatePanelUpdateMode.Conditional;
            up.ContentTemplateContainer.Controls.Add(chartPerfilOLINT);
            up.ContentTemplateContainer.Controls.Add(cBtn);

            Panel pnlGeneral = new Panel();
            pnlGeneral.Controls.Add(up);

            return pnlGeneral;
        }

        /// <summary>
        /// Adds two rows to tableCompetenceProfile for each competence type: a header panel and a
        /// collapsed content panel holding the table and the chart. dtComp is reloaded for each
        /// type before the helpers read it. strSerieComp fills up as a side effect of this method.
        /// </summary>
        private void GenerateCompetencesControls()
        {
            HtmlTableRow renglon = new HtmlTableRow();
            HtmlTableCell celda;
            Panel pnl;
            string strIdTipoComp, strTipoComp, strTipoCompAbrev;
            // If SearchCompetencesVariables is not assigned, dtComp keeps the previous type's
            // rows, and those rows are reused for this type.
            foreach (DataRow dr in dtTipos.Rows)
            {
                strIdTipoComp = dr["id_tipo_competencia"].ToString();
                strTipoComp = dr["tipo_competencia"].ToString();
                strTipoCompAbrev = dr["abreviatura"].ToString();
                //*Get Competences
                if (this.SearchCompetencesVariables != null)
                    dtComp = this.SearchCompetencesVariables.Invoke(Int32.Parse(strIdTipoComp));
                //anadir competencia

                pnl = new Panel();
                // Panel IDs follow "pnl_" + abbreviation + "_header" / "_content", the same
                // pattern checkPsycometricPanelStatus uses to reopen psychometric panels.
                pnl.ID = "pnl_" + strTipoCompAbrev + "_header";
                pnl.Height = 25;
                pnl.BackColor = System.Drawing.Color.FromName("#86c2d3");
                pnl.CssClass = "collapsePanelHeader";
                pnl.Controls.Add(GenerateCompetencesHTMLHeaders(strTipoComp, strTipoCompAbrev, dtComp.Rows.Count));
                renglon = new HtmlTableRow();

                celda = new HtmlTableCell();
                celda.Controls.Add(pnl);
                renglon.Cells.Add(celda);

                tableCompetenceProfile.Rows.Add(renglon);

                //Competences
                pnl = new Panel();
                pnl.ID = "pnl_" + strTipoCompAbrev + "_content";
                pnl.CssClass = "collapsePanel";
                // The content panel starts with a height of 0, which is the collapsed state that
                // the header's click handler toggles.
                pnl.Height = 0;
                pnl.Controls.Add(GenerateCompetencesHTMLContainer(strTipoCompAbrev, strIdTipoComp));
                pnl.Controls.Add(GenerateCompetencesChart(strTipoCompAbrev, strIdTipoComp));

                celda = new HtmlTableCell();
                celda.Controls.Add(pnl);

                renglon = new HtmlTableRow();
                renglon.Cells.Add(celda);
                tableCompetenceProfile.Rows.Add(renglon);
            }
        }

        /// <summary>
        /// Plots the chart data in strSerieComp. Type segments are separated by '|', entries within
        /// a segment by '#', and the fields of each entry by ','. Field 0 of a segment is the
        /// abbreviation used to find the chart and its UpdatePanel. Each chart and panel must
        /// already exist from GenerateCompetencesControls.
        /// </summary>
        private void CreateCompetenceChartFirstTime(string strSerie)
        {
            string strTipoComp = strSerie;

            /*
            2.1 Separate each one of the competence types
            2.2 browse the first element (the competence type) and get the Chart control
            2.3 foreach competence separate the name and the value -> charts.Series.Points.Add(string XValue, double yValue);
            */
            String[] strTipos, strFinalTipo;
            int r;
            String[] varComp;
            Chart newChart;
            int pointIndex;
            int p;
            UpdatePanel up;
            char[] delimiter;
            delimiter = new char[1];
            delimiter[0] = '|';
            // Splitting on '|' turns a leading or empty segment into an empty abbreviation, and
            // then FindControl looks for "chart_" and finds nothing.
            strTipos = strTipoComp.Split(delimiter);//2.1

            for (r = 0; r < strTipos.Length; r++)
            {
                delimiter = new char[1];
                delimiter[0] = '#';
                strFinalTipo = strTipos[r].Split(delimiter);//2.1

                // The cast assumes the chart exists. A segment whose abbreviation has no chart
                // leaves newChart null, and the next line throws.
                newChart = (Chart)tableCompetenceProfile.FindControl("chart_" + strFinalTipo[0].ToString());//2.2
                newChart.RenderType = RenderType.ImageTag;//2.2
                newChart.ImageStorageMode = ImageStorageMode.UseHttpHandler;//2.2

                pointIndex = 0;
                // Points are added from the last entry to the first, and index 0 (the
                // abbreviation) is skipped. pointIndex therefore always points at the point just
                // added.
                for (p = (strFinalTipo.Length - 1); p > 0; p--) //2.3
                {
                    delimiter = new char[1];
                    delimiter[0] = ',';
                    varComp = strFinalTipo[p].Split(delimiter);   //2.3
                    // Every entry needs three fields. The Y value is passed as text, and the chart
                    // converts it to a number. An entry such as "name,,F" has an empty value.
                    newChart.Series[0].Points.AddXY(varComp[0], varComp[1]);//2.3
                    // For example, "AB#x,4,T#y,3,F" first adds y with value 3 at index 0, then x
                    // with value 4 at index 1, and x gets a blue diamond. A B entry also gets a
                    // blue diamond when base competences are hidden, and a crimson one otherwise.
                    if (varComp[2].ToString().Equals("T") || (varComp[2].ToString().Equals("B") && !ShowBasicCompetence))
                    {
                        newChart.Series[0].Points[pointIndex].MarkerStyle = MarkerStyle.Diamond;
                        newChart.Series[0].Points[pointIndex].MarkerSize = 10;
                        newChart.Series[0].Points[pointIndex].MarkerColor = Color.Blue;
                    }
                    else if (varComp[2].ToString().Equals("B"))
                    {
                        newChart.Series[0].Points[pointIndex].MarkerStyle = MarkerStyle.Diamond;
                        newChart.Series[0].Points[pointIndex].MarkerSize = 10;
                        newChart.Series[0].Points[pointIndex].MarkerColor = Color.Crimson;
                    }
                    pointIndex++;
                }

                // Each chart's conditional UpdatePanel is updated so the newly added points are
                // sent to the browser.
                up = (UpdatePanel)tableCompetenceProfile.FindControl("up_chart_" + strFinalTipo[0].ToString());
                up.Update();
            }
        }
    }
}
