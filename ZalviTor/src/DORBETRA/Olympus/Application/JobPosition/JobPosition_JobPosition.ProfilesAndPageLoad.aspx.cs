/*
 * Drives the competence and psychometric profile sections of the job position page. Page_Load
 * hands the search control the user and company, builds the presenter and loads whichever profiles
 * are enabled. It then locks editing when the centralized schema forbids it, and PreRender either
 * resets the profile controls or restores their key-variable marks. Profile state travels through
 * hidden fields as delimited strings: FillProfileTables parses them into DataTables, and
 * BuildStringsProfile serializes the tables back. Controls are found by composed IDs such as
 * tb_{abbreviation}_{n}, so the abbreviation and count lists in hf_Pruebas and hf_TiposComp must
 * match the generated tables.
 */
#region Using directives

using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.DataVisualization.Charting;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using CrystalDecisions.Shared;
using System.Data;

#endregion

namespace DORBETRA.Olympus.Application.JobPosition
{
    public partial class JobPosition_JobPosition : BasePage, IJobPositionView
    {
        #region Methods
        /// <summary>
        /// Shows or hides the competence section, loads its detail, types and controls in that
        /// order, and builds the competence chart only on the first load, when hf_Chart is still
        /// empty.
        /// </summary>
        public void LoadCompetenceProfile()
        {
            // The section is visible as soon as any one of the three IDs is positive. A new
            // position with no level chosen keeps it hidden.
            if (OrganizationalLevelID > 0 || JobPositionID > 0 || JobPositionTmpId > 0)
                CompetenceProfile.Attributes.Add("style", "display:block");
            else
                CompetenceProfile.Attributes.Add("style", "display:none");

            // Boolean.Parse accepts only "True" or "False" (any case), so any other value of this
            // configuration parameter throws a FormatException here.
            bMostrarDescriptores = Boolean.Parse(CurrentCompanyConfiguration.ConfigurationParameters["Mostrar_descriptores"].ToString());

            // Only an existing position (real or temporary) has a saved profile to load. A new one
            // skips straight to building the type controls.
            if (JobPositionID > 0 || JobPositionTmpId > 0)
            {
                cb_Basado.Checked = true;
                GetCompetencesProfileDetail();
            }
            // These three calls run in this order on every load. Each one relies on the state left
            // by the previous call.
            GetCompetencesType(OrganizationalLevelID);
            MakeCompetencesString();
            GenerateCompetencesControls();


            
            if (hf_Chart.Value.Length == 0)
            {
                // Drops the first and last character of strSerieComp before charting. For example
                // "(3,4)" becomes "3,4". A string of length 0 or 1 is left alone and no chart is
                // created.
                if (strSerieComp.Length > 1)
                {
                    strSerieComp = strSerieComp.Substring(1, strSerieComp.Length - 2);

                    CreateCompetenceChartFirstTime(strSerieComp);
                    
                }
            }
        }
        /// <summary>
        /// Copia el perfil de competencias del puesto seleccionado en el comparativo indicado
        /// </summary>
        protected void addCompareCompetenceProfile()
        {
            
            // hf_Comparativo picks which of the three comparison slots ("1", "2" or "3") receives
            // the selected position's competence values.
            string Comparativo = hf_Comparativo.Value;
            string jobid = jobPositionSearch.SelectedJobPositionID;
            string jobName = jobPositionSearch.SelectedJobPositionName;
            string abre, columna;
            int cantVar;
            string[] strTiposComp;
            HtmlTable tablaCopy;
            // Each row of dtTipos is one competence type. Its abbreviation names the per-type
            // table and the controls inside it.
            foreach (DataRow dr in dtTipos.Rows)
            {
                abre = dr["id_tipo_competencia"].ToString();
                columna = dr["abreviatura"].ToString();
                cantVar = 0;
                // hf_TiposComp holds types separated by '#'. Each type has fields separated by
                // '|': field 2 is the abbreviation and field 3 the number of variables. For
                // "x|y|AB|4", the type AB gets cantVar = 4.
                strTiposComp = hf_TiposComp.Value.Split('#');


                // An empty hf_TiposComp splits into one empty entry. In that case nothing is
                // copied, and no labels or buttons change.
                if (!string.IsNullOrEmpty(strTiposComp[0].ToString()))
                {
                    for (int i = 0; i < strTiposComp.Length; i++)
                    {
                        string str = strTiposComp[i];
                        string[] tip = str.Split('|');
                        if (tip[2].ToString().Equals(columna))
                            cantVar = int.Parse(tip[3].ToString());
                    }
                    tablaCopy = (HtmlTable)tableCompetenceProfile.FindControl("tabla_" + columna);
                    // Turns the slot's add button off and its copy and remove buttons on, and
                    // labels the slot with the position name. Any value other than "1" to "3"
                    // changes none of these.
                    switch (Comparativo)
                    {
                        case "1":
                            this.lbl_comparativoComp1.Text = jobName;
                            this.btn_add_ComparativoComp1.Attributes.Add("style", "display:none");
                            this.btn_copy_ComparativoComp1.Attributes.Add("style", "display:block");
                            this.btn_remove_ComparativoComp1.Attributes.Add("style", "display:block");
                            break;
                        case "2":
                            this.lbl_comparativoComp2.Text = jobName;
                            this.btn_add_ComparativoComp2.Attributes.Add("style", "display:none");
                            this.btn_copy_ComparativoComp2.Attributes.Add("style", "display:block");
                            this.btn_remove_ComparativoComp2.Attributes.Add("style", "display:block");
                            break;
                        case "3":
                            this.lbl_comparativoComp3.Text = jobName;
                            this.btn_add_ComparativoComp3.Attributes.Add("style", "display:none");
                            this.btn_copy_ComparativoComp3.Attributes.Add("style", "display:block");
                            this.btn_remove_ComparativoComp3.Attributes.Add("style", "display:block");
                            break;
                    }
                    // If the GetCompProfile delegate is not set, the table stays empty. No values
                    // are copied, but the slot buttons above have already been switched.
                    DataTable dtcopia = new DataTable();

                    // int.Parse throws if the search control returns a non-numeric or empty
                    // position ID.
                    if (GetCompProfile != null)
                        dtcopia = GetCompProfile(int.Parse(jobid));

                    if (dtcopia.Rows.Count > 0)
                    {
                        for (int i = 1; i <= cantVar; i++)
                        {


                            // The hidden textbox hf_{abbr}_idvar_{i} holds the variable ID for row
                            // i. The copied value goes into the slot column tb_{abbr}_c{slot}_{i}.
                            string VarKey = ((TextBox)tablaCopy.FindControl("hf_" + columna + "_idvar_" + i.ToString())).Text;
                            TextBox txt = (TextBox)tablaCopy.FindControl("tb_" + columna + "_c" + this.hf_Comparativo.Value + "_" + i.ToString());
                            txt.Attributes["Class"] = "regular-textbox";
                            txt.CssClass = "regular-textbox";
                            txt.Attributes.Add("style", "visibility:show");
                            foreach (DataRow row in dtcopia.Rows)
                            {

                                // Linear scan of every copied row for each variable, so the cost
                                // is variables × rows for each type.
                                if (VarKey.Equals(row["id_var_competencia"].ToString()))
                                {
                                    txt.Text = row["valor"].ToString();

                                    // Key and basic variables are shaded. Basic ones get a
                                    // separate colour only when ShowBasicCompetence is on.
                                    // Otherwise basic variables share the key colour.
                                    if (row["clave"].ToString().Equals("True") || row["basica"].ToString().Equals("True"))
                                    {
                                        if (row["basica"].ToString().Equals("True") && ShowBasicCompetence)
                                            txt.BackColor = System.Drawing.Color.FromName("#86C2D3");
                                        else
                                            txt.BackColor = System.Drawing.Color.FromName("#D2E2E8");

                                        // Records the shaded textbox ID in the slot's
                                        // '|'-terminated list, which PrintKeyVariables later
                                        // reads. Any slot other than "1" or "2" writes to the
                                        // third list. Repeated copies append the same IDs again.
                                        if (Comparativo == "1")
                                        {
                                            this.hf_ComparativoComp1.Value += txt.ID + "|";
                                        }
                                        else if (Comparativo == "2")
                                        {
                                            this.hf_ComparativoComp2.Value += txt.ID + "|";
                                        }
                                        else
                                        {
                                            this.hf_ComparativoComp3.Value += txt.ID + "|";
                                        }
                                    }
                                    else
                                    {
                                        //Si se comprolo que la variable no es clave se le da el color blanco
                                        txt.BackColor = System.Drawing.Color.White;
                                    }
                                }
                            }
                        }
                    }
                    
                    // Refreshes the panel and reopens expanded type panels once per type row,
                    // because both calls are inside the loop.
                    upCompetenceProfile.Update();

                    checkCompetencePanelStatus();
                }
            }
        }

