/*
 * Renders report charts as PNG byte arrays with the System.Web DataVisualization Chart control.
 * GetChartCompReportEvaluate builds one self-contained chart that compares evaluated competence
 * scores with a profile line. GetChart stores the request's identifiers in instance fields,
 * filters its inputs to the requested test code and dispatches to a generator; it then returns the
 * ChartArray field that the generator fills. For CLE, CLEGetChart builds three charts in turn
 * through the shared BasicLinearChart member that the Set* helpers configure, replacing it with a
 * fresh Chart after each one is captured.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI.DataVisualization.Charting;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Enums;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Draws evaluated competence scores (rows with tipo 1) as columns and the profile scores
        /// (rows with tipo 2) as a red line. Both use the same competence-name categories on a 0 to
        /// 5 axis, and the result is returned as PNG bytes.
        /// </summary>
        public byte[] GetChartCompReportEvaluate(ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp)
        {
            for (var i = 0; i < graphInfo.Length; i++)
            {
                // Writes each competence name back into the caller's array. SingleOrDefault
                // followed by .Name needs exactly one competence per vci: none gives a
                // NullReferenceException and duplicates an InvalidOperationException.
                graphInfo[i].nom = lComp.SingleOrDefault(f => f.Id == graphInfo[i].vci).Name;
            }

            // Declared as a local, so this chart is separate from the BasicLinearChart member that
            // the CLE helpers below work on.
            var BasicLinearChart = new Chart();

            var ONI = new Series("Perfil");
            var Evaluated = new Series("Evaluate");
            var SerieFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);

            var lb = new LabelStyle();
            lb.Font = SerieFont;
            lb.ForeColor = Color.Black;

            // Graph General Design
            BasicLinearChart.Width = 1000;
            BasicLinearChart.Height = 700;
            BasicLinearChart.RenderType = RenderType.ImageTag;
            BasicLinearChart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            BasicLinearChart.ImageType = ChartImageType.Png;
            BasicLinearChart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            BasicLinearChart.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;

            // Area Design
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

            // Axis Y Design
            BasicLinearChart.ChartAreas[0].AxisY.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            // Fixed 0 to 5 scale rather than auto-scaling, so every report shares the same
            // vertical range.
            BasicLinearChart.ChartAreas[0].AxisY.Maximum = 5;
            BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisY.LabelStyle.Format = "n";

            // Axis X Design
            BasicLinearChart.ChartAreas[0].AxisX.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
            BasicLinearChart.ChartAreas[0].AxisX.IsStartedFromZero = false;
            BasicLinearChart.ChartAreas[0].AxisX.LabelStyle = lb;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisX.IsInterlaced = false;
            BasicLinearChart.ChartAreas[0].AxisX.Interval = 1f;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 14;

            Evaluated.ChartType = SeriesChartType.Column;
            Evaluated.Color = Color.CornflowerBlue;
            Evaluated.BackSecondaryColor = Color.SkyBlue;
            Evaluated.BackGradientStyle = GradientStyle.None;
            Evaluated.BorderWidth = 1;
            Evaluated.ShadowOffset = 0;
            Evaluated["DrawingStyle"] = "Cylinder";
            Evaluated.IsValueShownAsLabel = true;
            Evaluated["LabelStyle"] = "Bottom";
            Evaluated.IsVisibleInLegend = false;
            Evaluated.MarkerStep = 1;
            Evaluated["BarLabelStyle"] = "Bottom";
            // For example, 3.456 is shown as "3.46" and 3 as "3".
            Evaluated.LabelFormat = "0.##";
            Evaluated.Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);

            ONI.ChartType = SeriesChartType.Line;
            ONI.BorderWidth = 2;
            ONI.ShadowOffset = 0;
            ONI.Color = Color.Red;
            ONI.MarkerStep = 1;
            ONI.MarkerStyle = MarkerStyle.Circle;
            ONI.MarkerSize = 10;
            ONI.IsVisibleInLegend = false;

            // Both subsets are sorted by vci so that position i in each refers to the same
            // competence when they are paired below.
            var graphInfoOrdEvaluate = graphInfo.Where(a => a.tipo == 1).OrderBy(f => f.vci).ToArray();
            var ONIProfile = graphInfo.Where(a => a.tipo == 2).OrderBy(f => f.vci).ToArray();

            if (graphInfo != null)
            {
                // The length comes from the evaluated rows only, and the profile array is read at
                // the same indexes. Each evaluated competence therefore needs a profile row, and
                // there must be at least as many profile rows as evaluated ones.
                var length = graphInfoOrdEvaluate.Length;
                var DtGraphValuesEvaluate = new double[length];
                var DtGraphValuesONIProfile = new double[length];
                var DtYLabels = new string[length];

                for (var i = 0; i < length; i++)
                {
                    DtGraphValuesEvaluate[i] = Convert.ToDouble(graphInfoOrdEvaluate[i].ran);
                    DtGraphValuesONIProfile[i] = Convert.ToDouble(ONIProfile[i].ran);
                    // Looks the name up again from lComp by vci, with the same single-match
                    // requirement as the loop above.
                    DtYLabels[i] = lComp.SingleOrDefault(f => f.Id == graphInfoOrdEvaluate[i].vci).Name;
                }


                // The names become the X categories, and each series gets one Y value per name, in
                // vci order.
                Evaluated.Points.DataBindXY(DtYLabels, new[] { DtGraphValuesEvaluate });
                BasicLinearChart.Series.Add(Evaluated);
                ONI.Points.DataBindXY(DtYLabels, new[] { DtGraphValuesONIProfile });
                BasicLinearChart.Series.Add(ONI);

                // get bytearray on report
                using (var sourceData = new MemoryStream())
                {
                    // Switched from the ImageTag mode set above to binary streaming so that
                    // SaveImage writes the PNG straight into the memory stream.
                    BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                    BasicLinearChart.SaveImage(sourceData, ChartImageFormat.Png);
                    return sourceData.ToArray();
                }
            }

            return null;
        }

        /// <summary>
        /// Stores Code, ExamID and PersonProcessID on the instance, where the generators can read
        /// them. Only rows whose code matches Code are passed on, and the chosen generator must
        /// fill ChartArray before it is returned.
        /// </summary>
        public byte[][] GetChart(int PersonProcessID, int ExamID, string Code,
            ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            this.Code = Code;
            this.ExamID = ExamID;
            // The language is always set to 1, whatever the caller passes.
            LanguageID = 1;
            this.PersonProcessID = PersonProcessID;
            var lgraph = graphInfo.Where(p => p.abv == Code).Select(p => p).ToArray();
            var ldecript = lPsi.Where(p => p.CodePrueba == Code).Select(p => p).ToArray();
            var lranges = new List<RangesPsiList>();
            lranges = ranges.Where(p => p.Code == Code).Select(p => p).ToList();
            // Codes are compared as enum names. Any code other than CLE, MAQUSFS, MAQUSFSE, LIFO
            // or PPV falls through to GenerateChart.
            if (this.Code == ReportsType.CLE.ToString())
            {
                GenerateArrayChart(lgraph);
            }
            else if (this.Code == ReportsType.MAQUSFS.ToString() || this.Code == ReportsType.MAQUSFSE.ToString())
            {
                GenerateBarChart(lgraph, ldecript, lranges);
            }
            else if (this.Code == ReportsType.LIFO.ToString())
            {
                GenerateLifoChart(lgraph, ldecript);
            }
            else if (this.Code == ReportsType.PPV.ToString())
            {
                GeneratePPVChart(lgraph, ldecript, lranges);
            }
            else
            {
                GenerateChart(lgraph, ldecript, lranges);
            }

            // Returns the shared ChartArray field, so its contents depend on which generator ran.
            return ChartArray;
        }

        /// <summary>
        /// Renders the three CLE charts into slots 0 to 2 of ChartArray. Slots 1 and 2 are written
        /// only when Code differs from CLEP.
        /// </summary>
        private void GenerateArrayChart(ReportPsiGraphInfo[] graphInfo)
        {
            var ChartsReturn = new Chart[3] { null, null, null };
            // The preallocated array is replaced by the one CLEGetChart returns.
            ChartsReturn = CLEGetChart(graphInfo);

            ChartsReturn[0].RenderType = RenderType.BinaryStreaming;
            using (var sourceData = new MemoryStream())
            {
                ChartsReturn[0].SaveImage(sourceData, ChartImageFormat.Png);
                ChartArray[0] = sourceData.ToArray();
            }

            if (this.Code != ReportsType.CLEP.ToString())
            {
                using (var sourceData = new MemoryStream())
                {
                    ChartsReturn[1].RenderType = RenderType.BinaryStreaming;
                    ChartsReturn[1].SaveImage(sourceData, ChartImageFormat.Png);
                    ChartArray[1] = sourceData.ToArray();
                }

                using (var sourceData = new MemoryStream())
                {
                    ChartsReturn[2].RenderType = RenderType.BinaryStreaming;
                    ChartsReturn[2].SaveImage(sourceData, ChartImageFormat.Png);
                    ChartArray[2] = sourceData.ToArray();
                }
            }
        }

        /// <summary>
        /// <para>CLEGraphDesign</para>
        /// Esta función se usa para generar las tres graficas del Reporte de CLE,
        /// lo hace por medio de llamadas a distintas funciones
        /// </summary>
        /// <param name="DtDatos">Source Data</param>
        private Chart[] CLEGetChart(ReportPsiGraphInfo[] DtDatos)
        {
            // Slot order is fixed: 0 holds the "Generalmente es" chart (type 3), 1 holds
            // "Motivaciones" (type 1) and 2 holds "Bajo Presión" (type 2).
            var ChartsReturn = new Chart[3] { null, null, null };

            // #### GRAPH OF CLE ORIGINAL ####

            // Graph General Design
            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            // Axis X Design
            SetCleXLabels();

            // Axis Y Desing

            SetCLEYLabels(DtDatos);
            SetCLEGraphSeries();
            // Type 3 selects the "generalmente" rows, as listed in SetCLEGraphPoints' parameter
            // description.
            SetCLEGraphPoints(DtDatos, 3);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Generalmente es:");
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);
            // Stores a reference to the member's chart. The member is repointed below so that
            // building the next chart leaves this one untouched.
            ChartsReturn[0] = BasicLinearChart;

            BasicLinearChart = null;
            // The helpers all act on BasicLinearChart, so it must be a new Chart before each
            // redesign. After this method returns, the member holds the third chart.
            BasicLinearChart = new Chart();
            // Graph General Design
            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            // Axis X Design
            SetCleXLabels();

            // Axis Y Desing
            SetCLEYLabels(DtDatos);

            SetCLEGraphPoints(DtDatos, 1);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Motivaciones:");
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);
            ChartsReturn[1] = BasicLinearChart;

            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            // Graph General Design
            SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            // Axis X Design
            SetCleXLabels();

            // Axis Y Desing
            SetCLEYLabels(DtDatos);

            SetCLEGraphPoints(DtDatos, 2);

            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Bajo Presión:");
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 10);
            ChartsReturn[2] = BasicLinearChart;

            return ChartsReturn;
        }

        /// <summary>
        /// Adds custom Y-axis text labels taken from rows whose ivp parses to 0. Rows with an empty
        /// ivp are skipped, and a non-numeric ivp throws a FormatException from int.Parse.
        /// </summary>
        private void SetCLEYLabels(ReportPsiGraphInfo[] dtYLabels)
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 5);

            string vpvl;
            for (var i = 0; i < dtYLabels.Count(); i++)
            {
                if (dtYLabels[i].ivp != "" && int.Parse(dtYLabels[i].ivp) == 0)
                {
                    vpvl = dtYLabels[i].pvl;
                    // Each label spans from 0.6 below to 0.7 above the row's perc value. For
                    // example, perc "12" gives a band from 11.4 to 12.7 labelled with pvl.
                    // double.Parse follows the current thread culture for the decimal separator.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels
                        .Add(double.Parse(dtYLabels[i].perc) - 0.6, double.Parse(dtYLabels[i].perc.ToString()) + 0.7,
                            vpvl);
                }
            }
        }

        /// <summary>
        /// <para>SetCLEGraphPoints</para>
        /// Esta función ingresa los datos de la tabla DtPoints, que viene siendo la tabla con 
        /// los datos para graficar, hacia el Chart ChartOriginal
        /// </summary>
        /// <param name="DtGraphValues">DataTable de puntos a graficar</param>
        /// <param name="tipoCalculo">valor 1: motivaciones, 2: bp, 3:generalmente</param>
        private void SetCLEGraphPoints(ReportPsiGraphInfo[] DtGraphValues, int tipoCalculo)
        {
            // Expects the chart to already have at least three series, which are cleared so that
            // only this call's points remain.
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();
            var seriesPoints = 0;
            for (var i = 0; i < DtGraphValues.Count(); i++)
            {
                // Every row's tcc must parse as an integer, even the rows that only feed series 1
                // below.
                if (int.Parse(DtGraphValues[i].tcc) == tipoCalculo)
                {
                    // Series 0 plots pev against ivp for the selected calculation type only.
                    BasicLinearChart.Series[0].Points.AddXY(int.Parse(DtGraphValues[i].ivp),
                        double.Parse(DtGraphValues[i].pev));
                    // seriesPoints tracks the index of the point just added, because series 0
                    // receives only matching rows. The label rounds pvl with decimal banker's
                    // rounding, so "61.5" shows as "62" and "60.5" as "60".
                    BasicLinearChart.Series[0].Points[seriesPoints].Label =
                        Decimal.Round(decimal.Parse(DtGraphValues[i].pvl)).ToString();
                    BasicLinearChart.Series[0].Points[seriesPoints].Font = new System.Drawing.Font("Tahoma", 9);
                    seriesPoints++;

                    // Series 2 receives perf only when it is non-empty and not the literal "0.00",
                    // and never for type 1, so the "Motivaciones" chart has no series 2 points.
                    if (DtGraphValues[i].perf != "" && DtGraphValues[i].perf != "0.00" && tipoCalculo != 1)
                    {
                        BasicLinearChart.Series[2].Points.AddXY(int.Parse(DtGraphValues[i].ivp),
                            double.Parse(DtGraphValues[i].perf));
                    }
                }

                // Series 1 ignores tcc and takes every row with a perc value, so it is identical
                // in all three CLE charts.
                if (DtGraphValues[i].perc != "")
                {
                    BasicLinearChart.Series[1].Points.AddXY(int.Parse(DtGraphValues[i].ivp),
                        double.Parse(DtGraphValues[i].perc));
                }
            }
        }
    }
}
