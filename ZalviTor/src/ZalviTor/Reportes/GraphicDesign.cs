/*
 * Sets up the look and axis ranges of one reusable web chart, chosen by the report code held in
 * Code. The constructor creates the presenter, the model, the chart and a three-slot array for
 * chart images. SetInitialGraphDesign wipes the chart areas and applies shared styling. It then
 * narrows the axes and size for P7/P10, for P1, or for any other code except ENTC. Code must be
 * set before SetInitialGraphDesign runs, because every branch reads it.
 */
using MultiLanguage;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Presenters.Reports;
using DORBETRA.Elrerio.Model;
using System.Drawing;
using System.IO.Compression;
using System.Web;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace ZalviTor.Reportes
{
    public partial class GraphicDesign
    {
        Chart BasicLinearChart;

        string _Code;

        CrystalReportsPresenter objBC;
        ModelReportsMasive objModel;

        byte[][] ChtArray;

        string _strKey;

        private int PersonProcessID { set; get; }
        private int ExamID { set; get; }
        private int LanguageID { set; get; }
        private string Code { set { _Code = value; } get { return _Code; } }

        private byte[][] ChartArray { set { ChtArray = value; } get { return ChtArray; } }

        /// <summary>
        /// Compares Code with the enum names of P7 and P10; a null Code matches neither, so the
        /// result is false.
        /// </summary>
        private bool IsIPMOrCP { get { return Code == ReportsType.P7.ToString() || Code == ReportsType.P10.ToString(); } }

        private string strKey { set { _strKey = value; } get { return _strKey; } }

        public GraphicDesign()
        {
            objBC = new CrystalReportsPresenter();
            objModel = new ModelReportsMasive();
            BasicLinearChart = new Chart();
            // Allocates only the outer array: each of the three slots stays null until a chart
            // image is stored in it.
            this.ChartArray = new byte[3][];
        }

        /// <summary>
        /// Inicializa valores del grafico
        /// </summary>
        private void SetInitialGraphDesign(int MaxYAxis, int MaxXAxis)
        {
            // Clearing first lets the same chart be set up again without areas piling up, so the
            // area added below is always index 0, and ChartArea1 and ChartAreas[0] refer to the
            // same area.
            BasicLinearChart.ChartAreas.Clear();
            //INIICIALIZACION DE VALORES DEL GRAFICO

            BasicLinearChart.BackColor = Color.White;
            BasicLinearChart.BackGradientStyle = GradientStyle.TopBottom;
            BasicLinearChart.BackHatchStyle = ChartHatchStyle.None;
            BasicLinearChart.BackSecondaryColor = Color.White;
            BasicLinearChart.BorderlineWidth = 1;
            BasicLinearChart.BorderlineDashStyle = ChartDashStyle.Solid;

            // Renders as an img tag pointing at a saved image file, in JPEG, rather than streaming
            // the image inline.
            BasicLinearChart.RenderType = RenderType.ImageTag;
            BasicLinearChart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            BasicLinearChart.ImageType = ChartImageType.Jpeg;
            BasicLinearChart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;

            BasicLinearChart.ChartAreas.Add("ChartArea1");
            //CONFIGURANDO AXIS Y
            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].AxisY.LineColor = Color.Black;

            // These shared axis settings are the defaults; the branches below override some of
            // them for their report codes.
            BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;

            //CONFIGURANDO AXIS X
            BasicLinearChart.ChartAreas[0].AxisX.LineColor = Color.Black;
            BasicLinearChart.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 5;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Black;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;

            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;

            #region SETEO POR TIPO DE PROCESO
            #region IPM o CP
            // P7 and P10 are tested first, so those codes never reach the P1 or general branches
            // below.
            if (IsIPMOrCP)
            {
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Arial", 8, FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Angle = 45;
                BasicLinearChart.ChartAreas[0].AxisY.Crossing = 0;
                // P7 starts the Y axis at 20 with grid lines every 10, so with MaxYAxis 80 lines
                // fall at 20, 30 … 80; P10 starts at 0 with grid lines every 5.
                BasicLinearChart.ChartAreas[0].AxisY.Minimum = (ReportsType.P7.ToString() == Code ? 20 : 0);
                BasicLinearChart.ChartAreas[0].AxisY.Maximum = MaxYAxis;
                BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = (ReportsType.P7.ToString() == Code ? 10 : 5);
                BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisY.Interval = (ReportsType.P7.ToString() == Code ? 10 : 10);
                BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Interval = (ReportsType.P7.ToString() == Code ? 10 : 5);
                BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.IntervalOffset = 10;

                // Only this branch caps X at MaxXAxis directly; the general branch below adds one.
                BasicLinearChart.ChartAreas[0].AxisX.Maximum = MaxXAxis;
                // The largest size of the three branches, which leaves room for the 45° Arial 8
                // labels set above.
                BasicLinearChart.Width = 900;
                BasicLinearChart.Height = 700;

                BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
                BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
                // Replaces the shared minor X grid with a major one, lighter than the shared black
                // lines.
                BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            }
            #endregion
            else if (Code == ReportsType.P1.ToString())
            {
                #region P1
                // P1 ignores both parameters: fixed ranges of 0–5 on X and 0–100 on Y, with
                // gridlines at each X unit and at 0, 50 and 100 on Y.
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
                #endregion
            }
            else if (Code != "ENTC")
            {
                BasicLinearChart.Width = 600;
                BasicLinearChart.Height = 400;
                // P4 and COMPI put minor X lines on whole numbers; every other code shifts them by
                // half a unit, so lines sit between points.
                if (Code == ReportsType.P4.ToString() || Code == "COMPI")
                    BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = 1;
                else
                {
                    BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = .5;
                }
                BasicLinearChart.ChartAreas[0].AxisY.Interval = 1;
                BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Interval = 1;
                // One extra unit leaves room past the last point: with MaxXAxis 8 the axis runs
                // 0–9, and half-offset lines fall at 0.5, 1.5 … 8.5.
                BasicLinearChart.ChartAreas[0].AxisX.Maximum = MaxXAxis + 1;
                BasicLinearChart.ChartAreas[0].AxisY.Maximum = MaxYAxis;
            }
            #endregion
        }
    }
}
