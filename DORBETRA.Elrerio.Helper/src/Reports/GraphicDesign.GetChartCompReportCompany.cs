/*
 * Draws one company report chart as PNG bytes, with a numbered row per competency and the rating
 * ranges across the X axis. It first writes each entry's competency name into nom. It then
 * configures a 600×400 chart with three series, or four when WithBasics is set: the person's
 * ratings as a line, the profile ratings as a dashed red line, key competencies as diamond markers
 * and basic ones as circles. Rows are filled in a single pass over the entries with vpr above
 * zero, and axis labels are added afterwards so they match those rows.
 */
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.DataVisualization.Charting;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        #region GetChartCompReportCompany

        /// <summary>
        /// retorna o grafico com os perfis rankeados para emissao dos relatorios para a empresa.
        /// </summary>
        public byte[] GetChartCompReportCompany(List<string> lRanges, ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp, bool WithBasics)
        {
            for (var i = 0; i < graphInfo.Length; i++)
            {
                // Each vci must match exactly one competency Id; SingleOrDefault throws when two
                // competencies share that Id. The names written here drive every later sort by
                // nom.
                graphInfo[i].nom = lComp.SingleOrDefault(f => f.Id == graphInfo[i].vci).Name;
            }

            ReportGraphInfo[] perfil;
            var profiles = graphInfo.OrderBy(f => f.nom).Distinct().ToArray();
            // This count sets how many rows get plotted and the Y axis maximum, so it must match
            // result's length.
            var count = profiles.Where(f => f.vpr > 0).Select(p => p).ToArray().Length;
            var chart = new Chart();
            chart.ChartAreas.Clear();
            chart.BackColor = Color.White;
            chart.BackGradientStyle = GradientStyle.TopBottom;
            chart.BackHatchStyle = ChartHatchStyle.None;
            chart.BackSecondaryColor = Color.White;
            chart.BorderlineWidth = 1;
            chart.BorderlineDashStyle = ChartDashStyle.Solid;
            chart.RenderType = RenderType.ImageTag;
            chart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            chart.ImageType = ChartImageType.Jpeg;
            chart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            chart.ChartAreas.Add("ChartArea1");
            chart.ChartAreas[0].BorderColor = Color.Black;
            chart.ChartAreas[0].BackColor = Color.Transparent;
            chart.ChartAreas[0].BackSecondaryColor = Color.White;
            chart.ChartAreas[0].ShadowColor = Color.Transparent;
            chart.ChartAreas[0].AxisY.LineColor = Color.Black;
            chart.ChartAreas[0].AxisY.Minimum = 0;
            chart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            chart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chart.ChartAreas[0].AxisX.LineColor = Color.Black;
            chart.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 5;
            chart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Black;
            chart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            chart.ChartAreas[0].AxisX.Minimum = 0;
            chart.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Silver;
            // cria o stripline para cada nivel horizontal
            var strip = new StripLine();
            strip.BackColor = Color.WhiteSmoke;
            strip.BorderWidth = 1;
            // With Interval 5 and StripWidth 1, a one-unit WhiteSmoke band is shaded every five
            // units along X, for example from 0 to 1 and again from 5 to 6.
            strip.Interval = 5;
            strip.StripWidth = 1;
            chart.ChartAreas[0].AxisX.StripLines.Add(strip);
            // tamanho do grafico
            chart.Width = 600;
            chart.Height = 400;
            chart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = 1;

            // intervalo para o y
            chart.ChartAreas[0].AxisY.Interval = 1;

            chart.ChartAreas[0].AxisX.MinorGrid.Interval = 1;
            // definindo valor maximo para o eixo X
            chart.ChartAreas[0].AxisX.Maximum = lRanges.Count + 1;
            // Rows run from 1 to count, so the extra unit keeps the top row inside the area; with
            // 4 rated entries the axis runs 0 to 5.
            chart.ChartAreas[0].AxisY.Maximum = count + 1;
            chart.Series.Add(LngElrerioHelper.Person);
            // As a line, the person series joins its points row by row, top to bottom in the order
            // they are added below.
            chart.Series[0].ChartType = SeriesChartType.Line;
            chart.Series[0].Color = Color.Blue;
            chart.Series[0].BorderColor = ColorTranslator.FromHtml("#003C00");
            chart.Series[0].BorderWidth = 2;
            chart.Series[0].IsValueShownAsLabel = false;
            chart.Series[0].LabelFormat = "0";
            chart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            chart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            chart.Series[0].IsVisibleInLegend = true;
            chart.Series.Add(LngElrerioHelper.Profiler);
            chart.Series[1].MarkerStyle = MarkerStyle.None;
            chart.Series[1].BorderWidth = 2;
            chart.Series.Add(LngElrerioHelper.Key);
            chart.Series[2].BorderWidth = 2;
            chart.Series[2].IsVisibleInLegend = false;
            chart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            chart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
            chart.Series[2].MarkerStyle = MarkerStyle.Diamond;
            chart.Series[2].MarkerColor = Color.Maroon;
            chart.Series[2].MarkerSize = 8;
            // As a point series, key competencies appear only as separate markers on their own
            // rows, not joined by a line.
            chart.Series[2].ChartType = SeriesChartType.Point;
            chart.Series[2].Color = Color.Blue;
            chart.Series[1].Color = Color.Red;
            chart.Series[1].ChartType = SeriesChartType.Line;
            chart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
            chart.Series[1].LegendText = LngElrerioHelper.Profiler;
            chart.Legends.Clear();
            chart.Legends.Add(LngElrerioHelper.Person);
            chart.Legends[0].Docking = Docking.Bottom;
            chart.Legends[0].BackColor = Color.White;
            chart.Legends[0].Enabled = true;
            chart.Legends.Add(LngElrerioHelper.Profiler);
            chart.Series[1].IsVisibleInLegend = true;
            chart.Legends[1].Docking = Docking.Bottom;
            chart.Legends[1].Enabled = true;
            chart.Legends[1].BackColor = Color.White;
            chart.Legends.Add(LngElrerioHelper.Key);
            chart.Series[2].IsVisibleInLegend = true;
            chart.Legends[2].Docking = Docking.Bottom;
            chart.Legends[2].Enabled = true;
            chart.Legends[2].BackColor = Color.White;
            // Series[3] and Legends[3] exist only under WithBasics, so every later use of index 3
            // must stay inside the same check.
            if (WithBasics)
            {
                chart.Series.Add(LngElrerioHelper.Basic);
                chart.Series[3].BorderWidth = 2;
                chart.Series[3].IsVisibleInLegend = true;
                chart.Series[3].EmptyPointStyle.IsValueShownAsLabel = false;
                chart.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;
                chart.Series[3].MarkerStyle = MarkerStyle.Circle;
                chart.Series[3].MarkerColor = Color.Maroon;
                chart.Series[3].MarkerSize = 9;
                chart.Series[3].ChartType = SeriesChartType.Point;
                chart.Legends.Add(LngElrerioHelper.Basic);
                chart.Series[3].IsVisibleInLegend = true;
                chart.Legends[3].Docking = Docking.Bottom;
                chart.Legends[3].Enabled = true;
                chart.Legends[3].BackColor = Color.White;
            }

            // The descending sort by nom, shared by these four arrays, fixes which competency
            // falls on each row.
            var result = profiles.Where(p => p.vpr > 0).OrderByDescending(f => f.nom).Select(p => p).ToArray();
            perfil = profiles.Where(p => p.vpf > 0).OrderByDescending(f => f.nom).Select(p => p).ToArray();
            var graphKey = profiles.Where(p => p.cla > 0).OrderByDescending(f => f.nom).Select(p => p).ToArray();

            // Only the vci values are kept, since this array is used only as a membership list for
            // key entries.
            var graphBasicsKeys = profiles.Where(p => p.bas > 0).OrderByDescending(f => f.nom).Select(f => f.vci).ToArray();
            var j = 0;
            // Loops over the count of entries with vpr > 0 and finds the perfil entry of the same
            // competency by its vci. Every point is plotted at y = i
            // + 1, so row 1 is the last name alphabetically.
            for (var i = 0; i < count; i++)
            {
                var graphSeries = chart.Series[0].Points;
                var range = result[i].ran;
                // A null rating is plotted at x = 0, the X axis minimum, left of the first range
                // label.
                var valueRange = range == null ? new decimal(0) : result[i].ran;
                graphSeries.AddXY(valueRange, i + 1);
                var graphValorPerfilLocal = chart.Series[1].Points;
                // A profile point is added only when a vpf entry has the same vci, so the dashed
                // line skips rows without a profile value.
                var perfilItem = perfil.FirstOrDefault(p => p.vci == result[i].vci);
                if (perfilItem != null)
                {
                    var valueRangePerfil = perfilItem.ran == null ? new decimal(0) : perfilItem.ran;
                    graphValorPerfilLocal.AddXY(valueRangePerfil, i + 1);
                }
                // A row gets a key marker only when a cla entry has the same vci; FirstOrDefault
                // below takes the first of them.
                var varKey = graphKey.Select(p => p).Where(p => p.vci == result[i].vci).Select(p => p);
                if (varKey.Count() > 0)
                {
                    var graphKeyChart = varKey.FirstOrDefault();
                    var graphValue = chart.Series[2].Points;
                    var value = graphKeyChart.ran;
                    var valueKeyRange = value == null ? new decimal(0) : graphKeyChart.ran;
                    graphValue.AddXY(valueKeyRange, i + 1);
                    if (WithBasics)
                        if (j < graphKey.Length && graphBasicsKeys.Contains(graphKey[j].vci))
                        {
                            var graphBasic = chart.Series[3].Points;
                            var valueBasic = graphKeyChart.ran;
                            var valueBasicRan = valueBasic == null ? new decimal(0) : graphKeyChart.ran;
                            graphBasic.AddXY(valueBasicRan, i + 1);
                        }
                    // j only advances inside the key branch, so rows without a key entry leave it
                    // unchanged.
                    j++;
                }
            }
            var pointIndex = 0;
            foreach (var dataPoint in chart.Series[0].Points)
            {
                // Each person point is labelled with its own rating. The pointIndex-th point was
                // added from result[pointIndex], so the label falls on its own point.
                chart.Series[0].Points[pointIndex].Label = result[pointIndex].ran == null ? "" : result[pointIndex].ran.ToString();
                pointIndex++;
            }

            // Range i is labelled over the span i + 0.5 to i + 1.5, so its text is centred on x =
            // i + 1. The first range sits at x = 1, which lines up with the one-unit margin on the
            // X axis.
            for (var i = 0; i < lRanges.Count; i++)
            {
                var varRanges = lRanges[i];
                chart.ChartAreas[0].AxisX.CustomLabels.Add(i + 0.5, i + 1.5, varRanges);
            }

            for (var i = 0; i < result.Length; i++)
            {
                // The name is looked up again by vci, which throws if the Id is not unique, like
                // the first loop.
                var competenceName = lComp.SingleOrDefault(f => f.Id == result[i].vci).Name;
                // Each competency name is centred on its row i + 1. The names come from entries
                // with vpr > 0, so they line up with the plotted rows.
                chart.ChartAreas[0].AxisY.CustomLabels.Add(i + 0.5, i + 1.5, competenceName);
                // The same Tahoma 9 font is set on every pass; only the last assignment remains in
                // effect.
                chart.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Tahoma", 9);
            }

            byte[] grafico;

            if (profiles != null)
            {
                using (MemoryStream image = new MemoryStream())
                {
                    // BinaryStreaming is set before saving so the chart is drawn into the stream
                    // rather than emitted as an image tag; the ImageChartFormat argument makes the
                    // bytes PNG whatever ImageType says.
                    chart.RenderType = RenderType.BinaryStreaming;
                    chart.SaveImage(image, ChartImageFormat.Png);
                    // ToArray copies the buffer before the using block disposes the stream, so the
                    // returned array stays valid.
                    grafico = image.ToArray();
                }
            }
            else
                return null;

            return grafico;
        }

        #endregion
    }
}
