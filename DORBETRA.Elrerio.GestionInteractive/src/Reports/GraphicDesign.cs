/*
 * Sets up the size, colours, axis ranges and grid lines of a server-rendered web chart, picking a
 * layout from the test code held in Code. The constructor creates the chart, two evaluation model
 * objects and a three-slot jagged byte array. SetInitialGraphDesign reads Code through IsIPMOrCP
 * and direct string comparisons, so Code must be set before it is called. It first applies a
 * common base style and then overrides ranges and sizes in one branch per test family.
 */
using System.Web;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;



using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Language;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        #region Private Properties

        private int PersonProcessID
        {
            get
            {
                return _PersonProcessID;
            }
            set
            {
                _PersonProcessID = value;
            }
        }
        private int ExamID
        {
            get
            {
                return _ExamID;
            }
            set
            {
                _ExamID = value;
            }
        }
        private int LanguageID
        {
            get
            {
                return _LanguageID;
            }
            set
            {
                _LanguageID = value;
            }
        }

        /// <summary>
        /// Code is compared case-sensitively with enum member names and literal strings; a null or
        /// unmatched value falls through to the general 600x400 layout, because it is not equal to
        /// "ENTC".
        /// </summary>
        private string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }

        /// <summary>
        /// Created once in the constructor and restyled in place by each SetInitialGraphDesign
        /// call.
        /// </summary>
        private Chart BasicLinearChart;
        private ghEvaluateModel objBC;
        private ghEvaluateModel objModel;

        private string _Code;
        private int _PersonProcessID;
        private int _ExamID;
        private int _LanguageID;
        /// <summary>
        /// The constructor allocates three outer slots; each inner array stays null until something
        /// assigns it.
        /// </summary>
        private byte[][] ChtArray;

        #endregion

        /// <summary>
        /// Reads and writes the same ChtArray field, so both names share one array.
        /// </summary>
        private byte[][] ChartArray
        {
            get
            {
                return ChtArray;
            }
            set
            {
                ChtArray = value;
            }
        }
        public GraphicDesign()
        {
            objBC = new ghEvaluateModel();
            objModel = new ghEvaluateModel();
            BasicLinearChart = new Chart();
            ChtArray = new byte[3][];
        }
        /// <summary>
        /// The check uses the enum member names from ToString, so Code must match "IPM" or "CP"
        /// exactly.
        /// </summary>
        private bool IsIPMOrCP
        {
            get
            {
                return Code == Classes.Enums.TestAbbrEnum.IPM.ToString() || Code == Classes.Enums.TestAbbrEnum.CP.ToString();
            }
        }

        private string strKey
        {
            get
            {
                return _strKey;
            }
            set
            {
                _strKey = value;
            }
        }
        #region Charts

        private string _strKey;

        /// <summary>
        /// Set initial values for graphic.
        /// </summary>
        private void SetInitialGraphDesign(int MaxYAxis, int MaxXAxis)
        {
            // The areas are cleared because "ChartArea1" is added again below; without this, a
            // repeat call would try to add a second area with the same name, and index 0 might not
            // be the new area.
            BasicLinearChart.ChartAreas.Clear();
            BasicLinearChart.BackColor = Color.White;
            BasicLinearChart.BackGradientStyle = GradientStyle.TopBottom;
            BasicLinearChart.BackHatchStyle = ChartHatchStyle.None;
            BasicLinearChart.BackSecondaryColor = Color.White;
            BasicLinearChart.BorderlineWidth = 1;
            BasicLinearChart.BorderlineDashStyle = ChartDashStyle.Solid;
            // The chart is emitted as an img tag that points to a JPEG file stored at an image
            // location, not streamed inline.
            BasicLinearChart.RenderType = RenderType.ImageTag;
            BasicLinearChart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            BasicLinearChart.ImageType = ChartImageType.Jpeg;
            BasicLinearChart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            // After the clear this is the only area, so index 0 and the name "ChartArea1" address
            // the same object below.
            BasicLinearChart.ChartAreas.Add("ChartArea1");
            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].AxisY.LineColor = Color.Black;
            // Both axes start at 0 here; the IPM branch raises the Y minimum, and the MTMM branch
            // sets the Y minimum to 0 again.
            BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.LineColor = Color.Black;
            BasicLinearChart.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 5;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Black;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Silver;

            // IPM and CP are the only branch that uses both MaxYAxis and MaxXAxis directly as axis
            // maximums, and labels are turned 45 degrees to fit a wider X range.
            if (this.IsIPMOrCP)
            {
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Arial", 8, FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Angle = 45;

                BasicLinearChart.ChartAreas[0].AxisY.Crossing = 0;
                // IPM gives a Y range from 20 to MaxYAxis with grid and minor ticks every 10; CP
                // gives a range from 0 to MaxYAxis with grid and minor ticks every 5. Labels fall
                // every 10 in both cases, since both arms of the label interval are 10.
                BasicLinearChart.ChartAreas[0].AxisY.Minimum = (Classes.Enums.TestAbbrEnum.IPM.ToString() == Code) ? 20 : 0;
                BasicLinearChart.ChartAreas[0].AxisY.Maximum = MaxYAxis;

                BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = (Classes.Enums.TestAbbrEnum.IPM.ToString() == Code) ? 10 : 5;
                BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisY.Interval = (Classes.Enums.TestAbbrEnum.IPM.ToString() == Code) ? 10 : 10;
                BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Interval = (Classes.Enums.TestAbbrEnum.IPM.ToString() == Code) ? 10 : 5;

                BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = true;
                // Major Y tick marks are shifted by 10 units from their usual start.
                BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.IntervalOffset = 10;
                BasicLinearChart.ChartAreas[0].AxisX.Maximum = MaxXAxis;

                // This branch uses the largest canvas, 900x700 pixels, and switches the X axis
                // from minor to light major grid lines.
                BasicLinearChart.Width = Unit.Pixel(900);
                BasicLinearChart.Height = Unit.Pixel(700);

                BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gainsboro;
                BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
                BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            }
            else
            {
                // MTMM ignores both parameters: X is fixed to 0..5 with a line at each unit, and Y
                // to 0..100 with lines at 0, 50 and 100, on a narrow 350x550 canvas.
                if (Code == Classes.Enums.TestAbbrEnum.MTMM.ToString())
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

                    BasicLinearChart.Width = Unit.Pixel(350);
                    BasicLinearChart.Height = Unit.Pixel(550);
                }
                else
                    if (Code != "ENTC")
                    {
                        BasicLinearChart.Width = Unit.Pixel(600);
                        BasicLinearChart.Height = Unit.Pixel(400);

                        // RSRI and COMPI put minor X grid lines on whole numbers; other codes
                        // shift them by 0.5, so lines fall between points, for example at 0.5, 1.5
                        // and 2.5.
                        if (Code == Classes.Enums.TestAbbrEnum.RSRI.ToString() || Code == "COMPI")
                        {
                            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = 1;
                        }
                        else
                        {
                            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.IntervalOffset = .5;
                        }

                        // Y labels step by 1, which suits small integer scores.
                        BasicLinearChart.ChartAreas[0].AxisY.Interval = 1;
                        BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Interval = 1;

                        // One extra unit is added so the last point is not drawn on the border; a
                        // MaxXAxis of 7 gives an X range of 0..8.
                        BasicLinearChart.ChartAreas[0].AxisX.Maximum = MaxXAxis + 1;
                        BasicLinearChart.ChartAreas[0].AxisY.Maximum = MaxYAxis;
                    }
            }
        }

        #endregion
    }
}