        /// <summary>
        /// Reapplies the expanded state of each competence type panel. A hidden field hf_{abbr}
        /// equal to "1" means expanded. Other values leave the panel and its icon as they are.
        /// </summary>
        private void checkCompetencePanelStatus()
        {
            HiddenField hf;
            Panel pnlContainer;
            HtmlImage imgContainer;
            string tipo = "";
            foreach (DataRow row in dtTipos.Rows)
            {
                tipo = row["abreviatura"].ToString();
                hf = (HiddenField)tableCompetenceProfile.FindControl("hf_" + tipo);
                if (hf.Value.Equals("1"))
                {
                    pnlContainer = (Panel)tableCompetenceProfile.FindControl("pnl_" + tipo + "_content");
                    imgContainer = (HtmlImage)tableCompetenceProfile.FindControl("img_" + tipo);
                    pnlContainer.Attributes.Add("style", "display:inline");
                    imgContainer.Src = "../Resources/Images/hide-panel.png";
                }
            }
        }

        /// <summary>
        /// Rebuilds every psychometric chart from hf_AllCharts. Charts are separated by '|', and
        /// each chart is "abbr#x,y,flag#x,y,flag…". A flag of "T" marks that point with a blue
        /// diamond.
        /// </summary>
        private void RefreshAllCharts()
        {
            string AllCharts = hf_AllCharts.Value;
            string[] chartList;
            chartList = AllCharts.Split('|');

            string percentilesCleaverValue = hf_PercentilesCleaver.Value;

            for (int i = 0; i < chartList.Length; i++)
            {
                string chartData = chartList[i];
                string[] chartParts;
                chartParts = chartData.Split('#');
                // The chart and its update panel are found through the test abbreviation that
                // comes first in each chart entry.
                Chart chart = (Chart)tablePsycometricProfile.FindControl("chart_" + chartParts[0].ToString());

                chart.RenderType = RenderType.ImageTag;
                chart.Series[0].Points.Clear();
                for (int j = 1; j < chartParts.Length; j++)
                {
                    string pointData = chartParts[j];
                    // Remembers the point count, so the marker below is applied only when this
                    // pair actually added a point. The P1 branch may add none.
                    int puntosAntes = chart.Series[0].Points.Count;
                    string[] pondValor;
                    pondValor = pointData.Split(',');

                    //25/11/2010 si es lahey entonces agregamos el percentil arrojado en cleaver como punto que se pone como nuevo punto
                    // caso contrario simplemen agregamos el punto.
                    if (chartParts[0].ToString().Equals(AbreviaturaPrueba.P1.ToString()))
                    {
                        // For test P1, hf_PercentilesCleaver holds '|'-separated "X,Y" pairs in
                        // table order. The value is mapped onto Y by linear interpolation between
                        // the first pair whose X reaches it and the pair before it.
                        string[] PercentilesCleaver = percentilesCleaverValue.Split('|');

                        double Y1, Y2, X1, X2;
                        double m, b, xFin, valorCleaver;
                        double result = 0;
                        for (int k = 0; k < PercentilesCleaver.Length; k++)
                        {
                            string[] cleaverRs = PercentilesCleaver[k].ToString().Split(',');
                            // An empty value adds no point for this pair.
                            if (!pondValor[1].ToString().Equals(""))
                            {
                                valorCleaver = double.Parse(pondValor[1].ToString());
                                Y2 = double.Parse(cleaverRs[1].ToString());
                                X2 = double.Parse(cleaverRs[0].ToString());

                                // Entry 0 is never used on its own, because a previous pair is
                                // needed. A value of exactly 1 needs an X strictly greater than 1.
                                // If no pair qualifies, no point is added.
                                if (k > 0 && ((X2 >= valorCleaver && valorCleaver != 1) || X2 > valorCleaver))
                                {
                                    Y1 = double.Parse(PercentilesCleaver[k - 1].ToString().Split(',')[1].ToString());
                                    X1 = double.Parse(PercentilesCleaver[k - 1].ToString().Split(',')[0].ToString());
                                    // The line is X = m·Y + b, solved for Y. For pairs 10,20 and
                                    // 30,60 with value 20: m = 20/40 = 0.5, b = 30 − 30 = 0, and
                                    // the result is (20 − 0)/0.5 = 40.
                                    m = (X2 - X1) / (Y2 - Y1);
                                    b = X2 - m * Y2;
                                    xFin = (valorCleaver - b) / m;
                                    result = xFin;
                                    chart.Series[0].Points.AddXY(pondValor[0], new object[] { result });
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other tests plot the raw second field without parsing it.
                        chart.Series[0].Points.AddXY(pondValor[0], new object[] { pondValor[1] });
                    }
                    if (pondValor[2].ToString().Equals("T"))
                    {
                        if (chart.Series[0].Points.Count > puntosAntes)
                        {
                            // Marks the point added for this pair, if the pair added one.
                            chart.Series[0].Points[puntosAntes].MarkerStyle = MarkerStyle.Diamond;
                            chart.Series[0].Points[puntosAntes].MarkerSize = 10;
                            chart.Series[0].Points[puntosAntes].MarkerColor = System.Drawing.Color.Blue;
                        }
                    }
                }
                UpdatePanel updpanel = (UpdatePanel)tablePsycometricProfile.FindControl("up_chart_" + chartParts[0].ToString());
                // Runs once for each chart, before that chart's panel is refreshed.
                PrintKeyVariables();
                updpanel.Update();
            }
            // Cleared so that the same chart data is not replayed on the next request.
            hf_AllCharts.Value = "";
        }

        /// <summary>
        /// Construye las tablas de perfil de competencias y psicometrico
        /// </summary>
        private void buildProfileTables()
        {
            // Always starts from fresh, untyped (string) tables. Any rows held before are
            // discarded.
            dtPsycometricProfile = new DataTable();
            dtCompetenceProfile = new DataTable();
            dtCleaverQuestionnaire = new DataTable();

            // * Columna de Nombres reales de campos en las EP
            dtPsycometricProfile.Columns.Add("id_var_psicometrica");
            dtPsycometricProfile.Columns.Add("valor");
            dtPsycometricProfile.Columns.Add("clave");

            dtCompetenceProfile.Columns.Add("id_var_competencia");
            dtCompetenceProfile.Columns.Add("valor");
            dtCompetenceProfile.Columns.Add("clave");
            dtCompetenceProfile.Columns.Add("basica");

            // The same table receives both Cleaver and LIFO questionnaire rows.
            dtCleaverQuestionnaire.Columns.Add("id_pregunta");
            dtCleaverQuestionnaire.Columns.Add("valor");
            dtCleaverQuestionnaire.Columns.Add("valorchar_lifo");
        }

        /// <summary>
        /// Llena la informacion en la tabla de cada perfil
        /// </summary>
        private void FillProfileTables()
        {
            DataRow drow;
            string[] vari;
            int i = 0;
            #region * Llenado del perfil psicometrico

            // Rebuilding first means this method replaces, rather than adds to, any previously
            // parsed profile.
            buildProfileTables();

            if (hf_PsycometricProfile.Value.Length > 0)
            {
                // Each psychometric entry is "id,value,flag". Entries are separated by '|'. A flag
                // of "T" makes the variable key. Any other flag is stored as "False".
                string[] strPsycometricProfiles = hf_PsycometricProfile.Value.Split('|');

                for (int a = 0; a < strPsycometricProfiles.Length; a++)
                {
                    string pp = strPsycometricProfiles[a];
                    vari = pp.Split(',');
                    drow = dtPsycometricProfile.NewRow();
                    drow["id_var_psicometrica"] = vari[0];
                    drow["valor"] = vari[1];

                    if (vari[2].Equals("T"))
                    { 
                        drow["clave"] = "True";                    
                        // Set only by psychometric key variables in this method. It is never reset
                        // to false here.
                        hasKeyCompetences = true;
                    }
                    else
                    {
                        drow["clave"] = "False";
                    }                    
                    
                    dtPsycometricProfile.Rows.Add(drow);
                }
            }
            #endregion

            #region * Llenado del perfil de competencias

            if (hf_CompetenceProfile.Value.Length > 0)
            {

                string[] strCompetenceProfile = hf_CompetenceProfile.Value.Split('|');
                for (int a = 0; a < strCompetenceProfile.Length; a++)
                {
                    string cp = strCompetenceProfile[a];
                    vari = cp.Split(',');
                    drow = dtCompetenceProfile.NewRow();
                    drow["id_var_competencia"] = vari[0];
                    drow["valor"] = vari[1];

                    // The competence flag "T" means key only, and "B" means key and basic. For
                    // example, "12,3,B" gives clave True and basica True. Any other flag clears
                    // both.
                    if (vari[2].Equals("T"))
                    {
                        drow["clave"] = "True";
                        drow["basica"] = "False";
                    }
                    else if (vari[2].Equals("B"))
                    {
                        drow["clave"] = "True";
                        drow["basica"] = "True";
                    }
                    else
                    {
                        drow["clave"] = "False";
                        drow["basica"] = "False";
                    }
                    dtCompetenceProfile.Rows.Add(drow);
                }
            }            
            #endregion

            #region * Llenado del cleaver questionnaire

            if (hf_CleaverQuestionnaire.Value.Length > 0)
            {
                string[] strCleaverQuestionnaire = hf_CleaverQuestionnaire.Value.Split('|');
                for (int a = 0; a < strCleaverQuestionnaire.Length; a++)
                {
                    string cleaver = strCleaverQuestionnaire[a];
                    vari = cleaver.Split(',');
                    drow = dtCleaverQuestionnaire.NewRow();
                    drow["id_pregunta"] = vari[0];
                    // A "*" in a field stands for an empty value. For example, "7,*,2" stores an
                    // empty valor and "2" as valorchar_lifo.
                    drow["valor"] = vari[1] == "*" ? "" : vari[1];
                    drow["valorchar_lifo"] = vari[2] == "*" ? "" : vari[2]; // 25/11/2010 -> Esto guarda los movimientos de las preguntas
                    dtCleaverQuestionnaire.Rows.Add(drow);
                }
            }

            #endregion

            #region * Llenado del LIFO questionnaire

            if (hf_LifoQuestionnaire.Value.Length > 0)
            {
                // LIFO entries use the same layout as Cleaver entries and go into the same table,
                // after the Cleaver rows.
                string[] strLifoQuestionnaire = hf_LifoQuestionnaire.Value.Split('|');
                for (int a = 0; a < strLifoQuestionnaire.Length; a++)
                {
                    string lifo = strLifoQuestionnaire[a];
                    vari = lifo.Split(',');
                    drow = dtCleaverQuestionnaire.NewRow();
                    drow["id_pregunta"] = vari[0];
                    drow["valor"] = vari[1] == "*" ? "" : vari[1];
                    drow["valorchar_lifo"] = vari[2] == "*" ? "" : vari[2]; // 25/11/2010 -> Esto guarda los movimientos de las preguntas
                    dtCleaverQuestionnaire.Rows.Add(drow);
                }
            }

            #endregion
        }

        /// <summary>
        /// Reinicia textbox y/o buttons a su configuracio inicial
        /// </summary>
        /// <param name="bFromDDL">valores para psico y para Comp</param>
        private void ReSetValues(Boolean bFromDDL)
        {
            // A running position across all tests, not reset per test. It is used only to find the
            // button btn_SetKeyVariable_HAB_{n}, which is numbered over the whole psychometric
            // profile.
            int reg_pru_pos = 0;
            string Pruebas = hf_Pruebas.Value;
            HtmlTable tabla;
            TextBox tb, tbtoggle;
            HtmlInputButton btn;
            string[] ListaPruebasSplit, TestFields;
            int Qte, j;
            string Abreviatura;
            // hf_Pruebas uses the same '#' and '|' layout as hf_TiposComp: field 2 is the test
            // abbreviation and field 3 is its variable count.
            ListaPruebasSplit = Pruebas.Split('#');
            if (!string.IsNullOrEmpty(ListaPruebasSplit[0]))
            {
                for (int i = 0; i < ListaPruebasSplit.Length; i++)
                {
                    string str = ListaPruebasSplit[i];
                    TestFields = str.Split('|');
                    Qte = int.Parse(TestFields[3].ToString());

                    Abreviatura = TestFields[2].ToString();

                    tabla = (HtmlTable)tablePsycometricProfile.FindControl("tabla_" + Abreviatura);

                    // Tests without a rendered table are skipped. Their variables are also left
                    // out of reg_pru_pos.
                    if (tabla != null)
                    {
                        for (j = 1; j <= Qte; j++)
                        {
                            reg_pru_pos++;
                            tbtoggle = (TextBox)tabla.FindControl("tb_toggle_" + Abreviatura + "_" + j.ToString());
                            tb = (TextBox)tabla.FindControl("tb_" + Abreviatura + "_" + j.ToString());
                            // When bFromDDL is true, every value returns to its starting state and
                            // the key toggle is cleared. Otherwise the star and shading are
                            // redrawn from the toggle, where "C" marks a key variable.
                            if (bFromDDL)
                            {
                                // The starting value depends on the test: P3 and P6 get 4; P2, P5,
                                // P9 and P11 get 3; P13 and P16 get 5; any other test gets an
                                // empty value.
                                if (Abreviatura.Equals(AbreviaturaPrueba.P3.ToString()) || Abreviatura.Equals(AbreviaturaPrueba.P6.ToString()))
                                {
                                    tb.Text = "4";
                                    tbtoggle.Text = "";
                                }
                                else if (Abreviatura.Equals(AbreviaturaPrueba.P2.ToString()) ||
                                    Abreviatura.Equals(AbreviaturaPrueba.P5.ToString()) ||
                                    Abreviatura.Equals(AbreviaturaPrueba.P9.ToString()) ||
                                    Abreviatura.Equals(AbreviaturaPrueba.P11.ToString()))
                                {
                                    tb.Text = "3";
                                    tbtoggle.Text = "";
                                }
                                else if (Abreviatura.Equals(AbreviaturaPrueba.P13.ToString()) ||
                                    Abreviatura.Equals(AbreviaturaPrueba.P16.ToString()))
                                {
                                    tb.Text = "5";
                                    tbtoggle.Text = "";
                                }
                                else
                                {
                                    tb.Text = "";
                                    tbtoggle.Text = "";
                                }

                                btn = (HtmlInputButton)tabla.FindControl("btn_SetKeyVariable_HAB_" + reg_pru_pos.ToString());
                                if (btn != null)
                                    btn.Attributes.Add("style", "width:20px;height:20px;background:url(../Resources/Images/star-inactive.png) no-repeat left; border-style:none");
                            }
                            else
                            {
                                btn = (HtmlInputButton)tabla.FindControl("btn_SetKeyVariable_" + Abreviatura + "_" + j.ToString());
                                if (tbtoggle.Text.Equals("C"))
                                {
                                    btn.Attributes.Add("style", "width:20px;height:20px;background:url(../Resources/Images/star-active.png) no-repeat left; border-style:none");
                                    tb.BackColor = System.Drawing.Color.FromName("#D2E2E8");
                                }
                                else
                                {
                                    btn.Attributes.Add("style", "width:20px;height:20px;background:url(../Resources/Images/star-inactive.png) no-repeat left; border-style:none");
                                }
                            }
                        }
                    }
                }
            }

            string[] strTiposComp;
            strTiposComp = this.hf_TiposComp.Value.Split('#');

            if (!string.IsNullOrEmpty(strTiposComp[0].ToString()))
            {
                for (int i = 0; i < strTiposComp.Length; i++)
                {
                    string str = strTiposComp[i];
                    string[] typeFields = str.Split('|');
                    Qte = int.Parse(typeFields[3].ToString());
                    Abreviatura = typeFields[2].ToString();

                    // Unlike the psychometric loop, the competence table is assumed to exist. Only
                    // a missing toggle textbox skips a variable.
                    tabla = (HtmlTable)tableCompetenceProfile.FindControl("tabla_" + Abreviatura);
                    for (j = 1; j <= Qte; j++)
                    {
                        tbtoggle = (TextBox)tabla.FindControl("tb_toggle_" + Abreviatura + "_" + j.ToString());
                        tb = (TextBox)tabla.FindControl("tb_" + Abreviatura + "_" + j.ToString());
                        if (tbtoggle != null)
                        {
                            // On reset, competence values are simply emptied. Otherwise only
                            // variables toggled "C" get the active star and shading. Variables
                            // that are not key are left untouched.
                            if (bFromDDL)
                            {
                                tb.Text = "";
                                tbtoggle.Text = "";
                            }
                            else
                            {
                                TextBox vCentral = (TextBox)tabla.FindControl("hf_" + Abreviatura + "_central_" + j.ToString());
                                if (tbtoggle.Text.Equals("C"))
                                {
                                    btn = (HtmlInputButton)tabla.FindControl("btn_SetKeyVariable_" + Abreviatura + "_" + j.ToString());
                                    btn.Attributes.Add("style", "width:20px;height:20px;background:url(../Resources/Images/star-active.png) no-repeat left; border-style:none; padding:0;");
                                    tb.BackColor = System.Drawing.Color.FromName("#D2E2E8");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pregunta que comparacion s epide y marca la variable clave en uno de los tres resultados dependiendo de quien se pidio
        /// </summary>
        public void PrintKeyVariables()
        {
            // Each of the six hidden fields holds a '|'-separated list of textbox IDs. Empty
            // fields are skipped. A trailing '|' leaves one empty last element in the array.
            string[] KeyVar1 = null, KeyVar2 = null, KeyVar3 = null, KeyVarComp1 = null, KeyVarComp2 = null, KeyVarComp3 = null;
            if (hf_CompareValues1.Value.Length > 0)
            {
                string strKeyVar1 = hf_CompareValues1.Value;
                KeyVar1 = strKeyVar1.Split('|');
                SetColor(KeyVar1);
            }
            if (hf_CompareValues2.Value.Length > 0)
            {
                string strKeyVar2 = hf_CompareValues2.Value;
                KeyVar2 = strKeyVar2.Split('|');
                SetColor(KeyVar2);
            }
            if (hf_CompareValues3.Value.Length > 0)
            {
                string strKeyVar3 = hf_CompareValues3.Value;
                KeyVar3 = strKeyVar3.Split('|');
                SetColor(KeyVar3);
            }
            if (hf_ComparativoComp1.Value.Length > 0)
            {
                string strKeyVarComp1 = hf_ComparativoComp1.Value;
                KeyVarComp1 = strKeyVarComp1.Split('|');
                SetColor(KeyVarComp1);
            }
            if (hf_ComparativoComp2.Value.Length > 0)
            {
                string strKeyVarComp2 = hf_ComparativoComp2.Value;
                KeyVarComp2 = strKeyVarComp2.Split('|');
                SetColor(KeyVarComp2);
            }
            if (hf_ComparativoComp3.Value.Length > 0)
            {
                string strKeyVarComp3 = hf_ComparativoComp3.Value;
                KeyVarComp3 = strKeyVarComp3.Split('|');
                SetColor(KeyVarComp3);
            }
        }

        public void SetColor(string[] ControlsName)
        {

        }

        /// <summary>
        /// Identifica y pinta las variables claves
        /// </summary>
        private void SetKeyVariables()
        {
            // hf_serie and hf_serieComp are comma-separated lists of the variable IDs to mark as
            // key. Each listed ID is compared with the hidden textbox that holds a row's variable
            // ID.
            string[] claves = hf_serie.Value.Split(',');
            string[] claveComp = hf_serieComp.Value.Split(',');
            string[] strPruebas = this.hf_Pruebas.Value.Split('#');
            string[] strTiposComp = this.hf_TiposComp.Value.Split('#');

            int cantidadvar;
            string abrev = "";
            HtmlTable tabla;
            TextBox tbclave;
            TextBox textBox;
            HtmlInputButton btn;

            for (int j = 0; j < strPruebas.Length; j++)
            {
                string str = strPruebas[j];
                string[] word = str.Split('|');
                cantidadvar = int.Parse(word[3].ToString());
                abrev = word[2].ToString();

                tabla = (HtmlTable)tablePsycometricProfile.FindControl("tabla_" + abrev);

                for (int v = 1; v <= cantidadvar; v++)
                {
                    tbclave = ((TextBox)tabla.FindControl("hf_" + abrev + "_idvar_" + v.ToString()));

                    for (int i = 0; i < claves.Length; i++)
                    {
                        // The first match marks the row: it is shaded, gets the active star, and
                        // its toggle is set to "C" so ReSetValues can redraw it later. The break
                        // stops further comparisons for this row.
                        if (claves[i].ToString().Equals(tbclave.Text))
                        {
                            textBox = (TextBox)tabla.FindControl("tb_" + abrev + "_" + v.ToString());
                            textBox.BackColor = System.Drawing.Color.FromName("#D2E2E8");
                            btn = (HtmlInputButton)tabla.FindControl("btn_SetKeyVariable_" + abrev + "_" + v.ToString());
                            btn.Attributes.Add("style", "width:20px;height:20px;font-size:x-small; background:url(../../Resources/Images/star-active.png) no-repeat left; border-style:none");
                            textBox = (TextBox)tabla.FindControl("tb_toggle_" + abrev + "_" + v.ToString());
                            textBox.Text = "C";
                            break;
                        }
                    }
                }
            }

            // The psychometric panel is refreshed whether or not any row was marked.
            upPsycometricProfile.Update();

            if (!string.IsNullOrEmpty(strTiposComp[0].ToString()))
            {
                String tipo = "";
                for (int i = 0; i < strTiposComp.Length; i++)
                {
                    string str = strTiposComp[i];
                    string[] word2 = str.Split('|');

                    // Competence entries with missing fields give a count of 0 or an empty
                    // abbreviation, so such an entry marks nothing.
                    cantidadvar = word2.Length > 3 ? int.Parse(word2[3].ToString()) : 0;
                    tipo = (word2.Length > 2) ? word2[2].ToString() : string.Empty;

                    tabla = (HtmlTable)tableCompetenceProfile.FindControl("tabla_" + tipo);
                    for (int v = 1; v <= cantidadvar; v++)
                    {
                        tbclave = (TextBox)tabla.FindControl("hf_" + tipo + "_idvar_" + v.ToString());
                        for (int x = 0; x < claveComp.Length; x++)
                        {
                            if (claveComp[x].ToString().Equals(tbclave.Text))
                            {
                                textBox = (TextBox)tabla.FindControl("tb_" + tipo + "_" + v.ToString());
                                textBox.BackColor = System.Drawing.Color.FromName("#D2E2E8");
                                btn = (HtmlInputButton)tabla.FindControl("btn_SetKeyVariable_" + tipo + "_" + v.ToString());
                                btn.Attributes.Add("style", "width:20px;height:20px;font-size:x-small; background:url(../../Resources/Images/star-active.png) no-repeat left; border-style:none");
                                textBox = (TextBox)tabla.FindControl("tb_toggle_" + tipo + "_" + v.ToString());
                                textBox.Text = "C";
                                break;
                            }
                        }
                    }
                }
                upCompetenceProfile.Update();
            }
        }

        /// <summary>
        /// Crea un string con todos los valores de la tabla de perfil psicometrico y de competencias, 
        /// esto para poder mandarle a guardar al modelo y guardar en base de datos el estado del perfil
        /// </summary>
        private void BuildStringsProfile()
        {
            // Serializes the three tables into '|'-separated records with ',' between fields. The
            // last '|' is trimmed, and an empty or null table gives an empty string.
            string strTmp = string.Empty, str = string.Empty;
            DataRow dr;
            string[] recordParts;
            if (dtPsycometricProfile != null)
            {
                if (dtPsycometricProfile.Rows.Count > 0)
                {
                    foreach (DataRow Row in dtPsycometricProfile.Rows)
                    {
                        dr = Row;
                        // Key flags come out as the text "True"/"False", not the "T"/"B" codes
                        // parsed in FillProfileTables. For example, rows (5,3,True) and (7,,False)
                        // give "5,3,True|7,,False".
                        recordParts = new string[] { dr["id_var_psicometrica"].ToString(), ",", dr["valor"].ToString(), ",", dr["clave"].ToString(), "|" };
                        strTmp = string.Concat(recordParts);
                        str += strTmp;
                    }
                    str = str.Substring(0, str.Length - 1);
                }
            }
            StringPsychometryProfile = str;

            strTmp = string.Empty;
            str = string.Empty;
            if (dtCompetenceProfile != null)
            {
                if (dtCompetenceProfile.Rows.Count > 0)
                {
                    foreach (DataRow Row in dtCompetenceProfile.Rows)
                    {
                        dr = Row;
                        recordParts = new string[] { dr["id_var_competencia"].ToString(), ",", dr["valor"].ToString(), ",", dr["clave"].ToString(), ",", dr["basica"].ToString(), "|" };
                        strTmp = string.Concat(recordParts);
                        str += strTmp;
                    }
                    str = str.Substring(0, str.Length - 1);
                }
            }
            StringCompetencesProfile = str;

            strTmp = string.Empty;
            str = string.Empty;
            if (dtCleaverQuestionnaire != null)
            {
                if (dtCleaverQuestionnaire.Rows.Count > 0)
                {
                    foreach (DataRow Row in dtCleaverQuestionnaire.Rows)
                    {
                        dr = Row;
                        recordParts = new string[] { dr["id_pregunta"].ToString(), ",", dr["valor"].ToString(), ",", dr["valorchar_lifo"].ToString(), "|" };
                        strTmp = string.Concat(recordParts);
                        str += strTmp;
                    }
                    str = str.Substring(0, str.Length - 1);
                }
            }
            StringCleaverQuestionnaire = str;
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// Se cargan todos los elementos necesarios
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The search control receives the user and company before the presenter is created and
            // initialized.
            jobPositionSearch.CurrentUser = this.CurrentIdentity;
            jobPositionSearch.CurrentCompany = this.CurrentCompanyConfiguration;
            ConfigurePage();
            objPresenter = new JobPositionPresenter(this, this.IsPostBack);
            objPresenter.Initialize();
            
            // Generic positions keep their data panel read-only.
            pnlJobPositionData.Enabled = !JobPositionGeneric;

            if (this.ShowPsychometrics == false)
                PsycometricProfile.Attributes.Add("style", "display:none");
            else
                LoadPsycometricProfile();

            // Competences stay visible if either competences or interviews are enabled. Only when
            // both are off is the section hidden without loading.
            if ((this.ShowCompetences == false) && (this.ShowInterview == false))
                CompetenceProfile.Attributes.Add("style", "display:none");
            else
                LoadCompetenceProfile();
            ActiveControlsCentralizedSchema();
            // si existe un puesto, la configuracion esta enviada a schema centralizado y ademas no es corporativa
            if ((this.JobPositionID > 0) && (this.CurrentCompanyConfiguration.SchemaCentralCorp && !this.CurrentCompanyConfiguration.IsCorporative))
            {
                // si el puesto no esta en schema centralizado se deshabilita la edicion
                if (VerifyCanEditProfileTmp != null)
                {
                    // If the delegate is not set, editing stays enabled. A false answer disables
                    // both profiles, hides the save button and refreshes upProfile.
                    if (!VerifyCanEditProfileTmp(this.CurrentCompanyConfiguration.CompanyID))
                    {
                        PsycometricProfile.Enabled = false;
                        CompetenceProfile.Enabled = false;
                        btnSaveJobPosition.Visible = false;
                        upProfile.Update();
                    }
                }
            }
        }

        private void ActiveControlsCentralizedSchema()
        {
            // Cancel shows only on the centralized schema with a temporary position. For example,
            // central on with TmpId 0 and ID 5 hides cancel.
            if (!this.CurrentCompanyConfiguration.SchemaCentralCorp || this.JobPositionTmpId == 0)
                btnCancelJobPosition.Visible = false;
            // The && binds before ||, so the info row is hidden when the schema is not central, or
            // when both IDs are 0. In the same example (TmpId 0, ID 5), the row stays visible.
            if (!this.CurrentCompanyConfiguration.SchemaCentralCorp || this.JobPositionTmpId == 0 && this.JobPositionID == 0)
                rowJPinfo.Attributes.Add("style", "display:none");
        }

        /// <summary>
        /// Resetea los perfiles a su estado inicial, en caso que se cambie puesto
        /// </summary>
        private void JobPosition_JobPosition_PreRender(object sender, EventArgs e)
        {
            // Resets or restores the profile controls just before rendering, based on bFromDDL, so
            // changes made by earlier events are reflected.
            ReSetValues(this.bFromDDL);

            // The script is registered under the key "seteaPerfil", so it is added once per
            // response even if PreRender runs again.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "seteaPerfil", "setPerfilClasico();", true);
        } 
        #endregion

        #region Comparacion de Perfil Psicometrico
        protected void btn_addPsycometricProfile_click(object sender, EventArgs e)
        {
            // Sets the hf_addPsycometric flag to "T" before the modal position search opens.
            this.hf_addPsycometric.Value = "T";
            modHeadJobPosition.Show();
        }

        protected void btn_remove_PsycometricCompare_Click(object sender, EventArgs e)
        {
            // Any slot value other than "1" or "2" clears the third comparison.
            string Compara = hf_Comparativo.Value;
            int cantidadvar = 0;
            string abrev = "";
            string[] strPruebas = this.hf_Pruebas.Value.Split('#');
            if (Compara == "1")
                this.hf_CompareValues1.Value = "";
            else if (Compara == "2")
                this.hf_CompareValues2.Value = "";
            else
                this.hf_CompareValues3.Value = "";

            for (int j = 0; j < strPruebas.Length; j++)
            {
                string str = strPruebas[j];
                string[] word = str.Split('|');
                cantidadvar = int.Parse(word[3].ToString());
                abrev = word[2].ToString();

                HtmlTable tabla = (HtmlTable)tablePsycometricProfile.FindControl("tabla_" + abrev);
                for (int i = 1; i <= cantidadvar; i++)
                {
                    // Hides the comparison column for each variable. The average box
                    // tb_prom_c{slot}_{abbr} is also hidden for every test except P1, for which it
                    // is not looked up.
                    TextBox txt = (TextBox)tabla.FindControl("tb_" + abrev + "_c" + Compara + "_" + i.ToString());
                    txt.CssClass = "regular-textbox";
                    txt.Attributes.Add("style", "visibility:hidden");
                }

                if (!abrev.Equals(AbreviaturaPrueba.P1.ToString()))
                {
                    TextBox T1 = (TextBox)tabla.FindControl("tb_prom_c" + Compara + "_" + abrev);
                    T1.CssClass = "regular-textbox";
                    T1.Attributes.Add("style", "visibility:hidden");
                }
                // Resets the slot's label and buttons. This runs once for each test, with the same
                // result each time.
                switch (Compara)
                {
                    case "1":
                        this.lbl_comparativoPsi1.Text = "";
                        this.btn_add_ComparativoPsi1.Attributes.Add("style", "display:block");
                        this.btn_copy_ComparativoPsi1.Attributes.Add("style", "display:none");
                        this.btn_remove_ComparativoPsi1.Attributes.Add("style", "display:none");
                        break;
                    case "2":
                        this.lbl_comparativoPsi2.Text = "";
                        this.btn_add_ComparativoPsi2.Attributes.Add("style", "display:block");
                        this.btn_copy_ComparativoPsi2.Attributes.Add("style", "display:none");
                        this.btn_remove_ComparativoPsi2.Attributes.Add("style", "display:none");
                        break;
                    case "3":
                        this.lbl_comparativoPsi3.Text = "";
                        this.btn_add_ComparativoPsi3.Attributes.Add("style", "display:block");
                        this.btn_copy_ComparativoPsi3.Attributes.Add("style", "display:none");
                        this.btn_remove_ComparativoPsi3.Attributes.Add("style", "display:none");
                        break;
                }
            }

            up_opciones.Update();
            upPsycometricProfile.Update();
            // Redraws the key-variable marks after the columns are hidden. Because the slot list
            // was cleared first, PrintKeyVariables no longer receives the removed comparison's
            // IDs.
            checkPsycometricPanelStatus();
            SetKeyVariables();
            PrintKeyVariables();
        }

        #endregion
    }
}
