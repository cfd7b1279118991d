/*
 * Configures one web chart control for a report graphic, picking axis ranges, size and series
 * styling by the string in Code. The constructor creates the chart, a presenter used for company
 * lookups, a report model and a three-slot byte array. SetInitialGraphDesign rebuilds the single
 * chart area and its axes, and SetGraphSeries adds the series and legends. Both methods read Code,
 * and SetGraphSeries also reads PersonProcessID, so those values need to be set before either
 * runs. Both methods change the same BasicLinearChart instance.
 */
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Utility;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Web.UI.DataVisualization.Charting;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Helper.CrystalReports;
using CrystalDecisions.Shared;
using DORBETRA.Elrerio.HaspAPI;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// The one chart both setup methods change: SetInitialGraphDesign rebuilds its chart area,
        /// and SetGraphSeries appends series and rebuilds legends.
        /// </summary>
        private Chart BasicLinearChart;
        /// <summary>
        /// Report code compared by exact, case-sensitive string equality against ReportsType names
        /// and the literals "ENTC" and "COMPI" to choose a layout.
        /// </summary>
        private string _Code;
        /// <summary>
        /// Presenter queried in SetGraphSeries for the company behind PersonProcessID and for
        /// whether that company has basic competence active.
        /// </summary>
        private CrystalReportsPresenter objBC;
        private ModelReportsMasive objModel;
        int _PersonProcessID;
        int _ExamID;
        int _LanguageID;
        private int PersonProcessID
        {
            get { return _PersonProcessID; }
            set { _PersonProcessID = value; }
        }

        private int ExamID
        {
            get { return _ExamID; }
            set { _ExamID = value; }
        }

        private int LanguageID
        {
            get { return _LanguageID; }
            set { _LanguageID = value; }
        }

        private string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        /// <summary>
        /// Jagged array; the constructor allocates three outer slots, and each inner array stays
        /// null until something assigns it.
        /// </summary>
        private byte[][] ChtArray;

        private byte[][] ChartArray
        {
            get { return ChtArray; }
            set { ChtArray = value; }
        }

        /// <summary>
        /// True only when Code equals the name of IPM or CP. Those two codes share axis layout,
        /// chart size and series styling.
        /// </summary>
        private bool IsIPMOrCP
        {
            get { return (Code == ReportsType.IPM.ToString() || Code == ReportsType.CP.ToString()); }
        }

        public GraphicDesign()
        {
            objBC = new CrystalReportsPresenter();
            objModel = new ModelReportsMasive();
            BasicLinearChart = new Chart();
            ChtArray = new byte[3][];
        }
        string _strKey;

        string strKey
        {
            get { return _strKey; }
            set { _strKey = value; }
        }

        /// <summary>
        /// Clears the chart areas first, so each call leaves exactly one area, reachable both by
        /// index 0 and by the name "ChartArea1". Base styling is applied, then overridden per code.
        /// MaxYAxis and MaxXAxis are read only in the IPM/CP branch and the custom branch. IC uses
        /// fixed ranges, and ENTC keeps the base styling and the chart's default size.
        /// </summary>
        private void SetInitialGraphDesign(int MaxYAxis, int MaxXAxis)
        {
            ////DESING
            BasicLinearChart.ChartAreas.Clear();
            BasicLinearChart.BackColor = Color.White;
            BasicLinearChart.BackGradientStyle = GradientStyle.TopBottom;
            BasicLinearChart.BackHatchStyle = ChartHatchStyle.None;
            BasicLinearChart.BackSecondaryColor = Color.White;
            BasicLinearChart.BorderlineWidth = 1;
            BasicLinearChart.BorderlineDashStyle = ChartDashStyle.Solid;
            // Renders as an image tag that points to a stored image file, encoded as JPEG.
            BasicLinearChart.RenderType = RenderType.ImageTag;
            BasicLinearChart.ImageStorageMode = System.Web.UI.DataVisualization.Charting.ImageStorageMode.UseImageLocation;
            BasicLinearChart.ImageType = ChartImageType.Jpeg;
            BasicLinearChart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;

            BasicLinearChart.ChartAreas.Add("ChartArea1");
            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;

            BasicLinearChart.ChartAreas[0].AxisY.LineColor = Color.Black;
            BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;

            BasicLinearChart.ChartAreas[0].AxisX.LineColor = Color.Black;
            BasicLinearChart.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 5;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Black;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            // In the base layout the X axis shows a silver minor grid and no major grid; the
            // IPM/CP branch reverses this.
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Silver;
            if (IsIPMOrCP)
            {
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Arial", 8, FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Angle = 45;
                BasicLinearChart.ChartAreas[0].AxisY.Crossing = 0;
                // IPM starts the Y axis at 20 with major gridlines every 10, and CP starts at 0
                // with gridlines every 5. For example, IPM with MaxYAxis 80 draws gridlines at 20,
                // 30 … 80. Axis labels step by 10 for both codes.
                BasicLinearChart.ChartAreas[0].AxisY.Minimum = (ReportsType.IPM.ToString() == Code ? 20 : 0);
                BasicLinearChart.ChartAreas[0].AxisY.Maximum = MaxYAxis;
                BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = (ReportsType.IPM.ToString() == Code ? 10 : 5);
                BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisY.Interval = (ReportsType.IPM.ToString() == Code ? 10 : 10);
                BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Interval = (ReportsType.IPM.ToString() == Code ? 10 : 5);
                BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.IntervalOffset = 10;
                // The X range is capped at MaxXAxis, and the chart is fixed at 900×700 with a
                // light major grid replacing the minor grid.
                BasicLinearChart.ChartAreas[0].AxisX.Maximum = MaxXAxis;

                BasicLinearChart.Width = 900;
                BasicLinearChart.Height = 700;
                BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gainsboro;
                BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            }
            else
            {
                // IC uses fixed ranges that ignore both parameters: X from 0 to 5 with a gridline
                // at every unit, and Y from 0 to 100 with gridlines at 0, 50 and 100, on a narrow
                // 350×550 chart.
                if (Code == ReportsType.IC.ToString())
                {
                    BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
                    BasicLinearChart.ChartAreas[0].AxisX.Maximum = 5;
                    BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                    BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
                    BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
                    BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
                    BasicLinearChart.ChartAreas[0].AxisY.Maximum = 100;
                    BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                    BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = 50;
                    BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = true;
                    BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Interval = 50;

                    BasicLinearChart.Width = 350;
                    BasicLinearChart.Height = 550;
                }
                else
                {
                    // ENTC skips all custom sizing and range settings, so only the base styling
                    // applies.
                    if (Code != "ENTC")
                    {
                        ////CUSTOM
                        BasicLinearChart.Width = 600;
                        BasicLinearChart.Height = 400;
                        // ACTITUD and COMPI shift the minor X grid by 1. Other codes shift it by
                        // 0.5, which with an interval of 1 places the gridlines at 0.5, 1.5, 2.5
                        // …, between integer X positions.
                        if (Code == ReportsType.ACTITUD.ToString() || Code == "COMPI")
                        {
                            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = 1;
                        }
                        else
                        {
                            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = 0.5;

                        }
                        BasicLinearChart.ChartAreas[0].AxisY.Interval = 1;
                        BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Interval = 1;
                        // Leaves one extra unit after the last X value. For example, MaxXAxis 10
                        // gives an X axis from 0 to 11.
                        BasicLinearChart.ChartAreas[0].AxisX.Maximum = MaxXAxis + 1;
                        BasicLinearChart.ChartAreas[0].AxisY.Maximum = MaxYAxis;
                    }
                }
            }
        }
        /// <summary>
        /// Series are added in a fixed order and then addressed by index: 0 is the person, 1 the
        /// profiler, 2 the key, and 3 the basic series, which exists only when the company has
        /// basic competence active. The index access assumes the chart held no series before this
        /// call.
        /// </summary>
        private void SetGraphSeries()
        {
            BasicLinearChart.Series.Add(LngElrerioHelper.Person);
            BasicLinearChart.Series[0].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[0].Color = Color.Blue;
            BasicLinearChart.Series[0].BorderColor = ColorTranslator.FromHtml("#003C00");
            BasicLinearChart.Series[0].BorderWidth = 2;
            BasicLinearChart.Series[0].IsValueShownAsLabel = false;
            // The "0" format shows values as whole numbers; labels are shown only for IPM/CP,
            // which switch them on below.
            BasicLinearChart.Series[0].LabelFormat = "0";
            BasicLinearChart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;

            BasicLinearChart.Series.Add(LngElrerioHelper.Profiler);
            BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Series[1].BorderWidth = 2;

            BasicLinearChart.Series.Add(LngElrerioHelper.Key);
            BasicLinearChart.Series[2].BorderWidth = 2;
            BasicLinearChart.Series[2].IsVisibleInLegend = false;
            BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;

            // The company id is looked up once and reused for both ActiveBasicCompetence checks.
            // Each Series[3] access sits under that check, because otherwise index 3 would be out
            // of range.
            int intCompanyId = objBC.GetCompanyIdFromPersonProcess(PersonProcessID);
            if (objBC.ActiveBasicCompetence(intCompanyId))
            {
                BasicLinearChart.Series.Add(LngElrerioHelper.Basic);
                BasicLinearChart.Series[3].BorderWidth = 2;
                BasicLinearChart.Series[3].IsVisibleInLegend = false;
                BasicLinearChart.Series[3].EmptyPointStyle.IsValueShownAsLabel = false;
            }

            // ACTITUD, IPM and CP draw the profiler and key series as gray dashed lines. IPM and
            // CP also print the person's values as labels on their points.
            if (Code == ReportsType.ACTITUD.ToString() || IsIPMOrCP)
            {
                if (IsIPMOrCP)
                {
                    BasicLinearChart.Series[0].IsValueShownAsLabel = true;
                }

                BasicLinearChart.Series[2].ChartType = SeriesChartType.Line;
                BasicLinearChart.Series[2].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[2].Color = Color.Gray;
                BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;

                BasicLinearChart.Series[1].LabelBorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
                BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].Color = Color.Gray;
            }
            else
            {
                // All other codes draw the key as maroon diamond points, the basic series as
                // larger maroon circles, and the profiler as a red dashed line.
                if (objBC.ActiveBasicCompetence(intCompanyId))
                {
                    BasicLinearChart.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;
                    BasicLinearChart.Series[3].MarkerStyle = MarkerStyle.Circle;
                    BasicLinearChart.Series[3].MarkerColor = Color.Maroon;
                    BasicLinearChart.Series[3].MarkerSize = 9;
                    BasicLinearChart.Series[3].ChartType = SeriesChartType.Point;
                }
                BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
                BasicLinearChart.Series[2].MarkerColor = Color.Maroon;
                BasicLinearChart.Series[2].MarkerSize = 8;
                BasicLinearChart.Series[2].ChartType = SeriesChartType.Point;
                BasicLinearChart.Series[2].Color = Color.Blue;

                BasicLinearChart.Series[1].Color = Color.Red;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
                BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].LegendText = LngElrerioHelper.Profiler;
            }

            // Legends are rebuilt from scratch. The first legend is named after the person text
            // and docked at the bottom.
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add(LngElrerioHelper.Person);
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;
            BasicLinearChart.Legends[0].BorderColor = Color.Black;
            BasicLinearChart.Legends[0].BorderWidth = 2;
            BasicLinearChart.Legends[0].BorderDashStyle = ChartDashStyle.Solid;
            BasicLinearChart.Legends[0].ShadowOffset = 4;
            // A second, profiler legend is added only for codes other than ACTITUD, IPM, CP and
            // VALORES. Every other code hides series 1 from the legend. Series 2 and 3 are always
            // hidden from the legend.
            if (Code != ReportsType.ACTITUD.ToString() && !IsIPMOrCP)
            {
                if (Code != ReportsType.VALORES.ToString())
                {
                    ////PROFILER SERIE
                    BasicLinearChart.Legends.Add(LngElrerioHelper.Profiler);
                    BasicLinearChart.Series[1].IsVisibleInLegend = true;
                    BasicLinearChart.Legends[1].Docking = Docking.Bottom;
                    BasicLinearChart.Legends[1].Enabled = true;
                    BasicLinearChart.Legends[1].BackColor = Color.White;
                }
                else
                {
                    BasicLinearChart.Series[1].IsVisibleInLegend = false;
                }
            }
            else
            {
                BasicLinearChart.Series[1].IsVisibleInLegend = false;
            }
        }
    }
}
