/*
 * Renders report charts as PNG byte arrays with the web charting library. GenerateColumnsChart
 * builds a fresh chart in the shared BasicLinearChart field from a list of graph rows. It draws
 * their averages as columns, their profiles as a dashed line, key rows as diamonds, and
 * average-to-profile percentages along the top axis. GetChart first stores the request values in
 * instance fields, then picks one generator by report code and returns whatever that generator has
 * left in ChartArray. GetChartEvaluate sets PersonProcessID before calling GenerateEvaluateChart,
 * which reads that field to fetch paired result and profile tables and plots them as columns under
 * a line.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using VisualizationCharting = System.Web.UI.DataVisualization.Charting;
using LngPyxoomHelper = DORBETRA.Elrerio.Language.LngPyxoomHelper;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>  
        /// Generate Column Chart  
        /// </summary>  
        /// <param name="graphData"></param>  
        /// <returns></returns>  
        public byte[] GenerateColumnsChart(List<RepStatisticalGraph> graphData)
        {
            // Instantiate a new chart.  
            BasicLinearChart = new VisualizationCharting.Chart();

            // Define the ChartArea where the control should be drawn.  
            BasicLinearChart.ChartAreas.Add(item: "ChartArea1");
            // Index 0 is the area just added as "ChartArea1", so it is addressed both by index and
            // by that name further down.
            BasicLinearChart.ChartAreas[index: 0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[index: 0].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas[index: 0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[index: 0].ShadowColor = Color.Transparent;

            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9);
            BasicLinearChart.ChartAreas[index: 0].AxisX.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[index: 0].AxisX.MajorGrid.LineColor = Color.Gray;
            BasicLinearChart.ChartAreas[index: 0].AxisX.MajorTickMark.Enabled = true;
            // With Interval 1 and offset 0.5, the X grid lines fall at 0.5, 1.5, 2.5 and so on,
            // between the integer positions where columns stand.
            BasicLinearChart.ChartAreas[index: 0].AxisX.MajorGrid.IntervalOffset = 0.5;
            BasicLinearChart.ChartAreas[index: 0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[index: 0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[index: 0].AxisX.MinorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[index: 0].AxisX.MinorGrid.Interval = 1;

            BasicLinearChart.ChartAreas[index: 0].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[index: 0].AxisY.MajorGrid.LineColor = Color.Gray;
            BasicLinearChart.ChartAreas[index: 0].AxisY.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[index: 0].AxisY.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[index: 0].AxisY.MinorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[index: 0].AxisY.MajorGrid.Interval = 1;
            // The Y axis steps by 1 up to a maximum of 6. The X axis runs from 0 to Count+1: with
            // 4 rows it spans 0 to 5, leaving an empty slot at each end when orders run from 1 to
            // 4.
            BasicLinearChart.ChartAreas[index: 0].AxisY.Interval = 1;
            BasicLinearChart.ChartAreas[index: 0].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas[index: 0].AxisX.Maximum = graphData.Count + 1;

            BasicLinearChart.ChartAreas[index: 0].AxisY.Maximum = 6;

            // Set the width and size of the Chart and the colors.  
            BasicLinearChart.Width = 900;
            BasicLinearChart.Height = 700;

            // Series 0 holds the person's averages as cylinder-styled columns with their values
            // printed on them.
            BasicLinearChart.Series.Add(LngPyxoomHelper.Person);
            BasicLinearChart.Series[index: 0].BorderWidth = 1;
            BasicLinearChart.Series[index: 0].IsValueShownAsLabel = true;
            BasicLinearChart.Series[index: 0].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[index: 0].EmptyPointStyle.IsVisibleInLegend = false;
            BasicLinearChart.Series[index: 0].IsVisibleInLegend = true;
            BasicLinearChart.Series[index: 0].ChartType = SeriesChartType.Column;
            BasicLinearChart.Series[index: 0]["DrawingStyle"] = "Cylinder";

            // Series 1 is the profile, drawn as a red dashed line with small circle markers.
            BasicLinearChart.Series.Add(LngPyxoomHelper.Profiler);
            BasicLinearChart.Series[index: 1].MarkerStyle = MarkerStyle.Circle;
            BasicLinearChart.Series[index: 1].MarkerSize = 2;
            BasicLinearChart.Series[index: 1].BorderWidth = 2;
            BasicLinearChart.Series[index: 1].Color = Color.Red;
            BasicLinearChart.Series[index: 1].BorderColor = Color.Red;
            BasicLinearChart.Series[index: 1].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[index: 1].BorderDashStyle = ChartDashStyle.Dash;

            // Series 2 marks key rows with dark red diamonds. It is hidden from the legend further
            // down.
            BasicLinearChart.Series.Add(LngPyxoomHelper.Key);
            BasicLinearChart.Series[index: 2].BorderWidth = 2;
            BasicLinearChart.Series[index: 2].EmptyPointStyle.IsValueShownAsLabel = false;
            BasicLinearChart.Series[index: 2].ChartType = SeriesChartType.Point;
            BasicLinearChart.Series[index: 2].Color = Color.DarkRed;
            BasicLinearChart.Series[index: 2].MarkerStyle = MarkerStyle.Diamond;
            BasicLinearChart.Series[index: 2].MarkerSize = 8;

            // Default legends are removed so that only the two named legends added next exist.
            // Both are docked at the bottom.
            BasicLinearChart.Legends.Clear();

            BasicLinearChart.Legends.Add(LngPyxoomHelper.Person);
            BasicLinearChart.Legends[index: 0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[index: 0].BackColor = Color.White;
            BasicLinearChart.Legends[index: 0].Enabled = true;

            BasicLinearChart.Legends.Add(LngPyxoomHelper.Profiler);
            BasicLinearChart.Series[index: 1].IsVisibleInLegend = true;
            BasicLinearChart.Legends[index: 1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[index: 1].Enabled = true;
            BasicLinearChart.Legends[index: 1].BackColor = Color.White;

            BasicLinearChart.Series[index: 2].IsVisibleInLegend = false;

            // A custom item with a transparent color and no marker or border shows up as plain
            // heading text inside the first legend.
            BasicLinearChart.Legends[index: 0].CustomItems.Add(Color.Transparent, LngPyxoomHelper.CentralCompetences);
            BasicLinearChart.Legends[index: 0].CustomItems[index: 0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Legends[index: 0].CustomItems[index: 0].BorderWidth = 0;

            // Builds the Y labels by hand. For i from 0 to 4, the range i+0.8 to i+1.1 brackets
            // the value i+1: i=2 gives 2.8–3.1 labelled "3". The sixth label, at 6, shows the
            // Yield text only when some row has a null Profile; otherwise it is blank.
            for (int i = 0; i < 6; i++)
            {
                if (i != 5)
                {
                    BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisY.CustomLabels.Add(i + .8, i + 1.1, (i + 1).ToString());
                }
                else
                {
                    if (graphData.Any(f => f.Profile == null))
                    {
                        BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisY.CustomLabels.Add(5.8, 6.1, LngPyxoomHelper.Yield);
                    }
                    else
                    {
                        BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisY.CustomLabels.Add(5.8, 6.1, "");
                    }
                }
            }

            // The secondary X axis has no grid. It carries only the percentage labels and is
            // switched on inside the loop once a row with a profile appears.
            BasicLinearChart.ChartAreas[index: 0].AxisX2.MajorGrid.Enabled = false;

            for (int i = 0; i < graphData.Count; i++)
            {
                RepStatisticalGraph item = graphData[i];
                // Order becomes the X value and Average the column height, so a column's position
                // comes from Order, not from list position.
                BasicLinearChart.Series[index: 0].Points.AddXY((float)item.Order, item.Average);
                if (!string.IsNullOrEmpty(item.Profile))
                {
                    BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisX2.Enabled = AxisEnabled.True;

                    // The Profile string is passed as the Y value of the line point.
                    BasicLinearChart.Series[index: 1].Points.AddXY((float)item.Order, item.Profile);
                    double average = (float)item.Average;
                    // Profile is parsed with the current culture's number format. Text that is not
                    // a number throws here and ends the whole chart build.
                    double profile = double.Parse(item.Profile);
                    // Average as a percentage of profile: an average of 3 against a profile of 4
                    // gives 75, shown as "75.00". Results of zero or below leave the label empty.
                    double calc = average / profile * 100;
                    string label = string.Empty;
                    if (calc > 0)
                    {
                        label = string.Format("{0:0.00}", calc);
                    }

                    // The top label is placed by list index, centred near i+1. It lines up with
                    // its column when that row's Order equals i+1.
                    BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisX2.CustomLabels.Add(i + .8, i + 1.1, label);
                }

                if (item.IsKey)
                {
                    // Key rows are plotted at their profile value, not their average, so the
                    // diamond sits on the profile line.
                    BasicLinearChart.Series[index: 2].Points.AddXY((float)item.Order, item.Profile);

                }
            }

            BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9);
            BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisX2.LabelStyle.Font = new Font("Tahoma", 9);
            // Both X axes turn their labels by -90 degrees, so names and percentages run
            // vertically in the narrow slots.
            BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisX.LabelStyle.Angle = -90;
            BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisX2.LabelStyle.Angle = -90;

            // Row names become the bottom labels, at the same i+0.8 to i+1.1 slots as the
            // percentages above.
            for (int i = 0; i < graphData.Count; i++)
            {
                // Add label to axis  
                string label = graphData[i].Name;
                BasicLinearChart.ChartAreas[name: "ChartArea1"].AxisX.CustomLabels.Add(i + .8, i + 1.1, label);
            }

            // Save the chart to the memory stream.  
            using (MemoryStream imageStream = new MemoryStream())
            {
                // Binary streaming makes SaveImage write the PNG bytes into the memory stream.
                // Those bytes are copied out before the stream is disposed.
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(imageStream, ChartImageFormat.Png);

                return imageStream.ToArray();
            }
        }

        /// <summary>  
        /// Get chart method  
        /// </summary>  
        /// <param name="PersonProcessID"></param>  
        /// <param name="ExamID"></param>  
        /// <param name="Code"></param>  
        /// <param name="strKey"></param>  
        /// <param name="culture"></param>  
        /// <returns></returns>  
        public byte[][] GetChart(int PersonProcessID, int ExamID, string Code, string strKey, string culture)
        {
            // The language id is looked up from the culture and kept in a field alongside the
            // other request values.
            LanguageID = objBC.getLangId(culture);
            this.ExamID = ExamID;
            this.PersonProcessID = PersonProcessID;
            this.Code = Code;
            this.strKey = strKey;

            // Report codes are compared as exact, case-sensitive strings against enum names.
            // CPRES, or a true IsIPMOrCP, takes the array chart whatever the code is.
            if (this.Code == ReportsType.CPRES.ToString() || IsIPMOrCP)
            {
                GenerateArrayChart(culture);
            }
            else if (this.Code == "ENTC"
                || this.Code == ReportsType.CLIC.ToString()
                || this.Code == ReportsType.DDI.ToString())
            {
                GenerateBarChart(culture);
            }
            else if (this.Code == ReportsType.LIFO.ToString())
            {
                GenerateLifoChart(culture);
            }
            else if (this.Code == ReportsType.PPV.ToString())
            {
                GeneratePPVChart(culture);
            }
            else if (this.Code == ReportsType.KOSTICK.ToString())
            {
                // KOSTICK is the one branch that receives the ids and LanguageID as arguments
                // instead of the culture.
                GenerateGraphicKosticK(PersonProcessID, ExamID, LanguageID);
            }
            else
            {
                // Any code not matched above falls through to the general chart generator.
                GenerateChart(culture);
            }
            // ChartArray is not assigned in this method. The caller gets whatever the chosen
            // generator stored there.
            return ChartArray;
        }

        /// <summary>
        /// Método responsável por gerar o gráfico de barras para as competências de evolução e opcionalmente
        /// comparar com cargo do perfil.
        /// </summary>
        /// <param name="personProcessID"></param>
        /// <returns></returns>
        public byte[] GetChartEvaluate(int personProcessID, string culture)
        {
            // The id must be in the field before the call, because GenerateEvaluateChart reads
            // PersonProcessID rather than taking it as a parameter. The result is null when the
            // data check fails.
            PersonProcessID = personProcessID;
            return GenerateEvaluateChart(culture);
        }

        /// <summary>
        /// Método responsável por obter as competências de evolução e as competências do cargo do perfil
        /// e criar um gráfico com esses dados.
        /// </summary>
        /// <returns>Byte array com gráfico gerado.</returns>
        private byte[] GenerateEvaluateChart(string culture)
        {

            // Objetos para construção do gráfico
            VisualizationCharting.Chart chart1 = new VisualizationCharting.Chart();
            // The series names "Evaluate" and "Perfil" are their keys in the chart's series
            // collection.
            VisualizationCharting.Series serie1 = new VisualizationCharting.Series("Evaluate");
            VisualizationCharting.Series serie2 = new VisualizationCharting.Series("Perfil");
            Font font = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            VisualizationCharting.LabelStyle labelStyle = new VisualizationCharting.LabelStyle();
            labelStyle.Font = font;
            labelStyle.ForeColor = Color.Black;

            // Configura o objeto chart1
            chart1.Width = 1000;
            chart1.Height = 700;
            chart1.RenderType = VisualizationCharting.RenderType.ImageTag;
            chart1.ImageStorageMode = VisualizationCharting.ImageStorageMode.UseImageLocation;
            chart1.ImageType = VisualizationCharting.ChartImageType.Png;
            chart1.TextAntiAliasingQuality = VisualizationCharting.TextAntiAliasingQuality.Normal;
            chart1.BorderSkin.SkinStyle = VisualizationCharting.BorderSkinStyle.Emboss;
            chart1.ChartAreas.Add("ChartArea1");
            chart1.ChartAreas[0].BorderColor = Color.Silver;
            chart1.ChartAreas[0].BorderDashStyle = VisualizationCharting.ChartDashStyle.Solid;
            chart1.ChartAreas[0].BackColor = Color.White;
            // An alpha of 64 makes the secondary color a faint blue, which the diagonal gradient
            // blends with the white background.
            chart1.ChartAreas[0].BackSecondaryColor = Color.FromArgb(64, 165, 191, 228);

            chart1.ChartAreas[0].ShadowColor = Color.Transparent;
            chart1.ChartAreas[0].BackGradientStyle = VisualizationCharting.GradientStyle.DiagonalRight;

            chart1.ChartAreas[0].Area3DStyle.Rotation = 10;
            chart1.ChartAreas[0].Area3DStyle.Perspective = 10;
            chart1.ChartAreas[0].Area3DStyle.Inclination = 15;

            chart1.ChartAreas[0].AxisY.LineColor = Color.Silver;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
            chart1.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            // The Y scale is fixed at 0 to 5, so values outside that range are clipped rather than
            // rescaling the axis.
            chart1.ChartAreas[0].AxisY.Maximum = 5;
            chart1.ChartAreas[0].AxisY.Minimum = 0;
            chart1.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            chart1.ChartAreas[0].AxisY.LabelStyle.Format = "n";

            chart1.ChartAreas[0].AxisX.LineColor = Color.Silver;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
            chart1.ChartAreas[0].AxisX.IsStartedFromZero = false;
            chart1.ChartAreas[0].AxisX.LabelStyle = labelStyle;
            chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            chart1.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            chart1.ChartAreas[0].AxisX.IsInterlaced = false;
            // Interval 1 gives every competence its own X label. The shared label style uses a
            // 14-pixel bold font, the same size as the auto-fit maximum.
            chart1.ChartAreas[0].AxisX.Interval = 1;
            chart1.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            chart1.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 14;

            // Configura a Serie1
            serie1.ChartType = VisualizationCharting.SeriesChartType.Column;
            serie1.Color = Color.CornflowerBlue;
            serie1.BackSecondaryColor = Color.SkyBlue;
            serie1.BackGradientStyle = VisualizationCharting.GradientStyle.None;
            serie1.BorderWidth = 1;
            serie1.ShadowOffset = 0;
            serie1["DrawingStyle"] = "Cylinder";
            serie1.IsValueShownAsLabel = true;
            // These are custom attributes keyed by string. They ask for the column value labels to
            // be drawn at the bottom of each bar.
            serie1["LabelStyle"] = "Bottom";
            serie1.IsVisibleInLegend = false;
            serie1.MarkerStep = 1;
            serie1["BarLabelStyle"] = "Bottom";
            // Format "0.##" drops needless decimals: 3.5 is shown as "3.5" and 4 as "4".
            serie1.LabelFormat = "0.##";
            serie1.Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);

            // Configura a Serie2
            serie2.ChartType = VisualizationCharting.SeriesChartType.Line;
            serie2.BorderWidth = 2;
            serie2.ShadowOffset = 0;
            serie2.Color = Color.Red;
            serie2.MarkerStep = 1;
            serie2.MarkerStyle = VisualizationCharting.MarkerStyle.Circle;
            serie2.MarkerSize = 10;
            serie2.IsVisibleInLegend = false;

            DataTable dtResult = objBC.GetEvaluateCompetencesResults(PersonProcessID, culture);
            DataTable dtPerfil = objBC.GetEvaluateCompetencesPerfil(PersonProcessID, culture);
            // A chart is drawn only when both tables exist and have the same row count. Otherwise
            // the method returns null without rendering.
            if (dtResult != null && dtPerfil != null && dtResult.Rows.Count == dtPerfil.Rows.Count)
            {
                int countLines = dtResult.Rows.Count;
                double[] aryValues = new double[countLines];
                double[] arrValues = new double[countLines];
                string[] xValues = new string[countLines];

                for (int i = 0; i < countLines; i++)
                {
                    // Rows are paired by position, not looked up by name. If the names differ at
                    // index i, that slot keeps its defaults: a value of 0 and a null category.
                    if (dtResult.Rows[i]["competencia"].ToString().Equals(dtPerfil.Rows[i]["competencia"].ToString()))
                    {
                        aryValues[i] = Convert.ToDouble(dtResult.Rows[i]["valor"]);
                        arrValues[i] = Convert.ToDouble(dtPerfil.Rows[i]["valor"]);
                        xValues[i] = dtResult.Rows[i]["competencia"].ToString();
                    }
                }

                // DataBindXY pairs each category with the value at the same index. The columns and
                // the line therefore share the same X positions.
                serie1.Points.DataBindXY(xValues, aryValues);
                chart1.Series.Add(serie1);
                
                serie2.Points.DataBindXY(xValues, arrValues);
                chart1.Series.Add(serie2);

                using (var memoryStream = new MemoryStream())
                {
                    chart1.RenderType = RenderType.BinaryStreaming;
                    chart1.SaveImage(memoryStream, VisualizationCharting.ChartImageFormat.Png);
                    return memoryStream.ToArray();
                }
            }

            // Callers get null instead of an image when either table is missing or the row counts
            // differ.
            return null;
        }
    }
}
