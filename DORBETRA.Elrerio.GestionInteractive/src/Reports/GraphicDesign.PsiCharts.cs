/*
 * Builds chart images for psychometric reports from rows of graph data and variable lists, using
 * the System.Web DataVisualization chart control. Each Generate method builds one or two Chart
 * objects, renders them to PNG bytes through a MemoryStream and stores the bytes in ChartArray,
 * slot 0 and for the two-chart path also slot 1. Most builders work on the shared BasicLinearChart
 * field, call helper setters for design, series, points and labels, then read the field back. The
 * Code field picks per-test filtering, variable naming and point placement. ExamID and objBC
 * supply the application time shown in the bar chart legend.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI.DataVisualization.Charting;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Builds a three-series horizontal bar chart and writes its PNG bytes to ChartArray[0]. It
        /// only adds points and custom labels when Code is FAME; any other code still renders the
        /// styled chart with its legends, but with no data.
        /// </summary>
        private void GenerateBarChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges)
        {
            Dictionary<string, string> dVarsNames = new Dictionary<string, string>();
            dVarsNames = objModel.GetChartDataVariables(lPsi);
            BasicLinearChart = new Chart();
            BasicLinearChart.ChartAreas.Add("ChartArea1");
            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;
            // The explicit axis settings below run after this call, so they are the last values
            // this method writes to those properties.
            SetInitialGraphDesign(6, DtGraphValues.Count());
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9f);
            // With bar charts the X axis is drawn vertically. Its range is fixed to 0..1, so only
            // X values inside that band appear; the point offsets below keep them there.
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            // Y grid lines every 1 unit line up with the one-unit bands of the custom Y range
            // labels added below.
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;

            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;

            BasicLinearChart.Series.Add("Persona");
            BasicLinearChart.Series[0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Series[0].BorderWidth = 2;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].Color = Color.RoyalBlue;
            BasicLinearChart.Series[0].BorderColor = Color.RoyalBlue;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].LabelAngle = 0;
            BasicLinearChart.Series[0].IsValueShownAsLabel = true;
            BasicLinearChart.Series[0].LabelFormat = "0.##";

            BasicLinearChart.Series.Add("Perfíl");
            BasicLinearChart.Series[1].Color = Color.Red;
            BasicLinearChart.Series[1].BorderColor = Color.Red;
            BasicLinearChart.Series[1].BorderWidth = 4;
            BasicLinearChart.Series[1].IsValueShownAsLabel = true;
            BasicLinearChart.Series[1].LabelFormat = "0";
            BasicLinearChart.Series[1].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[1].IsVisibleInLegend = true;
            // This later assignment replaces the "0" format set just above, so the profile labels
            // show up to two decimals.
            BasicLinearChart.Series[1].LabelFormat = "0.##";

            BasicLinearChart.Series.Add("Clave");
            // A transparent fill with diamond markers makes this series show only markers, not
            // bars.
            BasicLinearChart.Series[2].Color = Color.Transparent;
            BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
            BasicLinearChart.Series[2].MarkerColor = Color.Purple;
            BasicLinearChart.Series[2].MarkerSize = 10;
            BasicLinearChart.Series[2].BorderColor = Color.Black;
            BasicLinearChart.Series[2].BorderWidth = 0;
            BasicLinearChart.Series[2].IsValueShownAsLabel = false;
            BasicLinearChart.Series[2].IsVisibleInLegend = false;
            BasicLinearChart.Series[2].EmptyPointStyle.Color = Color.Transparent;

            BasicLinearChart.Series[0].ChartType = SeriesChartType.Bar;
            BasicLinearChart.Series[1].ChartType = SeriesChartType.Bar;
            BasicLinearChart.Series[2].ChartType = SeriesChartType.Bar;
            // The profile bars are wider than the person bars (0.7 vs 0.4), so the narrower blue
            // bar is drawn over the red one and both stay visible.
            BasicLinearChart.Series[1]["PointWidth"] = "0.7";
            BasicLinearChart.Series[0]["PointWidth"] = "0.4";
            if (Code == TestAbbrEnum.FAME.ToString())
            {
                for (int i = 0; i < DtGraphValues.Count(); i++)
                {
                    // Only the exact string "0" is skipped; "0.0" would still be plotted.
                    // float.Parse throws on empty or non-numeric text. Example: pvpe "1", pvp "1",
                    // pcl "1" and rgo "3" give points at X 0.7, 0.6 and 1.0, all at Y 3.
                    if (DtGraphValues[i].pvpe != "0")
                        BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues[i].pvpe) - .3, float.Parse(DtGraphValues[i].rgo));
                    if (DtGraphValues[i].pvp != "0")
                        BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues[i].pvp) - .4, float.Parse(DtGraphValues[i].rgo));
                    if (DtGraphValues[i].pcl != "0")
                        BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues[i].pcl), float.Parse(DtGraphValues[i].rgo));
                }
                string label;
                // Ranges are looked up by Id from 1 to the list's count. A label for Id i spans
                // i-0.5 to i+0.5, so with three ranges the labels are centred on Y 1, 2 and 3.
                for (int i = 1; i < dtRanges.Count() + 1; i++)
                {
                    // SingleOrDefault returns null when no range has this Id, and reading Value
                    // then throws; two ranges with the same Id make it throw
                    // InvalidOperationException.
                    label = dtRanges.SingleOrDefault(p => p.Id == i).Value;
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i - 1 + 0.5, i - 1 + 1.5, label);
                }


                // One X label spanning the whole 0..1 axis names the single category.
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0, 1, "Capacidad Intelectual");
            }
            // Clearing first means any legend made by the design helper is replaced by these two.
            BasicLinearChart.Legends.Clear();

            BasicLinearChart.Legends.Add("Perfíl");
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;

            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[1].BackColor = Color.RoyalBlue;
            BasicLinearChart.Legends[1].Enabled = true;

            // The value from RavenGetTime is divided by 60 and formatted with "##.##"; for example
            // 150 gives "2.5". Because this format has only optional digits, a result of 0 gives
            // an empty string.
            BasicLinearChart.Legends[0].CustomItems.Add(Color.Transparent, "Tiempo de Apl.:" + (objBC.RavenGetTime(ExamID) / 60f).ToString("##.##") + " min.");
            BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(ms, ChartImageFormat.Png);
                ChartArray[0] = ms.ToArray();
            }
        }

        /// <summary>
        /// Renders the two charts from LifoGetChart into ChartArray[0] and ChartArray[1], in that
        /// order.
        /// </summary>
        private void GenerateLifoChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            Chart[] lifoGraphs = new Chart[2];
            lifoGraphs = LifoGetChart(graphInfo, lPsi);

            lifoGraphs[0].RenderType = RenderType.BinaryStreaming;
            using (MemoryStream ms = new MemoryStream())
            {
                lifoGraphs[0].SaveImage(ms, ChartImageFormat.Png);
                ChartArray[0] = ms.ToArray();

                using (MemoryStream ms2 = new MemoryStream())
                {
                    lifoGraphs[1].RenderType = RenderType.BinaryStreaming;
                    lifoGraphs[1].SaveImage(ms2, ChartImageFormat.Png);
                    ChartArray[1] = ms2.ToArray();
                }
            }
        }

        /// <summary>
        /// Builds the two charts one after the other on the BasicLinearChart field. The first chart
        /// is stored in the array before the field gets a new Chart, so work on the second chart
        /// leaves the first unchanged. Profile points are added only to the first chart, and only
        /// when profile rows exist.
        /// </summary>
        private Chart[] LifoGetChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            Chart[] lifoGraphs = new Chart[2];
            // Calculation type 1 feeds the first chart; type 2 feeds the second one further down.
            string[] GraphValues1 = GetLifoGraphData(graphInfo, 1, lPsi);//one es uso productivo
            string[] GraphValuesPerfil = GetGraficaLFOPerfil(graphInfo, lPsi);
            SetInitialGraphDesign(0, 0);
            SetLifoGraphSeries();
            SetLifoGraphPoints(GraphValues1);
            if (GraphValuesPerfil.Count() > 0)
            {
                SetLifoGraphPointsPerfil(GraphValuesPerfil);
            }
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Uso Productivo");
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 15f);
            BasicLinearChart.Height = 500;
            BasicLinearChart.Width = 500;
            lifoGraphs[0] = BasicLinearChart;

            BasicLinearChart = null;

            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);
            SetLifoGraphSeries();
            string[] GraphValues2 = GetLifoGraphData(graphInfo, 2, lPsi);//2 uso excesivo
            SetLifoGraphPoints(GraphValues2);
            BasicLinearChart.Titles.Clear();
            // This indexes the first legend, so a legend must already exist after the helper
            // calls, or the index throws.
            BasicLinearChart.Legends[0].Enabled = false;
            BasicLinearChart.Titles.Add("Uso Excesivo");
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 15f);
            BasicLinearChart.Height = 500;
            BasicLinearChart.Width = 500;
            lifoGraphs[1] = BasicLinearChart;

            return lifoGraphs;
        }

        /// <summary>
        /// Keeps the rows whose tlf equals the calculation type as text, then joins them to lPsi on
        /// ivp parsed as an int. Rows with no matching Id are dropped, and a duplicated Id yields
        /// one entry per match. The result starts with "P12", followed by one "name,value" string
        /// per match; for example two matches give ["P12", "A,3", "B,5"]. int.Parse throws when a
        /// filtered row's ivp is not numeric.
        /// </summary>
        private string[] GetLifoGraphData(ReportPsiGraphInfo[] graphInfo, int idTipoCalculo, VarPsiDecript[] lPsi)
        {
            var psiData = from p in graphInfo
                          where p.tlf == idTipoCalculo.ToString()
                          select p;
            var lFOData = from VP in psiData.ToArray()
                          join lP in lPsi on int.Parse(VP.ivp) equals lP.Id
                          select new tu<string, string>(lP.Name, VP.val);
            // lFOData is a deferred query, so each Count and ToList call runs the join again. The
            // array is one longer than the match count to hold the leading "P12".
            string[] GraphDataValues = new string[lFOData.Count() + 1];
            for (int i = 0; i < lFOData.ToList().Count + 1; i++)
            {
                if (i == 0)
                    GraphDataValues[i] = "P12";
                else
                    GraphDataValues[i] = lFOData.ToList()[i - 1].name + "," + lFOData.ToList()[i - 1].val;
            }
            return GraphDataValues;
        }

        /// <summary>
        /// Builds the same layout as GetLifoGraphData from the profile rows (tlf "0"), with a third
        /// field clv: "name,value,clv". It returns an empty array when there are no profile rows,
        /// which LifoGetChart checks before adding profile points.
        /// </summary>
        private string[] GetGraficaLFOPerfil(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            var psiData = from p in graphInfo
                          where p.tlf == "0"
                          select p;
            if (psiData.ToArray().Count() > 0)
            {
                var lFOData = from VP in psiData.ToArray()
                              join lP in lPsi on int.Parse(VP.ivp) equals lP.Id
                              select new tw<string, string, string>(lP.Name, VP.val, VP.clv);
                string[] GraphDataValues = new string[lFOData.Count() + 1];
                for (int i = 0; i < lFOData.ToList().Count + 1; i++)
                {
                    if (i == 0)
                        GraphDataValues[i] = "P12";
                    else
                        GraphDataValues[i] = lFOData.ToList()[i - 1].name + "," + lFOData.ToList()[i - 1].val + "," + lFOData.ToList()[i - 1].clv;
                }
                return GraphDataValues;
            }
            return new string[0];
        }

        /// <summary>
        /// Renders the chart from LinearPPVChart into ChartArray[0].
        /// </summary>
        private void GeneratePPVChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            Chart gPPV = new Chart();
            gPPV = LinearPPVChart(graphInfo, lPsi, ranges);

            gPPV.RenderType = RenderType.BinaryStreaming;
            using (MemoryStream ms = new MemoryStream())
            {
                gPPV.RenderType = RenderType.BinaryStreaming;
                gPPV.SaveImage(ms, ChartImageFormat.Png);
                ChartArray[0] = ms.ToArray();
            }
        }

        /// <summary>
        /// The call order matters here: the chart is created first, the design is sized from the
        /// counts of variables and ranges, then series are added before points, and labels come
        /// last.
        /// </summary>
        private Chart LinearPPVChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges)
        {
            BasicLinearChart = new Chart();
            Dictionary<string, string> dVarsNames = new Dictionary<string, string>();
            dVarsNames = objModel.GetChartDataVariables(lPsi);
            SetPPVGraphDesign(dVarsNames.Count, dtRanges.Count);
            SetPPVGraphSeries();
            SetLinearPPVPoints(DtGraphValues);
            SetXLabels(dtRanges);
            SetYLabels(dVarsNames);
            return BasicLinearChart;
        }

        /// <summary>
        /// Each row may add up to three points, all at the X value taken from rgo, where an empty
        /// rgo becomes 0. pvpe is skipped when empty, "0", "11" or "12"; pvp and pcl are skipped
        /// only when empty or "0". Series 0 to 2 must already exist from SetPPVGraphSeries.
        /// </summary>
        private void SetLinearPPVPoints(ReportPsiGraphInfo[] DtGraphValues)
        {
            for (int i = 0; i < DtGraphValues.Count(); i++)
            {
                if (DtGraphValues[i].pvpe != "" && DtGraphValues[i].pvpe != "0" && DtGraphValues[i].pvpe != "11" && DtGraphValues[i].pvpe != "12")
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pvpe);
                if (DtGraphValues[i].pvp != "" && DtGraphValues[i].pvp != "0")
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pvp);
                if (DtGraphValues[i].pcl != "" && DtGraphValues[i].pcl != "0")
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pcl);
            }
        }

        /// <summary>
        /// Renders the chart from LinearGetChart into ChartArray[0].
        /// </summary>
        private void GenerateChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            Chart linearChart;
            linearChart = LinearGetChart(DtGraphValues, lPsi, ranges);
            using (MemoryStream ms = new MemoryStream())
            {
                linearChart.RenderType = RenderType.BinaryStreaming;
                linearChart.SaveImage(ms, ChartImageFormat.Png);
                ChartArray[0] = ms.ToArray();
            }
        }

        /// <summary>
        /// Keeps only the rows whose abv matches the current test code. It then chooses the
        /// variable-name source by code: MM_16 uses the Allport variables, HPTI uses the data
        /// variables, and every other code uses GetChartDataGen. The dictionary's count sizes the
        /// design and it supplies the Y labels.
        /// </summary>
        private Chart LinearGetChart(ReportPsiGraphInfo[] GraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges)
        {
            BasicLinearChart = new Chart();
            ReportPsiGraphInfo[] DtGraphValues;
            Dictionary<string, string> dVarsNames = new Dictionary<string, string>();

            if (Code == TestAbbrEnum.P4.ToString())
            {
                DtGraphValues = (from p in GraphValues
                                 where (p.abv == "P4")
                                 select p).ToArray();
            }
            else
            {
                DtGraphValues = (from p in GraphValues
                                 where (p.abv == Code)
                                 select p).ToArray();
            }
            if (Code == TestAbbrEnum.MM_16.ToString())
                dVarsNames = objModel.GetChartAllportVariables(lPsi);
            else
            if (Code == TestAbbrEnum.HPTI.ToString())
                dVarsNames = objModel.GetChartDataVariables(lPsi);
            else
                dVarsNames = objModel.GetChartDataGen(lPsi);
            SetInitialGraphDesign(dVarsNames.Count, dtRanges.Count);
            SetGraphSeries();
            // P4 uses its own point and X-label setters, which take no ranges; CPM_MASIVO uses its
            // own point setter; all other codes use SetLinearGraphPoints. Every path except P4
            // labels the X axis from the ranges.
            if (Code == TestAbbrEnum.P4.ToString())
            {
                SetValoresGraphPoints(DtGraphValues);
                SetValoresXLabels();
            }
            else
                if (Code == TestAbbrEnum.CPM_MASIVO.ToString())
            {
                SetLinearGraphPointsCPMasive(DtGraphValues);
                SetXLabels(dtRanges);
            }
            else
            {
                SetLinearGraphPoints(DtGraphValues);
                SetXLabels(dtRanges);
            }
            SetYLabels(dVarsNames);
            return BasicLinearChart;
        }

        /// <summary>
        /// For each row, adds up to three points at X equal to rgo, with the Y value given as the
        /// row's string field. A value is skipped only when it is exactly "0". An rgo of "0.00" is
        /// replaced with "0" before parsing, but an empty rgo is not replaced here, so float.Parse
        /// throws on it.
        /// </summary>
        private void SetLinearGraphPoints(ReportPsiGraphInfo[] DtGraphValues)
        {
            for (int i = 0; i < DtGraphValues.Count(); i++)
            {
                if (DtGraphValues[i].pvpe != "0")
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "0.00" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pvpe);
                if (DtGraphValues[i].pvp != "0")
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "0.00" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pvp);
                if (DtGraphValues[i].pcl != "0")
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "0.00" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pcl);
            }
        }
    }
}
