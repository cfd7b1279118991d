/*
 * Builds report charts with the ASP.NET Chart control and turns them into PNG byte arrays stored
 * in ChartArray. For the PPV chart, LinearPPVChart creates a new chart in the BasicLinearChart
 * field and reads three tables through objBC. It sizes the axes from the column counts of two of
 * those tables, lays out the grid and shaded bands, and then adds the points and axis labels.
 * GeneratePPVChart renders that chart into ChartArray[0]. GenerateArrayChart instead takes a chart
 * array from IPMGetChart or CLEGetChart and renders one or three of its charts into ChartArray, so
 * whichever generator runs last owns ChartArray[0].
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI.DataVisualization.Charting;
using System.Linq;
using System.Web;
using System.Drawing;
using System.Resources;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        //Generate the chart for PPV
        private void SetPPVGraphDesign(int MaxYAxis, int MaxXAxis)
        {
            //Clear existing chart
            BasicLinearChart.ChartAreas.Clear();
            //Background Chart Properties
            BasicLinearChart.BackColor = Color.White;
            BasicLinearChart.BackGradientStyle = GradientStyle.TopBottom;
            BasicLinearChart.BackHatchStyle = ChartHatchStyle.None;
            BasicLinearChart.BackSecondaryColor = Color.White;
            BasicLinearChart.BorderlineWidth = 1;
            BasicLinearChart.BorderlineDashStyle = ChartDashStyle.Solid;
            // These image settings apply when the control renders itself as an image tag;
            // GeneratePPVChart switches to BinaryStreaming and names PNG in SaveImage, so the Jpeg
            // type is not used on that path.
            BasicLinearChart.RenderType = RenderType.ImageTag;
            BasicLinearChart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            BasicLinearChart.ImageType = ChartImageType.Jpeg;
            BasicLinearChart.TextAntiAliasingQuality =
                TextAntiAliasingQuality.Normal;

            // Clearing the areas first keeps ChartArea1 the only area with that name, and every
            // lookup below relies on it.
            BasicLinearChart.ChartAreas.Add("ChartArea1");

            // Chart properties.
            BasicLinearChart.ChartAreas["ChartArea1"].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas["ChartArea1"].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas["ChartArea1"].ShadowColor = Color.Transparent;
            BasicLinearChart.Width = 710;
            BasicLinearChart.Height = 500;
            // Positions are percentages of the chart, so on a 710 by 500 image the plot takes
            // about 568 by 375 pixels from the top-left corner, leaving room on the right and at
            // the bottom.
            BasicLinearChart.ChartAreas["ChartArea1"].Position.Height = 75F;
            BasicLinearChart.ChartAreas["ChartArea1"].Position.Width = 80F;
            BasicLinearChart.ChartAreas["ChartArea1"].Position.X = 0F;
            BasicLinearChart.ChartAreas["ChartArea1"].Position.Y = 0F;


            //Custom Labels for X Axis
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0, 2, "INF.", 1,
                LabelMarkStyle.LineSideMark);
            // These five labels sit on the second label row (row index 1) and split X from 0 to
            // 10.5 into bands two units wide, with the last band stretched to 10.5; they are fixed
            // whatever MaxXAxis is.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2, 4, "I.T.M.", 1,
                LabelMarkStyle.LineSideMark);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4, 6, "T.M", 1,
                LabelMarkStyle.LineSideMark);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6, 8, "S.T.M.", 1,
                LabelMarkStyle.LineSideMark);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8, 10.5, "SUP.", 1,
                LabelMarkStyle.LineSideMark);

            //Axis Y properties
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LineColor = Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LineWidth = 2;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor =
                Color.Silver;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Interval = 1;
            // The maximum is one past the count so the top value does not land on the border, and
            // Interval 1 gives one grid line per unit.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Maximum = MaxYAxis + 1;


            //DOUBLE Y Axes Properties
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorGrid.LineColor =
                Color.Transparent;
            // The right axis grid is enabled but transparent, so it draws nothing visible; this
            // axis only carries the shaded strips added at the end.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.MajorTickMark.Enabled = false;

            //Axis X
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LineColor = Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelAutoFitMaxFontSize = 10;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineColor =
                Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorTickMark.Enabled = false;

            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.Enabled = true;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.LineColor =
                Color.Silver;

            //Axis X2 properties
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LineColor = Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelAutoFitMaxFontSize = 10;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineColor =
                Color.Black;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorTickMark.Enabled =
                false;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.Enabled = true;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Minimum = 0;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.LineColor =
                Color.Silver;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Enabled =
                AxisEnabled.True;
            
            //Axis X and X2 balanced
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.IntervalOffset =
                0.5;
            // The minor grid starts at 0.5 and repeats every 1, so vertical lines fall at 0.5,
            // 1.5, 2.5 and so on, between whole X values rather than through them; X2 repeats the
            // same settings so the top and bottom axes line up.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.MinorGrid.Interval = 1;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.Maximum = MaxXAxis + 1;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.IntervalOffset =
                0.5;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MinorGrid.Interval = 1;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Maximum = MaxXAxis + 1;


            //Strip lines to remove grid lines and to set boxes for colored regions
            var objTempStripLine1 = new StripLine
            {
                IntervalOffset = 1.5,
                StripWidth = 4.5,
                TextAlignment = StringAlignment.Far,
                TextLineAlignment = StringAlignment.Far,
                BorderColor = Color.Black,
                BackColor =
                    Color.FromArgb(240, 240, 240)
            };
            // With no Interval set, each strip is drawn once: the first covers 1.5 to 6.0 (offset
            // 1.5 plus width 4.5) and this one starts where it ends, covering 6.0 to 10.3, both in
            // light grey.
            var objTempStripLine2 = new StripLine
            {
                IntervalOffset = 6.0,
                StripWidth = 4.3
            };
            objTempStripLine1.TextAlignment = StringAlignment.Far;
            objTempStripLine1.TextLineAlignment = StringAlignment.Far;
            objTempStripLine2.BackColor = Color.FromArgb(240, 240, 240);
            objTempStripLine1.BorderColor = System.Drawing.Color.Black;
            // A zero width leaves only the strip's border, drawn as a single black line at 10.3
            // that closes the upper band.
            var objTempStripLine3 = new StripLine
            {
                IntervalOffset = 10.3,
                StripWidth = 0,
                BorderColor = Color.Black,
                //Width of Box of SUP STYLE DISABLED
            };
            objTempStripLine2.BackColor = Color.FromArgb(240, 240, 240);
            objTempStripLine3.BackColor = Color.FromArgb(240, 240, 240);

            //Enable framing line for right axis for piramid
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.Enabled = AxisEnabled.True;

            // Add strip lines dividing the piramide
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(objTempStripLine1);
            // Blank custom labels take the place of the right axis's automatic numeric labels, so
            // the strips show without a scale beside them.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(0, 1.5, " ");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(1.5, 5, "");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(objTempStripLine2);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.CustomLabels.Add(5.5, 9, "");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY2.StripLines.Add(objTempStripLine3);

        }

        //Designs and Sets the points for the personal profile chart

        private void SetLinearPPVPoints(DataTable DtGraphValues)
        {
            // Each row can add up to three points, one per series, all at the X value read from
            // rango. An empty rango becomes 0, and any other non-numeric text makes float.Parse
            // throw, parsed with the current culture. For example, a row with rango 3, persona 11,
            // perfil 5 and an empty clave adds only (3, 5) to Series[1].
            for (var i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                //Add Person variable in point. If variable is 11 or 12 leave empty
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "" &&
                    DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "11" &&
                    DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "12")
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()), DtGraphValues.Rows[i]["pos_variable_persona"].ToString());
                //Add Work variable in points
                if (DtGraphValues.Rows[i]["pos_variable_perfil"].ToString() != "")
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()), DtGraphValues.Rows[i]["pos_variable_perfil"].ToString());
                //Add Key in points
                if (DtGraphValues.Rows[i]["pos_clave"].ToString() != "")
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()), DtGraphValues.Rows[i]["pos_clave"].ToString());

            }
        }

        /// <summary>
        /// Builds the whole PPV chart in the BasicLinearChart field and returns that same instance.
        /// The three tables are read for the current LanguageID and ExamID, and the values table
        /// also for PersonProcessID.
        /// </summary>
        private Chart LinearPPVChart()
        {
            BasicLinearChart = new Chart();
            var dtGraphValues = new DataTable();
            var dtChartVariables = new DataTable();
            var dtGraphRanges = new DataTable();

            //Datatable with values for PPV gragh of selected user
            dtGraphValues = objBC.GetLinearGraphData(LanguageID, ExamID,
                PersonProcessID);
            //Datatable with information on personal profile variables for graph
            dtChartVariables = objBC.GetChartVariables(LanguageID, ExamID);
            //Datatable with values of ranges for PPV graph
            dtGraphRanges = objBC.GetPPVDataRanges(LanguageID, ExamID);

            // The axis maxima come from column counts, not row counts or cell values. For example,
            // 12 variable columns and 10 range columns give a Y axis up to 13 and X axes up to 11.
            SetPPVGraphDesign(dtChartVariables.Columns.Count, dtGraphRanges.Columns.Count);
            // This must run before SetLinearPPVPoints, which indexes Series[0] to Series[2] on a
            // chart that starts with no series.
            SetPPVGraphSeries();
            SetLinearPPVPoints(dtGraphValues);
            //Determine custom x axis labels
            SetXLabels(dtGraphRanges);
            //Determines custom y axis labels
            SetYLabels(dtChartVariables);

            return BasicLinearChart;
        }

        private void GeneratePPVChart()
        {
            // This local shadows the field and is immediately reassigned to the chart
            // LinearPPVChart returns, which is the field's instance, so both names refer to the
            // same chart afterwards.
            var BasicLinearChart = new Chart();

            BasicLinearChart = LinearPPVChart();
            //Save chart image to memory
            BasicLinearChart.RenderType = RenderType.BinaryStreaming;
            using (MemoryStream memStreamChart = new MemoryStream())
            {
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(memStreamChart, ChartImageFormat.Png);
                // The PNG bytes go into slot 0, the same slot GenerateArrayChart writes, so
                // whichever of the two runs later wins.
                ChartArray[0] = memStreamChart.ToArray();
            }
        }

        private void GenerateArrayChart()
        {
            Chart[] ChartsGenerated = new Chart[3];

            // IsIPMOrCP chooses which builder supplies the charts, and the empty array created
            // above is always replaced by the result.
            if (IsIPMOrCP)
            {
                ChartsGenerated = IPMGetChart();
            }
            else
            {
                ChartsGenerated = CLEGetChart();
            }

            //Save chart images to memory
            ChartsGenerated[0].RenderType = RenderType.BinaryStreaming;

            using (MemoryStream memStreamChart = new MemoryStream())
            {
                // The first chart is rendered into ChartArray[0] for every code.
                ChartsGenerated[0].SaveImage(memStreamChart, ChartImageFormat.Png);
                ChartArray[0] = memStreamChart.ToArray();

                // For HSXC only the first chart is rendered, and ChartArray[1] and ChartArray[2]
                // keep whatever they held before. For any other code, the returned array needs at
                // least three non-null charts, or indexing or rendering it throws.
                if (Code != TestAbbrEnum.HSXC.ToString())
                {
                    using (MemoryStream memStreamChartLeft = new MemoryStream())
                    {
                        // Each side chart is switched to BinaryStreaming and written to its own
                        // stream, so its bytes stay separate from the first chart's.
                        ChartsGenerated[1].RenderType = RenderType.BinaryStreaming;
                        ChartsGenerated[1].SaveImage(memStreamChartLeft, ChartImageFormat.Png);
                        ChartArray[1] = memStreamChartLeft.ToArray();
                    }
                    using (MemoryStream memStreamChartRight = new MemoryStream())
                    {
                        ChartsGenerated[2].RenderType = RenderType.BinaryStreaming;
                        ChartsGenerated[2].SaveImage(memStreamChartRight, ChartImageFormat.Png);
                        ChartArray[2] = memStreamChartRight.ToArray();
                    }
                }
            }
        }
    }
}
