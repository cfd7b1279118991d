/*
 * Renders report charts to PNG byte arrays with the ASP.NET chart control.
 * GetChartCompReportEvaluate builds one chart that compares evaluated competence scores against a
 * profile line and returns its bytes directly. GetChart stores the request's code, exam and person
 * on the shared instance and filters the rows and ranges. It then dispatches on the report code to
 * a generator that fills the ChartArray field, which it returns. For the CLE report, CLEGetChart
 * rebuilds the shared BasicLinearChart three times through the SetCLE helpers, once per
 * calculation type, and each chart is streamed into its own ChartArray slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using Model;
using Model.Clases;
using DORBETRA.Olympus.Application;

namespace ZalviTor.Reportes
{
    public partial class GraphicDesign
    {
        public byte[] GetChartCompReportEvaluate(ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp)
        {
            // Fills each row's nom from the competence whose Id equals icv. Every icv must match
            // exactly one competence, because SingleOrDefault throws on duplicates and a missing
            // match leaves no object to read Name from.
            for (int i = 0; i < graphInfo.Length; i++)
                graphInfo[i].nom = lComp.SingleOrDefault(x => x.Id == graphInfo[i].icv).Name;

            var ch = new Chart();
            Series seriesQuest = new Series("Perfil");
            Series seriesEvaluate = new Series("Evaluate");
            Font font = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            LabelStyle labelS = new LabelStyle();

            labelS.Font = font;
            labelS.ForeColor = Color.Black;

            ch.Width = 1000;
            ch.Height = 700;
            ch.RenderType = RenderType.ImageTag;
            ch.ImageStorageMode = ImageStorageMode.UseImageLocation;
            ch.ImageType = ChartImageType.Png;
            ch.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            ch.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            ch.ChartAreas.Add("ChartArea1");
            ch.ChartAreas[0].BorderColor = Color.Silver;
            ch.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            ch.ChartAreas[0].BackColor = Color.White;
            ch.ChartAreas[0].BackSecondaryColor = Color.FromArgb(64, 165, 191, 228);
            ch.ChartAreas[0].ShadowColor = Color.Transparent;
            ch.ChartAreas[0].BackGradientStyle = GradientStyle.DiagonalRight;
            ch.ChartAreas[0].Area3DStyle.Rotation = 10;
            ch.ChartAreas[0].Area3DStyle.Perspective = 10;
            ch.ChartAreas[0].Area3DStyle.Inclination = 15;
            ch.ChartAreas[0].AxisY.LineColor = Color.Silver;
            ch.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            ch.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
            ch.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            // Scores are drawn on a fixed 0 to 5 scale, whatever the data holds.
            ch.ChartAreas[0].AxisY.Maximum = 5;
            ch.ChartAreas[0].AxisY.Minimum = 0;
            ch.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            ch.ChartAreas[0].AxisY.LabelStyle.Format = "n";
            ch.ChartAreas[0].AxisX.LineColor = Color.Silver;
            ch.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
            ch.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
            ch.ChartAreas[0].AxisX.IsStartedFromZero = false;
            ch.ChartAreas[0].AxisX.LabelStyle = labelS;
            ch.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            ch.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            ch.ChartAreas[0].AxisX.IsInterlaced = false;
            // An interval of 1 gives every category its own label and grid line, so six
            // competences yield six labelled columns.
            ch.ChartAreas[0].AxisX.Interval = 1;
            ch.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            ch.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 14;
            seriesEvaluate.ChartType = SeriesChartType.Column;
            seriesEvaluate.Color = Color.CornflowerBlue;
            seriesEvaluate.BackSecondaryColor = Color.SkyBlue;
            seriesEvaluate.BackGradientStyle = GradientStyle.None;
            seriesEvaluate.BorderWidth = 1;
            seriesEvaluate.ShadowOffset = 0;
            seriesEvaluate["DrawingStyle"] = "Cylinder";
            seriesEvaluate.IsValueShownAsLabel = true;
            seriesEvaluate["LabelStyle"] = "Bottom";
            seriesEvaluate.IsVisibleInLegend = false;
            seriesEvaluate.MarkerStep = 1;
            seriesEvaluate["BarLabelStyle"] = "Bottom";
            seriesEvaluate.LabelFormat = "0.##";
            seriesEvaluate.Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            seriesQuest.ChartType = SeriesChartType.Line;
            seriesQuest.BorderWidth = 2;
            seriesQuest.ShadowOffset = 0;
            seriesQuest.Color = Color.Red;
            seriesQuest.MarkerStep = 1;
            seriesQuest.MarkerStyle = MarkerStyle.Circle;
            seriesQuest.MarkerSize = 10;
            seriesQuest.IsVisibleInLegend = false;

            // Rows with tipo 1 are the evaluated values and rows with tipo 2 are the profile.
            // Sorting both by vci lines up index i of each array with the same competence when
            // both sets hold the same vci values.
            var graphInfoOrdEvaluate = graphInfo.Where(a => a.tipo == 1).OrderBy(f => f.vci).ToArray();
            var graphInfoOrdPrfl = graphInfo.Where(a => a.tipo == 2).OrderBy(f => f.vci).ToArray();

            Byte[] GetPic;

            if (graphInfo != null)
            {
                int i = 0;
                int len = graphInfoOrdEvaluate.Length;
                double[] tmpEval = new double[len];
                double[] tmpFiltro = new double[len];
                string[] indicator = new string[len];

                // Both arrays are read at index i, so a profile set shorter than the evaluation
                // set throws IndexOutOfRangeException, and extra profile rows are ignored.
                for (i = 0; i < len; i++)
                {
                    tmpEval[i] = Convert.ToDouble(graphInfoOrdEvaluate[i].ran);
                    tmpFiltro[i] = Convert.ToDouble(graphInfoOrdPrfl[i].ran);
                    // The X label is looked up by vci, whereas nom above was filled by icv.
                    indicator[i] = lComp.SingleOrDefault(a => a.Id == graphInfoOrdEvaluate[i].vci).Name;
                }

                // Both series bind to the same indicator array, so each profile marker sits over
                // its matching column.
                seriesEvaluate.Points.DataBindXY(indicator, new System.Collections.IEnumerable[] { tmpEval });
                ch.Series.Add(seriesEvaluate);

                seriesQuest.Points.DataBindXY(indicator, new System.Collections.IEnumerable[] { tmpFiltro });
                ch.Series.Add(seriesQuest);

                using (var stream = new MemoryStream())
                {
                    // The render type is switched to binary streaming before saving, so the chart
                    // is written as PNG bytes into the stream.
                    ch.RenderType = RenderType.BinaryStreaming;

                    ch.SaveImage(stream, ChartImageFormat.Png);

                    var bytes = stream.ToArray();
                    GetPic = bytes;
                }
            }
            else
                GetPic = null;

            return GetPic;
        }

        /// <summary>
        /// Sets Code, ExamID, PersonProcessID and LanguageID on the instance before dispatching,
        /// because the generators read them from that shared state. A second call on the same
        /// instance overwrites them.
        /// </summary>
        public byte[][] GetChart(int PersonProcessID, int ExamID, string Code, ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            this.Code = (Code);
            this.ExamID = (ExamID);
            LanguageID = 1;
            this.PersonProcessID = (PersonProcessID);
            // Only tipo 1 rows are charted, and dtDatos leaves out the variable with Id 1.
            ReportPsiGraphInfo[] DtGraphInfo = graphInfo.Where(p => p.tipo == 1).Select(p => p).ToArray();
            var dtDatos = lPsi.Where(p => p.Id != 1).Select(p => p).ToArray();
            List<RangesPsiList> percentiles = new List<RangesPsiList>();
            // When no range has esq 2, percentiles stays an empty list rather than null.
            if (ranges.Where(p => p.esq == 2).Count() > 0)
            {
                percentiles = ranges.Where(p => p.esq == 2).Select(p => p).ToList();
            }
            // Codes are compared with enum names as strings. P1 yields three CLE charts, P9 and
            // P15 give bar charts, P12 the Lifo chart, P13 the PPV chart, and any other code the
            // general chart.
            if (this.Code == ReportsType.P1.ToString())
                GenerateArrayChart(DtGraphInfo);
            else if (this.Code == ReportsType.P9.ToString() || this.Code == ReportsType.P15.ToString())
                GenerateBarChart(DtGraphInfo, dtDatos, percentiles);
            else if (this.Code == ReportsType.P12.ToString())
                GenerateLifoChart(DtGraphInfo, dtDatos);
            else if (this.Code == ReportsType.P13.ToString())
                GeneratePPVChart(DtGraphInfo, dtDatos, percentiles);
            else
                GenerateChart(DtGraphInfo, dtDatos, percentiles);

            // ChartArray is the field the chosen generator filled. It is not created here, so it
            // must already have room for every slot written.
            return ChartArray;
        }
        /// <summary>
        /// Genera las gráficas con tres secciones, utilizado en el Reporte CLE (P1)
        /// </summary>
        /// <param name="graphInfo"></param>
        private void GenerateArrayChart(ReportPsiGraphInfo[] graphInfo)
        {
            // The array from CLEGetChart replaces this one. Slot 0 is always written, while slots
            // 1 and 2 are written only when Code is not P10, which holds on the P1 path from
            // GetChart.
            Chart[] ch = new Chart[3];
            ch = CLEGetChart(graphInfo);
            byte[][] byteArray = new byte[3][];
            ch[0].RenderType = RenderType.BinaryStreaming;
            using (var stream = new MemoryStream())
            {
                ch[0].SaveImage(stream, ChartImageFormat.Png);
                ChartArray[0] = (stream.ToArray());
                if (Code != ReportsType.P10.ToString())
                {
                    using (var stream2 = new MemoryStream())
                    {
                        ch[1].RenderType = RenderType.BinaryStreaming;
                        ch[1].SaveImage(stream2, ChartImageFormat.Png);
                        ChartArray[1] = (stream2.ToArray());
                    }
                    using (var stream3 = new MemoryStream())
                    {
                        ch[2].RenderType = RenderType.BinaryStreaming;
                        ch[2].SaveImage(stream3, ChartImageFormat.Png);
                        ChartArray[2] = (stream3.ToArray());
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Genera gráficas como las que se utilizan en el reporte CLE
        /// </summary>
        /// <param name="DtDatos"></param>
        /// <returns></returns>
        private Chart[] CLEGetChart(ReportPsiGraphInfo[] DtDatos)
        {
            // The three charts differ only in their title and in the calculation type passed to
            // SetCLEGraphPoints: 3, then 1, then 2. The first chart is built on whatever
            // BasicLinearChart currently refers to.
            Chart[] ch = new Chart[3];
            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            SetCleXLabels();
            // Y labels need ChartArea1 to exist, so SetInitialGraphDesign runs first. Points need
            // three series, so SetCLEGraphSeries must run before SetCLEGraphPoints.
            SetCLEYLabels(DtDatos);
            SetCLEGraphSeries();
            SetCLEGraphPoints(DtDatos, 3);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Generalmente es:");
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);
            ch[0] = BasicLinearChart;

            // A fresh Chart is assigned before the next build, so the chart already stored in ch
            // is not changed by the setup that follows. When the method ends, BasicLinearChart
            // still refers to ch[2].
            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            SetCleXLabels();
            SetCLEYLabels(DtDatos);
            SetCLEGraphPoints(DtDatos, 1);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Motivaciones:");
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);
            ch[1] = BasicLinearChart;

            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            SetCleXLabels();
            SetCLEYLabels(DtDatos);
            SetCLEGraphPoints(DtDatos, 2);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Bajo Presión:");
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);
            ch[2] = BasicLinearChart;

            return ch;
        }

        /// <summary>
        /// Establece el formato de los nombres del eje Y de las gráficas CLE
        /// </summary>
        /// <param name="dtYLabels">Datos en ejes de Graficas</param>
        private void SetCLEYLabels(ReportPsiGraphInfo[] dtYLabels)
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 5);

            if (dtYLabels.Count() > 0)
            {
                string yLabel = "";
                for (int r = 0; r < dtYLabels.Count(); r++)
                {

                    // Only rows whose ivp is non-empty and parses to 0 label the Y axis; ivp is
                    // also the X value in SetCLEGraphPoints. A non-numeric ivp throws
                    // FormatException.
                    if (dtYLabels[r].ivp != "" && int.Parse(dtYLabels[r].ivp) == 0)
                    {
                        yLabel = dtYLabels[r].pvl;
                        // The label covers perc minus 0.6 to perc plus 0.7, with pvl as its text.
                        // For example, a perc of 50 gives a band from 49.4 to 50.7. The value is
                        // parsed with the current culture.
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(double.Parse(dtYLabels[r].perc) - 0.6, double.Parse(dtYLabels[r].perc.ToString()) + .7, yLabel);
                    }
                }
            }
        }

        /// <summary>
        /// Grafica los valores de los puntos en la gráfica CLE
        /// </summary>
        private void SetCLEGraphPoints(ReportPsiGraphInfo[] DtGraphValues, int tipoCalculo)
        {
            // Clearing all three series first keeps pos equal to the index of each point added to
            // series 0.
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();
            int pos = 0;
            for (int w = 0; w < DtGraphValues.Count(); w++)
            {
                // tcc selects the calculation type a row belongs to, and a non-numeric tcc throws
                // FormatException.
                if (int.Parse(DtGraphValues[w].tcc) == tipoCalculo)
                {
                    BasicLinearChart.Series[0].Points.AddXY(int.Parse(DtGraphValues[w].ivp), DtGraphValues[w].pev);
                    // decimal.Round uses banker's rounding, so a pvl of 2.5 shows as 2 and 3.5
                    // shows as 4.
                    BasicLinearChart.Series[0].Points[pos].Label = decimal.Round(decimal.Parse(DtGraphValues[w].pvl)).ToString();
                    BasicLinearChart.Series[0].Points[pos].Font = new Font("Tahoma", 9);
                    pos++;

                    // The profile series skips empty and "0.00" values and is never filled for
                    // calculation type 1, so the Motivaciones chart has no profile line.
                    if (DtGraphValues[w].perf != "" && DtGraphValues[w].perf != "0.00" && tipoCalculo != 1)
                    {
                        BasicLinearChart.Series[2].Points.AddXY(int.Parse(DtGraphValues[w].ivp), double.Parse(DtGraphValues[w].perf));
                    }
                }

                // Series 1 takes every row with a non-empty perc, whatever its tcc, so all three
                // CLE charts carry the same line.
                if (DtGraphValues[w].perc != "")
                {
                    BasicLinearChart.Series[1].Points.AddXY(int.Parse(DtGraphValues[w].ivp), double.Parse(DtGraphValues[w].perc));
                }
            }
        }
    }
}
