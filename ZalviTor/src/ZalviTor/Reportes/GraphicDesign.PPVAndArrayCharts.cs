/*
 * Builds a linear PPV chart and turns it, or a set of report charts, into PNG byte arrays stored
 * in ChartArray. LinearPPVChart loads three tables through objBC and sizes the axes from their
 * column counts. It then styles the chart area, adds series and points, and finally the axis
 * labels. GeneratePPVChart renders that chart into slot 0. GenerateArrayChart instead takes charts
 * from IPMGetChart or CLEGetChart and fills one or three slots depending on Code. The design,
 * series and point methods all work on the shared BasicLinearChart field, so they must run in that
 * order on the same freshly created chart.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using MultiLanguageControls;
using DORBETRA.Olympus.Presenters.Reports;
using DORBETRA.Olympus.Application;

namespace ZalviTor.Reportes
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    public partial class GraphicDesign
    {
        /// <summary>
        /// Clears any existing chart areas before adding "ChartArea1", so a second call on the same
        /// chart rebuilds the area instead of stacking another one beside it.
        /// </summary>
        private void SetPPVGraphDesign(int MaxYAxis, int MaxXAxis)
        {
            BasicLinearChart.ChartAreas.Clear();
            BasicLinearChart.BackColor = Color.White;
            BasicLinearChart.BackGradientStyle = GradientStyle.TopBottom;
            BasicLinearChart.BackHatchStyle = ChartHatchStyle.None;
            BasicLinearChart.BackSecondaryColor = Color.White;
            BasicLinearChart.BorderlineWidth = 1;
            BasicLinearChart.BorderlineDashStyle = ChartDashStyle.Solid;
            // These image-tag and JPEG settings apply only when the chart is rendered as a page
            // image; the byte-array methods below switch RenderType and save as PNG.
            BasicLinearChart.RenderType = RenderType.ImageTag;
            BasicLinearChart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            BasicLinearChart.ImageType = ChartImageType.Jpeg;
            BasicLinearChart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;

            BasicLinearChart.ChartAreas.Add("ChartArea1");
            BasicLinearChart.ChartAreas["ChartArea1"].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas["ChartArea1"].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas["ChartArea1"].ShadowColor = Color.Transparent;
            BasicLinearChart.Width = 710;
            BasicLinearChart.Height = 500;

            // Position values are percentages of the chart, so the area fills the top-left 80% of
            // the 710 pixel width and 75% of the 500 pixel height, leaving space on the right and
            // below.
            BasicLinearChart.ChartAreas["ChartArea1"].Position.Height = 75f;
            BasicLinearChart.ChartAreas["ChartArea1"].Position.Width = 80f;
            BasicLinearChart.ChartAreas["ChartArea1"].Position.X = 0;
            BasicLinearChart.ChartAreas["ChartArea1"].Position.Y = 0;

            // Five fixed custom labels on label row 1 replace the automatic X labels: 0–2, 2–4,
            // 4–6, 6–8 and 8–10.5, each showing a CrystalReports string.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0, 2, CrystalReports.INF, 1, LabelMarkStyle.LineSideMark);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2, 4, CrystalReports.ITM, 1, LabelMarkStyle.LineSideMark);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4, 6, CrystalReports.TM, 1, LabelMarkStyle.LineSideMark);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6, 8, CrystalReports.STM, 1, LabelMarkStyle.LineSideMark);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8, 10.5, CrystalReports.SUP, 1, LabelMarkStyle.LineSideMark);

            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LineColor = Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LineWidth = 2;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor =
                Color.Silver;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled =
                true;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorTickMark.Enabled =
                false;
            // With interval 1 and maximum MaxYAxis + 1, a value of 5 gives a Y scale from 0 to 6
            // with a grid line at every whole unit and one spare unit above the last variable.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Interval = 1;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Maximum = MaxYAxis + 1;

            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorGrid.LineColor =
                Color.Transparent;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorGrid.Enabled =
                true;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorTickMark.Enabled =
                false;

            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LineColor = Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelAutoFitMaxFontSize = 10;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineColor =
                Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorTickMark.Enabled =
                false;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled =
                false;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.Enabled =
                true;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.LineColor =
                Color.Silver;

            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LineColor = Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelAutoFitMaxFontSize = 10;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineColor =
                Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorTickMark.Enabled =
                false;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.Enabled =
                false;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.Enabled =
                true;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Minimum = 0;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.LineColor =
                Color.Silver;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Enabled = AxisEnabled.True;

            // A minor grid offset of 0.5 with interval 1 draws lines at 0.5, 1.5, 2.5 and so on,
            // between whole-number X positions. With MaxXAxis = 4 the axis runs from 0 to 5. The
            // secondary X axis repeats these settings so the top edge matches the bottom.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.IntervalOffset = 0.5;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.Interval = 1;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.Maximum = MaxXAxis + 1;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.IntervalOffset = 0.5;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.Interval = 1;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Maximum = MaxXAxis + 1;

            // The three strip lines shade horizontal bands on the secondary Y axis. Level1 covers
            // 1.5 to 6 (offset 1.5 plus width 4.5). Level2 covers 6 to 10.3, and Level3 sits at
            // 10.3. With Interval left at zero, each strip is drawn once rather than repeated.
            StripLine Level1 = new StripLine();
            Level1.IntervalOffset = 1.5;
            Level1.StripWidth = 4.5;
            Level1.TextAlignment = StringAlignment.Far;
            Level1.TextLineAlignment = StringAlignment.Far;
            Level1.BorderColor = Color.Black;
            Level1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);


            StripLine Level2 = new StripLine();
            Level2.IntervalOffset = 6;
            Level2.StripWidth = 4.3;
            Level1.TextAlignment = StringAlignment.Far;
            Level1.TextLineAlignment = StringAlignment.Far;
            Level2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            Level1.BorderColor = Color.Black;

            StripLine Level3 = new StripLine();
            Level3.IntervalOffset = 10.3;
            // A zero width makes Level3 a single border line at 10.3 rather than a shaded band.
            Level3.StripWidth = 0;
            Level3.BorderColor = Color.Black;
            Level2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            Level3.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);

            // The secondary Y axis must be enabled for its strip lines and custom labels to
            // appear.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.Enabled = AxisEnabled.True;

            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(Level1);
            // Blank custom labels take the place of the automatic numeric labels, so the secondary
            // Y axis shows no numbers.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(0, 1.5, " ");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(1.5, 5,
                                                                              "");

            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(Level2);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(5.5, 9, "");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(Level3);
        }

        /// <summary>
        /// Adds up to three points per row, one each to Series[0], Series[1] and Series[2]. The X
        /// value comes from "rango", and the Y value is the position column's string. The series
        /// must already exist on BasicLinearChart, or indexing them throws.
        /// </summary>
        private void SetLinearPPVPoints(DataTable DtGraphValues)
        {
            for (int i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                // A DBNull cell converts to an empty string, so null or empty positions add no
                // point for that series.
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "")
                {
                    // Positions "11" and "12" are skipped for Series[0] only. The perfil and clave
                    // checks below still run for the same row.
                    if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "11" &&
                        DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "12")
                        BasicLinearChart.Series[0].Points.AddXY(
                            float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == ""
                                             ? "0"
                                             : DtGraphValues.Rows[i]["rango"].ToString()
                                            ), new object[]{
                                                                                  DtGraphValues.Rows[i][
                                                                                                                    "pos_variable_persona"].
                                                                                        ToString()});
                }
                // Same rule for Series[1]: an empty perfil position is skipped, and an empty rango
                // maps to 0.
                if (DtGraphValues.Rows[i]["pos_variable_perfil"].ToString() != "")
                    BasicLinearChart.Series[1].Points.AddXY(
                                                            float.Parse(
                                                                        DtGraphValues.Rows[i]["rango"].ToString() == ""
                                                                            ? "0"
                                                                            : DtGraphValues.Rows[i]["rango"].ToString()
                                                                        )
                                                          , new object[]{DtGraphValues.Rows[i]["pos_variable_perfil"].ToString()});

                // Same rule for Series[2] using "pos_clave".
                if (DtGraphValues.Rows[i]["pos_clave"].ToString() != "")
                    BasicLinearChart.Series[2].Points.AddXY(
                                                            float.Parse(
                                                                        DtGraphValues.Rows[i]["rango"].ToString() == ""
                                                                            ? "0"
                                                                            : DtGraphValues.Rows[i]["rango"].ToString()
                                                                        )
                                                          , new object[]{DtGraphValues.Rows[i]["pos_clave"].ToString()});
            }

        }

        /// <summary>
        /// Replaces BasicLinearChart with a new chart on every call, so earlier areas, series and
        /// points are discarded.
        /// </summary>
        private Chart LinearPPVChart(string culture)
        {
            BasicLinearChart = new Chart();

            DataTable DtGraphValues = new DataTable();
            DataTable DtChartVariables = new DataTable();
            DataTable DtIntervals = new DataTable();

            DtGraphValues = objBC.GetLinearGraphData(LanguageID, ExamID, PersonProcessID, culture);
            DtChartVariables = objBC.GetChartVariables(LanguageID, ExamID, culture);
            DtIntervals = objBC.GetPPVDataRanges(LanguageID, ExamID);

            // The axis maxima come from column counts, not row counts. For example, four
            // chart-variable columns and ten interval columns give Y up to 5 and X up to 11.
            SetPPVGraphDesign(DtChartVariables.Columns.Count, DtIntervals.Columns.Count);

            // A new Chart has no series, and SetLinearPPVPoints indexes Series[0] to [2], so this
            // call must add at least three series before the points are set.
            SetPPVGraphSeries();

            SetLinearPPVPoints(DtGraphValues);

            // Labels are applied after the design step, which sets the fixed X custom labels, and
            // after the points are in place.
            SetXLabels(DtIntervals);
            SetYLabels(DtChartVariables);

            return BasicLinearChart;
        }

        /// <summary>
        /// Método para generar los bytes de la gráfica generada.
        /// </summary>
        private void GeneratePPVChart(string culture)
        {
            Chart Chart = new Chart();
            Chart = LinearPPVChart(culture);

            // Switches away from the ImageTag mode set by SetPPVGraphDesign before saving the
            // chart to a stream.
            Chart.RenderType = RenderType.BinaryStreaming;

            using (var stream = new System.IO.MemoryStream())
            {
                Chart.RenderType = RenderType.BinaryStreaming;
                Chart.SaveImage(stream, ChartImageFormat.Png);
                // The PNG bytes always go to slot 0, so ChartArray must already hold at least one
                // element.
                this.ChartArray[0] = stream.ToArray();
            }

            return;
        }

        /// <summary>
        /// Método para generar los bytes los tres gráficos generados.
        /// </summary>
        private void GenerateArrayChart(string culture)
        {
            Chart[] Charts = new Chart[3];
            // The initial three-element array is replaced by whichever method returns the charts,
            // so that method's array decides how many charts are available.
            if (IsIPMOrCP)
                Charts = IPMGetChart();
            else
                Charts = CLEGetChart(culture);

            // The first chart is always rendered and written to ChartArray[0].
            Charts[0].RenderType = RenderType.BinaryStreaming;

            using (var stream = new System.IO.MemoryStream())
            {
                Charts[0].SaveImage(stream, ChartImageFormat.Png);
                this.ChartArray[0] = stream.ToArray();

                // When Code equals the P10 report type, only the first chart is saved, and
                // ChartArray[1] and [2] keep whatever they held before. Otherwise the returned
                // array must hold at least three charts.
                if (Code != ReportsType.P10.ToString())
                {
                    using (var stream1 = new System.IO.MemoryStream())
                    {
                        // Each extra chart gets its own memory stream, so its bytes do not mix
                        // with the first image's bytes.
                        Charts[1].RenderType = RenderType.BinaryStreaming;
                        Charts[1].SaveImage(stream1, ChartImageFormat.Png);
                        this.ChartArray[1] = stream1.ToArray();
                    }


                    using (var stream2 = new System.IO.MemoryStream())
                    {
                        Charts[2].RenderType = RenderType.BinaryStreaming;
                        Charts[2].SaveImage(stream2, ChartImageFormat.Png);
                        this.ChartArray[2] = stream2.ToArray();
                    }
                }
            }

            return;
        }
    }
}
