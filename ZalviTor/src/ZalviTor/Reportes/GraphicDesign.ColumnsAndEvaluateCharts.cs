/*
 * Renders competence charts as PNG byte arrays using the ASP.NET chart control.
 * GenerateColumnsChart draws a statistical data table as person averages (cylinder columns),
 * profile values (dashed red line) and key-competence markers (diamonds), and puts the
 * average-to-profile percentage along the top axis. GetChart copies its arguments into shared
 * instance fields, then hands off to one generator picked by report code and returns the
 * ChartArray field. GetChartEvaluate sets PersonProcessID before calling GenerateEvaluateChart,
 * which reads it back to load results and profile tables and pairs their rows by position.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.IO;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZalviTor;
using System.Drawing.Imaging;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Model;
using DORBETRA.Olympus.Presenters.Reports;
using System.IO.Compression;
using Newtonsoft.Json;
using System.Web.UI.WebControls.WebParts;

namespace ZalviTor.Reportes
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Rebuilds the shared BasicLinearChart field on each call, so the chart from the previous
        /// call is replaced. The filter arguments go unchanged to the statistics query, except
        /// culture, which becomes a language id. Returns the rendered PNG bytes.
        /// </summary>
        public byte[] GenerateColumnsChart(int? VACANCY_ID, int? VACANCY_STATUS_ID, int? PROCESS_PERSON_STATUS_ID, int? ADMINISTRATIVE_ELEMENT_ID, int? ORGANIZATIONAL_LEVEL_ID, DateTime? BEGIN_EVALUATION_DATE, DateTime? END_EVALUATION_DATE, float? BEGIN_YIELD_RANGE, float? END_YIELD_RANGE, int? COMPANY_ID, int? PERSON_ID, string StrKey, int? JobPositionID, string PersonName, int? EVENT_ID, int? carrerID, int? universityID, string culture)
        {
            BasicLinearChart = new Chart();
            // The code below reads the columns orden (x position), promedio (average), perfil
            // (profile), clave (key marker) and nombre (label text) from each row.
            DataTable dt = objBC.GetCompetencesStatisticalGraphData(VACANCY_ID, VACANCY_STATUS_ID, PROCESS_PERSON_STATUS_ID, ADMINISTRATIVE_ELEMENT_ID, ORGANIZATIONAL_LEVEL_ID, BEGIN_EVALUATION_DATE, END_EVALUATION_DATE, BEGIN_YIELD_RANGE, END_YIELD_RANGE, COMPANY_ID, PERSON_ID, StrKey, JobPositionID, PersonName, EVENT_ID, carrerID, universityID, objBC.getLangId(culture));
            BasicLinearChart.ChartAreas.Add("ChartArea1");

            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;

            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9.0f);

            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            // An offset of 0.5 with interval 1 puts the vertical grid lines between integer x
            // positions, so each column sits inside its own cell.
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.IntervalOffset = 0.5;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Interval = 1;

            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisY.Interval = 1;

            // The x range runs from 0 to row count plus one, leaving a blank slot at each end;
            // with 4 rows the axis spans 0 to 5.
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = dt.Rows.Count + 1;
            // A Y maximum of 6 leaves one band above the 1–5 scale, where the loop at 114 may
            // print the yield caption.
            BasicLinearChart.ChartAreas[0].AxisY.Maximum = 6;

            BasicLinearChart.Width = 900;
            BasicLinearChart.Height = 700;

            // Later code reaches these series by index (0 person, 1 profile, 2 key), so the order
            // of these Add calls must stay as it is.
            BasicLinearChart.Series.Add(MultiLanguageControls.CrystalReports.Person);
            BasicLinearChart.Series[0].BorderWidth = 1;
            BasicLinearChart.Series[0].IsValueShownAsLabel = true;
            BasicLinearChart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;

            BasicLinearChart.Series[0].ChartType = SeriesChartType.Column;
            BasicLinearChart.Series[0]["DrawingStyle"] = "Cylinder";

            BasicLinearChart.Series.Add(MultiLanguageControls.CrystalReports.Profiler);
            BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.Circle;
            BasicLinearChart.Series[1].MarkerSize = 2;
            BasicLinearChart.Series[1].BorderWidth = 2;
            BasicLinearChart.Series[1].Color = Color.Red;
            BasicLinearChart.Series[1].BorderColor = Color.Red;
            BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;


            BasicLinearChart.Series.Add(MultiLanguageControls.CrystalReports.Key);
            BasicLinearChart.Series[2].BorderWidth = 2;
            BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            BasicLinearChart.Series[2].ChartType = SeriesChartType.Point;
            BasicLinearChart.Series[2].Color = Color.DarkRed;
            BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
            BasicLinearChart.Series[2].MarkerSize = 8;

            // Two legends are docked at the bottom; series 2 is kept out of them at 106.
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add(MultiLanguageControls.CrystalReports.Person);
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true ;

            BasicLinearChart.Legends.Add(MultiLanguageControls.CrystalReports.Profiler);

            BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[1].Enabled = true;
            BasicLinearChart.Legends[1].BackColor = Color.White;
            BasicLinearChart.Series[1].IsVisibleInLegend = true;

            BasicLinearChart.Series[2].IsVisibleInLegend = false;

            // A transparent custom item with no marker and no border adds the central-competences
            // caption to the first legend as text only.
            BasicLinearChart.Legends[0].CustomItems.Add(System.Drawing.Color.Transparent, MultiLanguageControls.CrystalReports.CentralCompetences);
            BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;



            // Each label band runs from i+0.8 to i+1.1, so it is centred near the integer i+1. For
            // i = 0..4 this prints "1" to "5". For i = 5 the top band shows the yield caption only
            // if at least one row has a non-null perfil; otherwise it gets an empty label.
            for (int i = 0; i < 6; i++)
            {
                if (i != 5)
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i + 0.8, i + 1.1, (i + 1).ToString());
                else
                    if (dt.Select("perfil is not null ").Length > 0)
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i + 0.8, i + 1.1, MultiLanguageControls.CrystalReports.Yield);
                    else
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i + 0.8, i + 1.1, "");
            }

            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.Enabled = false;

            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (dt.Rows[j]["promedio"].ToString() != "")
                {
                    // float.Parse uses the current culture, so an orden value that cannot be
                    // parsed throws FormatException and no image is returned. Rows with an empty
                    // average add no column.
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(dt.Rows[j]["orden"].ToString()), dt.Rows[j]["promedio"].ToString());
                }
                if (dt.Rows[j]["perfil"].ToString() != "")
                {
                    // The secondary top axis is switched on only when a row has a profile, so
                    // tables without profiles show no percentage row.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Enabled = AxisEnabled.True;
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(dt.Rows[j]["orden"].ToString()), dt.Rows[j]["perfil"].ToString());

                    // A missing average counts as 0. That gives 0 percent, and the check at 143
                    // then leaves that label empty instead of printing 0.00.
                    double promedio = dt.Rows[j]["promedio"].ToString() != "" ? float.Parse(dt.Rows[j]["promedio"].ToString()) : 0;
                    double perfil = float.Parse(dt.Rows[j]["perfil"].ToString());

                    // Example: promedio 3 and perfil 4 give 3 / 4 × 100 = 75, shown as "75.00".
                    double yieldPercent = promedio / perfil * 100;
                    string CustomLabel = string.Empty;
                    if (yieldPercent > 0) CustomLabel = string.Format("{0:0.00}", yieldPercent);
                    // The percentage label is placed by row index (j+1), not by orden. It lines up
                    // with its column only when orden equals row position plus one.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.CustomLabels.Add(j + 0.8, j + 1.1, CustomLabel);
                }
                if (dt.Rows[j]["clave"].ToString() != "")
                {
                    // The key marker is drawn at the profile value, not at the average, so it sits
                    // on the dashed profile line.
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(dt.Rows[j]["orden"].ToString()), dt.Rows[j]["perfil"].ToString());
                }
            }

            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9.0f);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Font = new Font("Tahoma", 9.0f);

            // Rotating both axes by -90 turns competence names and percentages vertical, so long
            // names fit under narrow columns.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Angle = -90;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Angle = -90;


            // Competence names are also placed by row index, so they rely on the same
            // orden-to-position match as the percentages.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                string CustomLabel = dt.Rows[j]["nombre"].ToString();
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(j + 0.8, j + 1.1, CustomLabel);
            }

            using (MemoryStream stream = new MemoryStream())
            {
                // BinaryStreaming makes SaveImage write the image into the stream, and ToArray
                // returns it as a PNG byte array.
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(stream, ChartImageFormat.Png);
                return stream.ToArray();
            }
        }
        /// <summary>
        /// The LanguageID argument is not stored: this.LanguageID is taken from culture. Only the
        /// P16 branch uses the raw argument. All fields are set before the dispatch because the
        /// generators read them instead of taking arguments. The first matching condition wins, so
        /// a P1 code or IsIPMOrCP takes precedence over the codes below it.
        /// </summary>
        public byte[][] GetChart(int PersonProcessID, int ExamID, int LanguageID, string Code, string strKey, string culture)
        {
            this.LanguageID = objBC.getLangId(culture);
            this.ExamID = ExamID;
            this.PersonProcessID = PersonProcessID;
            this.Code = Code;
            this.strKey = strKey;
            if (this.Code == DORBETRA.Olympus.Application.ReportsType.P1.ToString() || IsIPMOrCP) GenerateArrayChart(culture);
            else if (this.Code == "ENTC" || this.Code == DORBETRA.Olympus.Application.ReportsType.P9.ToString() || this.Code == DORBETRA.Olympus.Application.ReportsType.P15.ToString()) GenerateBarChart(culture);
            else if (this.Code == DORBETRA.Olympus.Application.ReportsType.P12.ToString()) GenerateLifoChart(culture);
            else if (this.Code == DORBETRA.Olympus.Application.ReportsType.P13.ToString()) GeneratePPVChart(culture);
            else if (this.Code == DORBETRA.Olympus.Application.ReportsType.P16.ToString()) GenerateGraphicKosticK(PersonProcessID, ExamID, LanguageID);
            else GenerateChart(culture);

            // Returns the shared ChartArray field as it stands after the chosen generator has run.
            return ChartArray;
        }
        public byte[] GetChartEvaluate(int personProcessID, string culture)
        {
            // Stored in the field because GenerateEvaluateChart takes no process id and reads
            // PersonProcessID.
            PersonProcessID = personProcessID;
            return GenerateEvaluateChart(culture);
        }
        /// <summary>
        /// Draws evaluated competence values as columns and profile values as a red line with
        /// markers on a fixed 0–5 scale. Returns PNG bytes, or null when the two data sets cannot
        /// be paired.
        /// </summary>
        private byte[] GenerateEvaluateChart(string culture)
        {
            Chart newChart = new Chart();
            Series valuesSeries = new Series("Perfil");
            Series evaluateSeries = new Series("Evaluate");
            Font labelFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            LabelStyle labelsStyle = new LabelStyle();
            labelsStyle.Font = labelFont;
            labelsStyle.ForeColor = Color.Black;

            newChart.Width = 1000;
            newChart.Height = 700;
            // The ImageTag settings are replaced at 293 by BinaryStreaming before saving, so the
            // image goes only to the stream.
            newChart.RenderType = RenderType.ImageTag;
            newChart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            newChart.ImageType = ChartImageType.Png;
            newChart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            newChart.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;

            newChart.ChartAreas.Add("ChartArea1");
            newChart.ChartAreas[0].BorderColor = Color.Silver;
            newChart.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            newChart.ChartAreas[0].BackColor = Color.White;
            // Alpha 64 makes the secondary colour a faint translucent blue at the far end of the
            // diagonal gradient.
            newChart.ChartAreas[0].BackSecondaryColor = Color.FromArgb(64, 165, 191, 228);
            newChart.ChartAreas[0].ShadowColor = Color.Transparent;
            newChart.ChartAreas[0].BackGradientStyle = System.Web.UI.DataVisualization.Charting.GradientStyle.DiagonalRight;
            newChart.ChartAreas[0].Area3DStyle.Rotation = 10;
            newChart.ChartAreas[0].Area3DStyle.Perspective = 10;
            newChart.ChartAreas[0].Area3DStyle.Inclination = 15;

            // Set grid lines and tick marks interval

            newChart.ChartAreas[0].AxisY.LineColor = System.Drawing.Color.Silver;
            newChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            newChart.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
            newChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            // The scale is fixed to 0–5, so values outside that range are cut off instead of
            // widening the axis.
            newChart.ChartAreas[0].AxisY.Maximum = 5.0;
            newChart.ChartAreas[0].AxisY.Minimum = 0.0;
            newChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            newChart.ChartAreas[0].AxisY.LabelStyle.Format = "n";

            newChart.ChartAreas[0].AxisX.LineColor = Color.Silver;
            newChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
            newChart.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
            newChart.ChartAreas[0].AxisX.IsStartedFromZero = false;
            // The 14-pixel bold style set up above is used for the competence-name labels on the X
            // axis.
            newChart.ChartAreas[0].AxisX.LabelStyle = labelsStyle;
            newChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1.0;
            newChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            newChart.ChartAreas[0].AxisX.IsInterlaced = false;
            newChart.ChartAreas[0].AxisX.Interval = 1.0;
            newChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            newChart.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 14;

            evaluateSeries.ChartType = SeriesChartType.Column;
            evaluateSeries.Color = Color.CornflowerBlue;
            evaluateSeries.BackSecondaryColor = Color.SkyBlue;
            evaluateSeries.BackGradientStyle = System.Web.UI.DataVisualization.Charting.GradientStyle.None;
            evaluateSeries.BorderWidth = 1;
            evaluateSeries.ShadowOffset = 0;
            evaluateSeries["DrawingStyle"] = "Cylinder";
            evaluateSeries.IsValueShownAsLabel = true;
            // These custom properties ask for the value labels at the bottom of each cylinder,
            // which keeps them clear of the profile line drawn over the columns.
            evaluateSeries["LabelStyle"] = "Bottom";
            evaluateSeries.IsVisibleInLegend = false;
            evaluateSeries.MarkerStep = 1;
            evaluateSeries["BarLabelStyle"] = "Bottom";
            // "0.##" drops trailing zeros: 3.5 shows as "3.5" and 4 as "4".
            evaluateSeries.LabelFormat = "0.##";
            evaluateSeries.Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);

            valuesSeries.ChartType = SeriesChartType.Line;
            valuesSeries.BorderWidth = 2;
            valuesSeries.ShadowOffset = 0;
            valuesSeries.Color = Color.Red;
            valuesSeries.MarkerStep = 1;
            valuesSeries.MarkerStyle = System.Web.UI.DataVisualization.Charting.MarkerStyle.Circle;
            valuesSeries.MarkerSize = 10;
            valuesSeries.IsVisibleInLegend = false;

            DataTable dtE = objBC.GetEvaluateCompetencesResults(PersonProcessID, culture);
            DataTable dtP = objBC.GetEvaluateCompetencesPerfil(PersonProcessID, culture);
            // Both queries must return a table, and the tables must have the same row count.
            // Otherwise the method returns null and no image, so callers must handle null.
            if ((dtE != null && dtP != null) && (dtE.Rows.Count == dtP.Rows.Count))
            {
                int counter = dtE.Rows.Count;
                double[] rValoresE = new double[counter];
                double[] rValoresP = new double[counter];
                string[] Labels = new string[counter];
                for (int i = 0; i < counter; i++)
                {
                    // Rows are paired by position. If the competence names at index i differ, that
                    // slot keeps its default values of 0 and a null label instead of taking either
                    // row.
                    if (dtE.Rows[i]["competencia"].ToString().Equals(dtP.Rows[i]["competencia"].ToString()))
                    {
                        rValoresE[i] = System.Convert.ToDouble(dtE.Rows[i]["valor"]);
                        rValoresP[i] = System.Convert.ToDouble(dtP.Rows[i]["valor"]);
                        Labels[i] = dtE.Rows[i]["competencia"].ToString();
                    }
                }
                // Binding string labels as X values spaces the points by index and uses each name
                // as the axis label, so columns and line points share positions.
                evaluateSeries.Points.DataBindXY(Labels, rValoresE);
                newChart.Series.Add(evaluateSeries);
                valuesSeries.Points.DataBindXY(Labels, rValoresP);
                newChart.Series.Add(valuesSeries);

                // Uses the same in-memory PNG rendering as GenerateColumnsChart. The return inside
                // using still disposes the stream after ToArray has copied its bytes.
                using (MemoryStream stream = new MemoryStream())
                {
                    newChart.RenderType = RenderType.BinaryStreaming;
                    newChart.SaveImage(stream, ChartImageFormat.Png);
                    return stream.ToArray();
                }
            }
            else
                return null;
        }
    }
}
