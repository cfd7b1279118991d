/*
 * Builds report charts as PNG byte arrays with the ASP.NET Chart control.
 * GetChartCompReportEvaluate draws one chart that compares evaluated competence scores (columns)
 * with a profile (red line) and returns its bytes. GetChart stores the test code and identifiers
 * on the instance, filters the rows, descriptions and ranges to that code, and picks a generator
 * by code. On the CLE path, CLEGetChart builds three charts in the shared BasicLinearChart field,
 * and GenerateArrayChart writes their PNGs into ChartArray, which GetChart returns. The CLE
 * helpers run in a fixed order (design, series, labels, then points) because the label and point
 * helpers index ChartArea1 and series 0 to 2.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;


/// <summary>
/// Contiene el c&oacute;digo generar y manejar los gr&aacute;ficos.
/// </summary>
namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Rows with tipo 1 become the column values and rows with tipo 2 the line values, each
        /// using ran as the score and the competence name from lComp as the X category.
        /// </summary>
        public byte[] GetChartCompReportEvaluate(ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp)
        {            
            for (int i = 0; i <= graphInfo.Length - 1; i++){                
                // SingleOrDefault throws if two competences share an ID and returns null when none
                // matches, so the .Name access throws; every vci in graphInfo must exist exactly
                // once in lComp.
                graphInfo[i].nom = lComp.Where(a => a.Id == graphInfo[i].vci).SingleOrDefault().Name;
            }


            Chart BasicLinearChart = new Chart();
            Series MySeries = new Series("Perfil");
            Series AddSeries = new Series("Evaluate");

            // A bold 14 px font is handed to the X axis through myLS so that competence names stay
            // readable on the 1000 px wide image.
            Font letra = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            LabelStyle myLS = new LabelStyle();
            myLS.Font = letra;
            myLS.ForeColor = Color.Black;

            BasicLinearChart.Width = Unit.Pixel(1000);
            BasicLinearChart.Height = Unit.Pixel(700);
            // ImageTag is only the starting value; the render block switches to BinaryStreaming
            // before SaveImage so that the image goes into the stream.
            BasicLinearChart.RenderType = RenderType.ImageTag;
            BasicLinearChart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            BasicLinearChart.ImageType = ChartImageType.Png;
            BasicLinearChart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            BasicLinearChart.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            BasicLinearChart.ChartAreas.Add("ChartArea1");

            BasicLinearChart.ChartAreas[0].BorderColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            BasicLinearChart.ChartAreas[0].BackColor = Color.White;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.FromArgb(64, 165, 191, 228);
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackGradientStyle = GradientStyle.DiagonalRight;

            BasicLinearChart.ChartAreas[0].Area3DStyle.Rotation = 10;
            BasicLinearChart.ChartAreas[0].Area3DStyle.Perspective = 10;
            BasicLinearChart.ChartAreas[0].Area3DStyle.Inclination = 15;

            BasicLinearChart.ChartAreas[0].AxisY.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            // Scores are drawn on a fixed 0 to 5 scale instead of an automatic one, so charts of
            // this kind share the same range.
            BasicLinearChart.ChartAreas[0].AxisY.Maximum = 5;
            BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            // "n" is the .NET number format with group separators and two decimals by default, so
            // 3 shows as 3.00 in the current culture.
            BasicLinearChart.ChartAreas[0].AxisY.LabelStyle.Format = "n";

            BasicLinearChart.ChartAreas[0].AxisX.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
            BasicLinearChart.ChartAreas[0].AxisX.IsStartedFromZero = false;
            
            BasicLinearChart.ChartAreas[0].AxisX.LabelStyle = myLS;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisX.IsInterlaced = false;
            // Interval 1 puts a label and a grid line on every category, so no competence name is
            // skipped when many columns are drawn.
            BasicLinearChart.ChartAreas[0].AxisX.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 14;

            AddSeries.ChartType = SeriesChartType.Column;
            AddSeries.Color = Color.CornflowerBlue;
            AddSeries.BackSecondaryColor = Color.SkyBlue;
            AddSeries.BackGradientStyle = GradientStyle.None;
            AddSeries.BorderWidth = 1;
            AddSeries.ShadowOffset = 0;
            AddSeries["DrawingStyle"] = "Cylinder";
            AddSeries.IsValueShownAsLabel = true;
            AddSeries["LabelStyle"] = "Bottom";
            AddSeries.IsVisibleInLegend = false;
            AddSeries.MarkerStep = 1;
            AddSeries["BarLabelStyle"] = "Bottom";
            // "0.##" keeps up to two decimals and drops trailing zeros: 3.456 shows as 3.46 and
            // 4.0 shows as 4.
            AddSeries.LabelFormat = "0.##";
            AddSeries.Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel); 

            MySeries.ChartType = SeriesChartType.Line;
            MySeries.BorderWidth = 2;
            MySeries.ShadowOffset = 0;
            MySeries.Color = Color.Red;
            MySeries.MarkerStep = 1;
            MySeries.MarkerStyle = MarkerStyle.Circle;
            MySeries.MarkerSize = 10;
            MySeries.IsVisibleInLegend = false;

            // Both arrays are sorted by vci so that index i refers to the same competence in each;
            // a competence present in only one type shifts the pairing of every later position.
            var graphInfoOrdEvaluate = graphInfo.Where(a => a.tipo == 1).OrderBy(f=>f.vci).ToArray();            
            var graphInfoOrdPerfil = graphInfo.Where(a => a.tipo == 2).OrderBy(f => f.vci).ToArray();            

            if (graphInfo != null)
            {
                // The count comes from the evaluation rows only. pointsPer reads
                // graphInfoOrdPerfil[i] with the same index, so there must be at least as many
                // tipo 2 rows or the loop throws IndexOutOfRangeException; extra profile rows are
                // ignored.
                int iCantRows = graphInfoOrdEvaluate.Length;
                double[] points = new double[iCantRows];
                double[] pointsPer = new double[iCantRows];
                string[] xlabels = new string[iCantRows];

                for (int i = 0; i <= iCantRows - 1; i += 1){                    
                    points[i] = Convert.ToDouble(graphInfoOrdEvaluate[i].ran);
                    pointsPer[i] = Convert.ToDouble(graphInfoOrdPerfil[i].ran);
                    xlabels[i] = lComp.Where(a => a.Id == graphInfoOrdEvaluate[i].vci).SingleOrDefault().Name; 
                }
                // Both series bind to the same xlabels array, so each line marker sits over the
                // column for the same competence name.
                AddSeries.Points.DataBindXY(xlabels, points);                
                BasicLinearChart.Series.Add(AddSeries);
                MySeries.Points.DataBindXY(xlabels, pointsPer);
                BasicLinearChart.Series.Add(MySeries);

                //======== render do chart
                using (var mem = new MemoryStream())
                {
                    BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                    BasicLinearChart.SaveImage(mem, ChartImageFormat.Png);
                    return mem.ToArray();
                }
                //======== fim: render do chart
            }            
            else {
                return null;
            }            
        }

        /// <summary>
        /// Code is compared exactly, case included, with the enum member names, so a code such as
        /// "cle" falls through to GenerateChart. LanguageID is always set to 1 here.
        /// </summary>
        public byte[][] GetChart(int PersonProcessID, int ExamID, string Code, ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            this.Code = Code;
            this.ExamID = ExamID;
            this.LanguageID = 1;
            this.PersonProcessID = PersonProcessID;            

            // Only rows, descriptions and ranges whose code equals Code reach the chosen
            // generator; if none match, empty collections are passed on.
            ReportPsiGraphInfo[] gInfo = graphInfo.Where(p => p.abv == Code).Select(p => p).ToArray();
            VarPsiDecript[] psi = lPsi.Where(p => p.CodePrueba == Code).Select(p => p).ToArray();
            List<RangesPsiList> range = new List<RangesPsiList>();
            range = ranges.Where(p => p.Code == Code).Select(p => p).ToList();

            if (this.Code == TestAbbrEnum.CLE.ToString())
            {
                this.GenerateArrayChart(gInfo);
            }
            else if (this.Code == TestAbbrEnum.QFM.ToString())
            {
                this.GenerateBarChart(gInfo, psi, range);
            }
            else if (this.Code == TestAbbrEnum.LIFO.ToString())
            {
                this.GenerateLifoChart(gInfo, psi);
            }
            else if (this.Code == TestAbbrEnum.PPV.ToString())
            {
                this.GeneratePPVChart(gInfo, psi, range);
            }
            else
            {
                this.GenerateChart(gInfo, psi, range);
            }

            return this.ChartArray;
        }

        /// <summary>
        /// Renders the three CLE charts, in the order CLEGetChart returns them, into ChartArray
        /// slots 0, 1 and 2. ChartArray is indexed directly and is never allocated here.
        /// </summary>
        private void GenerateArrayChart(ReportPsiGraphInfo[] graphInfo)
        {
            Chart[] ArrayChart = new Chart[3];
            ArrayChart = CLEGetChart(graphInfo);

            // Each chart is switched to BinaryStreaming before SaveImage so that the PNG is
            // written to the memory stream.
            ArrayChart[0].RenderType = RenderType.BinaryStreaming;
            using (var mem = new MemoryStream()){
                ArrayChart[0].SaveImage(mem, ChartImageFormat.Png);
                this.ChartArray[0] = mem.ToArray();
                if (this.Code != TestAbbrEnum.SOCIO.ToString())
                {
                    using (var mem2 = new MemoryStream()){
                        ArrayChart[1].RenderType = RenderType.BinaryStreaming;
                        ArrayChart[1].SaveImage(mem2, ChartImageFormat.Png);
                        this.ChartArray[1] = mem2.ToArray();
                    }
                    using (var mem3 = new MemoryStream() ){
                        ArrayChart[2].RenderType = RenderType.BinaryStreaming;
                        ArrayChart[2].SaveImage(mem3, ChartImageFormat.Png);
                        this.ChartArray[2] = mem3.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Builds three charts from the same rows, one per tcc value: 3 for "Generalmente es:", 1
        /// for "Motivaciones:" and 2 for "Bajo Presión:". Each chart is set up in the
        /// BasicLinearChart field and stored in the array. The field is then replaced with a new
        /// Chart so that the next setup leaves the stored chart alone; the third chart is still in
        /// the field after the method returns.
        /// </summary>
        private Chart[] CLEGetChart(ReportPsiGraphInfo[] DtDatos)
        {
            Chart[] MyChart = new Chart[3];

            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            SetCleXLabels();
            SetCLEYLabels(DtDatos);
            SetCLEGraphSeries();

            SetCLEGraphPoints(DtDatos, 3);

            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Generalmente es:");
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);

            MyChart[0] = BasicLinearChart;
            this.BasicLinearChart = null;

            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            SetCleXLabels();
            SetCLEYLabels(DtDatos);
            SetCLEGraphPoints(DtDatos, 1);

            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Motivaciones:");
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);

            MyChart[1] = BasicLinearChart;
            this.BasicLinearChart = null;

            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            SetCleXLabels();
            SetCLEYLabels(DtDatos);
            SetCLEGraphPoints(DtDatos, 2);

            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Bajo Presión:");
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);

            MyChart[2] = BasicLinearChart;
            return MyChart;
        }

        /// <summary>
        /// Adds Y axis text labels from rows whose ivp parses to 0. Each label shows pvl and spans
        /// perc - 0.6 to perc + 0.7, so perc "50" covers 49.4 to 50.7. A non-empty ivp or perc that
        /// is not numeric makes Parse throw, and parsing follows the current culture.
        /// </summary>
        private void SetCLEYLabels(ReportPsiGraphInfo[] dtYLabels)
        {           
            // A 5 pt font is used so that the many custom labels fit along the axis.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 5);

            for (int i = 0; i < dtYLabels.Count(); i++) {
                if (dtYLabels[i].ivp != "" && (int.Parse(dtYLabels[i].ivp) == 0))
                {
                    string tmpLabel;
                    tmpLabel = dtYLabels[i].pvl;
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(double.Parse(dtYLabels[i].perc) - 0.6, double.Parse(dtYLabels[i].perc.ToString()) + 0.7, tmpLabel);
                }			
            }
        }

        /// <summary>
        /// Clears and refills all three series for one calculation type, so a chart can be refilled
        /// without keeping points from an earlier call. tcc must parse as an int on every row,
        /// including rows of other types.
        /// </summary>
        private void SetCLEGraphPoints(ReportPsiGraphInfo[] DtGraphValues, int tipoCalculo)
        {
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();
            int j = 0;
            for (int i = 0; i < DtGraphValues.Count(); i++){
                if (int.Parse(DtGraphValues[i].tcc) == tipoCalculo)
                {
                    // Series 0 gets one point per matching row at X = ivp and Y = pev, labelled
                    // with pvl rounded to a whole number. decimal.Round uses banker's rounding, so
                    // 2.5 gives 2 and 3.5 gives 4.
                    BasicLinearChart.Series[0].Points.AddXY(int.Parse(DtGraphValues[i].ivp), DtGraphValues[i].pev);
                    BasicLinearChart.Series[0].Points[j].Label = decimal.Round(decimal.Parse(DtGraphValues[i].pvl)).ToString();
                    BasicLinearChart.Series[0].Points[j].Font = new System.Drawing.Font("Tahoma", 9);
                    // j counts only the points added to series 0, so the label and font go on the
                    // point just added even when rows of other types were skipped.
                    j += 1;
                    // Series 2 gets perf only for types 2 and 3 and skips the texts "" and "0.00";
                    // a zero written as "0" or "0.0" is still plotted.
                    if (DtGraphValues[i].perf != "" && DtGraphValues[i].perf != "0.00" && tipoCalculo != 1)
                    {
                        BasicLinearChart.Series[2].Points.AddXY(int.Parse(DtGraphValues[i].ivp), double.Parse(DtGraphValues[i].perf));
                    }
                }
                // Series 1 is filled from every row that has a perc, whatever its tcc, so all
                // three charts show the same perc line.
                if (DtGraphValues[i].perc != "")
                {
                    BasicLinearChart.Series[1].Points.AddXY(int.Parse(DtGraphValues[i].ivp), double.Parse(DtGraphValues[i].perc));
                }
            }
        }
    }
}
