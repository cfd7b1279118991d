/*
 * Draws the report charts with the shared BasicLinearChart field and saves each one as PNG bytes
 * into ChartArray, which other code reads. The builders replace BasicLinearChart, style it and
 * fill it with points from ReportPsiGraphInfo rows; the Generate methods then save it. The PPV and
 * plain charts fill ChartArray[0], and the Lifo pair fills ChartArray[0] and ChartArray[1]. Point
 * values arrive as strings, so row fields must parse as numbers. The chart is shared state, so a
 * builder must finish before another one starts.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Language;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Helper.CrystalReports;
using Newtonsoft.Json;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {

        #region [ GENERATE CHART ]
       
        Chart LinearPPVChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges)
        {
            // Replaces the shared chart so that the helper calls below style and fill a fresh
            // object. The method also returns this same field.
            BasicLinearChart = new Chart();

            var varPsiSingleDescr = new Dictionary<string, string>();
            // The dictionary's size sets the vertical design and the number of ranges sets the
            // horizontal one. The calls keep this order because points go into Series[0..2], which
            // must exist by then.
            varPsiSingleDescr = objModel.GetChartDataVariables(lPsi);
            SetPPVGraphDesign(varPsiSingleDescr.Count, dtRanges.Count);
            SetPPVGraphSeries();
            SetLinearPPVPoints(DtGraphValues);
            SetXLabels(dtRanges);
            SetYLabels(varPsiSingleDescr);


            return BasicLinearChart;
        }

        /// <summary>
        /// Adds each row to up to three series, with the range as the X value: pvpe to series 0,
        /// pvp to series 1 and pcl to series 2.
        /// </summary>
        void SetLinearPPVPoints(ReportPsiGraphInfo[] DtGraphValues)
        {
            for (int i = 0; i < DtGraphValues.Count(); i++)
            {
                var item = DtGraphValues[i];
                // An empty range becomes "0", so float.Parse gets a number; any other non-numeric
                // rgo throws. For example, rgo "" with pvp "4" plots the point (0, 4) in series 1.
                string range = item.rgo == "" ? "0" : item.rgo;

                // Empty and "0" values are skipped in every series, and series 0 also skips "11"
                // and "12", so those rows leave gaps instead of points.
                if (item.pvpe != "" && item.pvpe != "0" && item.pvpe != "11" && item.pvpe != "12")
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(range), item.pvpe);

                if (item.pvp != "" && item.pvp != "0")
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(range), item.pvp);

                if (item.pcl != "" && item.pcl != "0")
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(range), item.pcl);
            }
        }

        /// <summary>
        /// Builds the PPV line chart and saves it as PNG into ChartArray[0], replacing whatever was
        /// there.
        /// </summary>
        void GeneratePPVChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            Chart GraphChart = new Chart();

            GraphChart = LinearPPVChart(graphInfo, lPsi, ranges);

            GraphChart.RenderType = RenderType.BinaryStreaming;
            using (MemoryStream w = new MemoryStream())
            {
                GraphChart.RenderType = RenderType.BinaryStreaming;
                GraphChart.SaveImage(w, ChartImageFormat.Png);
                ChartArray[0] = w.ToArray();
            }
        }

        /// <summary>
        /// Saves the productive-use chart into ChartArray[0] and the excessive-use chart into
        /// ChartArray[1].
        /// </summary>
        void GenerateLifoChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            Chart[] GraphCharts = new Chart[2];

            GraphCharts = LifoGetChart(graphInfo, lPsi);

            GraphCharts[0].RenderType = RenderType.BinaryStreaming;
            using (MemoryStream w = new MemoryStream())
            {
                GraphCharts[0].SaveImage(w, ChartImageFormat.Png);
                ChartArray[0] = w.ToArray();

                using (MemoryStream wr = new MemoryStream())
                {
                    GraphCharts[1].RenderType = RenderType.BinaryStreaming;
                    GraphCharts[1].SaveImage(wr, ChartImageFormat.Png);
                    ChartArray[1] = wr.ToArray();
                }
            }
        }

        /// <summary>
        /// Builds two charts one after the other on the shared field. The first one is designed on
        /// the current BasicLinearChart. The field is cleared and remade before the second, so both
        /// array slots hold separate charts.
        /// </summary>
        Chart[] LifoGetChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            Chart[] GraphCharts = new Chart[2];
            // Type code 1 selects the productive-use rows, and the profile rows are added to the
            // same first chart.
            string[] LifoGraphData = GetLifoGraphData(graphInfo, 1, lPsi);
            string[] LifoGraphDataPerfil = GetGraficaLFOPerfil(graphInfo, lPsi);

            SetInitialGraphDesign(0, 0);
            SetLifoGraphSeries();
            SetLifoGraphPoints(LifoGraphData);

            // The profile array is empty only when there are no rows with tlf "0". If such rows
            // exist but none match a variable, the array still holds "P12", so this branch runs.
            if (LifoGraphDataPerfil.Count() > 0)
            {
                SetLifoGraphPointsPerfil(LifoGraphDataPerfil);
            }
            
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(LngElrerioHelper.txtProductiveUse);
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 15);
            BasicLinearChart.Height = 500;
            BasicLinearChart.Width = 500;
            GraphCharts[0] = BasicLinearChart;
            BasicLinearChart = null;



            //usoExcesivo

            BasicLinearChart = new Chart();

            SetInitialGraphDesign(0, 0);
            SetLifoGraphSeries();

            // Type code 2 selects the excessive-use rows, and this chart has its legend turned
            // off.
            string[] LifoGraphDataExcesivo = GetLifoGraphData(graphInfo, 2, lPsi);
            SetLifoGraphPoints(LifoGraphDataExcesivo);

            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Legends[0].Enabled = false;
            BasicLinearChart.Titles.Add(LngElrerioHelper.txtExcesiveUse);
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 15);
            BasicLinearChart.Height = 500;
            BasicLinearChart.Width = 500;
            GraphCharts[1] = BasicLinearChart;

            return GraphCharts;
        }

        /// <summary>
        /// Keeps the rows whose tlf equals the type code and joins them to the variables by numeric
        /// id. It returns "P12" followed by one "name,val" entry per match. For example, two
        /// matches give ["P12","A,3","B,5"], and no match gives ["P12"].
        /// </summary>
        string[] GetLifoGraphData(ReportPsiGraphInfo[] graphInfo, int idTipoCalculo, VarPsiDecript[] lPsi)
        {


            // int.Parse throws when ivp is not an integer, and that stops the whole chart.
            var items = from data in graphInfo.Where(p => p.tlf == idTipoCalculo.ToString()).Select(p => p)
                        join VPD in lPsi on int.Parse(data.ivp) equals VPD.Id
                        select new { name = VPD.Name, val = data.val };




            string[] fieldNames =
                    new string[items.ToList().Count + 1];
            // Index 0 holds the fixed "P12" entry, so each match i-1 goes into slot i.
            for (int i = 0; i < items.ToList().Count + 1; i++)
            {
                if (i == 0)
                {
                    fieldNames[i] = "P12";
                }

                else
                    fieldNames[i] = items.ToList()[i - 1].name + "," + items.ToList()[i - 1].val;
            }

            return fieldNames;
        }

        /// <summary>
        /// Works like GetLifoGraphData for rows with tlf "0", and each entry also carries clv as
        /// "name,val,clv". Unlike that method, it returns an empty array when there are no such
        /// rows.
        /// </summary>
        string[] GetGraficaLFOPerfil(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            var arrData = graphInfo.Where(p => p.tlf == "0").Select(p => p).ToArray();

            if (arrData.Count() > 0)
            {
                var items = from data in arrData
                            join VPD in lPsi on int.Parse(data.ivp) equals VPD.Id
                            select new { name = VPD.Name, val = data.val, clv = data.clv };

                string[] fieldNames =
                        new string[items.ToList().Count + 1];
                for (int i = 0; i < items.ToList().Count + 1; i++)
                {
                    if (i == 0)
                    {
                        fieldNames[i] = "P12";
                    }

                    else
                        fieldNames[i] = items.ToList()[i - 1].name + "," + items.ToList()[i - 1].val + "," + items.ToList()[i - 1].clv;
                }

                return fieldNames;
            }


            return new string[] { };

        }

        /// <summary>
        /// Builds a horizontal bar chart with the series Persona, Perfíl and Clave and saves it
        /// into ChartArray[0]. Points and range labels are added only for the CompetenciesREM978
        /// report code; other codes get styling and legends only.
        /// </summary>
        void GenerateBarChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges)
        {

            var varPsiSingleDescr = new Dictionary<string, string>();
            varPsiSingleDescr = objModel.GetChartDataVariables(lPsi);
            BasicLinearChart = new Chart();
            BasicLinearChart.ChartAreas.Add("ChartArea1");
            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;
            // This runs after ChartArea1 is added, so the design step finds the area it styles.
            SetInitialGraphDesign(6, DtGraphValues.Count());
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9);
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            // The X axis is fixed to 0 through 1, and it holds the single custom category label
            // added below.
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;

            BasicLinearChart.Series.Add("Persona");
            BasicLinearChart.Series[0].MarkerStyle = System.Web.UI.DataVisualization.Charting.MarkerStyle.None;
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
            BasicLinearChart.Series[1].LabelFormat = "0.##";

            BasicLinearChart.Series.Add("Clave");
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

            // Perfíl is drawn wider than Persona so the two bars stay apart where they overlap.
            BasicLinearChart.Series[1]["PointWidth"] = "0.7";
            BasicLinearChart.Series[0]["PointWidth"] = "0.4";

            if (Code == ReportsType.CompetenciesREM978.ToString())
            {
                //CompetenciesREM978
                for (int m = 0; m < DtGraphValues.Count(); m++)
                {
                    if(DtGraphValues[m].pvpe !="0")
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues[m].pvpe) -0.3, float.Parse(DtGraphValues[m].rgo));

                    if (DtGraphValues[m].pvp != "0")
                        BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues[m].pvp) - 0.4, float.Parse(DtGraphValues[m].rgo));


                    if (DtGraphValues[m].pcl != "0")
                        BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues[m].pcl), float.Parse(DtGraphValues[m].rgo));
                }


                // Adds one label per range on the Y axis, each half a unit on either side of its
                // index. For example, ii = 1 spans 0.5 to 1.5 with the value of column "R1". Each
                // column R1 through RN must appear exactly once in dtRanges, or the lookup throws.
                for (int ii = 1; ii < dtRanges.Count() + 1; ii++)
                {
                    string Label = dtRanges.SingleOrDefault(p => p.Column == "R" + ii.ToString()).Value;
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add((ii - 1) + .5, (ii - 1) + 1.5, Label);
                }

                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0, 1, "Capacidad Intelectual");
            }

            // Removes any legends left from the design step, then adds two legends docked at the
            // bottom.
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add("Perfíl");
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;

            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[1].BackColor = Color.RoyalBlue;
            BasicLinearChart.Legends[1].Enabled = true;
            // The first legend gets a text-only entry with the time from RavenGetTime divided by
            // 60 plus " min.". In the "##.##" format every digit is optional, so a zero value
            // prints as an empty string.
            BasicLinearChart.Legends[0].CustomItems.Add(Color.Transparent, LngElrerioHelper.ApplicationTimeSg + ((objBC.RavenGetTime(ExamID)) / 60).ToString("##.##") + " min.");
            BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;

            using (MemoryStream w = new MemoryStream())
            {
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(w, ChartImageFormat.Png);
                ChartArray[0] = w.ToArray();
            }

        }
        /// <summary>
        /// Builds the chart with LinearGetChart and saves it as PNG into ChartArray[0].
        /// </summary>
        void GenerateChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            Chart GraphChart = LinearGetChart(DtGraphValues, lPsi, ranges);
            using (MemoryStream w = new MemoryStream())
            {
                GraphChart.RenderType = RenderType.BinaryStreaming;
                GraphChart.SaveImage(w, ChartImageFormat.Png);
                ChartArray[0] = w.ToArray();
            }
        }
        #endregion [ GENERATE CHART ]
    }
}
