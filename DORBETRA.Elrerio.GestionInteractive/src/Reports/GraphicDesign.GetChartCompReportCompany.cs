/*
 * Builds a horizontal competence chart and returns it as PNG bytes: each competence with a
 * positive vpr gets its own Y row, and its ran value places points along an X axis labeled with
 * the given ranges. The method first fills each entry's name from lComp by code, then sorts and
 * filters the entries. It configures a Chart with up to four series and plots person, profile, key
 * and optional basic points row by row. Finally it adds custom labels to both axes and saves the
 * image to a memory stream. The person rows in filtroInfo drive the rest: profile, key and label
 * lookups are all matched against them.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Web.UI.DataVisualization.Charting;
using System.Web;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// WithBasics adds a fourth series and legend for keys whose bas is positive. lRanges fixes
        /// the X scale: each range string labels one integer X position, starting at 1.
        /// </summary>
        public byte[] GetChartCompReportCompany(List<string> lRanges, ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp, bool WithBasics)
        {
            // lfiltroInfo is the same array as graphInfo, so the names written below also appear
            // in the caller's array.
            ReportGraphInfo[] lfiltroInfo = graphInfo;
            for (int i = 0; i < lfiltroInfo.Length; i++)
            {
                // Each code is expected to appear once in lComp, because SingleOrDefault throws
                // when more than one element matches.
                lfiltroInfo[i].nom = lComp.SingleOrDefault(l => l.Code == lfiltroInfo[i].cod).Name;
            }

            // This sorts ascending by name, but the plotting arrays below re-sort descending, so
            // this order only feeds them.
            var orderCompetences = lfiltroInfo.OrderBy(f => f.nom).Distinct().ToArray();
            // This counts the full array, not the distinct set, and the count sets both the Y axis
            // height and the number of rows plotted. Example: five entries with vpr > 0 give a Y
            // maximum of 6 and rows 1 to 5.
            var numCompetences = lfiltroInfo.Where(f => f.vpr > 0).Select(p => p).ToArray().Length;
            var graficaNueva = new Chart();
            graficaNueva.ChartAreas.Clear(); //linea importante, de lo contrario, cada vez que se reciba la peticion se ira agregando una nueva area, lo que genera un conflicto

            graficaNueva.BackColor = Color.White;
            graficaNueva.BackGradientStyle = GradientStyle.TopBottom;
            graficaNueva.BackHatchStyle = ChartHatchStyle.None;
            graficaNueva.BackSecondaryColor = Color.White;
            graficaNueva.BorderlineWidth = 1;
            graficaNueva.BorderlineDashStyle = ChartDashStyle.Solid;
            graficaNueva.RenderType = RenderType.ImageTag;
            graficaNueva.ImageStorageMode = ImageStorageMode.UseImageLocation;
            graficaNueva.ImageType = ChartImageType.Jpeg;
            graficaNueva.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            graficaNueva.ChartAreas.Add("ChartArea1");
            graficaNueva.ChartAreas[0].BorderColor = Color.Black;
            graficaNueva.ChartAreas[0].BackColor = Color.Transparent;
            graficaNueva.ChartAreas[0].BackSecondaryColor = Color.White;
            graficaNueva.ChartAreas[0].ShadowColor = Color.Transparent;
            graficaNueva.ChartAreas[0].AxisY.LineColor = Color.Black;
            graficaNueva.ChartAreas[0].AxisY.Minimum = 0;
            graficaNueva.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            graficaNueva.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            graficaNueva.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            graficaNueva.ChartAreas[0].AxisX.LineColor = Color.Black;
            graficaNueva.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 5;
            graficaNueva.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Black;
            graficaNueva.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            graficaNueva.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            graficaNueva.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            graficaNueva.ChartAreas[0].AxisX.Minimum = 0;
            graficaNueva.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Silver;

            // Adds a WhiteSmoke band one X unit wide, repeated every five units, to help the eye
            // read across the ranges.
            StripLine sl = new StripLine();
            sl.BackColor = Color.WhiteSmoke;
            sl.BorderWidth = 1;
            sl.Interval = 5;
            sl.StripWidth = 1;
            graficaNueva.ChartAreas[0].AxisX.StripLines.Add(sl);

            graficaNueva.Width = 600;
            graficaNueva.Height = 400;
            // Minor grid lines fall on every integer X from offset 1, so each range position gets
            // its own vertical line.
            graficaNueva.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = 1;
            graficaNueva.ChartAreas[0].AxisY.Interval = 1;
            graficaNueva.ChartAreas[0].AxisX.MinorGrid.Interval = 1;
            // Example: three ranges give an X maximum of 4. The range labels sit centered at 1, 2
            // and 3, leaving 0 for missing ran values and 4 as margin.
            graficaNueva.ChartAreas[0].AxisX.Maximum = lRanges.Count + 1;
            graficaNueva.ChartAreas[0].AxisY.Maximum = numCompetences + 1;
            
            // The plotting loop addresses series by index 0 to 3, so Persona, Perfil, Clave and
            // Basica must be added in this order.
            graficaNueva.Series.Add("Persona");
            graficaNueva.Series[0].ChartType = SeriesChartType.Line;
            graficaNueva.Series[0].Color = Color.Blue;
            graficaNueva.Series[0].BorderColor = ColorTranslator.FromHtml("#003C00");
            graficaNueva.Series[0].BorderWidth = 2;
            graficaNueva.Series[0].IsValueShownAsLabel = false;
            graficaNueva.Series[0].LabelFormat = "0";
            graficaNueva.Series[0].EmptyPointStyle.Color = Color.Transparent;
            graficaNueva.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            graficaNueva.Series[0].IsVisibleInLegend = true;
            graficaNueva.Series.Add("Perfil");
            graficaNueva.Series[1].MarkerStyle = MarkerStyle.None;
            graficaNueva.Series[1].BorderWidth = 2;
            graficaNueva.Series.Add("Clave");
            graficaNueva.Series[2].BorderWidth = 2;
            graficaNueva.Series[2].IsVisibleInLegend = false;
            graficaNueva.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            graficaNueva.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
            graficaNueva.Series[2].MarkerStyle = MarkerStyle.Diamond;
            graficaNueva.Series[2].MarkerColor = Color.Maroon;
            graficaNueva.Series[2].MarkerSize = 8;

            graficaNueva.Series[2].ChartType = SeriesChartType.Point;
            graficaNueva.Series[2].Color = Color.Blue;
            graficaNueva.Series[1].Color = Color.Red;
            graficaNueva.Series[1].ChartType = SeriesChartType.Line;
            graficaNueva.Series[1].BorderDashStyle = ChartDashStyle.Dash;
            graficaNueva.Series[1].LegendText = "Perfil";
            // Series 3 exists only when WithBasics is true, and every later use of Series[3] is
            // guarded by the same flag.
            if (WithBasics)
            {
                graficaNueva.Series.Add("Basica");
                graficaNueva.Series[3].BorderWidth = 2;
                graficaNueva.Series[3].IsVisibleInLegend = true;
                graficaNueva.Series[3].EmptyPointStyle.IsValueShownAsLabel = false;
                graficaNueva.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;
                graficaNueva.Series[3].MarkerStyle = MarkerStyle.Circle;
                graficaNueva.Series[3].MarkerColor = Color.Maroon;
                graficaNueva.Series[3].MarkerSize = 9;
                graficaNueva.Series[3].ChartType = SeriesChartType.Point;
            }

            // Adds one legend per series name, each docked at the bottom with a white background.
            graficaNueva.Legends.Clear();
            graficaNueva.Legends.Add("Persona");
            graficaNueva.Legends[0].Docking = Docking.Bottom;
            graficaNueva.Legends[0].BackColor = Color.White;
            graficaNueva.Legends[0].Enabled = true;
            graficaNueva.Legends.Add("Perfil");
            graficaNueva.Series[1].IsVisibleInLegend = true;
            graficaNueva.Legends[1].Docking = Docking.Bottom;
            graficaNueva.Legends[1].Enabled = true;
            graficaNueva.Legends[1].BackColor = Color.White;
            graficaNueva.Legends.Add("Clave");
            // This overrides the false set when the Clave series was configured, so keys do show
            // in the legend.
            graficaNueva.Series[2].IsVisibleInLegend = true;
            graficaNueva.Legends[2].Docking = Docking.Bottom;
            graficaNueva.Legends[2].Enabled = true;
            graficaNueva.Legends[2].BackColor = Color.White;
            if (WithBasics)
            {
                graficaNueva.Legends.Add("Básica");
                graficaNueva.Series[3].IsVisibleInLegend = true;
                graficaNueva.Legends[3].Docking = Docking.Bottom;
                graficaNueva.Legends[3].Enabled = true;
                graficaNueva.Legends[3].BackColor = Color.White;
            }

            // Descending name order, combined with rows numbered upward from 1, puts the
            // alphabetically first competence at the top. Example: names A, B, C become C, B, A
            // and are plotted on rows 1, 2 and 3, so A is the top row.
            var filtroInfo = (from p in orderCompetences where p.vpr > 0 && p.vpr != null select p).OrderByDescending(f => f.nom).Select(p => p).ToArray();
            // Profile and key entries are kept only when their own value is positive, so a
            // competence without a profile gets no red point on its row.
            var graphValorPerfil = (from p in orderCompetences where p.vpf > 0 && p.vpf != null select p).OrderByDescending(f => f.nom).Select(p => p).ToArray();

            var graphKeys = (from p in (from p in orderCompetences where p.cla > 0 && p.cla != null select p).OrderByDescending(f => f.nom)
                             select p).ToArray();

            //arreglos de puntos
            for (int y = 0; y < numCompetences; y++)
            {
                // Each row plots the person point and, when the competence has a profile entry (same
                // vci), its profile point. A missing ran is drawn at 0.
                graficaNueva.Series[0].Points.AddXY((filtroInfo[y].ran != null)? filtroInfo[y].ran: 0, y + 1);
                // When several profile entries share the vci, the first one in descending-name
                // order is used.
                var perfil = graphValorPerfil.FirstOrDefault(p => p.vci == filtroInfo[y].vci);
                if (perfil != null)
                    graficaNueva.Series[1].Points.AddXY((perfil.ran != null)? perfil.ran: 0, y + 1);

                // Keys are matched to the person row by name, so a key point lands on the same
                // row as its person point.
                var graficaInfoClaves = graphKeys.Select(p => p).Where(p => p.nom == filtroInfo[y].nom).Select(p => p);
                if (graficaInfoClaves.Count() > 0)
                {
                    // Only the first matching key is plotted, so extra entries with the same name
                    // add no points.
                    var graficaInfo = graficaInfoClaves.FirstOrDefault();
                    graficaNueva.Series[2].Points.AddXY((graficaInfo.ran != null) ? graficaInfo.ran : 0, y + 1);
                    if (WithBasics && graficaInfo.bas > 0)
                    {
                        // The basic marker is drawn at the same position as the key diamond, so
                        // its circle overlays the diamond.
                        graficaNueva.Series[3].Points.AddXY((graficaInfo.ran != null) ? graficaInfo.ran : 0, y + 1);
                    }
                }
            }

            int contadorInterno = 0;
            foreach (var p in graficaNueva.Series[0].Points)
            {
                // Person point i was added from filtroInfo[i], so label i belongs to person
                // point i.
                graficaNueva.Series[0].Points[contadorInterno].Label = filtroInfo[contadorInterno].ran.ToString();
                contadorInterno++;

            }

            for (int a = 0; a < lRanges.Count; a++)
            {
                string vRango = lRanges[a];
                // Each label spans half a unit on either side of a + 1, which is the X where a ran
                // of a + 1 is plotted.
                graficaNueva.ChartAreas[0].AxisX.CustomLabels.Add(a + 0.5, a + 1.5, vRango);
            }
            

            for (int y = 0; y < filtroInfo.Length; y++)
            {
                var name = lComp.SingleOrDefault(l => l.Code == filtroInfo[y].cod).Name;

                // This follows the same span rule as the X labels, so row y + 1 gets the name of
                // filtroInfo[y], the row its points were plotted on. The name is looked up again
                // in lComp by code instead of read from nom.
                graficaNueva.ChartAreas[0].AxisY.CustomLabels.Add(y + 0.5, y + 1.5, name);
                graficaNueva.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Tahoma", 9f);
            }

            //genera los binarios para eventualmente colocarlos en un arreglo

            if (orderCompetences != null)
            {
                using (var stream = new MemoryStream())
                {
                    // Switching to binary streaming makes SaveImage write the image into the
                    // stream. The bytes are PNG as requested here; the Jpeg ImageType set earlier
                    // does not choose this format.
                    graficaNueva.RenderType = RenderType.BinaryStreaming;
  
                    graficaNueva.SaveImage(stream, ChartImageFormat.Png);
                    // ToArray copies the buffer contents out before the using block disposes the
                    // stream.
                    return stream.ToArray();
                }
            }
            else
            { return null; }
        }
    }
}
