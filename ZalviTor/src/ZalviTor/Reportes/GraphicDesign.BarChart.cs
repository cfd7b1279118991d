/*
 * Builds a bar chart that compares a person with a profile and stores it as PNG bytes.
 * GenerateBarChart chooses its data source and layout from Code. "ENTC" plots interview
 * competences on a half-point scale. P9 and P15 plot positioned bars, add a third diamond-marker
 * series and put range labels on the value axis. Other codes get the two-series layout, but this
 * method adds no points for them. Each call rebuilds the shared BasicLinearChart field and
 * replaces the first slot of ChartArray with the new image.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Xml.Linq;
using DORBETRA.Olympus.Presenters;
using MultiLanguageControls;
using DORBETRA.Olympus.Application;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace ZalviTor.Reportes
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    public partial class GraphicDesign
    {

        #region Methods
        /// <summary>
        /// Method responsible for generating the linear/bar graph.
        /// </summary>
        /// <param name="culture"> The culture used</param>
        public void GenerateBarChart(string culture)
        {
            DataTable chartVariables = new DataTable();//DataTable containing the chart coordinations.
            DataTable chartRanges = new DataTable(); //DataTable containing the chart ranges
            // "ENTC" reads interview competence rows and needs only PersonProcessID. Every other
            // code reads linear graph rows for the language, exam and culture. The column names
            // used further down depend on which of the two sources was read.
            DataTable linearGraphData = Code == "ENTC" ? objBC.GetInterviewCompetencesGraphData(PersonProcessID) :
                                        objBC.GetLinearGraphData(LanguageID, ExamID, PersonProcessID, culture);

            // Only P9 and P15 load range labels. For other codes chartRanges stays an empty table,
            // which works because it is read only inside the matching P9/P15 branch below.
            if (Code == ReportsType.P9.ToString() || Code == ReportsType.P15.ToString()) 
            {
                chartVariables = objBC.GetChartVariables(LanguageID, ExamID, culture);
                chartRanges = objBC.GetChartRanges(LanguageID, ExamID, culture);
            }

            #region Chart Design
            // A new Chart replaces any earlier one, so repeated calls don't pile up series, points
            // or custom labels.
            BasicLinearChart = new Chart();
            BasicLinearChart.ChartAreas.Add("ChartArea1");

            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;     
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;            
            
            // Runs after the data fetch because it needs the row count.
            SetInitialGraphDesign(6, linearGraphData.Rows.Count);
            
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9.0F);

            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            // For ENTC the category axis runs from 0 to the row count plus 1, leaving a margin
            // around positions 1 to n; for example, 5 competences give 0 to 6. Other codes use 0
            // to 1, the span covered by the single category label that P9 and P15 add.
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = Code == "ENTC" ? linearGraphData.Rows.Count + 1 : 1;

            //Axis Y font, and ticks Configuration
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            // ENTC uses half-point grid steps to match its 0.5-step labels. The others use whole
            // steps, matching range labels centred on integer values.
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = Code == "ENTC" ? 0.5 : 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;

            //Axis X font, and ticks Configuration
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;

            //This adds the left series of the graph, the blue data series
            BasicLinearChart.Series.Add(CrystalReports.Person);
            BasicLinearChart.Series[0].MarkerStyle = MarkerStyle.None;
            // P15 draws thinner outlines on both series (width 1). Other reports use 2 for the
            // person series and 4 for the profile series.
            BasicLinearChart.Series[0].BorderWidth = Code == ReportsType.P15.ToString() ? 1 : 2;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].Color = Color.RoyalBlue;
            BasicLinearChart.Series[0].BorderColor = Color.RoyalBlue;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].LabelAngle = 0;
            BasicLinearChart.Series[0].IsValueShownAsLabel = true; //Value formating on each point of the graph
            BasicLinearChart.Series[0].LabelFormat = "0.##";

            //This adds the right (red) series of the graph, for the red data series
            BasicLinearChart.Series.Add(CrystalReports.Profiler);
            // For ENTC the profile bar is hollow, a transparent fill with a black outline, so the
            // person bar shows through it.
            BasicLinearChart.Series[1].Color = Code == "ENTC" ? Color.Transparent : Color.Red;
            BasicLinearChart.Series[1].BorderColor = Code == "ENTC" ? Color.Black : Color.Red;
            BasicLinearChart.Series[1].BorderWidth = Code == ReportsType.P15.ToString() ? 1 : 4;
            BasicLinearChart.Series[1].IsValueShownAsLabel = true;
            BasicLinearChart.Series[1].LabelFormat = "0";
            BasicLinearChart.Series[1].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[1].IsVisibleInLegend = true;
            // This later assignment is the format in effect, so labels show up to two decimals:
            // 3.456 prints as "3.46" and 4.0 prints as "4".
            BasicLinearChart.Series[1].LabelFormat = "0.##";

            if (Code == ReportsType.P9.ToString() || Code == ReportsType.P15.ToString()) //Additional series for the Key data representation
            { 
                // The key series draws only purple diamond markers. It has a transparent fill, no
                // outline and no value labels, and it is hidden from the legend.
                BasicLinearChart.Series.Add("Clave");
                BasicLinearChart.Series[2].Color = Color.Transparent;
                BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
                BasicLinearChart.Series[2].MarkerColor = Color.Purple;
                BasicLinearChart.Series[2].MarkerSize = 10;
                BasicLinearChart.Series[2].BorderColor = Color.Black;
                BasicLinearChart.Series[2].BorderWidth = 0;
                BasicLinearChart.Series[2].IsValueShownAsLabel = false;
                BasicLinearChart.Series[2].IsVisibleInLegend = false;
                BasicLinearChart.Series[2].EmptyPointStyle.Color = Color.Transparent;

                // With every series of type Bar the chart is horizontal. AxisX becomes the
                // vertical category axis and AxisY the horizontal value axis, which is where the
                // range labels go.
                BasicLinearChart.Series[0].ChartType = SeriesChartType.Bar;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Bar;
                BasicLinearChart.Series[2].ChartType = SeriesChartType.Bar;

            }
            else 
            {
                // Bar and StackedBar are both horizontal types, so the two series share the
                // rotated axes.
                BasicLinearChart.Series[0].ChartType = SeriesChartType.StackedBar;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Bar;
            }

            // PointWidth is a fraction of the category slot. The profile bar takes 0.7 and the
            // person bar 0.4, so the narrower person bar stays visible inside the profile bar.
            BasicLinearChart.Series[1]["PointWidth"] = "0.7";
            BasicLinearChart.Series[0]["PointWidth"] = "0.4";

            #region Series Data
            if (Code == ReportsType.P9.ToString() || Code == ReportsType.P15.ToString()) //P9+ and P15
            {
                for (int i = 0; i < linearGraphData.Rows.Count; i++)//Plot for the (G,D,I) vars
                {
                    // Empty cells are skipped, so a row can feed some series and not others.
                    // Person and profile points shift their position down by 0.3 and 0.4, and each
                    // uses "rango" as its value; for example, position 1 with rango 3 puts the
                    // person point at (0.7, 3). float.Parse uses the thread's current culture, not
                    // the culture argument.
                    if (linearGraphData.Rows[i]["pos_variable_persona"].ToString() != "")
                        BasicLinearChart.Series[0].Points.AddXY(float.Parse(linearGraphData.Rows[i]["pos_variable_persona"].ToString()) - 0.3, float.Parse(linearGraphData.Rows[i]["rango"].ToString()));
                    if (linearGraphData.Rows[i]["pos_variable_perfil"].ToString() != "")
                        BasicLinearChart.Series[1].Points.AddXY(float.Parse(linearGraphData.Rows[i]["pos_variable_perfil"].ToString()) - 0.4, float.Parse(linearGraphData.Rows[i]["rango"].ToString()));
                    if (linearGraphData.Rows[i]["pos_clave"].ToString() != "")//Plot for the (K) var
                        BasicLinearChart.Series[2].Points.AddXY(float.Parse(linearGraphData.Rows[i]["pos_clave"].ToString()), float.Parse(linearGraphData.Rows[i]["rango"].ToString()));
                }
                // Reads columns R1 to Rn from the first row, where n is the column count. This
                // needs at least one row and columns named exactly R1 to Rn, otherwise the lookup
                // throws. Each label spans i-0.5 to i+0.5, so it is centred on value i; for
                // example, R2 covers 1.5 to 2.5.
                for (int i = 1; i < chartRanges.Columns.Count + 1; i++)
                {
                    string valuesOfRange = chartRanges.Rows[0]["R" + i.ToString()].ToString();
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i - 1 + 0.5, (i - 1) + 1.5, valuesOfRange);
                }
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0, 1, CrystalReports.IntellectualAbility);
           }

            if (Code == "ENTC")//Interview competences
            {
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new System.Drawing.Font("Arial", 11.0F, System.Drawing.FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 10.0F, System.Drawing.FontStyle.Regular);

                BasicLinearChart.Series[0].Font = new System.Drawing.Font("Arial", 12.0F, System.Drawing.FontStyle.Regular);
                BasicLinearChart.Series[1].Font = new System.Drawing.Font("Arial", 12.0F, System.Drawing.FontStyle.Regular);
                //Image size configuration
                BasicLinearChart.Width = 900;
                BasicLinearChart.Height = 700;

                BasicLinearChart.Series[1]["PointWidth"] = "0.7";
                BasicLinearChart.Series[0]["PointWidth"] = "0.4";

                for (int i = 0; i < linearGraphData.Rows.Count; i++)
                {
                    // X comes from "posicion" through int.Parse. That call is reached only when
                    // the row has a value to plot, and it then needs a whole number.
                    if (linearGraphData.Rows[i]["valor_persona"].ToString() != "")//Plot for the person value
                        BasicLinearChart.Series[0].Points.AddXY(int.Parse(linearGraphData.Rows[i]["posicion"].ToString()), float.Parse(linearGraphData.Rows[i]["valor_persona"].ToString()));
                    if (linearGraphData.Rows[i]["valor_perfil"].ToString() != "")//Plot for the profile value
                        BasicLinearChart.Series[1].Points.AddXY(int.Parse(linearGraphData.Rows[i]["posicion"].ToString()), float.Parse(linearGraphData.Rows[i]["valor_perfil"].ToString()));

                    String competence = linearGraphData.Rows[i]["competencia"].ToString();
                    // Row i's competence name labels the span from i+1 to i+1.2; for example, row
                    // 0 is labeled at 1 to 1.2. The names line up with the bars only when posicion
                    // runs 1, 2, 3 and so on in row order.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(i + 1, i + 1.2, competence);
                }
                // Adds labels at 0.5, 1, 1.5 up to 5, plus a blank one at 5.5, each spanning the
                // value to value+0.3. Halves are exact in binary, so the loop stops cleanly after
                // 5.5. ToString follows the current culture, so 0.5 may print as "0,5".
                for (double label = 0.5; label < 6; label += 0.5)//Axis Y labels
                    if(label >= 5.5)
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(label, label + 0.3, "");
                    else
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(label, label + 0.3, label.ToString());
            }
            #endregion
            #endregion

            #region Legends Design
            // Clearing first removes any default legend before two bottom-docked legends are
            // added, one white and one royal blue.
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add("Perfíl");
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;
            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[1].BackColor = Color.RoyalBlue;
            BasicLinearChart.Legends[1].Enabled = true;

            if (Code == ReportsType.P9.ToString())//Application time for the P9+ Report
            {
                // P9 only: adds a marker-less legend entry with RavenGetTime divided by 60 and
                // formatted "##.##". For example, 1530 shows "25.5 min.", and 30 shows ".5 min."
                // because the format has no required digit.
                BasicLinearChart.Legends[0].CustomItems.Add(Color.Transparent,"Tiempo de Apl.:" + (objBC.RavenGetTime(ExamID)/60f).ToString("##.##") + " min.");
                BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = MarkerStyle.None;
                BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;
            }
            #endregion 
            using (MemoryStream arrayStream = new MemoryStream())
            {
                // The chart is rendered in memory as PNG and copied into ChartArray[0], replacing
                // any earlier image. The stream is disposed once the bytes are copied.
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(arrayStream, ChartImageFormat.Png);
                this.ChartArray[0] = arrayStream.ToArray();
            }
        }
        #endregion
    }
}
