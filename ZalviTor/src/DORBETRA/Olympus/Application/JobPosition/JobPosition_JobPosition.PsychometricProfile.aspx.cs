/*
 * Builds the psychometric profile section of the job position page. It adds one header row and one
 * content row per configured test, and each content row holds a chart inside a conditional
 * UpdatePanel. LoadPsycometricProfile narrows the test table dtConfigPsi to tests whose
 * abbreviation appears in CurrentModules, builds the controls, and fills the charts from
 * strSeriePsi when hf_Chart is empty. createPsycometricChartControls gives each chart and panel an
 * ID made from the abbreviation, and CreatePsycometricChartFirstTime uses those IDs to find them
 * again, so the controls must exist before any data is plotted. P1 scores are mapped through the
 * percentile rows in hf_PercentilesCleaver by linear interpolation, P12 is drawn as an eight-slot
 * radar, and every other test is drawn as bars.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing;

using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;

#endregion

namespace DORBETRA.Olympus.Application.JobPosition
{
    public partial class JobPosition_JobPosition : BasePage, IJobPositionView
    {
        #region Metodos y eventos Perfil Psicométrico


        /// <summary>
        /// Metodo que crea dinámicamente las gráficas
        /// </summary>
        /// <param name="strPrueba"></param>
        /// <param name="idPrueba"></param>
        private Panel createPsycometricChartControls(string strPrueba, string idPrueba)
        {
            // The ID is "chart_" plus the test abbreviation, and CreatePsycometricChartFirstTime
            // finds the chart by that exact ID, so the two must stay in step. The image is
            // rendered as an img tag served through the chart HTTP handler.
            var chartPsycometric = new Chart
                                       {
                                           ID = "chart_" + strPrueba,
                                           RenderType = RenderType.ImageTag,
                                           ImageStorageMode = ImageStorageMode.UseHttpHandler
                                       };


            //Area del grafico
            var areaPsycometric = new ChartArea { BackColor = Color.Transparent };


            // Each abbreviation gets its own Y range, and any abbreviation not matched here falls
            // to the last branch with a 0 to 5 scale. Only P1 also fixes the X axis, to 0 to 4.
            if (strPrueba.Equals(AbreviaturaPrueba.P1.ToString()))
            {
                areaPsycometric.AxisY.Minimum = 0;
                areaPsycometric.AxisY.Maximum = 101;

                areaPsycometric.AxisX.Minimum = 0;
                areaPsycometric.AxisX.Maximum = 4;
            }
            else if (strPrueba.Equals(AbreviaturaPrueba.P12.ToString())) //Grafica de lifo axis tipo araña
            {
                // The radar setup below overwrites these P12 values and sets the interval to 4, so
                // the final P12 scale runs from 0 to 36 in steps of 4.
                areaPsycometric.AxisY.Minimum = 0;
                areaPsycometric.AxisY.Maximum = 36;
                areaPsycometric.AxisY.Interval = 3;
            }
            else if (strPrueba.Equals(AbreviaturaPrueba.P3.ToString()) || strPrueba.Equals(AbreviaturaPrueba.P6.ToString()))
            {
                areaPsycometric.AxisY.Minimum = 0;
                areaPsycometric.AxisY.Maximum = 7;
                areaPsycometric.AxisY.Interval = 1;
            }
            else if (strPrueba.Equals(AbreviaturaPrueba.P13.ToString()))
            {
                areaPsycometric.AxisY.Minimum = 0;
                areaPsycometric.AxisY.Maximum = 10;
                areaPsycometric.AxisY.Interval = 1;
            }
            else if (strPrueba.Equals(AbreviaturaPrueba.P16.ToString()))
            {
                areaPsycometric.AxisY.Minimum = 0;
                areaPsycometric.AxisY.Maximum = 9;
                areaPsycometric.AxisY.Interval = 1;
            }
            else
            {
                areaPsycometric.AxisY.Minimum = 0;
                areaPsycometric.AxisY.Maximum = 5;
                areaPsycometric.AxisY.Interval = 1;
            }


            // These settings apply to every test: grids are hidden, every X category gets a label,
            // and 3D lighting is used with zero inclination, rotation and perspective, so the view
            // stays straight-on.
            areaPsycometric.AxisY.MajorGrid.LineColor = Color.Transparent;
            areaPsycometric.AxisX.MajorGrid.LineColor = Color.Transparent;
            areaPsycometric.AxisX.Interval = 1;
            areaPsycometric.AxisX.MajorTickMark.TickMarkStyle = TickMarkStyle.None;

            areaPsycometric.Area3DStyle.Enable3D = true;
            areaPsycometric.Area3DStyle.LightStyle = LightStyle.Realistic;
            areaPsycometric.Area3DStyle.Inclination = 0;
            areaPsycometric.Area3DStyle.Rotation = 0;
            areaPsycometric.Area3DStyle.Perspective = 0;
            chartPsycometric.ChartAreas.Add(areaPsycometric);

            //Series del grafico
            var seriePsycometric = new Series { Name = "Perfil", Color = Color.LightBlue };
            // The profile series is always Series[0], and later code reaches it by index. For P12,
            // the two extra series added below must stay at positions 1 and 2.
            chartPsycometric.Series.Add(seriePsycometric);

            if (strPrueba.Equals(AbreviaturaPrueba.P1.ToString()))
            {
                seriePsycometric.ChartType = SeriesChartType.Line;

                // P1 gets a second series that is transparent and has 1-pixel black square
                // markers.
                var seriePsycometricText = new Series { Name = "Texto", Color = Color.Transparent };
                seriePsycometricText.MarkerColor = Color.Black;
                seriePsycometricText.MarkerStyle = MarkerStyle.Square;
                seriePsycometricText.MarkerSize = 1;
                chartPsycometric.Series.Add(seriePsycometricText);
            }
            else
            {
                if (strPrueba.Equals(AbreviaturaPrueba.P12.ToString()))
                {//Configurar Araña
                    // P12 is a radar with circular rings and horizontal labels, drawn over two
                    // overlapping areas. The main area covers 95% of the chart from (5,0), and the
                    // LifoAxis area sits inside it at (15,10) with 75% width and height and
                    // thicker axis lines; positions are percentages of the chart.
                    seriePsycometric.ChartType = SeriesChartType.Radar;
                    seriePsycometric.MarkerBorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    seriePsycometric.MarkerSize = 9;
                    seriePsycometric.BorderColor = System.Drawing.Color.FromArgb(180, 26, 59, 105);

                    seriePsycometric.Color = Color.FromArgb(220, 65, 140, 240);
                    seriePsycometric.ShadowOffset = 1;
                    chartPsycometric.Series[0]["AreaDrawingStyle"] = "Circle";
                    chartPsycometric.Series[0]["CircularLabelsStyle"] = "Horizontal";
                    chartPsycometric.ChartAreas[0].AxisY.Minimum = 0;
                    chartPsycometric.ChartAreas[0].AxisY.Maximum = 36;
                    chartPsycometric.ChartAreas[0].AxisY.Interval = 4;
                    chartPsycometric.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.FromArgb(167, 167, 167);
                    chartPsycometric.ChartAreas[0].AxisY.LineColor = Color.FromArgb(64, 64, 64, 64);
                    chartPsycometric.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
                    // serieLifoAxis is assigned to the LifoAxis area. serieLabels shows each
                    // point's value as a label but turns labels off for empty points, so only real
                    // scores get a label.
                    var LifoAxisSerie = new Series("serieLifoAxis"); LifoAxisSerie.ChartType = SeriesChartType.Radar;
                    var serieLabels = new Series("serieLabels"); serieLabels.ChartType = SeriesChartType.Radar;
                    serieLabels.BackImageTransparentColor = Color.Transparent;
                    serieLabels.BorderColor = Color.Transparent;
                    serieLabels.IsValueShownAsLabel = true;
                    serieLabels.EmptyPointStyle.IsValueShownAsLabel = false;
                    areaPsycometric.Position.X = 5;
                    areaPsycometric.Position.Y = 0;
                    areaPsycometric.Position.Height = 95;
                    areaPsycometric.Position.Width = 95;
                    var stackChartArea2 = new ChartArea("LifoAxis");
                    stackChartArea2.BackColor = Color.Transparent;
                    stackChartArea2.AxisY.LineWidth = 3;
                    stackChartArea2.AxisX.LineWidth = 3;
                    stackChartArea2.BackColor = Color.Transparent;
                    stackChartArea2.AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64,64);
                    stackChartArea2.Position.X = 15;
                    stackChartArea2.Position.Y = 10;
                    stackChartArea2.Position.Height = 75;
                    stackChartArea2.Position.Width = 75;
                    chartPsycometric.ChartAreas.Add(stackChartArea2);
                    LifoAxisSerie.ChartArea = "LifoAxis";
                    // The order of adding makes serieLifoAxis Series[1] and serieLabels Series[2],
                    // which are the indexes the P12 plotting code binds to.
                    chartPsycometric.Series.Add(LifoAxisSerie);
                    chartPsycometric.Series.Add(serieLabels);

                }
                else
                {
                    // Every test other than P1 and P12 is a bar chart with cylinder-styled bars.
                    seriePsycometric.ChartType = SeriesChartType.Bar;
                    seriePsycometric.CustomProperties = "DrawingStyle=Cylinder";
                }
            }

            chartPsycometric.Series[0]["PointWidth"] = "0.5";
            chartPsycometric.Series[0]["BarLabelStyle"] = "Outside";

            // Sizes per test: P1 is 410 tall by 200 wide, P12 is a 400 square, P9 is 200 tall by
            // 400 wide, and all others are 410 by 500.
            if (strPrueba.Equals(AbreviaturaPrueba.P1.ToString()))
            {
                chartPsycometric.Height = 410;
                chartPsycometric.Width = 200;
            }
            else
                if (strPrueba.Equals(AbreviaturaPrueba.P12.ToString()))
                {
                    chartPsycometric.Height = 400;
                    chartPsycometric.Width = 400;
                }
                else if (strPrueba.Equals(AbreviaturaPrueba.P9.ToString()))
                {// Chart de comportamiento
                    chartPsycometric.Height = 200;
                    chartPsycometric.Width = 400;
                }
                else
                {
                    chartPsycometric.Height = 410;
                    chartPsycometric.Width = 500;
                }

            #region Button para actualizar la gráfica

            // The refresh button starts disabled and skips validation. A click runs the client
            // function RefreshChart with the abbreviation and posts back to
            // btn_refreshPsycometricChart_Click, which can read the abbreviation from
            // CommandArgument.
            var lnk_refreshChart = new Button
            {
                ID = "lnk_refreshChart_" + strPrueba,
                Width = 140,
                Height = 30,
                CausesValidation = false,
                CssClass = "ui-button ui-widget ui-state-default ui-corner-all"
            };
            lnk_refreshChart.Attributes.Add("onclick", "RefreshChart('" + strPrueba + "')");
            lnk_refreshChart.Click += btn_refreshPsycometricChart_Click;
            lnk_refreshChart.CausesValidation = false;
            lnk_refreshChart.CommandArgument = strPrueba;
            lnk_refreshChart.Text = "Actualizar Gráfica";
            lnk_refreshChart.Enabled = false;

            #endregion

            // The ID "up_chart_" plus the abbreviation is how CreatePsycometricChartFirstTime
            // finds this panel to call Update. In Conditional mode the panel refreshes only on
            // that call or on postbacks from its own controls.
            var upnl_chart = new UpdatePanel
            {
                ID = "up_chart_" + strPrueba,
                UpdateMode = UpdatePanelUpdateMode.Conditional
            };
            upnl_chart.ContentTemplateContainer.Controls.Add(chartPsycometric);
            upnl_chart.ContentTemplateContainer.Controls.Add(lnk_refreshChart);

            var pnlContenedorGrafica = new Panel();
            pnlContenedorGrafica.Controls.Add(upnl_chart);
            pnlContenedorGrafica.Attributes["Class"] = "chart-container";
            // The P9 container is fixed at 250 pixels high, while its chart is 200 pixels high.
            if (strPrueba.Equals(AbreviaturaPrueba.P9.ToString()))
            {// Chart de comportamiento
                pnlContenedorGrafica.Height = 250;
            }

            return pnlContenedorGrafica;
        }

        /// <summary>
        /// Metodo que crea dinámicamente los controles visuales de un panel
        /// </summary>
        private void createPsycometricControls()
        {
            // For generic job positions the options area is hidden and the content panels below
            // are disabled, so their controls are shown but cannot be changed.
            divPsycometricOptions.Visible = !JobPositionGeneric;
            // Each configured test adds two rows in order: a header row, then a content row
            // holding options, percentiles and the chart. The table's rows therefore alternate
            // between header and content.
            for (int i = 0; i < dtConfigPsi.Rows.Count; i++)
            {
                var dr = dtConfigPsi.Rows[i];
                #region Creando filas de la tabla
                var row = new HtmlTableRow();
                #endregion

                #region Datos generales

                // The abbreviation names every control of the test, so two rows with the same
                // abbreviation would give controls duplicate IDs. id_prueba must be numeric, or
                // int.Parse below throws.
                string id_prueba = dr["id_prueba"].ToString();
                string abreviatura = dr["abreviatura"].ToString();
                string strPrueba = dr["prueba"].ToString();

                #endregion

                #region Header

                // dtVariables is replaced only when SearchPsiVariables is set; otherwise the table from the
                // previous test, or the one already in place, supplies the row count.
                if (SearchPsiVariables != null) dtVariables = SearchPsiVariables(int.Parse(id_prueba));

                var pnl_header = new Panel
                {
                    ID = "pnl_" + abreviatura + "_header",
                    BackColor = Color.FromName("#9bbada"),
                    CssClass = "collapsePanelHeader"
                };
                pnl_header.Controls.Add(GeneratePsychometryHeaders(strPrueba, abreviatura, dtVariables.Rows.Count));
                var cellHeader = new HtmlTableCell();
                cellHeader.Controls.Add(pnl_header);
                row.Cells.Add(cellHeader);
                tablePsycometricProfile.Rows.Add(row);

                #endregion

                #region Content

                var pnlContent = new Panel
                {
                    ID = "pnl_" + abreviatura + "_content",
                    CssClass = "collapsePanel",
                    Enabled = !JobPositionGeneric
                };
                pnlContent.Controls.Add(GeneratePsychometryOptionsControls(strPrueba, abreviatura, dtVariables.Rows.Count)); // Controles
                pnlContent.Controls.Add(GeneratePsychometryControls(abreviatura, id_prueba)); // Percentiles
                // The chart is built from the abbreviation rather than the test name, because the
                // abbreviation is the key used later to find it.
                pnlContent.Controls.Add(createPsycometricChartControls(abreviatura, id_prueba)); // Chart

                var cellContent = new HtmlTableCell();
                cellContent.Controls.Add(pnlContent);
                row = new HtmlTableRow();
                row.Cells.Add(cellContent);
                tablePsycometricProfile.Rows.Add(row);

                #endregion
            }
        }


        /// <summary>
        /// Metodo que crea dinámicamente los intervalos y puntajes de una terminada prueba del perfil psicométrico
        /// </summary>
        /// <param name="strSerie"></param>
        private void CreatePsycometricChartFirstTime(string strSerie)
        {
            // strSerie holds one entry per test, separated by '|'. Each entry splits on '#' into
            // the abbreviation followed by items of the form label,score,flag, where a flag of "T"
            // marks the item.
            var arValores = strSerie.Split('|');
            // Percentile rows are separated by '|'. Each row is a comma pair: the first value is
            // compared with the score, and the second is the scale the point is plotted on.
            string strPercentilesPrueba = hf_PercentilesCleaver.Value;

            for (int i = 0; i < arValores.Length; i++)
            {
                var seriesData = arValores[i].Split('#');
                // FindControl returns null when no chart has this ID, and the next line would then
                // throw. Every abbreviation in strSerie must therefore have a chart built by
                // createPsycometricControls.
                var chart = (Chart)tablePsycometricProfile.FindControl("chart_" + seriesData[0].ToString());
                chart.RenderType = RenderType.ImageTag;
                chart.ImageStorageMode = ImageStorageMode.UseHttpHandler;
                int proceso = 0;
                for (int j = 1; j < seriesData.Length; j++)
                {
                    #region inicializar chart

                    // Only P1 does any work in this first pass. For other tests the item loop runs
                    // but adds nothing.
                    if (seriesData[0].Equals(AbreviaturaPrueba.P1.ToString()))
                    {
                        string[] puntajes = strPercentilesPrueba.Split('|');
                        double punA, punB, a, b, m, n, rawy = 0, stdrawy = 0;

                        // For each item, the percentile rows are scanned in order for the first
                        // row after the first one whose first value reaches the score. A score of
                        // exactly 1 needs a strictly greater value. If no row qualifies, the item
                        // adds no point.
                        for (int l = 0; l < puntajes.Length; l++)
                        {
                            string[] previousRow;
                            var percentileRow = puntajes[l].ToString().Split(',');
                            var div = seriesData[j].Split(',');
                            if (!div[1].ToString().Equals(""))
                            {
                                stdrawy = double.Parse(div[1].ToString());
                                punB = double.Parse(percentileRow[1].ToString());
                                punA = double.Parse(percentileRow[0].ToString());
                                if (l > 0 && (((punA >= stdrawy) && stdrawy != 1) || punA > stdrawy))
                                {
                                    // Reads the row before the first match. The first percentile
                                    // row is never a match, so a score at or below it falls into
                                    // the segment after it and l - 1 is never -1.
                                    previousRow = puntajes[l - 1].ToString().Split(',');
                                    b = double.Parse(previousRow[1].ToString());
                                    a = double.Parse(previousRow[0].ToString());
                                    // This is linear interpolation between the previous row (a,b)
                                    // and this row (punA,punB): n is the slope of the first value
                                    // against the second, m is its intercept, and rawy is the
                                    // score on the second scale. For example, rows (10,20) and
                                    // (30,40) with a score of 20 give n = 1, m = -10 and rawy =
                                    // 30.
                                    n = (punA - a) / (punB - b);
                                    m = punA - n * punB;
                                    rawy = (stdrawy - m) / n;
                                    chart.Series[0].Points.AddXY(div[0], rawy);
                                    if (div[2].ToString().Equals("T"))
                                    {
                                        // Marks the point just added for this item.
                                        chart.Series[0].Points[chart.Series[0].Points.Count - 1].MarkerStyle = MarkerStyle.Diamond;
                                        chart.Series[0].Points[chart.Series[0].Points.Count - 1].MarkerSize = 10;
                                        chart.Series[0].Points[chart.Series[0].Points.Count - 1].MarkerColor = Color.Blue;
                                    }
                                    break;
                                }
                            }
                            else
                            {
                                // An empty score adds a single (0,0) point for the item.
                                chart.Series[0].Points.AddXY(0, 0);
                                break;
                            }
                        }
                    }

                    #endregion
                }

                var upnl_chart = (UpdatePanel)tablePsycometricProfile.FindControl("up_chart_" + seriesData[0].ToString());
                upnl_chart.Update();

                #region Segunda interación

                proceso = 0;
                // Non-P1 items are added in reverse, last item first. proceso is then the index of
                // the point just added, which holds only while Series[0] starts this pass empty.
                for (int j = seriesData.Length - 1; j > 0; j--)
                {
                    if (!seriesData[0].Equals(AbreviaturaPrueba.P1.ToString()))
                    {
                        var div = seriesData[j].Split(',');
                        chart.Series[0].Points.AddXY(div[0], div[1]);
                        if (div[2].ToString().Equals("T"))
                        {
                            chart.Series[0].Points[proceso].MarkerStyle = MarkerStyle.Diamond;
                            chart.Series[0].Points[proceso].MarkerSize = 10;
                            chart.Series[0].Points[proceso].MarkerColor = Color.Blue;
                        }
                        proceso++;
                    }
                }

                #region Lifo Axis
                if (seriesData[0].Equals(AbreviaturaPrueba.P12.ToString()))
                {//Araña
                    // The eight-slot radar is drawn only when the entry has exactly four items.
                    // With any other count, the points from the reverse pass are kept as they are.
                    if (seriesData.Length == 5)
                    {


                        var seriesArray = new List<double?>();
                        var seriesTwo = new List<double?>();
                        // Labels go in the odd slots in rotated order: slot 1 takes item 2, slot 3
                        // item 3, slot 5 item 4 and slot 7 item 1, and the even slots stay blank.
                        // markerPoints follows the same order, using each item's flag.
                        var seriesTemp = new List<string> { "", "", "", "", "", "", "", "" };
                        var markerPoints = new bool[8];
                        seriesTemp[0] = string.Empty;

                        seriesTemp[1] = seriesData[2].Split(',')[0];
                        seriesTemp[2] = string.Empty;
                        seriesTemp[3] = seriesData[3].Split(',')[0];
                        seriesTemp[4] = string.Empty;
                        seriesTemp[5] = seriesData[4].Split(',')[0];
                        seriesTemp[6] = string.Empty;
                        seriesTemp[7] = seriesData[1].Split(',')[0];


                        markerPoints[1] = seriesData[2].Split(',')[2] == "T";
                        markerPoints[3] = seriesData[3].Split(',')[2] == "T";
                        markerPoints[5] = seriesData[4].Split(',')[2] == "T";
                        markerPoints[7] = seriesData[1].Split(',')[2] == "T";

                        // The list is built as null, item 1, null, item 2, null, item 3, null,
                        // item 4. That is a null before each item and none after the last, eight
                        // entries in all, and an empty score also becomes null.
                        seriesArray.Add(null);
                        for (int j = 1; j < seriesData.Length; j++)
                        {
                            var arrayData = seriesData[j].Split(',');

                            if (arrayData[1].Equals(string.Empty))
                            {
                                seriesArray.Add(null);
                            }
                            else
                            {
                                seriesArray.Add(double.Parse(arrayData[1]));

                            }
                            if (j != seriesData.Length - 1 && j < seriesData.Length)
                                seriesArray.Add(null);
                        }

                        // Rotating the odd slots puts the values in the label order above. For
                        // example, values 1, 2, 3, 4 for items 1 to 4 end up as 2, 3, 4, 1 in
                        // slots 1, 3, 5 and 7.
                        var tmp = seriesArray[1];

                        seriesArray[1] = seriesArray[3];
                        seriesArray[3] = seriesArray[5];
                        seriesArray[5] = seriesArray[7];
                        seriesArray[7] = tmp;

                        // seriesTwo keeps the rotated values, gaps included, before any filling;
                        // it feeds the labelled series.
                        foreach (var data in seriesArray)
                            seriesTwo.Add(data);

                        var countNulls = 0;
                        foreach (var d in seriesArray)
                            if (!d.HasValue)
                                countNulls++;

                        // With eight nulls there is nothing to fill from. Otherwise each null slot
                        // gets UIUtils.GetLifoChartMissingValue of its two neighbours, wrapping
                        // from slot 0 to slot 7 and back. Filling runs left to right in place, so
                        // the left neighbour may already be a filled value.
                        if (countNulls < 8) // Rellenar con los datos de la rueda interna
                        {
                            for (int j = 0; j < seriesArray.Count; j++)
                            {
                                tmp = seriesArray[j];
                                if (!tmp.HasValue)
                                {
                                    int left = j - 1 < 0 ? seriesArray.Count - 1 : j - 1;
                                    int right = j + 1 > seriesArray.Count - 1 ? 0 : j + 1;
                                    seriesArray[j] = UIUtils.GetLifoChartMissingValue(seriesArray[left], seriesArray[right]);
                                }
                            }
                        }


                        // Series[0] gets the filled ring with the slot labels, and Series[1] on
                        // the LifoAxis area gets four zeros. Series[2] gets the unfilled values
                        // with blank labels, so value labels appear only at real scores.
                        chart.Series[0].Points.DataBindXY(seriesTemp, seriesArray);
                        chart.Series[1].Points.DataBindXY(new List<string> { "", "", "", "" }, new List<double> { 0, 0, 0, 0 });
                        chart.Series[2].Points.DataBindXY(new List<string> { "", "", "", "", "", "", "", "" }, seriesTwo);
                        chart.ChartAreas[1].AxisY.LineWidth = 3;
                        // Points of Series[2] line up with slots 0 to 7, so markerPoints indexes
                        // them directly. Points the chart holds as empty never get a marker.
                        for (int j = 0; j < chart.Series[2].Points.Count; j++)
                        {
                            if (!chart.Series[2].Points[j].IsEmpty)
                            {
                                if (markerPoints[j])
                                {
                                    chart.Series[2].Points[j].MarkerStyle = MarkerStyle.Square;
                                    chart.Series[2].Points[j].MarkerSize = 10;
                                    chart.Series[2].Points[j].MarkerColor = Color.Blue;
                                }
                            }

                        }
                    }
                }
                #endregion


                #endregion

                upnl_chart = (UpdatePanel)tablePsycometricProfile.FindControl("up_chart_" + seriesData[0].ToString());
                upnl_chart.Update();
            }
        }
        #endregion


        #region Methods

        /// <summary>
        /// Método para cargar con la información necesaria del Perfil 
        /// Psicométrico de acuerdo con las configuraciones realizadas para cada uno de los niveles organizacionales
        /// </summary>
        public void LoadPsycometricProfile()
        {
            // The section is shown only when a level or job position is set and ShowPsiPanel is
            // true. It is hidden again below if no test remains after filtering.
            if ((OrganizationalLevelID > 0 || JobPositionID > 0) && ShowPsiPanel)
                PsycometricProfile.Attributes.Add("style", "display:block");
            else
                PsycometricProfile.Attributes.Add("style", "display:none");
            // Boolean.Parse throws unless the Mostrar_descriptores setting reads as true or false.
            bMostrarDescriptores = Boolean.Parse(
                CurrentCompanyConfiguration.ConfigurationParameters["Mostrar_descriptores"].ToString());
            // A saved or temporary job position checks cb_Basado and loads its based profile
            // before the tests are read.
            if (JobPositionID > 0 || JobPositionTmpId > 0)
            {
                cb_Basado.Checked = true;
                GetBasedPsiProfile();
            }
            // If SearchTestsByPsiConfiguration is not set, the existing dtConfigPsi is reused and
            // filtered again.
            if (SearchTestsByPsiConfiguration != null) dtConfigPsi = SearchTestsByPsiConfiguration();
            // Copy followed by Clear gives an empty table with the same columns. Rows whose
            // abbreviation is among the CurrentModules values are then copied back in their
            // original order.
            DataTable dtCP = dtConfigPsi.Copy();

            dtCP.Rows.Clear();

            foreach (DataRow dr in dtConfigPsi.Rows)
            {
                if (CurrentModules.ContainsValue(dr["abreviatura"].ToString()))
                {
                    DataRow newRow = dtCP.NewRow();
                    newRow.ItemArray = dr.ItemArray;
                    dtCP.Rows.Add(newRow);
                }
            }

            dtConfigPsi = dtCP.Copy();

            if (dtConfigPsi.Rows.Count > 0)
            {
                // The order matters: CreatePsycometricChartFirstTime looks up the controls created
                // by createPsycometricControls, and for P1 it reads hf_PercentilesCleaver.
                MakePsycometricString();
                createPsycometricControls();
                GetCleaverDescriptors();
                GetCleaverPercentiles();
                GetClassicProfiles();
                // Charts are filled here only while hf_Chart is empty.
                if (hf_Chart.Value.Equals(string.Empty))
                {
                    if (strSeriePsi.Length > 1)
                    {
                        // This drops the first and last characters. The length check keeps the
                        // Substring length at zero or more; for example, a 10-character string
                        // keeps characters 1 to 8.
                        strSeriePsi = strSeriePsi.Substring(1, strSeriePsi.Length - 2);
                        CreatePsycometricChartFirstTime(strSeriePsi);
                    }
                }
            }
            else
            {
                PsycometricProfile.Attributes.Add("style", "display:none");
                // The alert appears only when the selected organizational level is past the first
                // entry of the list.
                if(ddlOrganizationalLevel.SelectedIndex>0)
                ExecuteScriptInUpdatePanel("alert('El nivel organizacional no tiene una configuración establecida. Verifique la configuración de la Batería Psicométrica.');");
            }
            
        } // end LoadPsycometricProfile

        #endregion
        
    } // end JobPosition_JobPosition
}
