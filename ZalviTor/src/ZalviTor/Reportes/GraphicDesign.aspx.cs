/*
 * Sets up the report chart control: its series, legends and custom axis labels. Three series
 * setups exist, and the page picks one: a linear profile chart with person, profiler, key and an
 * optional basic series; a variant with person, percentiles and profiler; and a radar layout that
 * adds two overlaid chart areas. The label methods read a DataTable. They take either the first
 * row's Y1..Yn / R1..Rn columns, or the rows whose id_var_psicometrica is 0, positioned by their
 * percentiles value. Series are addressed by index, so each index depends on the order the series
 * were added. The label methods all write to a chart area named "ChartArea1", which must already
 * exist.
 */
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using System.Data;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Presenters.Reports;
using MultiLanguageControls;

namespace ZalviTor.Reportes
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    public partial class GraphicDesign
    {
        #region Metodos

        /// <summary>
        /// Configura las series que se presentaran en la grafica
        /// </summary>
        private void SetGraphSeries()
        {
            // Indexes 0, 1, 2 and possibly 3 follow the order of the Add calls below. This method
            // does not clear the collection, so it relies on the chart starting with no series;
            // any earlier series would shift every index.
            BasicLinearChart.Series.Add(CrystalReports.Person);
            BasicLinearChart.Series[0].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[0].Color = Color.Blue;
            BasicLinearChart.Series[0].BorderColor = System.Drawing.ColorTranslator.FromHtml("#003C00");
            BasicLinearChart.Series[0].BorderWidth = 2;
            BasicLinearChart.Series[0].IsValueShownAsLabel = false;
            BasicLinearChart.Series[0].LabelFormat = "0";
            BasicLinearChart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;

            // The profiler series gets only a marker and width here. Its chart type, colour and
            // dash style are chosen later, in the branch that depends on the report code.
            BasicLinearChart.Series.Add(CrystalReports.Profiler);
            BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Series[1].BorderWidth = 2;

            // The key series is hidden from the legend. How it is drawn (gray dashed line or blue
            // diamond points) is decided by the same branch as the profiler.
            BasicLinearChart.Series.Add(CrystalReports.Key);
            BasicLinearChart.Series[2].BorderWidth = 2;
            BasicLinearChart.Series[2].IsVisibleInLegend = false;
            BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;

            // Competencias Basicas
            int id_company = objBC.GetCompanyIdFromPersonProcess(PersonProcessID);
            // The fourth series exists only when basic competences are active for the company of
            // the current person process. The check is repeated in the else branch so that
            // Series[3] is only touched when it was added; without the check, index 3 would be out
            // of range.
            if (objBC.ActiveBasicCompetence(id_company))
            {
                BasicLinearChart.Series.Add(CrystalReports.Basic);
                BasicLinearChart.Series[3].BorderWidth = 2;
                BasicLinearChart.Series[3].IsVisibleInLegend = false;
                BasicLinearChart.Series[3].EmptyPointStyle.IsValueShownAsLabel = false;
            }

            // For report P4 or an IPM/CP report, profiler and key are drawn as gray dashed lines.
            // Person values are labelled only for IPM/CP. In this branch the optional basic series
            // keeps its default styling.
            if (Code == ReportsType.P4.ToString() || IsIPMOrCP)
            {
                // Overrides the IsValueShownAsLabel = false set on the person series above.
                if (IsIPMOrCP)
                    BasicLinearChart.Series[0].IsValueShownAsLabel = true;
                BasicLinearChart.Series[2].ChartType = SeriesChartType.Line;
                BasicLinearChart.Series[2].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[2].Color = Color.Gray;
                BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].LabelBorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
                BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].Color = Color.Gray;
            }
            else
            {
                // In the other reports the key becomes blue diamond points with maroon markers of
                // size 8, and the basic series maroon circles of size 9. The profiler stays a red
                // dashed line with its legend text restored.
                if (objBC.ActiveBasicCompetence(id_company))
                {
                    BasicLinearChart.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;
                    BasicLinearChart.Series[3].MarkerStyle = MarkerStyle.Circle;
                    BasicLinearChart.Series[3].MarkerColor = Color.Maroon;
                    BasicLinearChart.Series[3].MarkerSize = 9;
                    BasicLinearChart.Series[3].ChartType = SeriesChartType.Point;
                }
                BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
                BasicLinearChart.Series[2].MarkerColor = Color.Maroon;
                BasicLinearChart.Series[2].MarkerSize = 8;
                BasicLinearChart.Series[2].ChartType = SeriesChartType.Point;
                BasicLinearChart.Series[2].Color = Color.Blue;
                BasicLinearChart.Series[1].Color = Color.Red;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
                BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].LegendText = CrystalReports.Profiler;
            }


            // Legends are rebuilt from scratch, so any legend defined in the page markup is
            // dropped. The first legend is docked at the bottom with a solid black 2-pixel border
            // and a 4-pixel shadow.
            BasicLinearChart.Legends.Clear();

            BasicLinearChart.Legends.Add(CrystalReports.Person);
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;
            BasicLinearChart.Legends[0].BorderColor = Color.Black;
            BasicLinearChart.Legends[0].BorderWidth = 2;
            BasicLinearChart.Legends[0].BorderDashStyle = ChartDashStyle.Solid;
            BasicLinearChart.Legends[0].ShadowOffset = 4;

            // A second, profiler legend is added only when the code is neither P4 nor P8 and the
            // report is not IPM/CP; otherwise the profiler series is removed from the legend. P8
            // therefore gets the point-style series of the else branch above but no profiler
            // legend entry.
            if (Code != ReportsType.P4.ToString() && !IsIPMOrCP && Code != ReportsType.P8.ToString())
            {
                BasicLinearChart.Legends.Add(CrystalReports.Profiler);
                BasicLinearChart.Series[1].IsVisibleInLegend = true;
                BasicLinearChart.Legends[1].Docking = Docking.Bottom;
                BasicLinearChart.Legends[1].Enabled = true;
                BasicLinearChart.Legends[1].BackColor = Color.White;
            }
            else
                BasicLinearChart.Series[1].IsVisibleInLegend = false;
        }
        /// <summary>
        /// Clears existing series first, so indexes 0 to 2 refer to the series added here. Person
        /// is a black labelled line. Percentiles are 2-pixel black crosses kept out of the legend.
        /// Profiler is a red dashed line. Only one legend, docked at the bottom, is rebuilt.
        /// </summary>
        private void SetCLEGraphSeries()
        {
            BasicLinearChart.Series.Clear();
            BasicLinearChart.Series.Add(CrystalReports.Person);
            BasicLinearChart.Series[0].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[0].Color = Color.Black;
            BasicLinearChart.Series[0].BorderColor = Color.Black;
            BasicLinearChart.Series[0].BorderWidth = 2;
            BasicLinearChart.Series[0].IsValueShownAsLabel = true;
            BasicLinearChart.Series[0].LabelFormat = "0";
            BasicLinearChart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;

            BasicLinearChart.Series.Add(CrystalReports.Percentiles);
            BasicLinearChart.Series[1].ChartType = SeriesChartType.Point;
            BasicLinearChart.Series[1].Color = Color.Black;
            BasicLinearChart.Series[1].MarkerBorderWidth = 1;
            BasicLinearChart.Series[1].MarkerSize = 2;
            BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.Cross;
            BasicLinearChart.Series[1].IsVisibleInLegend = false;
            BasicLinearChart.Series[1].IsValueShownAsLabel = false;

            BasicLinearChart.Series.Add(CrystalReports.Profiler);
            BasicLinearChart.Series[2].IsVisibleInLegend = true;
            BasicLinearChart.Series[2].IsValueShownAsLabel = false;
            BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = true;
            BasicLinearChart.Series[2].BorderWidth = 2;
            BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[2].BorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[2].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[2].Color = Color.Red;

            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add(CrystalReports.Person);
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;
        }
        /// <summary>
        /// Builds a radar layout from three overlaid chart areas: the existing first area plus
        /// "LifoAxis" and "LifoAxis2", which are added here. Five radar series are used, for
        /// person, profiler, axis drawing and two label layers. Both series and legends are cleared
        /// first, so the later indexes and name lookups refer only to what this method adds.
        /// </summary>
        private void SetLifoGraphSeries()
        {
            BasicLinearChart.Series.Clear();
            BasicLinearChart.Legends.Clear();

            BasicLinearChart.Legends.Add(CrystalReports.Person);
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;

            Series personSeries = new Series();
            personSeries.Name = CrystalReports.Person;
            personSeries.Color = Color.LightBlue;
            personSeries.BackImageTransparentColor = Color.Transparent;
            personSeries.MarkerImageTransparentColor = Color.Blue;
            BasicLinearChart.Series.Add(personSeries);
            BasicLinearChart.Series[0].Font = new Font("Tahoma", 12F);
            BasicLinearChart.Series[0].BorderWidth = 2;

            personSeries.ChartType = SeriesChartType.Radar;
            personSeries.MarkerBorderColor = Color.FromArgb(64, 64, 64);
            personSeries.MarkerSize = 9;
            personSeries.BorderColor = Color.FromArgb(180, 65, 140, 240);
            personSeries.Color = Color.Transparent;
            personSeries.ShadowOffset = 1;
            // Custom radar properties: a circular grid and horizontal point labels for the person
            // series.
            BasicLinearChart.Series[0]["AreaDrawingStyle"] = "Circle";
            BasicLinearChart.Series[0]["CircularLabelsStyle"] = "Horizontal";
            // Fixes the radial scale at 0 to 36 with a step of 4, giving ten grid rings (0, 4,
            // ..., 36) on gray axis lines regardless of the data values.
            BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisY.Maximum = 36;
            BasicLinearChart.ChartAreas[0].AxisY.Interval = 4;
            BasicLinearChart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisY.LineColor = Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Tahoma", 12F);

            // This series has no points here. It is moved to the "LifoAxis" area further down, and
            // its only role in this method is to occupy that area.
            Series seriesLifoAxis = new Series("serieLifoAxis");
            seriesLifoAxis.ChartType = SeriesChartType.Radar;
            seriesLifoAxis.IsVisibleInLegend = false;
            seriesLifoAxis.Font = new Font("Tahoma", 12F);

            // Transparent border and visible values, with empty points unlabelled: this series
            // only places value labels over the main radar. It is never assigned a chart area in
            // this method.
            Series serieLabels = new Series("serieLabels");
            serieLabels.ChartType = SeriesChartType.Radar;
            serieLabels.BackImageTransparentColor = Color.Transparent;
            serieLabels.BorderColor = Color.Transparent;
            serieLabels.IsValueShownAsLabel = true;
            serieLabels.EmptyPointStyle.IsValueShownAsLabel = false;
            serieLabels.IsVisibleInLegend = false;
            serieLabels.Font = new Font("Tahoma", 12F);

            // Chart area positions are percentages of the chart. The main area covers 85×85
            // starting at (5, 10). LifoAxis is a 55×55 inset at (20, 26), and LifoAxis2 a 10×10
            // inset at (20, 34), drawn on top with transparent backgrounds.
            BasicLinearChart.ChartAreas[0].Position.X = 5;
            BasicLinearChart.ChartAreas[0].Position.Y = 10;
            BasicLinearChart.ChartAreas[0].Position.Height = 85;
            BasicLinearChart.ChartAreas[0].Position.Width = 85;

            ChartArea ChartAreaLifoAxis = new ChartArea("LifoAxis");
            
            ChartAreaLifoAxis.BackColor = Color.Transparent;
            ChartAreaLifoAxis.AxisY.LineWidth = 3;
            ChartAreaLifoAxis.AxisX.LineWidth = 3;
            ChartAreaLifoAxis.BackColor = Color.Transparent;
            ChartAreaLifoAxis.AxisY.MajorGrid.LineColor = Color.Gray;
            ChartAreaLifoAxis.Position.X = 20;
            ChartAreaLifoAxis.Position.Y = 26;
            ChartAreaLifoAxis.Position.Height = 55;
            ChartAreaLifoAxis.Position.Width = 55;
            BasicLinearChart.ChartAreas.Add(ChartAreaLifoAxis);


            // The profiler series is drawn like the person series: a transparent fill, a
            // semi-transparent red border (alpha 180) that is dashed and 3 pixels wide.
            Series profileSeries = new Series();
            profileSeries.Name = CrystalReports.Profiler;
            profileSeries.Color = Color.Red;
            profileSeries.BackImageTransparentColor = Color.Red;
            profileSeries.BorderWidth = 3;
            profileSeries.ChartType = SeriesChartType.Radar;
            profileSeries.MarkerBorderColor = Color.FromArgb(64, 64, 64);
            profileSeries.MarkerSize = 9;
            profileSeries.BorderColor = Color.FromArgb(180, 249, 15, 21);
            profileSeries.Color = Color.Transparent;
            profileSeries.ShadowOffset = 1;
            profileSeries.BorderDashStyle = ChartDashStyle.Dash;
            profileSeries.Font = new Font("Tahoma", 12F);

            ChartArea ChartAreaLifoAxis2 = new ChartArea("LifoAxis2");
            ChartAreaLifoAxis2.BackColor = Color.Transparent;
            ChartAreaLifoAxis2.AxisY.LineWidth = 3;
            ChartAreaLifoAxis2.AxisX.LineWidth = 3;
            ChartAreaLifoAxis2.BackColor = Color.Transparent;
            // A near-transparent dark grid (alpha 35) keeps the small inner area's rings faint.
            ChartAreaLifoAxis2.AxisY.MajorGrid.LineColor = Color.FromArgb(35, 35, 35,35);
            ChartAreaLifoAxis2.Position.X = 20;
            ChartAreaLifoAxis2.Position.Y = 34;
            ChartAreaLifoAxis2.Position.Height = 10;
            ChartAreaLifoAxis2.Position.Width = 10;
            BasicLinearChart.ChartAreas.Add(ChartAreaLifoAxis2);


            seriesLifoAxis.ChartArea = "LifoAxis";

            Series serieLabels2 = new Series("serieLabels2");
            serieLabels2.ChartType = SeriesChartType.Radar;
            serieLabels2.BackImageTransparentColor = Color.Transparent;
            serieLabels2.BorderColor = Color.Transparent;
            serieLabels2.IsValueShownAsLabel = true;
            serieLabels2.EmptyPointStyle.IsValueShownAsLabel = false;
            serieLabels2.IsVisibleInLegend = false;
            serieLabels2.Color = Color.Red;

            // The final indexes are 0 person, 1 seriesLifoAxis, 2 serieLabels, 3 profileSeries and
            // 4 serieLabels2. Series[3] below is therefore the profiler series.
            BasicLinearChart.Series.Add(seriesLifoAxis);
            BasicLinearChart.Series.Add(serieLabels);
            BasicLinearChart.Series.Add(profileSeries);
            BasicLinearChart.Series.Add(serieLabels2);

            // Labels of the person layers sit top-left and labels of the profiler layers
            // bottom-right, so values at the same radar point do not overlap.
            BasicLinearChart.Series[CrystalReports.Person]["LabelStyle"] = "TopLeft";
            BasicLinearChart.Series[CrystalReports.Profiler]["LabelStyle"] = "BottomRight";
            BasicLinearChart.Series["serieLabels"]["LabelStyle"] = "TopLeft";
            BasicLinearChart.Series["serieLabels2"]["LabelStyle"] = "BottomRight";
            // Gives the profiler series (index 3, see the Add order above) the same circular grid
            // and horizontal labels as the person series.
            BasicLinearChart.Series[3]["AreaDrawingStyle"] = "Circle";
            BasicLinearChart.Series[3]["CircularLabelsStyle"] = "Horizontal";
        }
        /// <summary>
        /// Coloca los valores en las etiquetas del eje Y
        /// </summary>
        /// <param name="dtYLabels">Datos a mostrar en las etiquetas</param>
        private void SetYLabels(DataTable dtYLabels)
        {
            // Reads columns Y1, Y2, ... from the first row, so the table needs at least one row
            // and columns named that way. The bound adds 1 except for code COMPI. With 4 columns,
            // i runs 1..4 normally but 1..3 for COMPI, so Y4 is skipped.
            for (int i = 1; i < dtYLabels.Columns.Count + (Code == "COMPI" ? 0 : 1); i++)
            {
                // Empty values are skipped and leave that position without a custom label.
                if (dtYLabels.Rows[0]["Y" + i.ToString()].ToString() != "")
                {
                    string customLabelYValue = dtYLabels.Rows[0]["Y" + i.ToString()].ToString();
                    // The label spans i − 0.5 to i + 0.5, so it is centred on value i. For i = 3
                    // it covers 2.5 to 3.5.
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add((i - 1) + .5, (i - 1) + 1.5, customLabelYValue);
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9F);
                }

            }
        }
        /// <summary>
        /// Row 0 is skipped because the loop starts at 1. Only rows whose id_var_psicometrica
        /// parses to 0 produce a label; int.Parse throws on a non-numeric, non-empty value.
        /// </summary>
        private void SetCLEYLabels(DataTable dtYLabels)
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 5F);
            for (int i = 1; i < dtYLabels.Rows.Count; i++)
            {
                if (dtYLabels.Rows[i]["id_var_psicometrica"].ToString() != "" && int.Parse(dtYLabels.Rows[i]["id_var_psicometrica"].ToString())==0)
                {

                    string customLabelYValue = dtYLabels.Rows[i]["percentil_valor"].ToString();
                    // The label spans from percentiles − 0.6 to percentiles + 0.7. For percentiles
                    // 50 that is 49.4 to 50.7, showing the row's percentil_valor text.
                    // double.Parse uses the current culture's decimal separator.
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(
                        double.Parse(dtYLabels.Rows[i]["percentiles"].ToString()) - 0.6, 
                        double.Parse(dtYLabels.Rows[i]["percentiles"].ToString()) + .7, 
                        customLabelYValue);
                }
            }
        }
        /// <summary>
        /// Same row filter and label span as the CLE version. It also writes to the axis of
        /// "ChartArea1", not to the LifoAxis areas.
        /// </summary>
        private void SetLifoYLabels(DataTable dtYLabels)
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 5F);
            for (int i = 1; i < dtYLabels.Rows.Count; i++)
            {
                if (dtYLabels.Rows[i]["id_var_psicometrica"].ToString() != "" && int.Parse(dtYLabels.Rows[i]["id_var_psicometrica"].ToString()) == 0)
                {

                    string customLabelYValue = dtYLabels.Rows[i]["percentil_valor"].ToString();
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(
                        double.Parse(dtYLabels.Rows[i]["percentiles"].ToString()) - 0.6,
                        double.Parse(dtYLabels.Rows[i]["percentiles"].ToString()) + .7,
                        customLabelYValue);
                }
            }
        }
        /// <summary>
        /// Coloca los valores en las etiquetas del eje X
        /// </summary>
        /// <param name="dtXLabels">Datos a mostrar en las etiquetas</param>
        private void SetXLabels(DataTable dtXLabels)
        {
            // Reads R1..Rn from the first row for n columns, with no empty check. Every column
            // must be named R plus its position, or the lookup throws. Each label is centred on
            // value i, like the Y labels.
            for (int i = 1; i < dtXLabels.Columns.Count + 1; i++)
            {
                string customLabelXValue = dtXLabels.Rows[0]["R" + i.ToString()].ToString();
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add((i - 1) + .5, (i - 1) + 1.5, customLabelXValue);
            }
        }
        /// <summary>
        /// Coloca los valores en las etiquetas del eje X
        /// </summary>
        private void SetValoresXLabels()
        {
            // Fixed bands that do not depend on data: Lows at 2.5 to 3.2, Mediums at 4.5 to 5.2,
            // Highs at 7.5 to 8.2 on the X axis of "ChartArea1".
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.5, 3.2, CrystalReports.Lows);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.5, 5.2, CrystalReports.Mediums);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.5, 8.2, CrystalReports.Highs);
        }
        #endregion
    }
}
