/*
 * Builds the report charts from rows of graph values and renders each one as PNG bytes into
 * ChartArray. Each Generate method calls a builder that assembles a chart in the shared
 * BasicLinearChart field and then streams the result to slot 0, or to slots 0 and 1 when two
 * charts are built. The builders pick rows and layouts by the report Code: a horizontal bar layout
 * for P9, separate point and label routines for P4 and P14, and different variable sources for P8
 * and P13. Because every builder works through that one field, the order of calls into it decides
 * which chart each step changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using System.Drawing;
using Model.Clases;
using DORBETRA.Olympus.Application;
using DORBETRA.Elrerio.Model;
using System.IO;
using DORBETRA.Olympus.Presenters.Reports;

namespace ZalviTor.Reportes
{
    public partial class GraphicDesign
    {
        //generacion de la grafica de barras
        private void GenerateBarChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges)
        {
            Dictionary<string, string> _Variables = new Dictionary<string, string>();
            _Variables = objModel.GetChartDataVariables(lPsi);
            // Starts a new chart in the shared field. ChartArea1 is added before
            // SetInitialGraphDesign runs, so the area already exists when that call receives 6 and
            // the row count.
            BasicLinearChart = new Chart();

            BasicLinearChart.ChartAreas.Add("ChartArea1");
            BasicLinearChart.ChartAreas[0].BorderColor = System.Drawing.Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = System.Drawing.Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = System.Drawing.Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;

            SetInitialGraphDesign(6, DtGraphValues.Count());

            //Configurar Eje X
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9);
            // The X axis spans 0 to 1 to hold a single category. The P9 points below are shifted
            // into this span, and the custom label added at the end covers the whole span.
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;

            //Alimentar Series
            BasicLinearChart.Series.Add("Persona");
            BasicLinearChart.Series[0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Series[0].BorderWidth = 2;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].Color = System.Drawing.Color.RoyalBlue;
            BasicLinearChart.Series[0].BorderColor = System.Drawing.Color.RoyalBlue;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].LabelAngle = 0;
            BasicLinearChart.Series[0].IsValueShownAsLabel = true;
            BasicLinearChart.Series[0].LabelFormat = "0.##";

            BasicLinearChart.Series.Add("Perfíl");
            BasicLinearChart.Series[1].Color = System.Drawing.Color.Red;
            BasicLinearChart.Series[1].BorderColor = System.Drawing.Color.Red;
            BasicLinearChart.Series[1].BorderWidth = 4;
            BasicLinearChart.Series[1].IsValueShownAsLabel = true;
            BasicLinearChart.Series[1].LabelFormat = "0";
            BasicLinearChart.Series[1].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[1].IsVisibleInLegend = true;
            BasicLinearChart.Series[1].LabelFormat = "0.##";

            BasicLinearChart.Series.Add("Clave");
            // Clave draws transparent bars with purple diamond markers and no label or legend
            // entry, so only the marker shows at its value.
            BasicLinearChart.Series[2].Color = System.Drawing.Color.Transparent;
            BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
            BasicLinearChart.Series[2].MarkerColor = System.Drawing.Color.Purple;
            BasicLinearChart.Series[2].MarkerSize = 10;
            BasicLinearChart.Series[2].BorderColor = System.Drawing.Color.Black;
            BasicLinearChart.Series[2].BorderWidth = 0;
            BasicLinearChart.Series[2].IsValueShownAsLabel = false;
            BasicLinearChart.Series[2].IsVisibleInLegend = false;

            BasicLinearChart.Series[2].EmptyPointStyle.Color = Color.Transparent;
            // With the Bar type this chart library draws the X axis vertically and the Y axis
            // horizontally, so rgo values run across the chart.
            BasicLinearChart.Series[0].ChartType = SeriesChartType.Bar;
            BasicLinearChart.Series[1].ChartType = SeriesChartType.Bar;
            BasicLinearChart.Series[2].ChartType = SeriesChartType.Bar;

            //Ancho de la barra
            BasicLinearChart.Series[1]["PointWidth"] = "0.7";
            BasicLinearChart.Series[0]["PointWidth"] = "0.4";

            //Alimentar Grafica 
            if (Code == ReportsType.P9.ToString())
            {
                //Grafica de barras P9
                for (int i = 0; i < DtGraphValues.Count(); i++)
                {
                    // A field equal to the string "0" adds no point. X is the field shifted down,
                    // so pvpe "1" gives 0.7, pvp "1" gives 0.6 and pcl "1" stays at 1. Y is rgo,
                    // the position matched by the range labels below. float.Parse throws on text
                    // that is not a number.
                    if (DtGraphValues[i].pvpe != "0") BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues[i].pvpe) - 0.3, float.Parse(DtGraphValues[i].rgo));
                    if (DtGraphValues[i].pvp != "0") BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues[i].pvp) - 0.4, float.Parse(DtGraphValues[i].rgo));
                    if (DtGraphValues[i].pcl != "0") BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues[i].pcl), float.Parse(DtGraphValues[i].rgo));
                }

                //Asignar Los rangos para Y (Ocupaciones)
                for (int i = 1; i < dtRanges.Count() + 1; i++)
                {
                    string rangeLabel = dtRanges.SingleOrDefault(r => r.Id == i).Value;
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i - 1 + 0.5, i - 1 + 1.5, rangeLabel);
                }

                //Asingar X "Capacidad Intelectual" 
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0, 1, "Capacidad Intelectual");
            }

            //Configuracion de las leyendas
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add("Perfíl");
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = System.Drawing.Color.White;
            BasicLinearChart.Legends[0].Enabled = true;

            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[1].BackColor = System.Drawing.Color.RoyalBlue;
            BasicLinearChart.Legends[1].Enabled = true;



            // Adds a markerless text item showing the exam time divided by 60 and formatted as
            // "##.##". A value of 150 shows "Tiempo de Apl.:2.5 min.". The item is CustomItems[0]
            // because the legend was created just above and has no items yet.
            BasicLinearChart.Legends[0].CustomItems.Add(System.Drawing.Color.Transparent, "Tiempo de Apl.:" + (((float)objBC.RavenGetTime(ExamID)) / 60).ToString("##.##") + " min.");
            BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;

            // Renders the finished chart as PNG into slot 0 of ChartArray, replacing whatever that
            // slot held. The finally block disposes the stream even when rendering throws.
            MemoryStream stream = new MemoryStream();
            try
            {
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(stream, ChartImageFormat.Png);
                ChartArray[0] = stream.ToArray();
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
        }//fin Generacion Grafica de Barras

        //generacion de la grafica LIFO

        private void GenerateLifoChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            Chart[] chart = new Chart[2];

            // LifoGetChart returns two charts, and the second is written to slot 1, so ChartArray
            // must have at least two slots.
            chart = LifoGetChart(graphInfo, lPsi);

            chart[0].RenderType = RenderType.BinaryStreaming;
            using (MemoryStream ms = new MemoryStream())
            {
                chart[0].SaveImage(ms, ChartImageFormat.Png);
                ChartArray[0] = ms.ToArray();
                using (MemoryStream ms2 = new MemoryStream())
                {
                    chart[1].RenderType = RenderType.BinaryStreaming;
                    chart[1].SaveImage(ms2, ChartImageFormat.Png);
                    ChartArray[1] = ms2.ToArray();
                }
            }
        }

        //generacion de la grafica PPV
        private void GeneratePPVChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            Chart chart = new Chart();
            // LinearPPVChart returns the chart it left in BasicLinearChart, and that chart is the
            // one rendered into slot 0.
            chart = LinearPPVChart(graphInfo, lPsi, ranges);

            chart.RenderType = RenderType.BinaryStreaming;
            using (MemoryStream ms = new MemoryStream())
            {
                chart.RenderType = RenderType.BinaryStreaming;
                chart.SaveImage(ms, ChartImageFormat.Png);
                ChartArray[0] = ms.ToArray();
            }
        }

        private void GenerateChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            // LinearGetChart returns the chart it built in BasicLinearChart. Its PNG replaces slot
            // 0 of ChartArray.
            Chart chart = LinearGetChart(DtGraphValues, lPsi, ranges);

            using (MemoryStream ms = new MemoryStream())
            {
                chart.RenderType = RenderType.BinaryStreaming;
                chart.SaveImage(ms, ChartImageFormat.Png);
                ChartArray[0] = ms.ToArray();
            }
        }

        /// <summary>
        /// Builds two charts in turn through the shared field. The first, Uso Productivo, uses LFO
        /// rows with tlf 1 plus any profile points. The second, Uso Excesivo, uses rows with tlf 2,
        /// has no profile points and hides legend 0.
        /// </summary>
        private Chart[] LifoGetChart(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            Chart[] chart = new Chart[2];

            string[] encabezado = GetLifoGraphData(graphInfo, 1, lPsi);//Uso Productivo
            string[] PerfilGroup = GetGraficaLFOPerfil(graphInfo, lPsi);//Clave Perfil
            // The first chart is built on whatever chart the field already holds, with zero
            // variables and zero ranges passed to the design.
            SetInitialGraphDesign(0, 0);

            SetLifoGraphSeries();
            SetLifoGraphPoints(encabezado);
            // Profile points are added only when at least one row has tlf equal to "0". Otherwise
            // GetGraficaLFOPerfil returns an empty array.
            if (PerfilGroup.Count() > 0) SetLifoGraphPointsPerfil(PerfilGroup);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add("Uso Productivo");
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 15);
            BasicLinearChart.Height = new Unit(500);
            BasicLinearChart.Width = new Unit(500);
            chart[0] = BasicLinearChart;
            // The field gets a new Chart before the second build. Without this, the second set of
            // series and points would go into chart[0]. After return the field refers to chart[1].
            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);
            SetLifoGraphSeries();
            string[] excessUse = GetLifoGraphData(graphInfo, 2, lPsi);//Uso Excesivo
            SetLifoGraphPoints(excessUse);
            BasicLinearChart.Titles.Clear();
            // Legend 0 must already exist at this point, or the index throws.
            BasicLinearChart.Legends[0].Enabled = false;

            BasicLinearChart.Titles.Add("Uso Excesivo");
            BasicLinearChart.Titles[0].Font = new System.Drawing.Font("Tahoma", 15);
            BasicLinearChart.Height = new Unit(500);
            BasicLinearChart.Width = new Unit(500);
            chart[1] = BasicLinearChart;

            return chart;
        }

        /// <summary>
        /// Returns "P12" followed by one "name,val" string per LFO row whose tlf parses to
        /// idTipoCalculo and whose ivp matches a variable Id, in row order. For example, matching
        /// rows for variables A and B with values 3 and 5 give {"P12","A,3","B,5"}. Rows with no
        /// matching Id are dropped, and a duplicated Id in lPsi repeats the row.
        /// </summary>
        private string[] GetLifoGraphData(ReportPsiGraphInfo[] graphInfo, int idTipoCalculo, VarPsiDecript[] lPsi)
        {
            // Because && stops at the first false test, tlf is parsed only for rows whose abv is
            // LFO. A non-numeric tlf on such a row throws FormatException, as does a non-numeric
            // ivp in the join.
            ReportPsiGraphInfo[] graphLifo = graphInfo.Where(p => p.abv == "LFO" && int.Parse(p.tlf) == idTipoCalculo).Select(p => p).ToArray();
            var graph = (from VP in graphLifo
                         join lP in lPsi on int.Parse(VP.ivp) equals lP.Id
                         select new { name = lP.Name, val = VP.val }).ToList();

            string[] grfLifo;
            // The array has one slot more than the joined rows, for the header at index 0, so
            // entry i holds row i-1.
            grfLifo = new string[graph.Count() + 1];
            for (int i = 0; i < graph.ToList().Count + 1; i++)
            {
                if (i == 0)
                {
                    grfLifo[i] = "P12";
                }
                else
                {
                    grfLifo[i] = graph[i - 1].name + "," + graph[i - 1].val;
                }
            }
            return grfLifo;

        }

        /// <summary>
        /// Selects rows whose tlf is exactly "0", whatever their abv, and formats each as
        /// "name,val,clv" after a "P12" header. An empty array comes back only when no row has tlf
        /// "0". If such rows exist but none joins to a variable, the result is just {"P12"}, which
        /// still passes the caller's Count check.
        /// </summary>
        private string[] GetGraficaLFOPerfil(ReportPsiGraphInfo[] graphInfo, VarPsiDecript[] lPsi)
        {
            ReportPsiGraphInfo[] graphLifoPerfil = graphInfo.Where(p => p.tlf == "0").Select(p => p).ToArray();
            if (graphLifoPerfil.Count() > 0)
            {
                var graph = (from VP in graphLifoPerfil
                             join lP in lPsi on int.Parse(VP.ivp) equals lP.Id
                             select new { name = lP.Name, val = VP.val, clv = VP.clv }).ToList();

                string[] grfLifo;
                grfLifo = new string[graph.Count() + 1];
                for (int i = 0; i < graph.ToList().Count + 1; i++)
                {
                    if (i == 0)
                    {
                        grfLifo[i] = "P12";
                    }
                    else
                    {
                        grfLifo[i] = graph[i - 1].name + "," + graph[i - 1].val + "," + graph[i - 1].clv;
                    }
                }
                return grfLifo;
            }
            else
            {
                return new string[] { };
            }
        }

        //generacion de la grafica PPV
        private Chart LinearPPVChart(ReportPsiGraphInfo[] DtGraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges)
        {
            // Replaces the shared chart and sizes its design from the variable and range counts.
            // Series are added before points because SetLinearPPVPoints writes to series 0 to 2 by
            // index. X labels come from the ranges and Y labels from the variables.
            BasicLinearChart = new Chart();
            //Obtenemos Numero de variables brutas
            Dictionary<string, string> _Variables = new Dictionary<string, string>();
            _Variables = objModel.GetChartDataVariables(lPsi);

            //Asignamos el diseño a la grafica
            SetPPVGraphDesign(_Variables.Count, dtRanges.Count);

            //Asignar series a la grafica
            SetPPVGraphSeries();

            //Asignar puntos en la grafica
            SetLinearPPVPoints(DtGraphValues);

            //Definir etiquetas en X de la grafica
            SetXLabels(dtRanges);

            //Definir etiquetas en Y de la grafica
            SetYLabels(_Variables);

            return BasicLinearChart;
        }//fin Generacion Grafica PPV
        private void SetLinearPPVPoints(ReportPsiGraphInfo[] DtGraphValues)
        {
            // X is rgo, with an empty rgo read as 0, and the Y value is the field string as given.
            // A field that is empty or "0" adds no point, and pvpe also skips "11" and "12". For
            // example, rgo "4" with pvp "7" adds (4, "7") to series 1, while pvpe "11" adds
            // nothing to series 0.
            for (int i = 0; i < DtGraphValues.Count(); i++)
            {
                //PVP Estilo
                if (DtGraphValues[i].pvpe != "" && DtGraphValues[i].pvpe !="0")
                {
                    if (DtGraphValues[i].pvpe !="11" && DtGraphValues[i].pvpe != "12" )
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pvpe);
                }
                //PVP
                if (DtGraphValues[i].pvp != "" && DtGraphValues[i].pvp != "0")
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pvp);
                //Perfil Clave
                if (DtGraphValues[i].pcl != "" && DtGraphValues[i].pcl != "0")
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pcl);
            }
        }//fin Asignacion de puntos 

        //generacion de la grafica Mostrar RPV
        private Chart LinearGetChart(ReportPsiGraphInfo[] GraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges)
        {
            BasicLinearChart = new Chart();
            ReportPsiGraphInfo[] reportRows;

            // The variable source depends on Code: P8 uses GetChartAllportVariables, P13 uses
            // GetChartDataVariables and every other code uses GetChartDataGen. The dictionary's
            // count sizes the design, and its entries become the Y labels at the end.
            Dictionary<string, string> _Variables = new Dictionary<string, string>();

            if (Code == ReportsType.P4.ToString())
                reportRows = GraphValues.Where(p => p.abv == "P4").Select(p => p).ToArray();
            else
                reportRows = GraphValues.Where(p => p.abv == Code).Select(p => p).ToArray();

            //Obtenemos Numero de variables brutas
            if (Code == ReportsType.P8.ToString())
                _Variables = objModel.GetChartAllportVariables(lPsi);
            else if (Code == ReportsType.P13.ToString())
                _Variables = objModel.GetChartDataVariables(lPsi);
            else
                _Variables = objModel.GetChartDataGen(lPsi);

            //Asignamos el diseño a la grafica
            SetInitialGraphDesign(_Variables.Count, dtRanges.Count);

            //Asignar series a la grafica
            SetGraphSeries();

            //Asignar puntos en la grafica
            if (Code == ReportsType.P4.ToString())
            {
                // P4 uses its own point and X label routines and does not use dtRanges. P14 and
                // all other codes label X from dtRanges, with P14 using a separate point routine.
                SetValoresGraphPoints(reportRows);
                SetValoresXLabels();
            }
            else if (Code == ReportsType.P14.ToString())
            {
                SetLinearGraphPointsCPMasive(reportRows);
                SetXLabels(dtRanges);
            }
            else
            {
                SetLinearGraphPoints(reportRows);
                SetXLabels(dtRanges);
            }

            //Definir etiquetas en Y de la grafica
            SetYLabels(_Variables);

            // The returned instance is also left in the field. A later builder that assigns a new
            // Chart to the field only replaces the reference and does not change this chart.
            return BasicLinearChart;
        }//fin Generacion Grafica Mostrar RPV
    }
}
