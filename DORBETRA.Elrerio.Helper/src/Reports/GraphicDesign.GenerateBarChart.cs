/*
 * Builds a horizontal bar chart comparing a person's results with a profile and stores it as PNG
 * bytes in ChartArray[0]. The value of Code picks both the data query on objBC and the layout. For
 * ENT and PSP, a range table also labels the Y axis, and a hidden "Clave" series adds diamond
 * markers. ENTC places one bar pair per competence on a 0.5-step scale. Everything is drawn onto
 * the BasicLinearChart field, which is rebuilt on each call, and then rendered once at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        #region Generación Gráficos

        public void GenerateBarChart(string culture)
        {
            // Both tables start empty so that codes other than ENT and PSP still hold non-null
            // tables.
            DataTable dtCPI = new DataTable();
            DataTable dtChartRange = new DataTable();
            // ENTC reads competence rows with posicion, valor_persona, valor_perfil and
            // competencia columns; every other code reads rows with pos_variable_persona,
            // pos_variable_perfil, pos_clave and rango columns.
            DataTable chartTable = (Code == "ENTC") ? objBC.GetInterviewCompetencesGraphData(PersonProcessID, LanguageID) : objBC.GetLinearGraphData(LanguageID, ExamID, PersonProcessID, culture);

            if (Code == ReportsType.ENT.ToString() || Code == ReportsType.PSP.ToString())
            {
                dtCPI = objBC.GetChartVariables(LanguageID, ExamID, culture);
                dtChartRange = objBC.GetChartRanges(LanguageID, ExamID, culture);
            }

            BasicLinearChart = new Chart();
            BasicLinearChart.ChartAreas.Add("ChartArea1");
            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;
            // Called once the chart area exists; the axis settings that follow are assigned
            // afterwards, so they win over any of the same properties it sets.
            SetInitialGraphDesign(6, chartTable.Rows.Count);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9f);
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            // For ENTC, n competences at positions 1..n need room on both sides, so for example 8
            // rows give an X range of 0 to 9; other codes use a single 0–1 category.
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = (Code == "ENTC" ? chartTable.Rows.Count +1 : 1);
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            // The 0.5 interval matches the half-step Y labels that ENTC adds further down.
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = (Code == "ENTC") ? 0.5 : 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;

            BasicLinearChart.Series.Add(LngPyxoomHelper.Person);
            BasicLinearChart.Series[0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Series[0].BorderWidth = (Code == ReportsType.PSP.ToString()) ? 1 : 2;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].Color = Color.RoyalBlue;
            BasicLinearChart.Series[0].BorderColor = Color.RoyalBlue;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].LabelAngle = 0;
            BasicLinearChart.Series[0].IsValueShownAsLabel = true;
            // "0.##" shows at most two decimals, so 3.456 appears as 3.46 and 4 as 4.
            BasicLinearChart.Series[0].LabelFormat = "0.##";

            BasicLinearChart.Series.Add(LngPyxoomHelper.Profiler);
            // For ENTC the profile bar is an outline only, a black border with a transparent fill,
            // so the person bar stays visible against it.
            BasicLinearChart.Series[1].Color = (Code == "ENTC") ? Color.Transparent : Color.Red;
            BasicLinearChart.Series[1].BorderColor = (Code == "ENTC") ? Color.Black : Color.Red;
            BasicLinearChart.Series[1].BorderWidth = (Code == ReportsType.PSP.ToString()) ? 1 : 4;
            BasicLinearChart.Series[1].IsValueShownAsLabel = true;
            BasicLinearChart.Series[1].LabelFormat = "0";
            BasicLinearChart.Series[1].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[1].IsVisibleInLegend = true;
            // This later assignment replaces the "0" format set a few lines above, so profile
            // labels also show up to two decimals.
            BasicLinearChart.Series[1].LabelFormat = "0.##";

            if (Code == ReportsType.ENT.ToString() || Code == ReportsType.PSP.ToString())
            {
                // Series index 2 exists only in this branch; the point-filling loop for ENT and
                // PSP relies on it.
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

                BasicLinearChart.Series[0].ChartType = SeriesChartType.Bar;

                BasicLinearChart.Series[1].ChartType = SeriesChartType.Bar;
                
                BasicLinearChart.Series[2].ChartType = SeriesChartType.Bar;
            }
            else
            {
                // This branch covers ENTC and every other code that is not ENT or PSP.
                BasicLinearChart.Series[0].ChartType = SeriesChartType.StackedBar;

                BasicLinearChart.Series[1].ChartType = SeriesChartType.Bar;
            }

            // The person bar at 0.4 is narrower than the profile bar at 0.7, so it can be drawn
            // inside it.
            BasicLinearChart.Series[1]["PointWidth"] = "0.7";
            BasicLinearChart.Series[0]["PointWidth"] = "0.4";

            if (Code == ReportsType.ENT.ToString() || Code == ReportsType.PSP.ToString())
            {
                for (int i = 0; i < chartTable.Rows.Count; i++)
                {
                    // Blank cells add no point. float.Parse uses the current culture and throws on
                    // non-numeric text. The -0.3 and -0.4 offsets separate the bars from the key
                    // marker: a position of 0.5 puts the person at 0.2, the profile at 0.1 and the
                    // key at 0.5, each at height rango.
                    if (chartTable.Rows[i]["pos_variable_persona"].ToString() != "")
                        BasicLinearChart.Series[0].Points.AddXY(float.Parse(chartTable.Rows[i]["pos_variable_persona"].ToString()) - 0.3, float.Parse(chartTable.Rows[i]["rango"].ToString()));

                    if (chartTable.Rows[i]["pos_variable_perfil"].ToString() != "")
                        BasicLinearChart.Series[1].Points.AddXY(float.Parse(chartTable.Rows[i]["pos_variable_perfil"].ToString()) - 0.4, float.Parse(chartTable.Rows[i]["rango"].ToString()));

                    if (chartTable.Rows[i]["pos_clave"].ToString() != "")
                        BasicLinearChart.Series[2].Points.AddXY(float.Parse(chartTable.Rows[i]["pos_clave"].ToString()), float.Parse(chartTable.Rows[i]["rango"].ToString()));
                }


                // Reads columns R1..Rn from the first row, so the range table needs at least one
                // row and columns named that way. Label i spans i-0.5 to i+0.5, so R1 sits centred
                // on Y value 1.
                for (int i = 1; i < dtChartRange.Columns.Count + 1; i++)
                {
                    string Category = dtChartRange.Rows[0]["R" + i.ToString()].ToString();
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i - 1 + 0.5, i - 1 + 1.5, Category);
                }

                // The single X category spans the whole 0–1 axis set earlier.
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0, 1, LngPyxoomHelper.IntellectualAbility);
            }

            if (Code == "ENTC")
            {
                // ENTC uses larger fonts and a fixed 900×700 size instead of whatever the initial
                // design set.
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Arial", 11f, FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Arial", 10f, FontStyle.Regular);
                BasicLinearChart.Series[0].Font = new Font("Arial", 12f, FontStyle.Regular);
                BasicLinearChart.Series[1].Font = new Font("Arial", 12f, FontStyle.Regular);
                BasicLinearChart.Width = 900;
                BasicLinearChart.Height = 700;

                BasicLinearChart.Series[1]["PointWidth"] = "0.7";
                BasicLinearChart.Series[0]["PointWidth"] = "0.4";

                for (int i = 0; i < chartTable.Rows.Count; i++)
                {
                    if (chartTable.Rows[i]["valor_persona"].ToString() != "")
                        BasicLinearChart.Series[0].Points.AddXY(int.Parse(chartTable.Rows[i]["posicion"].ToString()), float.Parse(chartTable.Rows[i]["valor_persona"].ToString()));

                    if (chartTable.Rows[i]["valor_perfil"].ToString() != "")
                        BasicLinearChart.Series[1].Points.AddXY(int.Parse(chartTable.Rows[i]["posicion"].ToString()), float.Parse(chartTable.Rows[i]["valor_perfil"].ToString()));

                    string temp = chartTable.Rows[i]["competencia"].ToString();

                    // Row i is labelled across i+1 to i+1.2, so row 0 is labelled at 1 to 1.2.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(i + 1, i + 1.2, temp);
                }

                // Produces 11 labels, from 0.5 up to 5.5. The last one gets empty text so the top
                // line carries no number. The others use i.ToString(), which follows the current
                // culture, such as "1.5" or "1,5".
                for (double i = 0.5; i < 6; i += 0.5)
                {
                    if (i >= 5.5)
                    {
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i, i + 0.3, "");
                    }
                    else
                    {
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i, i + 0.3, i.ToString());
                    }
                }
            }

            // Clearing first leaves exactly two legends, both docked at the bottom.
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add("Perfíl");
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;

            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[1].BackColor = Color.RoyalBlue;
            BasicLinearChart.Legends[1].Enabled = true;

            if (Code == ReportsType.ENT.ToString())
            {
                // Divides the RavenGetTime result by 60 for the minutes text, so 90 becomes "1.5
                // min." With the "##.##" format, values below 1 lose the leading zero, so 0.5
                // shows as ".5".
                BasicLinearChart.Legends[0].CustomItems.Add(Color.Transparent, LngPyxoomHelper.ApplicationTimeSg + (objBC.RavenGetTime(ExamID) / 60f).ToString("##.##") + " min.");
                BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = MarkerStyle.None;
                BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;
            }

            using (MemoryStream chartArrayStream = new MemoryStream())
            {
                // The PNG is written to memory rather than to a file. ChartArray must already hold
                // at least one slot before this call.
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(chartArrayStream, ChartImageFormat.Png);
                ChartArray[0] = chartArrayStream.ToArray();
            }
        }
        #endregion
    }
}
