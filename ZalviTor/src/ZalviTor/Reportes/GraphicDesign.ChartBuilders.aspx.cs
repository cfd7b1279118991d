/*
 * Builds the report charts as System.Web.UI.DataVisualization charts and renders them to PNG
 * bytes, choosing data sources and layouts by the report Code. Every builder works through the
 * shared BasicLinearChart field. It points the field at a chart, calls SetInitialGraphDesign, then
 * the series setup, then the point and label fillers, and stores the chart in a local array before
 * replacing the field for the next chart. The fillers act on whatever chart the field holds at
 * that moment, so the order of these calls decides which chart gets which data. The Generate
 * methods save the finished charts as PNG byte arrays into ChartArray slots, and data comes from
 * objBC and objModel.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using DORBETRA;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Presenters.Reports;
using Ionic.Zip;
using DORBETRA.Elrerio.Model;

using System.Web.UI.DataVisualization.Charting;
using DataVisualization = System.Web.UI.DataVisualization;

using System.ServiceModel;
using Newtonsoft.Json;
using MultiLanguageControls;

namespace ZalviTor.Reportes
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    public partial class GraphicDesign
    {
        /// <summary>
        /// Overlays the profile line on the current LIFO chart as eight points at indexes 0..7. Odd
        /// indexes carry values and even indexes are gaps that get interpolated. Entry 0 of
        /// strVariables is never read. Entries 1 to 4 must each be "label,value,flag" with at least
        /// three comma fields, or the Split indexing throws.
        /// </summary>
        private void SetLifoGraphPointsPerfil(string[] strVariables)
        {
            string[] vars;
            List<double?> yValues = new List<double?>();
            List<double?> yden2 = new List<double?>();
            List<string> xlabels = new List<string>() {"", "", "", "", "", "", "", ""};
            bool[] boldLabels = new bool[8];
            xlabels[0] = string.Empty;
            // Labels go at odd positions in the order of entries 2, 3, 4 and then 1. The value
            // rotation further down puts the values in the same order.
            xlabels[1] = strVariables[2].Split(',')[0];
            xlabels[2] = string.Empty;
            xlabels[3] = strVariables[3].Split(',')[0];
            xlabels[4] = string.Empty;
            xlabels[5] = strVariables[4].Split(',')[0];
            xlabels[6] = string.Empty;
            xlabels[7] = strVariables[1].Split(',')[0];
            // A flag of exactly "T" marks that position to get a highlighted marker later. Any
            // other text leaves it unhighlighted.
            boldLabels[1] = strVariables[2].Split(',')[2] == "T" ? true : false;
            boldLabels[3] = strVariables[3].Split(',')[2] == "T" ? true : false;
            boldLabels[5] = strVariables[4].Split(',')[2] == "T" ? true : false;
            boldLabels[7] = strVariables[1].Split(',')[2] == "T" ? true : false;
            // Index 0 starts as a gap. Each entry then adds its value (or a gap if the value field
            // is empty), followed by a gap unless it is the last entry. Five entries therefore
            // give [gap, v1, gap, v2, gap, v3, gap, v4].
            yValues.Add(new double?());
            for (int j = 1; j < strVariables.Length; j++)
            {
                vars = strVariables[j].Split(',');
                if (vars[1].Equals(string.Empty))
                {
                    yValues.Add(new double?());
                }
                else
                {
                    yValues.Add(double.Parse(vars[1]));
                }

                // The second test is always true inside the loop, so only the last entry skips its
                // trailing gap.
                if (j != strVariables.Length - 1 && j < strVariables.Length)
                {
                    yValues.Add(new double?());
                }
            }

            {
                // Rotates the odd slots so that 1, 3, 5 and 7 hold v2, v3, v4 and v1, which
                // matches the label order set above.
                double? temp = yValues[1];
                yValues[1] = yValues[3];
                yValues[3] = yValues[5];
                yValues[5] = yValues[7];
                yValues[7] = temp;
            }

            // yden2 has the same length as yValues but contains only nulls, so series 4 gets
            // matching points with no values.
            foreach (double? item in yValues)
            {
                yden2.Add(new double?());
            }

            // Gaps are filled in index order. Neighbours wrap around, so index 0 uses index 7 and
            // index 1. An odd slot left null by an empty value is filled from its even neighbours,
            // which may already have been filled.
            for (int i = 0; i < yValues.Count; i++)
            {
                if (!yValues[i].HasValue)
                {
                    var indexFirst = i - 1 < 0 ? yValues.Count - 1 : i - 1;
                    var indexLast = i + 1 > yValues.Count - 1 ? 0 : i + 1;

                    yValues[i] = GetLifoChartMissingValue(yValues[indexFirst], yValues[indexLast]);
                }
            }

            // The x labels are empty strings, so points are placed by position only and the label
            // texts prepared above are not bound here.
            BasicLinearChart.Series[3].Points.DataBindXY(new List<string>() { "", "", "", "", "", "", "", "" }, new[] { yValues });
            BasicLinearChart.Series[4].Points.DataBindXY(new List<string>() { "", "", "", "", "", "", "", "" }, new[] { yden2 });

            // Only points whose flag was "T" get the red square marker of size 9.
            for (int i = 0; i < BasicLinearChart.Series[3].Points.Count; i++)
            {
                if (boldLabels[i])
                {
                    BasicLinearChart.Series[3].Points[i].MarkerStyle = MarkerStyle.Square;
                    BasicLinearChart.Series[3].Points[i].MarkerSize = 9;
                    BasicLinearChart.Series[3].Points[i].MarkerColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// Returns 0 when either neighbour is missing. Otherwise it returns a·b/√(a²+b²) rounded to
        /// one decimal, which is the distance from the origin to the line through (a,0) and (0,b).
        /// For example, 3 and 4 give 12/5 = 2.4. When both values are 0 the division is 0/0 and the
        /// result is NaN.
        /// </summary>
        public double GetLifoChartMissingValue(double? value1, double? value2)
        {
            return (!value1.HasValue || !value2.HasValue) ? 0 : Math.Round((value1.Value * value2.Value) / Math.Sqrt((value1.Value * value1.Value) + (value2.Value * value2.Value)), 1);
        }

        /// <summary>
        /// For report P7 this builds three charts from the three tables returned (basic,
        /// supplementary and content scales), with point offsets 0, 13 and 31 passed to
        /// SetIPMGraphPoints. Any other code fills only charts[0] and leaves slots 1 and 2 null.
        /// </summary>
        private Chart[] IPMGetChart()
        {
            BasicLinearChart = new Chart();

            Chart[] charts = new Chart[3];
            DataTable[] dts = objBC.GetIPMGraphData(this.ExamID, this.PersonProcessID, this.Code == ReportsType.P7.ToString());
            // P7 passes 120 and other codes pass 90, with one more than the row count of the first
            // table as the second argument.
            this.SetInitialGraphDesign(this.Code == ReportsType.P7.ToString() ? 120 : 90, dts[0].Rows.Count + 1);
            this.SetGraphSeries();
            this.SetIPMGraphPoints(dts[0], 0);
            if (this.Code == ReportsType.P7.ToString())
            {
                this.SetBasicasXLabels();
                BasicLinearChart.Titles.Add("Escalas Básicas");
                BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Arial", 18, FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                var titleFont = new Font(System.Drawing.FontFamily.GenericSerif, 18);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont = titleFont;
            }
            else
            {
                this.SetCpXLabels();
            }

            charts[0] = BasicLinearChart;
            // Series[3] below is the new "K" series only when SetGraphSeries left exactly three
            // series on the chart.
            BasicLinearChart.Series.Add("K");
            BasicLinearChart.Series[3].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[3].Color = Color.Gray;
            BasicLinearChart.Series[3].BorderColor = Color.Gray;
            BasicLinearChart.Series[3].BorderWidth = this.Code == ReportsType.P7.ToString() ? 1 : 2;
            BasicLinearChart.Series[3].BorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[3].IsVisibleInLegend = false;
            // Draws a dashed gray reference line. For P7 it is 120 points at x = 3 with y from 0
            // to 119, a vertical line. Otherwise it is 19 points at y = 50 with x from 0 to 18, a
            // horizontal line. It exists only on the first chart.
            BasicLinearChart.Series[3].Points.Clear();
            for (int i = this.Code == ReportsType.P7.ToString() ? 120 : 19, j = 0; j < i; j++)
                if (this.Code == ReportsType.P7.ToString())
                    BasicLinearChart.Series[3].Points.AddXY(3, j);
                else
                    BasicLinearChart.Series[3].Points.AddXY(j, 50);

            if (this.Code == ReportsType.P7.ToString())
            {
                // charts[0] still references the first chart, so replacing the field does not
                // affect what was already stored.
                BasicLinearChart = null;
                BasicLinearChart = new Chart();
                this.SetInitialGraphDesign(120, dts[1].Rows.Count + 1);
                // The X maximum is set after SetInitialGraphDesign so it reflects this table's row
                // count plus one.
                BasicLinearChart.ChartAreas[0].AxisX.Maximum = dts[1].Rows.Count + 1;
                this.SetGraphSeries();
                this.SetIPMGraphPoints(dts[1], 13);
                this.SetSuplementariasXLabels();
                BasicLinearChart.Titles.Clear();
                BasicLinearChart.Titles.Add("Escalas Suplementarias");
                BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Arial", 18, FontStyle.Regular);
                charts[1] = BasicLinearChart;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                var titleFont = new Font(System.Drawing.FontFamily.GenericSerif, 18);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont = titleFont;
                BasicLinearChart = null;
                BasicLinearChart = new Chart();
                this.SetInitialGraphDesign(120, dts[2].Rows.Count + 1);
                BasicLinearChart.ChartAreas[0].AxisX.Maximum = dts[2].Rows.Count + 1;
                this.SetGraphSeries();
                this.SetIPMGraphPoints(dts[2], 31);
                this.SetContenidoXLabels();
                BasicLinearChart.Titles.Clear();
                BasicLinearChart.Titles.Add("Escalas de Contenido");
                BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Arial", 18, FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                // Reuses the Font instance created for the supplementary chart, so both charts
                // share one Font object.
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont = titleFont;
                charts[2] = BasicLinearChart;
            }
            return charts;
        }

        /// <summary>
        /// Builds three charts from one DataTable. They differ only in the selector passed to
        /// SetCLEGraphPoints (3, 1, 2) and in the title. The first chart is drawn on whatever chart
        /// BasicLinearChart already holds, so the field must be non-null when this is called.
        /// </summary>
        private Chart[] CLEGetChart(string culture)
        {
            Chart[] charts = new Chart[3];
            DataTable dts = objBC.GetCLEGraphData(this.ExamID, this.PersonProcessID, culture);
            this.SetInitialGraphDesign(0, 0);
            this.SetCLEGraphSeries();
            this.SetCleXLabels();
            this.SetCLEYLabels(dts);
            this.SetCLEGraphSeries();

            this.SetCLEGraphPoints(dts, 3);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(MultiLanguageControls.CrystalReports.Usually);
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);
            charts[0] = BasicLinearChart;
            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            this.SetInitialGraphDesign(0, 0);
            this.SetCLEGraphSeries();
            this.SetCleXLabels();
            this.SetCLEYLabels(dts);

            this.SetCLEGraphPoints(dts, 1);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(MultiLanguageControls.CrystalReports.Motivations);
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);
            charts[1] = BasicLinearChart;
            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            this.SetInitialGraphDesign(0, 0);
            this.SetCLEGraphSeries();
            this.SetCleXLabels();
            this.SetCLEYLabels(dts);

            this.SetCLEGraphPoints(dts, 2);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(MultiLanguageControls.CrystalReports.UnderPressure);
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);
            charts[2] = BasicLinearChart;
            return charts;
        }

        /// <summary>
        /// Returns two 500×500 charts. The first is built from GetLifoGraphData with mode 1, plus
        /// an optional profile overlay. The second uses mode 2 and has its legend hidden. As in
        /// CLEGetChart, the first chart reuses the existing field instead of creating a new one.
        /// </summary>
        private Chart[] LifoGetChart(string culture)
        {
            Chart[] charts = new Chart[2];

            string[] dts = objBC.GetLifoGraphData(this.PersonProcessID, this.ExamID, 1, culture);
            string[] dtsPerfil = objBC.GetLifoGraphDataPerfil(this.PersonProcessID, this.ExamID, culture);
            this.SetInitialGraphDesign(0, 0);
            this.SetLifoGraphSeries();
            this.SetLifoGraphPoints(dts);
            // The overlay is skipped only for an empty array. A non-empty array still needs at
            // least five well-formed entries for SetLifoGraphPointsPerfil.
            if (dtsPerfil.Count() > 0)
                this.SetLifoGraphPointsPerfil(dtsPerfil);

            //Primer Grafica Titulo
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(MultiLanguageControls.CrystalReports.ProductiveUse);
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 15);

            //Agregando aqui tamaño para imprimir
            BasicLinearChart.Height = 500;
            BasicLinearChart.Width = 500;

            charts[0] = BasicLinearChart;
            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            this.SetInitialGraphDesign(0, 0);
            this.SetLifoGraphSeries();
            string[] dts_evitar = objBC.GetLifoGraphData(this.PersonProcessID, this.ExamID, 2, culture);
            this.SetLifoGraphPoints(dts_evitar);

            //Grafica titulo 2
            BasicLinearChart.Titles.Clear();
            // Assumes SetLifoGraphSeries leaves at least one legend on the chart, or indexing
            // Legends[0] throws.
            BasicLinearChart.Legends[0].Enabled = false;
            BasicLinearChart.Titles.Add(MultiLanguageControls.CrystalReports.ExcessiveUse);
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 15);

            //Agregando aqui tamaño para imprimir
            BasicLinearChart.Height = 500;
            BasicLinearChart.Width = 500;

            charts[1] = BasicLinearChart;
            return charts;
        }

        /// <summary>
        /// Get chart
        /// </summary>
        private Chart LinearGetChart(string culture)
        {
            // Chooses three inputs by Code: the scores (dts), the variable rows (Vars) and the
            // scale ranges (Ranges). P12 takes the same calls as the default branch. "COMPI" uses
            // the competence-specific sources, and strKey narrows its variables.
            BasicLinearChart = new Chart();
            DataTable dts = new DataTable();
            DataTable Vars = new DataTable();
            DataTable Ranges = new DataTable();
            List<int> comp = new List<int>();
            if (this.Code == ReportsType.P4.ToString())
                dts = objBC.GetLinearGraphDataVPSW(this.LanguageID, this.ExamID, this.PersonProcessID);
            else if (this.Code == "COMPI")
                dts = objBC.GetCompetencesGraphData(this.LanguageID, this.PersonProcessID, culture);
            else if (this.Code == ReportsType.P12.ToString())
                dts = objBC.GetLinearGraphData(this.LanguageID, this.ExamID, this.PersonProcessID, culture);
            else
            {
                dts = objBC.GetLinearGraphData(this.LanguageID, this.ExamID, this.PersonProcessID, culture);
            }

            // comp is fetched for every code but is only passed to the P14 and default point
            // fillers.
            comp = objBC.GetBasicComp(this.PersonProcessID);
            if (this.Code == ReportsType.P8.ToString())
                Vars = objBC.GetChartAllportVariables(this.LanguageID, this.ExamID, culture);
            else if (this.Code == "COMPI")
                Vars = objBC.GetCompetencesChartVariables(this.LanguageID, this.PersonProcessID, strKey); // strKey = Scores To Visualize Report
            else if (this.Code == ReportsType.P12.ToString())
                Vars = objBC.GetChartVariables(this.LanguageID, this.ExamID, culture);
            else
                Vars = objBC.GetChartVariables(this.LanguageID, this.ExamID, culture);

            if (this.Code == "COMPI")
                Ranges = objBC.GetCompetenceChartRanges(culture);
            else
                Ranges = objBC.GetChartRanges(this.LanguageID, this.ExamID, culture);
            // For COMPI the first design argument is the first variable row's ID plus one (ID 10
            // gives 11), so Vars must have at least one row. Other codes pass the column count of
            // Vars. Every code passes the column count of Ranges as the second argument.
            this.SetInitialGraphDesign(this.Code == "COMPI" ? int.Parse(Vars.Rows[0]["ID"].ToString()) + 1 : Vars.Columns.Count, Ranges.Columns.Count);
            this.SetGraphSeries();
            // Validation For Anchors Pairs VPS
            if (this.Code == ReportsType.P4.ToString())
            {
                this.SetValoresGraphPoints(dts);
                this.SetValoresXLabels();
            }
            else if (this.Code == ReportsType.P14.ToString())
            {
                this.SetLinearGraphPointsCP(dts, comp);
                this.SetXLabels(Ranges);
            }
            else
            {
                this.SetLinearGraphPoints(dts, comp);
                this.SetXLabels(Ranges);
            }

            this.SetYLabels(Vars);

            return BasicLinearChart;
        }

        /// <summary>
        /// Adds one WhiteSmoke strip line of width 1 repeating every 5 X units, which shades every
        /// fifth column. It acts on BasicLinearChart, so it must run while the field still
        /// references the chart being rendered.
        /// </summary>
        private void SetCompetencesDesign()
        {
            StripLine st = new StripLine();
            st.BackColor = System.Drawing.Color.WhiteSmoke;
            st.BorderWidth = 1;
            st.Interval = 5;
            st.StripWidth = 1;
            BasicLinearChart.ChartAreas[0].AxisX.StripLines.Add(st);
        }

        /// <summary>
        /// Creates a chart and stores it as a PNG image in memory
        /// </summary>
        private void GenerateChart(string culture)
        {
            // LinearGetChart leaves the field pointing at the chart it returns, so the competence
            // strips added next land on this same chart before it is saved.
            Chart chart = this.LinearGetChart(culture);
            if (this.Code == "COMPI")
                this.SetCompetencesDesign(); // Set Vertical Stick Pattern
            using (MemoryStream msF = new MemoryStream())
            {
                // Binary streaming is set before SaveImage, and the PNG bytes go into slot 0 of
                // ChartArray.
                chart.RenderType = RenderType.BinaryStreaming;
                chart.SaveImage(msF, ChartImageFormat.Png);
                this.ChartArray[0] = msF.ToArray();
            }
        }

        /// <summary>
        /// Turns the Kostick rows into parallel arrays in row order, so item i in each array
        /// belongs to the same variable. A null valor becomes 0. Family names are reduced to
        /// distinct values, while the family lengths and the inverse variable names are fixed in
        /// code, independent of the rows returned.
        /// </summary>
        private void GenerateGraphicKosticK(int PersonProcessID, int ExamID, int LanguageID)
        {
            List<Grafica_KosResult> DtProfile = objModel.getGraphicKostick(PersonProcessID, ExamID, LanguageID);
            List<int> psiPuntuaciones = new List<int>();
            List<int> profilePsiPuntuaciones = new List<int>();
            List<bool> keys = new List<bool>();
            List<string> NombreVariable = new List<string>();
            List<string> NombreFamilia = new List<string>();
            List<string> nombres = new List<string>();

            foreach (Grafica_KosResult dt in DtProfile)
            {
                psiPuntuaciones.Add(dt.valor.HasValue ? dt.valor.Value : 0);
                profilePsiPuntuaciones.Add(dt.perfil);
                keys.Add(dt.clave);
                NombreVariable.Add(dt.NombreVariable);
                NombreFamilia.Add(dt.NombreFamilia);
                nombres.Add(dt.nombre);
            }

            // Arreglos de etiquetas de entrada
            GraphicKostickConfig config = new GraphicKostickConfig()
            {
                StringsVarPsi = nombres.ToArray(),
                StringsVarPsiDesc = NombreVariable.ToArray(),
                StringsVarPsiInverse = new string[] { "Z", "K" },
                StringsVarPsiFamily = NombreFamilia.Distinct().ToArray(),
                LengthsVarPsiFamily = new int[] { 3, 3, 2, 4, 3, 3, 2 },
                KeysProfile = keys.ToArray(),
                ValuesProfile = profilePsiPuntuaciones.ToArray(),
                ValuesPerson = psiPuntuaciones.ToArray(),
                LabelProfile = MultiLanguageControls.CrystalReports.ProfileLabel,
                LabelPerson = MultiLanguageControls.CrystalReports.PersonLabel,
            };
            string path = string.Empty;
            // GraphicKostick.CreateGraphic returns the finished PNG bytes, which are stored
            // directly in slot 0 of ChartArray without further rendering.
            byte[] pngArray = GraphicKostick.CreateGraphic(config, out path);
            MemoryStream ms = new MemoryStream();
            try
            {
                this.ChartArray[0] = pngArray;
            }
            finally
            {
                if (ms != null)
                {
                    ms.Dispose();
                }
            }
        }

        /// <summary>
        /// Renders the two LIFO charts into slots 0 and 1 of ChartArray. The array allocated first
        /// is replaced by the one LifoGetChart returns.
        /// </summary>
        private void GenerateLifoChart(string culture)
        {
            DataVisualization.Charting.Chart[] chart = new System.Web.UI.DataVisualization.Charting.Chart[2];
            chart = this.LifoGetChart(culture);
            byte[][] gfxarray = new byte[3][];
            chart[0].RenderType = RenderType.BinaryStreaming;
            using (MemoryStream msF = new MemoryStream())
            {
                chart[0].SaveImage(msF, ChartImageFormat.Png);
                this.ChartArray[0] = msF.ToArray();
                using (MemoryStream msF2 = new MemoryStream())
                {
                    // Each chart gets BinaryStreaming set before its own SaveImage call.
                    chart[1].RenderType = RenderType.BinaryStreaming;
                    chart[1].SaveImage(msF2, ChartImageFormat.Png);
                    this.ChartArray[1] = msF2.ToArray();
                }
            }
        }
        #region Styles

        /// <summary>
        /// Sets the PPV graph series
        /// </summary>
        private void SetPPVGraphSeries()
        {
            // Adds three series in order: Person as a line, Profiler as a red dashed line and Key
            // as maroon diamond markers. The index-based settings match the names only if the
            // chart had no series beforehand.
            BasicLinearChart.Series.Add(CrystalReports.Person);
            BasicLinearChart.Series[0].ChartArea = "ChartArea1";
            BasicLinearChart.Series[0].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[0].Color = System.Drawing.Color.Blue;
            BasicLinearChart.Series[0].BorderColor = ColorTranslator.FromHtml("#003C00");
            BasicLinearChart.Series[0].BorderWidth = 2;
            BasicLinearChart.Series[0].IsValueShownAsLabel = false;
            BasicLinearChart.Series[0].LabelFormat = "0";
            // Empty points are drawn transparent, so missing person values show as gaps rather
            // than a colored segment.
            BasicLinearChart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            // Grafica de linea de perfil
            BasicLinearChart.Series.Add(CrystalReports.Profiler);
            BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Series[1].BorderWidth = 2;
            BasicLinearChart.Series[1].ChartArea = "ChartArea1";
            BasicLinearChart.Series[1].Color = System.Drawing.Color.Red;
            BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[1].LegendText = CrystalReports.Profiler;
            // K graph stuff
            BasicLinearChart.Series.Add(CrystalReports.Key);
            BasicLinearChart.Series[2].BorderWidth = 2;
            // The Key series is kept out of the legend, so only Person and Profiler appear there.
            BasicLinearChart.Series[2].IsVisibleInLegend = false;
            BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            BasicLinearChart.Series[2].ChartArea = "ChartArea1";
            BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
            BasicLinearChart.Series[2].MarkerColor = System.Drawing.Color.Maroon;
            BasicLinearChart.Series[2].MarkerSize = 8;
            BasicLinearChart.Series[2].ChartType = SeriesChartType.Point;
            BasicLinearChart.Series[2].Color = Color.Blue;
            // Legenda
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add(CrystalReports.Person);
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = System.Drawing.Color.White;
            BasicLinearChart.Legends[0].Enabled = true;
            BasicLinearChart.Legends.Add(CrystalReports.Profiler);
            BasicLinearChart.Series[1].IsVisibleInLegend = true;
            BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[1].Enabled = true;
            BasicLinearChart.Legends[1].BackColor = System.Drawing.Color.White;
        }

        #endregion Styles
    }
}
