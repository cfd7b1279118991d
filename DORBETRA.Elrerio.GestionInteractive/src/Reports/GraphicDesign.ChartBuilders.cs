/*
 * Builds the report charts for several test types from data returned by objBC, and renders them to
 * PNG bytes in ChartArray. Every helper (SetInitialGraphDesign, the series setters, the point and
 * label setters) works on the shared BasicLinearChart field. A method that makes several charts
 * therefore fills one, keeps its reference in a local array, then points BasicLinearChart at a new
 * Chart before building the next. Code picks which data, series and labels apply, and
 * GenerateChart or GenerateLifoChart turn the finished charts into images.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using System.Data;
using System.IO;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign 
    {
        #region Methods
        /// <summary>
        /// Returns three charts when Code is IPM (basic, supplementary and content scales) and
        /// otherwise one chart, leaving slots 1 and 2 of the returned array null.
        /// </summary>
        private Chart[] IPMGetChart()
        {
            this.BasicLinearChart = new Chart();
            Chart[] tmpCharts = new Chart[3];

            // The last argument says whether this is IPM; ipmGraphTables[1] and ipmGraphTables[2] are read
            // only in the IPM branch.
            DataTable[] ipmGraphTables = this.objBC.GetIPMGraphData(this.ExamID, this.PersonProcessID, Code == TestAbbrEnum.IPM.ToString());

            // The second argument is the first table's row count plus one, so a table with 10 rows
            // gives 11; the first argument is 120 for IPM and 90 otherwise.
            this.SetInitialGraphDesign(Code == TestAbbrEnum.IPM.ToString() ? 120 : 90, ipmGraphTables[0].Rows.Count + 1);
            this.SetGraphSeries();
            // The second argument is 0 here, 13 for the supplementary table and 31 for the content
            // table.
            this.SetIPMGraphPoints(ipmGraphTables[0], 0);

            if (Code == TestAbbrEnum.IPM.ToString())
            {
                SetBasicasXLabels();
                this.BasicLinearChart.Titles.Add("Escalas Básicas");
                this.BasicLinearChart.Titles[0].Font = new Font("Arial", 18);
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont= new Font(FontFamily.GenericSerif, 18);
            }
            else
            {
                SetCpXLabels();
            }
            // The array stores a reference, so the "K" series and its points, added below, still
            // end up on this first chart.
            tmpCharts[0] = BasicLinearChart;

            // The new series is read back as Series[3], which is the "K" series only when exactly
            // three series already exist on the chart.
            this.BasicLinearChart.Series.Add("K");
            this.BasicLinearChart.Series[3].ChartType = SeriesChartType.Line;
            this.BasicLinearChart.Series[3].Color = Color.Gray;
            this.BasicLinearChart.Series[3].BorderColor = Color.Gray;
            this.BasicLinearChart.Series[3].BorderWidth = Code == TestAbbrEnum.IPM.ToString() ? 1 : 2;
            this.BasicLinearChart.Series[3].BorderDashStyle = ChartDashStyle.Dash;
            this.BasicLinearChart.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;
            this.BasicLinearChart.Series[3].IsVisibleInLegend = false;
            this.BasicLinearChart.Series[3].Points.Clear();

            int TotalEscalasbasicas = Code == TestAbbrEnum.IPM.ToString() ? 120 : 19;
            // For IPM this adds 120 points at X = 3 with Y from 0 to 119, a vertical dashed line.
            // Otherwise it adds 19 points at Y = 50 with X from 0 to 18, a horizontal line.
            for (int i = 0; i < TotalEscalasbasicas; i++)
            {
                if (Code == TestAbbrEnum.IPM.ToString())
                {
                    this.BasicLinearChart.Series[3].Points.AddXY(3, i);
                }
                else
                {
                    this.BasicLinearChart.Series[3].Points.AddXY(i, 50);
                }
            }

            if (Code == TestAbbrEnum.IPM.ToString())
            {
                // A fresh Chart is needed because the helpers below write to BasicLinearChart; the
                // first chart stays reachable through tmpCharts[0].
                this.BasicLinearChart = null;
                this.BasicLinearChart = new Chart();
                this.SetInitialGraphDesign(120, ipmGraphTables[1].Rows.Count + 1);
                // Sets the X maximum to the supplementary table's row count plus one, the same
                // value passed to SetInitialGraphDesign.
                this.BasicLinearChart.ChartAreas[0].AxisX.Maximum = ipmGraphTables[1].Rows.Count + 1;
                this.SetGraphSeries();
                this.SetIPMGraphPoints(ipmGraphTables[1], 13);
                SetSuplementariasXLabels();

                this.BasicLinearChart.Titles.Clear();
                this.BasicLinearChart.Titles.Add("Escalas Suplementarias");
                this.BasicLinearChart.Titles[0].Font = new Font("Arial", 18);
                // Stored before the Y axis is styled; because this is the same object, the axis
                // settings that follow still apply to tmpCharts[1].
                tmpCharts[1] = BasicLinearChart;

                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                // This one Font instance is used for the Y-axis title of both the supplementary
                // and the content chart.
                Font axisYTitleFont = new Font(FontFamily.GenericSerif, 18);
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont = axisYTitleFont;

                this.BasicLinearChart = null;
                this.BasicLinearChart = new Chart();
                this.SetInitialGraphDesign(120, ipmGraphTables[2].Rows.Count + 1);
                this.BasicLinearChart.ChartAreas[0].AxisX.Maximum = ipmGraphTables[2].Rows.Count + 1;
                this.SetGraphSeries();
                this.SetIPMGraphPoints(ipmGraphTables[2], 31);
                SetContenidoXLabels();                

                this.BasicLinearChart.Titles.Clear();
                this.BasicLinearChart.Titles.Add("Escalas de Contenido");
                this.BasicLinearChart.Titles[0].Font = new Font("Arial", 18);

                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont = axisYTitleFont;

                tmpCharts[2] = BasicLinearChart;
            }
          

            return tmpCharts;
        }
        /// <summary>
        /// Builds three charts from one CLE data table, reading it through SetCLEGraphPoints with
        /// selectors 3, 1 and 2 for the "Generalmente es:", "Motivaciones:" and "Bajo Presión:"
        /// charts.
        /// </summary>
        private Chart[] CLEGetChart()
        {
            Chart[] tmpCharts = new Chart[3];

            DataTable tmpEscalas = this.objBC.GetCLEGraphData(this.ExamID, this.PersonProcessID);
            // Every CLE chart passes 0, 0, unlike the IPM and linear charts, which pass sizes
            // derived from their data.
            this.SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            SetCleXLabels();

            SetCLEYLabels(tmpEscalas);

            SetCLEGraphSeries();
            SetCLEGraphPoints(tmpEscalas, 3);
            // Clearing first makes the new title land at index 0, so the Font set through
            // Titles[0] styles that title.
            this.BasicLinearChart.Titles.Clear();
            this.BasicLinearChart.Titles.Add("Generalmente es:");               
            this.BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);
            tmpCharts[0] = BasicLinearChart;            

            this.BasicLinearChart = null;
            // A fresh Chart keeps the second chart's series and title apart from the first, which
            // tmpCharts[0] still holds.
            this.BasicLinearChart = new Chart();
            this.SetInitialGraphDesign(0, 0);        
            SetCLEGraphSeries();
            SetCleXLabels();

            SetCLEYLabels(tmpEscalas);

            SetCLEGraphPoints(tmpEscalas, 1);
            this.BasicLinearChart.Titles.Clear();
            this.BasicLinearChart.Titles.Add("Motivaciones:");
            this.BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);
            tmpCharts[1] = BasicLinearChart;

            this.BasicLinearChart = null;
            this.BasicLinearChart = new Chart();
            this.SetInitialGraphDesign(0, 0);
            SetCLEGraphSeries();
            SetCleXLabels();

            SetCLEYLabels(tmpEscalas);

            SetCLEGraphPoints(tmpEscalas, 2);
            this.BasicLinearChart.Titles.Clear();
            this.BasicLinearChart.Titles.Add("Bajo Presión:");
            this.BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);
            tmpCharts[2] = BasicLinearChart;

            return tmpCharts;
        }
        /// <summary>
        /// Builds two 500×500 charts, "Uso Productivo" and "Uso Excesivo", from GetLifoGraphData
        /// called with 1 and then 2 as its last argument.
        /// </summary>
        private Chart[] LifoGetChart()
        {
            Chart[] tmpCharts = new Chart[2];
            string[] tmpEscalas = this.objBC.GetLifoGraphData(this.PersonProcessID, this.ExamID, 1);
            string[] strPerfil = this.objBC.GetLifoGraphDataPerfil(this.PersonProcessID, this.ExamID);
            //L
            this.SetInitialGraphDesign(0, 0);
            this.SetLifoGraphSeries();
            this.SetLifoGraphPoints(tmpEscalas);
            // The profile points are added only to the first chart, and only when
            // GetLifoGraphDataPerfil returned at least one entry.
            if (strPerfil.Count() > 0)
            {
                this.SetLifoGraphPointsPerfil(strPerfil);
            }

            
            
            this.BasicLinearChart.Titles.Clear();     
            this.BasicLinearChart.Titles.Add("Uso Productivo");
            this.BasicLinearChart.Titles[0].Font = new Font("Tahoma", 15);
            // Both Lifo charts are given a fixed size of 500 by 500 after their design is set up.
            this.BasicLinearChart.Height = 500;
            this.BasicLinearChart.Width = 500;
            tmpCharts[0] = BasicLinearChart;
            
            //R
            this.BasicLinearChart = null;
            this.BasicLinearChart = new Chart();
            this.SetInitialGraphDesign(0, 0);
            this.SetLifoGraphSeries();
            // The second dataset is fetched only after the new chart is set up, with 2 as the last
            // argument instead of 1.
            string[] tmpEscalasR = this.objBC.GetLifoGraphData(this.PersonProcessID, this.ExamID, 2);
            this.SetLifoGraphPoints(tmpEscalasR);
            
            this.BasicLinearChart.Titles.Clear();
            // Only the second chart hides its legend; this relies on an earlier setup call having
            // added at least one legend.
            this.BasicLinearChart.Legends[0].Enabled = false;
            this.BasicLinearChart.Titles.Add("Uso Excesivo");
            this.BasicLinearChart.Titles[0].Font = new Font("Tahoma", 15);
            this.BasicLinearChart.Height = 500;
            this.BasicLinearChart.Width=500;
            tmpCharts[1] = BasicLinearChart;
            return tmpCharts;
        }
        /// <summary>
        /// Builds the single linear chart. Code chooses the scale data, the Y-axis variables and
        /// the X ranges, then the matching point and label setters.
        /// </summary>
        private Chart LinearGetChart()
        {
            this.BasicLinearChart = new Chart();

            DataTable tmpEscalas = new DataTable();
            DataTable tmpVariables = new DataTable();
            DataTable tmpRanges;

            List<int> _lstBase = new List<int>();

            // MSDT and COMPI use their own data sources; vDORBETRA and every other code call
            // GetLinearGraphData with the same arguments.
            if (this.Code == TestAbbrEnum.MSDT.ToString())
            {
                tmpEscalas = this.objBC.GetLinearGraphDataVPSW(this.LanguageID, this.ExamID, this.PersonProcessID);
            }
            else if (this.Code == "COMPI")
            {
                tmpEscalas = this.objBC.GetCompetencesGraphData(this.LanguageID, this.PersonProcessID);
            }
            else if (this.Code == TestAbbrEnum.vDORBETRA.ToString())
            {
                tmpEscalas = this.objBC.GetLinearGraphData(this.LanguageID, this.ExamID, this.PersonProcessID);
            }
            else
            {
                tmpEscalas = this.objBC.GetLinearGraphData(this.LanguageID, this.ExamID, this.PersonProcessID);
            }
            // The base list from GetBasicComp is passed to the point setters of every branch
            // except MSDT.
            _lstBase = this.objBC.GetBasicComp(this.PersonProcessID);



            // MALLORTEST5 takes its variables from GetChartAllportVariables, and COMPI takes them
            // from GetCompetencesChartVariables together with strKey.
            if (this.Code == TestAbbrEnum.MALLORTEST5.ToString())
            {
                tmpVariables = this.objBC.GetChartAllportVariables(this.LanguageID, this.ExamID);
            }
            else if (this.Code == "COMPI")
            {
                tmpVariables = this.objBC.GetCompetencesChartVariables(this.LanguageID, this.PersonProcessID, strKey);
                
            }
            else if (this.Code == TestAbbrEnum.vDORBETRA.ToString())
            {
                tmpVariables = this.objBC.GetChartVariables(this.LanguageID, this.ExamID);

            }
            else
            {
                tmpVariables = this.objBC.GetChartVariables(this.LanguageID, this.ExamID);
                
            }

            if (this.Code == "COMPI")
            {
                tmpRanges = this.objBC.GetCompetenceChartRanges();
            }
            else
            {
                tmpRanges = this.objBC.GetChartRanges(this.LanguageID, this.ExamID);
            }            

            // For COMPI the first argument is the "ID" of the first variables row plus one, so an
            // ID of 12 gives 13. This needs at least one row and an integer ID, or int.Parse
            // throws. Other codes pass the variables' column count, and every code passes the
            // ranges' column count.
            this.SetInitialGraphDesign(this.Code == "COMPI" ? int.Parse(tmpVariables.Rows[0]["ID"].ToString()) + 1 : tmpVariables.Columns.Count, tmpRanges.Columns.Count);
            this.SetGraphSeries();

            // MSDT sets both its points and its X labels through the Valores setters.
            // TableroCompetencias and the rest label X from tmpRanges.
            if (this.Code == TestAbbrEnum.MSDT.ToString())
            {
                this.SetValoresGraphPoints(tmpEscalas);
                this.SetValoresXLabels();
            }
            else if (this.Code == TestAbbrEnum.TableroCompetencias.ToString())
            {
                this.SetLinearGraphPointsCP(tmpEscalas, _lstBase);
                this.SetXLabels(tmpRanges);
            }
            else
            {
                this.SetLinearGraphPoints(tmpEscalas, _lstBase);
                this.SetXLabels(tmpRanges);
            }

            // Every branch takes its Y labels from the variables table.
            this.SetYLabels(tmpVariables);

            return BasicLinearChart;
        }
        /// <summary>
        /// Set the design of the competences chart
        /// </summary>
        private void SetCompetencesDesign()
        {
            // With Interval 5 and StripWidth 1, this shades a one-unit band every five units along
            // the X axis, such as 0–1, 5–6 and 10–11.
            StripLine stripline1 = new StripLine();
            stripline1.BackColor = Color.WhiteSmoke;
            stripline1.BorderWidth = 1;
            stripline1.Interval = 5;
            stripline1.StripWidth = 1;

            this.BasicLinearChart.ChartAreas[0].AxisX.StripLines.Add(stripline1);
        }
        /// <summary>
        /// Renders the linear chart as PNG bytes into ChartArray[0], which needs at least one slot.
        /// </summary>
        private void GenerateChart()
        {
            Chart tmpChart = this.LinearGetChart();
            if (Code == "COMPI")
            {
                // This works on this.BasicLinearChart, which is the same object LinearGetChart
                // returned as tmpChart, so the strip line is in the saved image; it has to run
                // before SaveImage.
                SetCompetencesDesign();
            }





            using (MemoryStream ms = new MemoryStream())
            {
                tmpChart.RenderType = RenderType.BinaryStreaming;
                tmpChart.SaveImage(ms, ChartImageFormat.Png); // png
                this.ChartArray[0] = ms.ToArray();
            }
        }
        private void GenerateLifoChart()
        {

            Chart[] tmpCht = new Chart[2];
            // The two-element array made on the line above is replaced by the array LifoGetChart
            // returns.
            tmpCht = this.LifoGetChart();
            tmpCht[0].RenderType = RenderType.BinaryStreaming;
            using (MemoryStream ms = new MemoryStream())
            {
                tmpCht[0].SaveImage(ms, ChartImageFormat.Png); // png
                // ChartArray must have at least two slots, because the "Uso Excesivo" chart is
                // written to index 1.
                ChartArray[0] = ms.ToArray();

                using (MemoryStream ms1 = new MemoryStream())
                {
                    tmpCht[1].RenderType = RenderType.BinaryStreaming;
                    tmpCht[1].SaveImage(ms1, ChartImageFormat.Png); // png
                    ChartArray[1] = ms1.ToArray();
                }
            }
        }
        /// <summary>
        /// Set the person and profile graph series
        /// </summary>
        private void SetPPVGraphSeries()
        {
            // Series are reached by position, so this expects the chart to have no series on
            // entry: Persona becomes 0, Perfil 1 and Clave 2.
            this.BasicLinearChart.Series.Add("Persona");
            this.BasicLinearChart.Series[0].ChartArea = "ChartArea1";
            this.BasicLinearChart.Series[0].ChartType = SeriesChartType.Line;
            this.BasicLinearChart.Series[0].Color = Color.Blue;
            this.BasicLinearChart.Series[0].BorderColor = System.Drawing.ColorTranslator.FromHtml("#003C00");
            this.BasicLinearChart.Series[0].BorderWidth = 2;
            this.BasicLinearChart.Series[0].IsValueShownAsLabel = false;
            this.BasicLinearChart.Series[0].LabelFormat = "0";
            // Empty points are drawn transparent, so missing values leave gaps instead of visible
            // markers.
            this.BasicLinearChart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            this.BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            this.BasicLinearChart.Series[0].IsVisibleInLegend = true;


            this.BasicLinearChart.Series.Add("Perfil");
            this.BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.None;
            this.BasicLinearChart.Series[1].BorderWidth = 2;
            this.BasicLinearChart.Series[1].ChartArea = "ChartArea1";
            this.BasicLinearChart.Series[1].Color = Color.Red;
            this.BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
            this.BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
            this.BasicLinearChart.Series[1].LegendText = "Perfil";

            // Clave shows values as diamond markers only, as a point series kept out of the
            // legend.
            this.BasicLinearChart.Series.Add("Clave");
            this.BasicLinearChart.Series[2].BorderWidth = 2;
            this.BasicLinearChart.Series[2].IsVisibleInLegend = false;
            this.BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            this.BasicLinearChart.Series[2].ChartArea = "ChartArea1";
            this.BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
            this.BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
            this.BasicLinearChart.Series[2].MarkerColor = Color.Maroon;
            this.BasicLinearChart.Series[2].MarkerSize = 8;
            this.BasicLinearChart.Series[2].ChartType = SeriesChartType.Point;
            this.BasicLinearChart.Series[2].Color = Color.Blue;
            
            // Existing legends are removed and two are added, Persona and Perfil, both white and
            // docked at the bottom.
            this.BasicLinearChart.Legends.Clear();
            this.BasicLinearChart.Legends.Add("Persona");
            this.BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            this.BasicLinearChart.Legends[0].BackColor = Color.White;
            this.BasicLinearChart.Legends[0].Enabled = true;
            this.BasicLinearChart.Legends.Add("Perfil");
            this.BasicLinearChart.Series[1].IsVisibleInLegend = true;
            this.BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            this.BasicLinearChart.Legends[1].Enabled = true;
            this.BasicLinearChart.Legends[1].BackColor = Color.White;
        }
        #endregion
    }
}
