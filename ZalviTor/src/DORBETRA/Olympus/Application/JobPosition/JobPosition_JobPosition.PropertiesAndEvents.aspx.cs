/*
 * Code-behind members for a job-position page that implements IJobPositionView: properties read
 * and write form controls and hidden fields, so values survive postbacks, and parse them with
 * defaults when a field is empty. The Bind methods fill the drop-down, grid and form from
 * DataTables. Click handlers redraw psychometric and competence charts from delimited strings in
 * hidden fields, manage comparison columns and the job-position search modal, and run the save
 * flow. Saving and cancelling pass control out through view events such as
 * ValidateExistingPosition, UpdateJobPosition and DeleteUpdProfileTmp, then redirect back to
 * JobPosition.aspx with status flags in the query string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Web.UI.DataVisualization.Charting;

using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using DORBETRA.Olympus.Application.Utils;

using AjaxControlToolkit;
using System.Web.Services;
using System.Web.Script.Serialization;

namespace DORBETRA.Olympus.Application.JobPosition

{
    public partial class JobPosition_JobPosition : BasePage, IJobPositionView
    {
        #region Properties
        /// <summary>
        /// The position id lives in a hidden field so it survives postbacks; an empty field reads
        /// as 0, which the save handler treats as a new position.
        /// </summary>
        public int JobPositionID
        {
            get
            {
                // A non-numeric value here makes int.Parse throw; only the setter and the client
                // page write this field.
                if (hdfJobPositionID.Value.Length == 0)
                    return 0;
                else
                    return int.Parse(hdfJobPositionID.Value);
            }
            set
            {
                hdfJobPositionID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Id of the temporary profile record; 0 when the field is empty. The save and cancel
        /// handlers use a value above 0 to take the temporary-record path.
        /// </summary>
        public int JobPositionTmpId
        {
            get
            {
                if (hdfJobPositionTmpId.Value.Length == 0)
                    return 0;
                else
                    return int.Parse(hdfJobPositionTmpId.Value);
            }
            set
            {
                hdfJobPositionTmpId.Value = value.ToString();
            }
        }

        /// <summary>
        /// Unlike the hidden-field properties there is no default: the drop-down's selected value
        /// must parse as an int. Setting a value that has no item makes SelectedValue throw.
        /// </summary>
        public int OrganizationalLevelID
        {
            get
            {
                return int.Parse(ddlOrganizationalLevel.SelectedValue);
            }
            set
            {
                ddlOrganizationalLevel.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Status defaults to 1, not 0, when the hidden field is empty.
        /// </summary>
        public int JobPositionStatusID
        {
            get
            {
                if (hdfJobPositionStatusID.Value.Equals(string.Empty))
                    return 1;
                else
                    return int.Parse(hdfJobPositionStatusID.Value);
            }
            set
            {
                hdfJobPositionStatusID.Value = value.ToString();
            }
        }

        public int ProfileID
        {
            get
            {
                if (hdfProfileID.Value.Equals(string.Empty))
                    return 0;
                else
                    return int.Parse(hdfProfileID.Value);
            }
            set
            {
                hdfProfileID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Both an empty field and "0" read as null, so 0 is never returned as an element id.
        /// </summary>
        public int? AdministrativeElementID
        {
            get
            {
                if (hdfJP_AdministrativeElementID.Value.Equals(string.Empty) || hdfJP_AdministrativeElementID.Value.Equals("0"))
                    return null;
                else
                    return int.Parse(hdfJP_AdministrativeElementID.Value);
            }
            set
            {
                // Reads value.Value, so assigning null throws InvalidOperationException;
                // BindJobPositionInformation only assigns it when the column is not DBNull.
                hdfJP_AdministrativeElementID.Value = value.Value.ToString();
            }
        }

        /// <summary>
        /// Raw string kept in a hidden field and passed through with no parsing.
        /// </summary>
        public string AdministrativeElements
        {
            get
            {
                return hdfJP_AdministrativesElements.Value;
            }
            set
            {
                hdfJP_AdministrativesElements.Value = value;
            }
        }

        /// <summary>
        /// Text-box properties trim on read but store the assigned value as given.
        /// </summary>
        public string JobPositionName
        {
            get
            {
                return txtJobPositionName.Text.Trim();
            }
            set
            {
                txtJobPositionName.Text = value;
            }
        }

        public string JobPositionCode
        {
            get
            {
                return txtJobPositionCode.Text.Trim();
            }
            set
            {
                txtJobPositionCode.Text = value;
            }
        }

        /// <summary>
        /// Copy of the code as it was loaded, so the save handler can tell whether the user edited
        /// JobPositionCode.
        /// </summary>
        public string HiddenJobPositionCode
        {
            get
            {
                return hdfJobPositionCode.Value;
            }
            set
            {
                hdfJobPositionCode.Value = value;
            }
        }

        public string JobPositionDescription
        {
            get
            {
                return txtJobPositionDescription.Text.Trim();
            }
            set
            {
                txtJobPositionDescription.Text = value;
            }
        }

        /// <summary>
        /// These plain fields are not kept in hidden fields, so their values live only for the
        /// current request and start empty on each postback.
        /// </summary>
        private string strPsychometryProfile;
        private string strCompetencesProfile;
        private string strCleaverQuestionnaire;
        private int companyIDProfileSelected;

        public string StringPsychometryProfile
        {
            get { return strPsychometryProfile; }
            set { strPsychometryProfile = value; }
        }

        public string StringCompetencesProfile
        {
            get { return strCompetencesProfile; }
            set { strCompetencesProfile = value; }
        }

        public string StringCleaverQuestionnaire
        {
            get { return strCleaverQuestionnaire; }
            set { strCleaverQuestionnaire = value; }
        }

        public int SelectedProfileCompanyId
        {
            get { return companyIDProfileSelected; }
            set { companyIDProfileSelected = value; }
        }

        /// <summary>
        /// Empty reads as false; any other text must be "True" or "False" for bool.Parse.
        /// </summary>
        public bool JobPositionGeneric
        {
            get
            {
                if (hdfJobPositionGeneric.Value.Equals(string.Empty))
                    return false;
                else
                    return bool.Parse(hdfJobPositionGeneric.Value);
            }
            set
            {
                hdfJobPositionGeneric.Value = value.ToString();
            }
        }

        /// <summary>
        /// Read from the company configuration on every access, with no default: the parameter must
        /// exist and hold "True" or "False".
        /// </summary>
        public bool UseAutomaticCode
        {
            get
            {
                return bool.Parse(CurrentCompanyConfiguration.ConfigurationParameters["Codigo_Puesto_automatico"].ToString());
            }
        }

        public bool AllLevels
        {
            get
            {
                return chkAllLevels.Checked;
            }
        }

        /// <summary>
        /// Unlike the other flags, an empty field defaults to true, so the psychometric panel shows
        /// until something sets it to false.
        /// </summary>
        public bool ShowPsiPanel
        {
            get
            {
                if (hdnShowPsiPanel.Value.Equals(string.Empty))
                    return true;
                else
                    return bool.Parse(hdnShowPsiPanel.Value);
            }
            set
            {
                hdnShowPsiPanel.Value = value.ToString();
            }
        }

        public bool ForConsultancy
        {
            get
            {
                if (hdnForConsultancy.Value.Equals(string.Empty))
                    return false;
                else
                    return bool.Parse(hdnForConsultancy.Value);
            }
            set
            {
                hdnForConsultancy.Value = value.ToString();
            }
        }

        #endregion

        #region JobPositionView Members

        /// <summary>
        /// Rewrites each row's pruebasBateria column in place from comma-separated test codes to
        /// test names before binding, so both the drop-down and the grid show names.
        /// </summary>
        public void BindOrganizationalLevels(DataTable data)
        {
            string testNames = "";
            string[] testCodes;

            foreach (DataRow row in data.Rows)
            {
                testNames = "";
                // Split always returns at least one element, so each row gets at least one name
                // and one ", " separator.
                testCodes = row["pruebasBateria"].ToString().Split(',');

                foreach (string testCode in testCodes)
                    testNames = testNames + UIUtils.GetTestNameByCode(testCode) + ", ";

                // Drops the trailing ", "; for codes "A,B" with names "Alpha" and "Beta" the text
                // built is "Alpha, Beta, " and becomes "Alpha, Beta".
                if (testNames.Length > 0)
                    testNames = testNames.Substring(0, testNames.Length - 2);

                row["pruebasBateria"] = testNames;
            }

            ddlOrganizationalLevel.DataSource = data;
            ddlOrganizationalLevel.DataMember = data.ToString();
            // Captured before DataBind, so it holds the selection from before this rebind.
            hf_SelectedOrgLevel.Value = ddlOrganizationalLevel.SelectedValue;

            // The visible text comes from nombreConConfig or nombre depending on ShowCompetences;
            // the value is always id_nivel_organizacional.
            if (ShowCompetences)
                ddlOrganizationalLevel.DataTextField = data.Columns["nombreConConfig"].ToString();
            else
                ddlOrganizationalLevel.DataTextField = data.Columns["nombre"].ToString();

            ddlOrganizationalLevel.DataValueField = data.Columns["id_nivel_organizacional"].ToString();
            ddlOrganizationalLevel.DataBind();
            // Called after DataBind so the default item is not wiped out by the binding.
            CreateDefaultItem(ddlOrganizationalLevel);

            dtgOrganizationalLevels.DataSource = data;
            dtgOrganizationalLevels.DataMember = data.ToString();
            dtgOrganizationalLevels.DataBind();
        }

        /// <summary>
        /// Loads the form from the first row only; an empty table makes Rows[0] throw.
        /// </summary>
        public void BindJobPositionInformation(DataTable data)
        {
            // A null id disables saving and resets the id to 0; any other value enables saving and
            // copies the row into the form.
            if (data.Rows[0]["id_puesto"] == null)
            {
                btnSaveJobPosition.Enabled = false;
                JobPositionID = 0;
            }
            else
            {
                btnSaveJobPosition.Enabled = true;

                // Nullable columns are skipped when DBNull, so their hidden fields keep whatever
                // value they already held.
                if (data.Rows[0]["id_puesto"] != DBNull.Value)
                    JobPositionID = int.Parse(data.Rows[0]["id_puesto"].ToString());

                if (data.Rows[0]["id_perfil"] != DBNull.Value)
                    ProfileID = int.Parse(data.Rows[0]["id_perfil"].ToString());

                if (data.Rows[0]["id_estatus_puesto"] != DBNull.Value)
                    JobPositionStatusID = int.Parse(data.Rows[0]["id_estatus_puesto"].ToString());

                OrganizationalLevelID = int.Parse(data.Rows[0]["id_nivel_organizacional"].ToString());
                JobPositionGeneric = bool.Parse(data.Rows[0]["bit_generico"].ToString());
                JobPositionCode = data.Rows[0]["codigo"].ToString();
                // Records the loaded code so a later save only re-checks code uniqueness if the
                // user changed it.
                HiddenJobPositionCode = JobPositionCode;

                if (data.Rows[0]["id_elemento_ua"] != DBNull.Value)
                    AdministrativeElementID = int.Parse(data.Rows[0]["id_elemento_ua"].ToString());

                JobPositionDescription = data.Rows[0]["descripcion"].ToString();
                JobPositionName = data.Rows[0]["nombre"].ToString();
                ddlSegment.SelectedValue = data.Rows[0]["id_segmento"].ToString();

                // With automatic codes the code box is locked, its required-field validator is
                // turned off so the page can still validate, and the box shows the placeholder
                // text "Automático".
                if (UseAutomaticCode)
                {
                    txtJobPositionCode.Enabled = false;
                    txtJobPositionCode.Text = string.Empty;
                    rfvJobPositionCode.Enabled = false;
                    txtJobPositionCode.Text = "Automático";
                }

                // Creator company and last updater are shown only on the central corporate schema
                // and only for an existing or temporary position.
                if (CurrentCompanyConfiguration.SchemaCentralCorp && (JobPositionTmpId > 0 || JobPositionID > 0))
                {
                    lblCompanyOwner.Text = data.Rows[0]["empresa_crea"].ToString();
                    lblPersonUpd.Text = data.Rows[0]["persona_actualiza"].ToString();
                }
            }
        }

        /// <summary>
        /// Wires each answer input in a questionnaire repeater row to call the client function
        /// cuestionario_text_changed with that row's question id on every key release.
        /// </summary>
        public void Item_DataBind(object source, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem ||
                e.Item.ItemType == ListItemType.Item)
            {
                HtmlInputText cuestionario_id_pregunta = (HtmlInputText)e.Item.FindControl("cuestionario_id_pregunta");
                HtmlInputText tb_cuestionario_resp = (HtmlInputText)e.Item.FindControl("tb_cuestionario_resp");

                // Only the question-id control is checked for null; the answer input is assumed to
                // be present whenever it is.
                if (cuestionario_id_pregunta != null) tb_cuestionario_resp.Attributes.Add("onkeyup", "cuestionario_text_changed('" + cuestionario_id_pregunta.Value + "');");
            }
        }

        /// <summary>
        /// Redraws one psychometric chart from hf_Chart, formatted as
        /// "abbreviation#label,score,flag#...". The abbreviation picks both the chart "chart_X" and
        /// its update panel "up_chart_X".
        /// </summary>
        protected void btn_refreshPsycometricChart_Click(object sender, EventArgs e)
        {
            string hf = hf_Chart.Value;
            string[] chartEntries = hf.Split('#');

            string percentilesCleaver = hf_PercentilesCleaver.Value;

            Chart grafica = (Chart)this.tablePsycometricProfile.FindControl("chart_" + chartEntries[0].ToString());
            grafica.Series[0].Points.Clear();

            // The P12 chart expects four parameter entries after the abbreviation and plots them
            // in eight slots, with values at odd slots and gaps at even slots.
            if (chartEntries[0].Equals(AbreviaturaPrueba.P12.ToString()))
            {
                List<double?> data = new List<double?>();
                List<double?> realValues = new List<double?>();
                List<string> axisLabels = new List<string>() { "", "", "", "", "", "", "", "" };
                bool[] puntosMallados = new bool[8];


                axisLabels[0] = "";
                // Labels use entries 2, 3, 4 and then 1, so the first parameter is drawn in the
                // last odd slot.
                axisLabels[1] = chartEntries[2].Split(',')[0];
                axisLabels[2] = "";
                axisLabels[3] = chartEntries[3].Split(',')[0];
                axisLabels[4] = "";
                axisLabels[5] = chartEntries[4].Split(',')[0];
                axisLabels[6] = "";
                axisLabels[7] = chartEntries[1].Split(',')[0];

                puntosMallados[1] = chartEntries[2].Split(',')[2] == "T" ? true : false;
                puntosMallados[3] = chartEntries[3].Split(',')[2] == "T" ? true : false;
                puntosMallados[5] = chartEntries[4].Split(',')[2] == "T" ? true : false;
                puntosMallados[7] = chartEntries[1].Split(',')[2] == "T" ? true : false;

                // Builds [null, v1, null, v2, null, v3, null, v4]: a leading gap, then each value
                // followed by a gap except the last; an empty score becomes null too.
                data.Add(null);
                for (int i = 1; i < chartEntries.Length; i++)
                {
                    string[] entryFields = chartEntries[i].Split(',');
                    if (entryFields[1].Equals(string.Empty))
                        data.Add(null);
                    else
                        data.Add(double.Parse(entryFields[1]));

                    if (i != chartEntries.Length - 1 && i < chartEntries.Length)
                        data.Add(null);
                }

                // Rotates the odd slots to match the labels: slots 1, 3, 5, 7 end up holding v2,
                // v3, v4, v1.
                double? a = data[1];
                data[1] = data[3];
                data[3] = data[5];
                data[5] = data[7];
                data[7] = a;

                // realValues is copied before the gaps are filled, so series 2 keeps the real values
                // with empty points while series 0 gets the interpolated line.
                foreach (double? item in data)
                    realValues.Add(item);

                // Each gap gets a value from UIUtils.GetLifoChartMissingValue using its
                // neighbours, wrapping around, so slot 0 uses slots 7 and 1. The loop runs left to
                // right, so a gap filled earlier can serve as the previous neighbour of the next
                // gap.
                for (int i = 0; i < data.Count; i++)
                {
                    var n = data[i];
                    if (!n.HasValue)
                    {
                        int previousSlot = ((i - 1) < 0) ? (data.Count - 1) : (i - 1);
                        int nextSlot = ((i + 1) > (data.Count - 1)) ? 0 : (i + 1);
                        data[i] = UIUtils.GetLifoChartMissingValue(data[previousSlot], data[nextSlot]);
                    }
                }

                grafica.Series[0].Points.DataBindXY(axisLabels, data);
                // Series 1 gets four zero points with blank labels.
                grafica.Series[1].Points.DataBindXY(new List<string>() { "", "", "", "" }, new List<double>() { 0, 0, 0, 0 });
                grafica.Series[2].Points.DataBindXY(new List<string>() { "", "", "", "", "", "", "", "" }, realValues);
                grafica.ChartAreas[1].AxisY.LineWidth = 3;

                // Squares mark key parameters only on series 2 points that are not empty, and only
                // at odd slots, the only ones puntosMallados sets.
                for (int i = 0; i < grafica.Series[2].Points.Count; i++)
                {
                    if (grafica.Series[2].Points[i].IsEmpty == false)
                    {
                        if (puntosMallados[i])
                        {
                            grafica.Series[2].Points[i].MarkerStyle = MarkerStyle.Square;
                            grafica.Series[2].Points[i].MarkerSize = 10;
                            grafica.Series[2].Points[i].MarkerColor = System.Drawing.Color.Blue;
                        }
                    }
                }
            }
            else
            {
                // Other tests add one point per parameter. For P1 the score is first mapped
                // through the percentile control points; for any other test the label and score
                // strings are added as given.
                for (int i = 1; i < chartEntries.Length; i++)
                {
                    string[] entryFields = chartEntries[i].Split(',');
                    int puntosAntes = grafica.Series[0].Points.Count;
                    if (chartEntries[0].ToString().Equals(AbreviaturaPrueba.P1.ToString()))
                    {
                        // hf_PercentilesCleaver holds control points as "y,x|y,x|...", where y is
                        // compared with the score and x is the value plotted.
                        string[] puntosControl = percentilesCleaver.Split('|');
                        double x1 = 0;
                        double y2 = 0;
                        for (int a = 0; a < puntosControl.Length; a++)
                        {
                            string[] puntosControls = puntosControl[a].ToString().Split(',');
                            if (!entryFields[1].ToString().Equals(""))
                            {
                                y2 = double.Parse(entryFields[1].ToString());
                                double x2 = double.Parse(puntosControls[1].ToString());
                                double y1 = double.Parse(puntosControls[0].ToString());
                                // Scans the percentile table for the first control point whose
                                // first field reaches the score; a score of exactly 1 needs a
                                // strictly greater point. The point before it is read at a - 1;
                                // the first control point is never a match, so a - 1 is never -1.
                                if (a > 0 && (y1 >= y2 && y2 != 1 || y1 > y2))
                                {
                                    double x0 = double.Parse(puntosControl[a - 1].ToString().Split(',')[1].ToString());
                                    double y0 = double.Parse(puntosControl[a - 1].ToString().Split(',')[0].ToString());

                                    // Linear interpolation between the previous and matching
                                    // control points. With points "10,20|30,40" and score 20: M =
                                    // (30-10)/(40-20) = 1, O = 30-1*40 = -10, x1 = (20+10)/1 = 30.
                                    double M = (y1 - y0) / (x2 - x0);
                                    double O = y1 - M * x2;
                                    x1 = (y2 - O) / M;
                                    grafica.Series[0].Points.AddXY(entryFields[0], x1);

                                    break;
                                }
                            }
                            else
                            {
                                // An empty score adds one zero point and leaves the inner loop.
                                grafica.Series[0].Points.AddXY(entryFields[0], 0);
                                break;
                            }
                        }
                    }
                    else
                    {
                        grafica.Series[0].Points.AddXY(entryFields[0], entryFields[1]);
                    }

                    // The third field of each parameter is "T" for a key variable, which gets a
                    // blue diamond marker on the point it added, if it added one.
                    if (entryFields[2].ToString().Equals("T") && grafica.Series[0].Points.Count > puntosAntes)
                    {
                        grafica.Series[0].Points[puntosAntes].MarkerStyle = MarkerStyle.Diamond;
                        grafica.Series[0].Points[puntosAntes].MarkerSize = 10;
                        grafica.Series[0].Points[puntosAntes].MarkerColor = System.Drawing.Color.Blue;
                    }
                }
            }

            // The panel is looked up by the same abbreviation, so a chart without a matching
            // "up_chart_" panel makes the Update call fail.
            UpdatePanel up = (UpdatePanel)this.tablePsycometricProfile.FindControl("up_chart_" + chartEntries[0].ToString());

            // PrintKeyVariables runs before the panel refresh, so whatever it changes is part of
            // the same partial update.
            PrintKeyVariables();

            up.Update();

            // When hf_Graficas is "1" the client is told to redraw its charts for the sender's
            // CommandArgument; the sender must be a Button for this cast.
            if (hf_Graficas.Value.Equals("1"))
                ScriptManager.RegisterStartupScript(this, this.GetType(), "AG", "Actualiza_Graficas('" + ((Button)sender).CommandArgument + "');", true);
        }

        /// <summary>
        /// Records the clicked classic-profile link's ID in hf_ClasicoSeleccionado, highlights the
        /// link, then loads that profile through GetClassicProfile.
        /// </summary>
        protected void btnSelectClasicProfile_Click(object sender, EventArgs e)
        {
            LinkButton boton = new LinkButton();
            boton = (LinkButton)sender;
            hf_ClasicoSeleccionado.Value = boton.ID;
            boton.ForeColor = System.Drawing.Color.Black;
            boton.Font.Bold = true;
            GetClassicProfile();
        }

        /// <summary>
        /// Sets the flag that tells btnCancelHeadJobPosition_Click to add the chosen position as a
        /// competence comparison once the search modal closes.
        /// </summary>
        protected void btn_addCompetenceProfile_click(object sender, EventArgs e)
        {
            hf_addCompetence.Value = "T";
            modHeadJobPosition.Show();
        }

        /// <summary>
        /// Clears one comparison column, numbered by hf_Comparativo ("1" to "3"), across every
        /// competence table listed in hf_TiposComp.
        /// </summary>
        protected void btn_remove_CompetenceCompare_Click(object sender, EventArgs e)
        {
            string hf = hf_Comparativo.Value;
            int numEvaluados = 0;
            string prefijo = "";
            // Each "#" entry of hf_TiposComp has "|" fields; field 2 is the table prefix and field
            // 3 is the number of evaluated competences. An empty hidden field yields one empty
            // entry, so nothing is cleared and no panel refreshes.
            string[] allCompetences = hf_TiposComp.Value.Split('#');

            if (!string.IsNullOrEmpty(allCompetences[0].ToString()))
            {
                for (int z = 0; z < allCompetences.Length; z++)
                {
                    string[] paramsCompetences = allCompetences[z].Split('|');
                    numEvaluados = int.Parse(paramsCompetences[3].ToString());
                    prefijo = paramsCompetences[2].ToString();

                    HtmlTable tablaCompetencia = (HtmlTable)this.tableCompetenceProfile.FindControl("tabla_" + prefijo);

                    for (int i = 1; i <= numEvaluados; i++)
                    {
                        // Text boxes are named "tb_{prefix}_c{column}_{n}", so column "2" in table
                        // "abc" clears tb_abc_c2_1 up to tb_abc_c2_{count}.
                        TextBox txt = (TextBox)tablaCompetencia.FindControl("tb_" + prefijo + "_c" + hf + "_" + i.ToString());
                        txt.Text = "";
                        txt.CssClass = "regular-textbox";
                        txt.Attributes.Add("style", "visibility:hidden");
                    }

                    // Resets that column's label and buttons so only "add" is shown again; a
                    // column number other than 1, 2 or 3 changes no buttons. The switch runs once
                    // per competence type, with the same result each time.
                    switch (hf)
                    {
                        case "1":
                            lbl_comparativoComp1.Text = "";
                            btn_add_ComparativoComp1.Attributes.Add("style", "display:block");
                            btn_copy_ComparativoComp1.Attributes.Add("style", "display:none");
                            btn_remove_ComparativoComp1.Attributes.Add("style", "display:none");
                            break;
                        case "2":
                            lbl_comparativoComp2.Text = "";
                            btn_add_ComparativoComp2.Attributes.Add("style", "display:block");
                            btn_copy_ComparativoComp2.Attributes.Add("style", "display:none");
                            btn_remove_ComparativoComp2.Attributes.Add("style", "display:none");
                            break;
                        case "3":
                            lbl_comparativoComp3.Text = "";
                            btn_add_ComparativoComp3.Attributes.Add("style", "display:block");
                            btn_copy_ComparativoComp3.Attributes.Add("style", "display:none");
                            btn_remove_ComparativoComp3.Attributes.Add("style", "display:none");
                            break;
                    }
                }
                up_opciones.Update();
                upCompetenceProfile.Update();
            }
        }
        /// <summary>
        /// Redraws one competence chart from hf_Chart in the same
        /// "abbreviation#label,score,flag#..." format, then always hides modalMessage.
        /// </summary>
        private void btn_refreshCompetenceChart_Click(object sender, EventArgs e)
        {
            string hf = hf_Chart.Value;
            string[] params1 = hf.Split('#');

            Chart grafica = (Chart)this.tableCompetenceProfile.FindControl("chart_" + params1[0].ToString());

            // A chart with no series is left untouched, but the modal is still hidden.
            if (grafica.Series.Count > 0)
            {
                grafica.Series[0].Points.Clear();

                for (int i = 1; i < params1.Length; i++)
                {
                    string[] params2 = params1[i].Split(',');
                    // Points are added after a Clear, so the point for entry i sits at index i -
                    // 1.
                    grafica.Series[0].Points.AddXY(params2[0], params2[1]);

                    // "T" always gets a blue diamond; "B" gets blue when basic competences are
                    // hidden and crimson when they are shown; any other flag gets no marker.
                    if (params2[2].ToString().Equals("T") || (params2[2].ToString().Equals("B") && !ShowBasicCompetence))
                    {
                        grafica.Series[0].Points[i - 1].MarkerStyle = MarkerStyle.Diamond;
                        grafica.Series[0].Points[i - 1].MarkerSize = 10;
                        grafica.Series[0].Points[i - 1].MarkerColor = System.Drawing.Color.Blue;
                    }
                    else if (params2[2].ToString().Equals("B"))
                    {
                        grafica.Series[0].Points[i - 1].MarkerStyle = MarkerStyle.Diamond;
                        grafica.Series[0].Points[i - 1].MarkerSize = 10;
                        grafica.Series[0].Points[i - 1].MarkerColor = System.Drawing.Color.Crimson;
                    }
                }

                UpdatePanel up = (UpdatePanel)this.tableCompetenceProfile.FindControl("up_chart_" + params1[0].ToString());
                up.Update();
            }
            modalMessage.Hide();
        }

        /// <summary>
        /// Raises SearchLevels, if any handler is attached, to reload levels for the new "all
        /// levels" choice.
        /// </summary>
        protected void chkAllLevels_OnCheckedChanged(object sender, EventArgs e)
        {
            if (SearchLevels != null) SearchLevels();
        }

        /// <summary>
        /// Runs when the job-position search modal closes. The pending psychometric or competence
        /// flag decides which comparison to add, and a flag stays "T" if no position was selected.
        /// </summary>
        protected void btnCancelHeadJobPosition_Click(object sender, EventArgs e)
        {
            if (hf_addPsycometric.Value.Equals("T"))
            {
                if (!this.jobPositionSearch.SelectedJobPositionID.Equals(""))
                {
                    addComparePsycometricProfile();
                    hf_addPsycometric.Value = "F";
                }

            }
            else if (hf_addCompetence.Value.Equals("T"))
            {
                if (!this.jobPositionSearch.SelectedJobPositionID.Equals(""))
                {
                    addCompareCompetenceProfile();
                    hf_addCompetence.Value = "F";
                }
            }
            // Key variables are set only when the selected id parses to a number above 0;
            // UIUtils.ParseInt falls back to 0 otherwise.
            if (UIUtils.ParseInt(this.jobPositionSearch.SelectedJobPositionID, 0) > 0)
                SetKeyVariables();
            PrintKeyVariables();
            // The search control is cleared only after its selection has been read above.
            jobPositionSearch.ClearControls();

            modHeadJobPosition.Hide();
            // The client redraws every chart after the modal closes so added comparisons appear.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "rfg", "RefreshAllCharts2();", true);
        }

        #endregion

        #region WebControls Events

        #region Hidden Buttons Events
        //Eventos de los botones ocultos que sirven de sustituto para enviar eventos del lado cliente a lado servidor, y actualizar la información de la página, antes de un PostBack
        protected void btnCancelJobPosition_Click(object sender, EventArgs e)
        {
            // Lets the presenter drop the temporary profile record before leaving; the redirect
            // happens whether or not a handler is attached.
            if (DeleteUpdProfileTmp != null)
            {
                DeleteUpdProfileTmp(JobPositionTmpId);
            }

            Response.Redirect("JobPosition.aspx?CANCELED=1");
        }

        /// <summary>
        /// Save flow: page validation, code uniqueness, position uniqueness, key-variable check,
        /// then the update and a redirect. Each failed step shows its own message and stops.
        /// </summary>
        protected void btnSaveJobPosition_Click(object sender, EventArgs e)
        {
            bool jobPositionCodeExists = false;
            bool jobPositionExists = false;
            // Captured before UpdateJobPosition runs, so it keeps describing the state at
            // submission even if JobPositionID changes during the save.
            bool isAddingNewJobPosition = (JobPositionID == 0) ? true : false;

            if (Page.IsValid)
            {
                if (!UseAutomaticCode)
                {
                    // Code uniqueness is checked only for manual codes, and only for a new
                    // position or one whose code differs from the code loaded into
                    // HiddenJobPositionCode.
                    if (ValidateExistingPosition != null && (isAddingNewJobPosition || !HiddenJobPositionCode.Equals(JobPositionCode)))
                        jobPositionCodeExists = ValidateExistingPosition(true);
                }

                if (!jobPositionCodeExists)
                {
                    // The duplicate-position check with false is made only for new positions.
                    if (ValidateExistingPosition != null && isAddingNewJobPosition)
                        jobPositionExists = ValidateExistingPosition(false);

                    if (!jobPositionExists)
                    {
                        // Profile tables are filled before hasKeyCompetences is read, and the
                        // profile strings are built only after that check passes.
                        FillProfileTables();

                        if (hasKeyCompetences)
                        {
                            BuildStringsProfile();

                            if (UpdateJobPosition != null)
                                UpdateJobPosition();

                            // A saved position with no temporary record reloads the search list
                            // and redirects with its id, the warning fields, SAVED or UPDATED, and
                            // the SH flag.
                            if (JobPositionID > 0 && JobPositionTmpId == 0)
                            {
                                this.jobPositionSearch.ReloadJobPositions();
                                Response.Redirect("JobPosition.aspx?JOBPOSITION_ID=" + JobPositionID
                                    + "&PROFILE_WARNINGS=" + hf_Warnings.Value + "&COMPETENCE_WARNINGS=" + hf_CompetenceWarnings.Value + "&" + ((isAddingNewJobPosition) ? "SAVED" : "UPDATED") + "=1&SH=" + ((ShowPsiPanel) ? "1" : "0"));
                            }
                            else
                            {
                                // With a temporary record, corporative companies get SAVED/UPDATED
                                // and no TID; others get TID plus FORSAVED/FORUPDATED. New
                                // non-corporative with TmpId 7:
                                // "JobPosition.aspx?TID=7&PROFILE_WARNINGS=...&COMPETENCE_WARNINGS=...&FORSAVED=1&SH=1".
                                if (JobPositionTmpId > 0)
                                {
                                    string jobPositionId = (JobPositionID > 0) ? "JOBPOSITION_ID=" + JobPositionID.ToString() + "&" : string.Empty;
                                    string tid = (CurrentCompanyConfiguration.IsCorporative) ? string.Empty : "TID=" + JobPositionTmpId.ToString() + "&";
                                    string savedOrUpdated = (CurrentCompanyConfiguration.IsCorporative) ? isAddingNewJobPosition ? "SAVED" : "UPDATED" : (isAddingNewJobPosition) ? "FORSAVED" : "FORUPDATED";

                                    Response.Redirect("JobPosition.aspx?" + jobPositionId + tid + "PROFILE_WARNINGS=" + hf_Warnings.Value + "&COMPETENCE_WARNINGS=" + hf_CompetenceWarnings.Value + "&" + savedOrUpdated + "=1&SH="
                                        + ((ShowPsiPanel) ? "1" : "0"));
                                }
                                else
                                    ShowMessage("Error al registrar el Puesto.");
                            }
                        }
                        else
                            ShowMessage("Debe seleccionar al menos una variable clave.");

                    }
                    else
                        ShowMessage("El puesto que deseas guardar ya existe.");
                }
                else
                    ShowMessage("El código de puesto que deseas guardar ya existe.");
            }
            else
                ShowMessage("Existen algunos errores en la Alta de Perfil. Verifique la sección de Errores.");
        }
        #endregion

        #region Events of ControlsFromList
        // Metodos que permite assignar atributos a controles en tiempo de ejecucion
        protected void dtlWorkplaces_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Se agregar el evento permitir solo numeros al text box de Puestos Sustituidos de cada puesto//
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Each substituted-workplaces text box gets the client VerifyNumbers key filter;
                // items without the control are skipped.
                TextBox txt = (TextBox)e.Item.FindControl("txtInactiveWorkplaces");

                if (txt != null)
                    txt.Attributes.Add("onkeypress", "return VerifyNumbers(event);");
            }
        }
        #endregion

        #region Events of BindableControls
        /// <summary>
        /// Sets bFromDDL to mark that the level came from the drop-down; nothing else happens in
        /// this handler.
        /// </summary>
        protected void ddlOrganizationalLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            bFromDDL = true;
        }
        #endregion
        #endregion

        #region Eventos no dinamicos
        /// <summary>
        /// Each classic-profile link gets a client onclick that calls selectPerfilClasico with that
        /// row's id_perfil.
        /// </summary>
        protected void rep_perfiles_clasicos_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                LinkButton objBtn = (LinkButton)e.Item.FindControl("btnSelectClasicProfile");
                if (objBtn != null)
                {
                    objBtn.Attributes.Add("onclick", "selectPerfilClasico(" + DataBinder.Eval(e.Item.DataItem, "id_perfil").ToString() + ");");
                }
            }
        }
        #endregion

        #region Eventos Lifo
        /// <summary>
        /// Binds each LIFO question's answer repeater to the rows of dtLifoQuestions for that
        /// question id.
        /// </summary>
        public void repLifoQuestionnaire_ItemDataBound(object source, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Repeater repRespuestas = (Repeater)e.Item.FindControl("repLifoRespuestas");
                HtmlInputText cuestionario_id_pregunta = (HtmlInputText)e.Item.FindControl("cuestionario_id_pregunta");

                // The filter is built from the hidden input's value, which must be a valid id
                // expression for DataTable.Select.
                var query = dtLifoQuestions.Select("id_pregunta = " + cuestionario_id_pregunta.Value);

                // CopyToDataTable throws InvalidOperationException when no rows match, so every
                // question id must have rows in dtLifoQuestions.
                System.Data.DataView view = new DataView(query.CopyToDataTable<DataRow>());
                // With distinct set to false, ToTable only narrows the columns; rows are not
                // deduplicated.
                DataTable distinctValues = view.ToTable(false, "id_pregunta", "letra", "respuesta", "valorchar_lifo");

                // The first row's valorchar_lifo holds the values for all answers joined by ";".
                // They are spread one per row, so "4;3;2;1" gives the rows "4", "3", "2" and "1",
                // and there must be no more parts than rows.
                if(!distinctValues.Rows[0]["valorchar_lifo"].ToString().Equals(string.Empty))
                {
                    string[] lifoAnswerValues = distinctValues.Rows[0]["valorchar_lifo"].ToString().Split(';');
                    for (int i = 0; i < lifoAnswerValues.Length; i++)
                        distinctValues.Rows[i]["valorchar_lifo"] = lifoAnswerValues[i];
                }
                else
                {
                    // With no stored values every answer's value is blanked instead.
                    for (int i = 0; i < distinctValues.Rows.Count; i++)
                        distinctValues.Rows[i]["valorchar_lifo"] = string.Empty;
                }

                repRespuestas.DataSource = distinctValues;
                repRespuestas.DataBind();
            }
        }
        #endregion
    }
}
