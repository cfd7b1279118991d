/*
 * Turns assessment results into report chart images and stores the PNG or image bytes in the
 * shared ChartArray slots. The linear and PPV paths share one order: a builder replaces
 * BasicLinearChart, loads value, variable and range tables from objBC according to Code, sizes the
 * axes, adds series, plots points and labels both axes. A Generate method then renders that chart
 * to PNG. The Kostick path instead reads rows from the Grafica_Kos procedure and passes a config
 * to GraphicKostick. The Lifo and array paths render two or three charts from other builders into
 * consecutive ChartArray slots.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Graphic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using DORBETRA.Elrerio.Helper.Classes.Enums;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        #region PRIVATE METHODS   

        /// <summary>
        /// Builds the general linear chart, picking its data sources by Code: DesPerVer reads VPSW
        /// values, "COMPI" reads competence data and every other code uses GetLinearGraphData. It
        /// returns the same object it stores in BasicLinearChart, so styling applied later to
        /// either reference affects the rendered image.
        /// </summary>
        private Chart LinearGetChart(string culture)
        {
            // Each call starts a fresh chart, and every Set* call below writes into this instance,
            // so this assignment must come before them or they would modify the previous chart.
            BasicLinearChart = new Chart();
            System.Data.DataTable DtGraphValues = new System.Data.DataTable();
            System.Data.DataTable DtYGraphValues = new System.Data.DataTable();
            System.Data.DataTable DtGraphRanges = new System.Data.DataTable();
            List<int> Basic = new List<int>();
            // The flag is computed once and reused for value, variable and range lookups and for
            // sizing the Y axis.
            bool isCompetences = Code == "COMPI";

            if (Code == ReportsType.DesPerVer.ToString())
                DtGraphValues = objBC.GetLinearGraphDataVPSW(LanguageID, ExamID, PersonProcessID);
            else if (isCompetences)
                DtGraphValues = objBC.GetCompetencesGraphData(LanguageID, PersonProcessID, culture);
            else if (Code == ReportsType.taco_motivacion_bassat.ToString())
                DtGraphValues = objBC.GetLinearGraphData(LanguageID, ExamID, PersonProcessID, culture);
            else
                DtGraphValues = objBC.GetLinearGraphData(LanguageID, ExamID, PersonProcessID, culture);

            // Basic is passed to the point-plotting methods in every branch except DesPerVer.
            Basic = objBC.GetBasicComp(PersonProcessID);

            // TeamPerfIde takes Allport variables, and competences take their variables through
            // strKey instead of ExamID.
            if (Code == ReportsType.TeamPerfIde.ToString())
                DtYGraphValues = objBC.GetChartAllportVariables(LanguageID, ExamID, culture);
            else if (isCompetences)
                DtYGraphValues = objBC.GetCompetencesChartVariables(LanguageID, PersonProcessID, strKey);
            else if (Code == ReportsType.taco_motivacion_bassat.ToString())
                DtYGraphValues = objBC.GetChartVariables(LanguageID, ExamID, culture);
            else
                DtYGraphValues = objBC.GetChartVariables(LanguageID, ExamID, culture);

            if (isCompetences)
                DtGraphRanges = objBC.GetCompetenceChartRanges(culture);
            else
                DtGraphRanges = objBC.GetChartRanges(LanguageID, ExamID, culture);

            // For competences the first size is the "ID" of the first variable row plus one (an ID
            // of 7 gives 8), so an empty table fails here on Rows[0]. Otherwise it is the column
            // count of the variables table. The second size is always the column count of the
            // ranges table.
            SetInitialGraphDesign(isCompetences ? int.Parse(DtYGraphValues.Rows[0]["ID"].ToString()) + 1 : DtYGraphValues.Columns.Count, DtGraphRanges.Columns.Count);

            // Series have to exist before any of the point methods below add points to them by
            // index.
            SetGraphSeries();

            // DesPerVer draws its points and X labels from its own value logic, and the ranges
            // table is not used for labels. Performance_Potential and the remaining codes label X
            // from DtGraphRanges.
            if (Code == ReportsType.DesPerVer.ToString())
            {
                SetValoresGraphPoints(DtGraphValues);
                SetValoresXLabels();
            }
            else if(Code == ReportsType.Performance_Potential.ToString())
            {
                SetLinearGraphPointsCP(DtGraphValues, Basic);
                SetXLabels(DtGraphRanges);
            }
            else
            {
                SetLinearGraphPoints(DtGraphValues, Basic);
                SetXLabels(DtGraphRanges);
            }

            // Y labels are applied last in every branch, from the variables table.
            SetYLabels(DtYGraphValues);

            return BasicLinearChart;
        }

        /// <summary>
        /// Adds a WhiteSmoke strip one unit wide, repeating every 5 units, to the X axis of the
        /// first chart area. It reads BasicLinearChart, so it only works after LinearGetChart has
        /// created and laid out the chart.
        /// </summary>
        private void SetCompetencesDesign()
        {
            StripLine sl = new StripLine();
            sl.BackColor = Color.WhiteSmoke;
            sl.BorderWidth = 1;
            sl.Interval = 5;
            sl.StripWidth = 1;
            BasicLinearChart.ChartAreas[0].AxisX.StripLines.Add(sl);
        }
        /// <summary>
        /// Builds the linear chart, adds the competence strips when Code is "COMPI", and renders
        /// the result as PNG into ChartArray[0]. SetCompetencesDesign acts on BasicLinearChart, and
        /// that is the same object as LinearChart, so the strips appear in the saved image.
        /// </summary>
        private void GenerateChart(string culture)
        {
            Chart LinearChart = LinearGetChart(culture);
            if (Code == "COMPI")
                SetCompetencesDesign();

            using (MemoryStream StreamFile = new MemoryStream())
            {
                // BinaryStreaming is set before SaveImage so the chart is written as image bytes
                // into the stream.
                LinearChart.RenderType = RenderType.BinaryStreaming;
                LinearChart.SaveImage(StreamFile, ChartImageFormat.Png);
                ChartArray[0] = StreamFile.ToArray();
            }
        }

        /// <summary>
        /// Uses its own PersonProcessID, ExamID and LanguageID parameters, which hide the class
        /// members of the same names used by the other methods. The result is written to
        /// ChartArray[0], replacing anything already in that slot.
        /// </summary>
        private void GenerateGraphicKosticK(int PersonProcessID, int ExamID, int LanguageID)
        {
            using (Entities context = new Entities())
            {
                ObjectResult<Grafica_Kos_Result> interResult = context.Grafica_Kos(PersonProcessID, ExamID, LanguageID);

                // Rows are materialized here, while the context that produced them is still open.
                var data = interResult.ToList();

                List<int> values = new List<int>();
                List<int> perfiles = new List<int>();
                List<bool> claves = new List<bool>();
                List<string> nombresVariable = new List<string>();
                List<string> familias = new List<string>();
                List<string> lowerFamilies = new List<string>();

                // Each row adds one entry to every list, so index i refers to the same row in all
                // six arrays given to the config. A null valor becomes 0, and variable names are
                // decrypted before use.
                foreach (var item in data)
                {
                    values.Add(item.valor ?? 0);
                    perfiles.Add(item.perfil);
                    claves.Add(item.clave);
                    nombresVariable.Add(Encryption.Decrypt(item.NombreVariable));
                    familias.Add(item.NombreFamilia);
                    lowerFamilies.Add(item.nombre);
                }

                // Family names are de-duplicated, while variable names, descriptions, keys and
                // profile values keep one entry per row. The fixed family lengths 3, 3, 2, 4, 3, 3
                // and 2 add up to 20 entries.
                GraphicKostickConfig config = new GraphicKostickConfig
                {
                    StringsVarPsi = lowerFamilies.ToArray(),
                    StringsVarPsiDesc = nombresVariable.ToArray(),
                    StringsVarPsiInverse = new[] { "Z", "K" },
                    StringsVarPsiFamily = familias.Distinct().ToArray(),
                    LengthsVarPsiFamily = new[] { 3, 3, 2, 4, 3, 3, 2 },

                    KeysProfile = claves.ToArray(),
                    ValuesProfile = perfiles.ToArray(),
                    ValuesPerson = values.ToArray(),
                    LabelProfile = LngPyxoomHelper.ProfileLabel,
                    LabelPerson = LngPyxoomHelper.PersonLabel
                };

                // CreateGraphic returns the finished image bytes, and they go directly into
                // ChartArray[0] with no Chart rendering step.
                string errorRecord = string.Empty;
                byte[] fileB = GraphicKostick.CreateGraphic(config, out errorRecord);

                using (MemoryStream StreamFile = new MemoryStream())
                {
                    ChartArray[0] = fileB;
                }
            }
        }
        /// <summary>
        /// Renders the first two charts returned by LifoGetChart as PNG into ChartArray[0] and
        /// ChartArray[1], in that order. LifoGetChart must therefore return at least two charts.
        /// </summary>
        private void GenerateLifoChart(string culture)
        {
            Chart[] LinearChart = new Chart[2];
            LinearChart = LifoGetChart(culture);
            Byte[][] ChartsArray = new Byte[3][];

            LinearChart[0].RenderType = RenderType.BinaryStreaming;
            using (MemoryStream StreamFile = new MemoryStream())
            {
                LinearChart[0].SaveImage(StreamFile, ChartImageFormat.Png);
                ChartArray[0] = StreamFile.ToArray();

                using (MemoryStream StreamFile2 = new MemoryStream())
                {
                    LinearChart[1].RenderType = RenderType.BinaryStreaming;
                    LinearChart[1].SaveImage(StreamFile2, ChartImageFormat.Png);
                    ChartArray[1] = StreamFile2.ToArray();
                }
            }
        }

        /// <summary>
        /// Adds three series that the PPV point code addresses by index: 0 is the person as a solid
        /// blue line, 1 is the profile as a dashed red line, and 2 is the key as maroon diamond
        /// points hidden from the legend. Changing their order changes which data lands on which
        /// series.
        /// </summary>
        private void SetPPVGraphSeries()
        {
            this.BasicLinearChart.Series.Add(LngPyxoomHelper.Person);
            this.BasicLinearChart.Series[0].ChartArea = "ChartArea1";
            this.BasicLinearChart.Series[0].ChartType = SeriesChartType.Line;
            this.BasicLinearChart.Series[0].Color = System.Drawing.Color.Blue;
            this.BasicLinearChart.Series[0].BorderColor = System.Drawing.ColorTranslator.FromHtml("#003C00");
            this.BasicLinearChart.Series[0].BorderWidth = 2;
            this.BasicLinearChart.Series[0].IsValueShownAsLabel = false;
            this.BasicLinearChart.Series[0].LabelFormat = "0";
            // Empty person points are drawn transparent and kept out of the legend, so missing
            // values leave no visible marker.
            this.BasicLinearChart.Series[0].EmptyPointStyle.Color = System.Drawing.Color.Transparent;
            this.BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            this.BasicLinearChart.Series[0].IsVisibleInLegend = true;

            this.BasicLinearChart.Series.Add(LngPyxoomHelper.Profiler);
            this.BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.None;
            this.BasicLinearChart.Series[1].BorderWidth = 2;
            this.BasicLinearChart.Series[1].ChartArea = "ChartArea1";
            this.BasicLinearChart.Series[1].Color = System.Drawing.Color.Red;
            this.BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
            this.BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
            this.BasicLinearChart.Series[1].LegendText = LngPyxoomHelper.Profiler;

            this.BasicLinearChart.Series.Add(LngPyxoomHelper.Key);
            this.BasicLinearChart.Series[2].BorderWidth = 2;
            this.BasicLinearChart.Series[2].IsVisibleInLegend = false;
            this.BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            this.BasicLinearChart.Series[2].ChartArea = "ChartArea1";
            this.BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
            this.BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
            this.BasicLinearChart.Series[2].MarkerColor = Color.Maroon;
            this.BasicLinearChart.Series[2].MarkerSize = 8;
            this.BasicLinearChart.Series[2].ChartType = SeriesChartType.Point;
            this.BasicLinearChart.Series[2].Color = System.Drawing.Color.Blue;

            // Any existing legends are removed and replaced by two white legends docked at the
            // bottom.
            this.BasicLinearChart.Legends.Clear();
            this.BasicLinearChart.Legends.Add(LngPyxoomHelper.Person);
            this.BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            this.BasicLinearChart.Legends[0].BackColor = System.Drawing.Color.White;
            this.BasicLinearChart.Legends[0].Enabled = true;
            this.BasicLinearChart.Legends.Add(LngPyxoomHelper.Profiler);
            this.BasicLinearChart.Series[1].IsVisibleInLegend = true;
            this.BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            this.BasicLinearChart.Legends[1].Enabled = true;
            this.BasicLinearChart.Legends[1].BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Clears all chart areas and creates the single "ChartArea1" that the PPV series name. It
        /// therefore has to run before SetPPVGraphSeries. The image is fixed at 710 by 500 pixels,
        /// and the plot area fills the top-left 80 percent of the width and 75 percent of the
        /// height.
        /// </summary>
        private void SetPPVGraphDesign(int MaxYAxis, int MaxXAxis)
        {
            this.BasicLinearChart.ChartAreas.Clear();

            this.BasicLinearChart.BackColor = System.Drawing.Color.White;
            this.BasicLinearChart.BackGradientStyle = GradientStyle.TopBottom;
            this.BasicLinearChart.BackHatchStyle = ChartHatchStyle.None;
            this.BasicLinearChart.BackSecondaryColor = System.Drawing.Color.White;
            this.BasicLinearChart.BorderlineWidth = 1;
            this.BasicLinearChart.BorderlineDashStyle = ChartDashStyle.Solid;
            this.BasicLinearChart.RenderType = RenderType.ImageTag;
            this.BasicLinearChart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            this.BasicLinearChart.ImageType = ChartImageType.Jpeg;
            this.BasicLinearChart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;

            this.BasicLinearChart.ChartAreas.Add("ChartArea1");
            this.BasicLinearChart.ChartAreas["ChartArea1"].BorderColor = System.Drawing.Color.Black;
            this.BasicLinearChart.ChartAreas["ChartArea1"].BackColor = System.Drawing.Color.Transparent;
            this.BasicLinearChart.ChartAreas["ChartArea1"].BackSecondaryColor = System.Drawing.Color.White;
            this.BasicLinearChart.ChartAreas["ChartArea1"].ShadowColor = System.Drawing.Color.Transparent;

            this.BasicLinearChart.Width = Unit.Pixel(710);
            this.BasicLinearChart.Height = Unit.Pixel(500);

            this.BasicLinearChart.ChartAreas["ChartArea1"].Position.Height = 75;
            this.BasicLinearChart.ChartAreas["ChartArea1"].Position.Width = 80;
            this.BasicLinearChart.ChartAreas["ChartArea1"].Position.X = 0;
            this.BasicLinearChart.ChartAreas["ChartArea1"].Position.Y = 0;

            // Five row-1 labels cover X spans of 0–2, 2–4, 4–6, 6–8 and 8–10.5, using band texts
            // from LngPyxoomHelper.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0, 2, LngPyxoomHelper.INF, 1, LabelMarkStyle.LineSideMark);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2, 4, LngPyxoomHelper.ITM, 1, LabelMarkStyle.LineSideMark);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4, 6, LngPyxoomHelper.TM, 1, LabelMarkStyle.LineSideMark);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6, 8, LngPyxoomHelper.STM, 1, LabelMarkStyle.LineSideMark);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8, 10.5, LngPyxoomHelper.SUP, 1, LabelMarkStyle.LineSideMark);

            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LineColor = System.Drawing.Color.Black;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Minimum = 0;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LineWidth = 2;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = true;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorTickMark.Enabled = false;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Interval = 1;
            // The Y maximum is one above the variable count with a step of 1. For example, 10
            // variable columns give an axis from 0 to 11.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Maximum = MaxYAxis + 1;
            
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorGrid.LineColor = System.Drawing.Color.Transparent;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorGrid.Enabled = true;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorTickMark.Enabled = false;

            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LineColor = System.Drawing.Color.Black;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelAutoFitMaxFontSize = 10;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineColor = System.Drawing.Color.Black;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorTickMark.Enabled = false;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.Enabled = true;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.Minimum = 0;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;

            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LineColor = System.Drawing.Color.Black;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelAutoFitMaxFontSize = 10;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineColor = System.Drawing.Color.Black;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorTickMark.Enabled = false;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.Enabled = false;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.Enabled = true;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Minimum = 0;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Enabled = AxisEnabled.True;

            // With offset 0.5 and interval 1, minor grid lines fall at 0.5, 1.5, 2.5 and so on.
            // Points at whole-number X values therefore sit between grid lines rather than on
            // them.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.IntervalOffset = 0.5;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.Interval = 1;

            // X and X2 both end one above the ranges column count, so 10 range columns give an
            // axis up to 11.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.Maximum = MaxXAxis + 1;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.IntervalOffset = 0.5;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.Interval = 1;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Maximum = MaxXAxis + 1;

            // Three Y2 strips are built: the first covers 1.5 to 6.0, the second 6 to 10.3, and
            // the third is a zero-width strip at 10.3 drawn only by its black border.
            StripLine stripLine = new StripLine();
            stripLine.IntervalOffset = 1.5;
            stripLine.StripWidth = 4.5;
            stripLine.TextAlignment = System.Drawing.StringAlignment.Far;
            stripLine.TextLineAlignment = System.Drawing.StringAlignment.Far;
            stripLine.BorderColor = System.Drawing.Color.Black;
            stripLine.BackColor = Color.FromArgb(240, 240, 240);
            StripLine stripLine1 = new StripLine();
            stripLine1.IntervalOffset = 6;
            stripLine1.StripWidth = 4.3;
            stripLine.TextAlignment = System.Drawing.StringAlignment.Far;
            stripLine.TextLineAlignment = System.Drawing.StringAlignment.Far;
            stripLine1.BackColor = Color.FromArgb(240, 240, 240);
            stripLine.BorderColor = System.Drawing.Color.Black;
            StripLine stripLine2 = new StripLine();
            stripLine2.IntervalOffset = 10.3;
            stripLine2.StripWidth = 0;
            stripLine2.BorderColor = System.Drawing.Color.Black;
            stripLine1.BackColor = Color.FromArgb(240, 240, 240);
            stripLine2.BackColor = Color.FromArgb(240, 240, 240);

            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.Enabled = AxisEnabled.True;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(stripLine);

            // Y2 gets custom labels with blank text over 0–1.5, 1.5–5 and 5.5–9, which take the
            // place of automatic numeric labels on that axis.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(0, 1.5, " ");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(1.5, 5, "");

            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(stripLine1);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(5.5, 9, "");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(stripLine2);
        }

        /// <summary>
        /// For each row, X is the "rango" value parsed as a float with the current culture, and a
        /// blank rango becomes 0. Y is passed as the raw string of the position column. A row with
        /// rango "3" and pos_variable_persona "5" adds (3, "5") to series 0. Person points are
        /// skipped when the value is blank, "11" or "12", while profile and key points are skipped
        /// only when blank.
        /// </summary>
        private void SetLinearPPVPoints(System.Data.DataTable DtGraphValues)
        {

            for (int i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "" && DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "11" && DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "12")
                {
                    this.BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()), DtGraphValues.Rows[i]["pos_variable_persona"].ToString());
                }
                if (DtGraphValues.Rows[i]["pos_variable_perfil"].ToString() != "")
                {
                    this.BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()), DtGraphValues.Rows[i]["pos_variable_perfil"].ToString());
                }
                if (DtGraphValues.Rows[i]["pos_clave"].ToString() != "")
                {
                    this.BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()), DtGraphValues.Rows[i]["pos_clave"].ToString());
                }
            }
        }
        /// <summary>
        /// Follows the same order as LinearGetChart but uses the PPV design, series and points,
        /// takes its ranges from GetPPVDataRanges, and sizes both axes from column counts.
        /// </summary>
        private Chart LinearPPVChart(string culture)
        {
            BasicLinearChart = new Chart();
            System.Data.DataTable DtGraphValues = new System.Data.DataTable();
            System.Data.DataTable DtYGraphValues = new System.Data.DataTable();
            System.Data.DataTable DtGraphRanges = new System.Data.DataTable();
            
            DtGraphValues = objBC.GetLinearGraphData(LanguageID, ExamID, PersonProcessID, culture);

            DtYGraphValues = objBC.GetChartVariables(LanguageID, ExamID, culture);

            DtGraphRanges = objBC.GetPPVDataRanges(LanguageID, ExamID);

            // The design has to run first, because it clears the chart areas and creates
            // "ChartArea1", which the series reference.
            SetPPVGraphDesign(DtYGraphValues.Columns.Count, DtGraphRanges.Columns.Count);

            SetPPVGraphSeries();


            SetLinearPPVPoints(DtGraphValues);
            SetXLabels(DtGraphRanges);

            SetYLabels(DtYGraphValues);

            return BasicLinearChart;
        }

        /// <summary>
        /// Builds the PPV chart and renders it as PNG into ChartArray[0].
        /// </summary>
        private void GeneratePPVChart(string culture)
        {
            Chart LinearChart = new Chart();
            LinearChart = LinearPPVChart(culture);
            Byte[][] ChartsArray = new Byte[3][];

            LinearChart.RenderType = RenderType.BinaryStreaming;
            using (MemoryStream StreamFile = new MemoryStream())
            {
                LinearChart.RenderType = RenderType.BinaryStreaming;
                LinearChart.SaveImage(StreamFile, ChartImageFormat.Png);
                ChartArray[0] = StreamFile.ToArray();
            }
        }

        /// <summary>
        /// Chooses IPMGetChart when IsIPMOrCP is set and CLEGetChart otherwise, then renders the
        /// first chart into ChartArray[0].
        /// </summary>
        private void GenerateArrayChart(string culture)
        {
            Chart[] LinearChart = new Chart[3];
            if (IsIPMOrCP)
                LinearChart = IPMGetChart();
            else
                LinearChart = CLEGetChart(culture);

            Byte[][] ChartsArray = new Byte[3][];

            LinearChart[0].RenderType = RenderType.BinaryStreaming;
            using (MemoryStream StreamFile = new MemoryStream())
            {
                LinearChart[0].SaveImage(StreamFile, ChartImageFormat.Png);
                ChartArray[0] = StreamFile.ToArray();

                 
                // For VPSW only the first chart is read, so entries 1 and 2 of the returned array
                // are never accessed and ChartArray[1] and ChartArray[2] keep whatever they
                // already held. For other codes, charts 1 and 2 are rendered into those slots.
                if (Code != ReportsType.VPSW.ToString())
                {
                    using (MemoryStream StreamFile2 = new MemoryStream())
                    {
                        LinearChart[1].RenderType = RenderType.BinaryStreaming;
                        LinearChart[1].SaveImage(StreamFile2, ChartImageFormat.Png);
                        ChartArray[1] = StreamFile2.ToArray();
                        using (MemoryStream StreamFile3 = new MemoryStream())
                        {
                            LinearChart[2].RenderType = RenderType.BinaryStreaming;
                            LinearChart[2].SaveImage(StreamFile3, ChartImageFormat.Png);
                            ChartArray[2] = StreamFile3.ToArray();
                        }
                        
                    }
                }
            }
        }

        #endregion

    }
}
