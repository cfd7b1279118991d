/*
 * Builds a competence chart for a company report and returns it as PNG bytes. Each ReportGraphInfo
 * row is first renamed after its competence. The rows are then split by their vpr, vpf, cla and
 * bas values into a person line, a profile line, key markers and, when WithBasics is set, basic
 * markers. Competences run up the Y axis, one per row, and the range labels run along the X axis,
 * so a point's X is its ran value and its Y is its row number. The method writes nom into the
 * caller's graphInfo array before anything else reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MultiLanguageControls;
using System.IO;
using Model.Clases;
using System.Drawing;
using System.Web.UI.DataVisualization.Charting;

namespace ZalviTor.Reportes
{
    using CrystalReports = MultiLanguageControls.CrystalReports;

    public partial class GraphicDesign
    {
        /// <summary>
        /// lRanges gives the X axis labels, one for each whole-number position starting at 1. lComp
        /// supplies names for the vci ids in graphInfo, and WithBasics adds a fourth series and
        /// legend. The result is the rendered chart as PNG bytes.
        /// </summary>
        public byte[] GetChartCompReportCompany(List<string> lRanges, ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp, bool WithBasics)
        {
            ReportGraphInfo[] perfil;

            #region ARREGLAR VALORES DE CLASIFICACION
            for (int i = 0; i < graphInfo.Length; i++)
            {
                // Each entry needs exactly one competence whose Id equals its vci, or this lookup
                // throws. The name stored in nom is what the later sorts order by.
                graphInfo[i].nom = lComp.SingleOrDefault(q => q.Id == graphInfo[i].vci).Name;
            }            

            #endregion

            // The rows are sorted by the new names, then duplicates are dropped by
            // ReportGraphInfo's own equality. All four data arrays below are drawn from this set.
            var hdMaxRow = graphInfo.OrderBy(f => f.nom).Distinct().ToArray();
            // Row count comes from the unfiltered graphInfo, not hdMaxRow. The loop below reads
            // graphValorPerfil1[y] up to this count.
            var maxRow = graphInfo.Where(f => f.vpr > 0).Select(p => p).ToArray().Length;

            var Chart1 = new Chart();

            #region CONFIGURAR CHART
            Chart1.ChartAreas.Clear();
            Chart1.BackColor = Color.White;
            Chart1.BackGradientStyle = GradientStyle.TopBottom;
            Chart1.BackHatchStyle = ChartHatchStyle.None;
            Chart1.BackSecondaryColor = Color.White;
            Chart1.BorderlineWidth = 1;
            Chart1.BorderlineDashStyle = ChartDashStyle.Solid;
            Chart1.RenderType = RenderType.ImageTag;
            Chart1.ImageStorageMode = ImageStorageMode.UseImageLocation;
            Chart1.ImageType = ChartImageType.Jpeg;
            Chart1.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            Chart1.ChartAreas.Add("ChartArea1");
            Chart1.ChartAreas[0].BorderColor = Color.Black;
            Chart1.ChartAreas[0].BackColor = Color.Transparent;
            Chart1.ChartAreas[0].BackSecondaryColor = Color.White;
            Chart1.ChartAreas[0].ShadowColor = Color.Transparent;
            Chart1.ChartAreas[0].AxisY.LineColor = Color.Black;
            Chart1.ChartAreas[0].AxisY.Minimum = 0;
            Chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            Chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            Chart1.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            Chart1.ChartAreas[0].AxisX.LineColor = Color.Black;
            Chart1.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 5;
            Chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Black;
            Chart1.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            Chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            Chart1.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            Chart1.ChartAreas[0].AxisX.Minimum = 0;
            Chart1.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Silver;

            // The strip line shades a one-unit band every five units along X.
            StripLine strip = new StripLine();
            strip.BackColor = Color.WhiteSmoke;
            strip.BorderWidth = 1;
            strip.Interval = 5;
            strip.StripWidth = 1;
            Chart1.ChartAreas[0].AxisX.StripLines.Add(strip);
            Chart1.Width = 600;
            Chart1.Height = 400;
            Chart1.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = 1;
            Chart1.ChartAreas[0].AxisY.Interval = 1.0;
            Chart1.ChartAreas[0].AxisX.MinorGrid.Interval = 1;
            // This leaves a half-unit margin past the outer range labels. With 3 ranges the axis
            // spans 0 to 4 and the labels centre on 1, 2 and 3.
            Chart1.ChartAreas[0].AxisX.Maximum = lRanges.Count + 1;
            // Rows are plotted at Y = 1 to maxRow, so adding one keeps the top row off the edge,
            // and an interval of 1 gives one grid line per row.
            Chart1.ChartAreas[0].AxisY.Maximum = maxRow + 1;

            //PERSON
            Chart1.Series.Add(CrystalReports.Person);
            // Series indexes follow the order of the Add calls: 0 is person, 1 profile, 2 key and
            // 3 basic. The data loop writes to the series by these indexes.
            Chart1.Series[0].ChartType = SeriesChartType.Line;
            Chart1.Series[0].Color = Color.Blue;
            Chart1.Series[0].BorderColor = ColorTranslator.FromHtml("#003C00");
            Chart1.Series[0].BorderWidth = 2;
            Chart1.Series[0].IsValueShownAsLabel = false;
            Chart1.Series[0].LabelFormat = "0";
            Chart1.Series[0].EmptyPointStyle.Color = Color.Transparent;
            Chart1.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            Chart1.Series[0].IsVisibleInLegend = true;

            //PROFILER
            Chart1.Series.Add(CrystalReports.Profiler);
            Chart1.Series[1].MarkerStyle = MarkerStyle.None;
            Chart1.Series[1].BorderWidth = 2;

            //PERSON KEY
            Chart1.Series.Add(CrystalReports.Key);            
            Chart1.Series[2].BorderWidth = 2;
            Chart1.Series[2].IsVisibleInLegend = false;
            Chart1.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            Chart1.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
            Chart1.Series[2].MarkerStyle = MarkerStyle.Diamond;
            Chart1.Series[2].MarkerColor = Color.Maroon;
            Chart1.Series[2].MarkerSize = 8;
            Chart1.Series[2].ChartType = SeriesChartType.Point;
            Chart1.Series[2].Color = Color.Blue;

            // The profile series becomes a dashed red line, which sets it apart from the solid
            // blue person line.
            Chart1.Series[1].Color = Color.Red;
            Chart1.Series[1].ChartType = SeriesChartType.Line;
            Chart1.Series[1].BorderDashStyle = ChartDashStyle.Dash;
            
            Chart1.Series[1].LegendText = CrystalReports.Profiler;
            // Each series name also becomes a legend, and every legend is docked at the bottom.
            Chart1.Legends.Clear();
            Chart1.Legends.Add(CrystalReports.Person);
            Chart1.Legends[0].Docking = Docking.Bottom;
            Chart1.Legends[0].BackColor = Color.White;
            Chart1.Legends[0].Enabled = true;

            Chart1.Legends.Add(CrystalReports.Profiler);            
            Chart1.Series[1].IsVisibleInLegend = true;
            Chart1.Legends[1].Docking = Docking.Bottom;
            Chart1.Legends[1].Enabled = true;
            Chart1.Legends[1].BackColor = Color.White;

            Chart1.Legends.Add(CrystalReports.Key);
            Chart1.Series[2].IsVisibleInLegend = true;
            Chart1.Legends[2].Docking = Docking.Bottom;
            Chart1.Legends[2].Enabled = true;
            Chart1.Legends[2].BackColor = Color.White;

            //BASIC
            if (WithBasics == true)
            {
                //BASIC
                Chart1.Series.Add(CrystalReports.Basic);
                // Index 3 exists only when WithBasics is true, and the data loop checks the same
                // flag before using it.
                Chart1.Series[3].BorderWidth = 2;
                Chart1.Series[3].IsVisibleInLegend = true;
                Chart1.Series[3].EmptyPointStyle.IsValueShownAsLabel = false;
                Chart1.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;
                Chart1.Series[3].MarkerStyle = MarkerStyle.Circle;
                Chart1.Series[3].MarkerColor = Color.Maroon;
                Chart1.Series[3].MarkerSize = 9;
                Chart1.Series[3].ChartType = SeriesChartType.Point;

                Chart1.Legends.Add(CrystalReports.Basic);
                Chart1.Series[3].IsVisibleInLegend = true;
                Chart1.Legends[3].Docking = Docking.Bottom;
                Chart1.Legends[3].Enabled = true;
                Chart1.Legends[3].BackColor = Color.White;
            }

            #endregion

            #region DATOS

            // Descending name order gives the alphabetically first competence the highest Y, so
            // the rows read from A to Z, top to bottom.
            var graphValorPerfil1 = hdMaxRow.Where(p => p.vpr > 0).OrderByDescending(f => f.nom).Select(p => p).ToArray();
            perfil = hdMaxRow.Where(p => p.vpf > 0).OrderByDescending(f => f.nom).Select(p => p).ToArray();
            // Key candidates are the rows with cla above zero. arrBasic keeps only the vci ids of
            // rows with bas above zero, for membership tests.
            var graphBasic = hdMaxRow.Where(p => p.cla > 0).OrderByDescending(f => f.nom).Select(p => p).ToArray();//BASIC
            var arrBasic = hdMaxRow.Where(p => p.bas > 0).OrderByDescending(f => f.nom).Select(p => p.vci).ToArray();//BASIC

            for (int y = 0; y < maxRow; y++)
            {
                // X is the row's ran, or 0 when it has none, and Y is the 1-based row number. Row
                // y = 0 lands at Y = 1, at the bottom.
                Chart1.Series[0].Points.AddXY((graphValorPerfil1[y].ran.HasValue ? graphValorPerfil1[y].ran : 0), y + 1);
                // The profile value is matched by competence id, not by position. A competence
                // without a profile row gets no profile point, so the dashed line joins its
                // neighbours across that row.
                var perfilRow = perfil.FirstOrDefault(p => p.vci == graphValorPerfil1[y].vci);
                if (perfilRow != null)
                    Chart1.Series[1].Points.AddXY((perfilRow.ran.HasValue ? perfilRow.ran : 0), y + 1);

                var keys = from p in graphBasic
                           where p.vpr > 0 && p.vci == graphValorPerfil1[y].vci
                           select p;

                // The key entry is the current competence's own; the basic check uses its
                // competence too.
                if (keys.Count() > 0)
                {
                    // Only the first matching key row is drawn, on the same row as the person
                    // point.
                    var graphKeys = keys.FirstOrDefault();
                    Chart1.Series[2].Points.AddXY(graphKeys.ran.HasValue ? graphKeys.ran : 0, y + 1);

                    #region BASIC

                    if (WithBasics == true)
                    {
                        // A basic marker is drawn over the key marker, at the same X and Y, only
                        // when the competence is also listed in arrBasic. A basic competence with
                        // no key row gets no marker.
                        if (arrBasic.Contains(graphKeys.vci))
                        {
                            Chart1.Series[3].Points.AddXY(graphKeys.ran.HasValue ? graphKeys.ran : 0, y + 1);
                        }
                    }

                    #endregion
                }
            }

            var fVal = 0;
            // The labels come from graphValorPerfil1, the rows the person series was plotted
            // from, so label fVal belongs to point fVal of that series.
            foreach (DataPoint point in Chart1.Series[0].Points)
            {
                // Each person point is labelled with its ran value.
                Chart1.Series[0].Points[fVal].Label = graphValorPerfil1[fVal].ran.ToString();
                fVal++;
            }
            #endregion

            #region ARREGLAR GROSOR DE ESCALA
            for (int i = 0; i < lRanges.Count; i++)
            {
                string rng = lRanges[i];
                // Range i covers the band from i+0.5 to i+1.5, centred on i+1. So a point with ran
                // 2 sits under the second label.
                Chart1.ChartAreas[0].AxisX.CustomLabels.Add(i + (1 - 0.5), i + (1 + 0.5), rng);
            }

            for (int i = 0; i < graphValorPerfil1.Length; i++)
            {
                // The person rows are looked up by vci as a competence Id. It throws when no
                // competence, or more than one, matches.
                var comp = lComp.SingleOrDefault(q => q.Id == graphValorPerfil1[i].vci).Name;
                // The Y labels use the same band scheme, so label i sits beside the points plotted
                // at Y = i+1.
                Chart1.ChartAreas[0].AxisY.CustomLabels.Add(i + (1 - 0.5), i + (1 + 0.5), comp);
                Chart1.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Tahoma", 9);
            }

            #endregion


            if (hdMaxRow != null)
            {
                using (MemoryStream image = new MemoryStream())
                {
                    Chart1.RenderType = RenderType.BinaryStreaming;
                    // SaveImage is given the PNG format directly, so the JPEG ImageType set
                    // earlier does not decide the output. The stream's bytes are returned once
                    // rendering ends.
                    Chart1.SaveImage(image, ChartImageFormat.Png);
                    return image.ToArray();
                }
            }
            return null;
        }
    }
}
