/*
 * Renders competence charts as PNG byte arrays. GenerateColumnsChart draws per-row columns for the
 * average, a dashed line for the profile and diamond markers for key rows, plus the
 * average-to-profile percentage on the top axis. GetChart copies its arguments into instance
 * fields, chooses a generator from the test code and returns the ChartArray field.
 * GetChartEvaluate sets PersonProcessID before calling GenerateEvaluateChart, which reads that
 * field to plot results against the profile. Each chart is drawn into a MemoryStream through
 * SaveImage in BinaryStreaming mode.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Web.UI.DataVisualization.Charting;
using System.Data.Entity.Core.Objects;
using System.Data;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using System.IO;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        #region "Reporte de personas que hicieron evaluación de competencias"

        /// <summary>
        /// Filter arguments are all passed on unchanged to GetCompetencesStatisticalGraphData. The
        /// result is a PNG of one category per row: a "Persona" column series from "promedio", a
        /// "Perfil" dashed line from "perfil" and a "Clave" point series for rows with a "clave"
        /// value, all placed at the row's "orden" value.
        /// </summary>
        public byte[] GenerateColumnsChart(
            int? VACANCY_ID,
            int? VACANCY_STATUS_ID,
            int? PROCESS_PERSON_STATUS_ID,
            int? ADMINISTRATIVE_ELEMENT_ID,
            int? ORGANIZATIONAL_LEVEL_ID,
            DateTime? BEGIN_EVALUATION_DATE,
            DateTime? END_EVALUATION_DATE,
            float? BEGIN_YIELD_RANGE,
            float? END_YIELD_RANGE,
            int? COMPANY_ID,
            int? PERSON_ID,
            string StrKey,
            int? JobPositionID,
            string PersonName,
            int? EVENT_ID,
            int? carrerID,
            int? universityID)
        {

            // The BasicLinearChart field is replaced on every call, so areas, series, legends and
            // custom labels from an earlier call do not carry over.
            BasicLinearChart = new System.Web.UI.DataVisualization.Charting.Chart();
            DataTable dt = objBC.GetCompetencesStatisticalGraphData(VACANCY_ID, VACANCY_STATUS_ID, PROCESS_PERSON_STATUS_ID, ADMINISTRATIVE_ELEMENT_ID, ORGANIZATIONAL_LEVEL_ID, BEGIN_EVALUATION_DATE, END_EVALUATION_DATE, BEGIN_YIELD_RANGE, END_YIELD_RANGE, COMPANY_ID, PERSON_ID, StrKey, JobPositionID, PersonName, EVENT_ID, carrerID, universityID);

            this.BasicLinearChart.ChartAreas.Add("ChartArea1");

            this.BasicLinearChart.ChartAreas[0].BorderColor = Color.Black;
            this.BasicLinearChart.ChartAreas[0].BackColor = System.Drawing.Color.Transparent;
            this.BasicLinearChart.ChartAreas[0].BackSecondaryColor = System.Drawing.Color.White;
            this.BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;

            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9);
            this.BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            this.BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
            this.BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            // An offset of 0.5 with an interval of 1 puts grid lines halfway between whole X
            // values, so each column sits between two lines.
            this.BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.IntervalOffset = 0.5;
            this.BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1.0;
            this.BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            this.BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;

            this.BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Interval = 1;
            this.BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            this.BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            this.BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            this.BasicLinearChart.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
            this.BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            this.BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = 1;
            this.BasicLinearChart.ChartAreas[0].AxisY.Interval = 1;



            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            // The X range leaves one empty unit at each end. With 4 rows the axis runs from 0 to 5
            // and the categories occupy 1 through 4.
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = dt.Rows.Count + 1;

            // The fixed Y maximum of 6 leaves room above the 1–5 scale for the top label written
            // in the loop below.
            BasicLinearChart.ChartAreas[0].AxisY.Maximum = 6.0;

            this.BasicLinearChart.Width = 900;
            this.BasicLinearChart.Height = 700;

            this.BasicLinearChart.Series.Add("Persona");
            this.BasicLinearChart.Series[0].BorderWidth = 1;
            this.BasicLinearChart.Series[0].IsValueShownAsLabel = true;
            this.BasicLinearChart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            this.BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            this.BasicLinearChart.Series[0].IsVisibleInLegend = true;
            this.BasicLinearChart.Series[0].ChartType = SeriesChartType.Column;
            // DrawingStyle is a custom series attribute that the column chart type reads;
            // "Cylinder" draws rounded columns.
            this.BasicLinearChart.Series[0]["DrawingStyle"] = "Cylinder";


            this.BasicLinearChart.Series.Add("Perfil");
            this.BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.Circle;
            this.BasicLinearChart.Series[1].MarkerSize = 2;
            this.BasicLinearChart.Series[1].BorderWidth = 2;
            this.BasicLinearChart.Series[1].Color = Color.Red;
            this.BasicLinearChart.Series[1].BorderColor = Color.Red;
            this.BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
            this.BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;

            this.BasicLinearChart.Series.Add("Clave");
            this.BasicLinearChart.Series[2].BorderWidth = 2;
            this.BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            this.BasicLinearChart.Series[2].ChartType = SeriesChartType.Point;
            this.BasicLinearChart.Series[2].Color = Color.DarkRed;
            this.BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
            this.BasicLinearChart.Series[2].MarkerSize = 8;

            this.BasicLinearChart.Legends.Clear();
            // Legends are cleared first so that only the two added here appear. The custom item on
            // the first legend is a text-only note with no marker or border.
            this.BasicLinearChart.Legends.Add("Persona");
            this.BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            this.BasicLinearChart.Legends[0].BackColor = System.Drawing.Color.White;
            this.BasicLinearChart.Legends[0].Enabled = true;
            this.BasicLinearChart.Legends.Add("Perfil"); //Creo las leyendas
            this.BasicLinearChart.Series[1].IsVisibleInLegend = true;
            this.BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            this.BasicLinearChart.Legends[1].Enabled = true;
            this.BasicLinearChart.Legends[1].BackColor = System.Drawing.Color.White;
            this.BasicLinearChart.Series[2].IsVisibleInLegend = false;
            this.BasicLinearChart.Legends[0].CustomItems.Add(System.Drawing.Color.Transparent, "*Competencias Centrales");
            this.BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = MarkerStyle.None;
            this.BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;



            // Numbers for the Y axis
            for (int i = 0; i < 6; i++)
            {
                // Indices 0 to 4 write labels "1" to "5", each spanning y ± 0.2 around its value.
                // Index 5 labels y = 6 with "Rendimiento" only if at least one row has a non-null
                // profile; otherwise it writes an empty label at that position.
                if (i != 5)
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i + 0.8, i + 1.1, (i + 1).ToString());
                else if (dt.Select("perfil is not null ").Length > 0)
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(5.8, 6.1, "Rendimiento");
                else
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(5.8, 6.1, "");
            }




            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.Enabled = false;

            // Each row can add up to three points, one per series. An empty field skips only that
            // series, so the three series can hold different numbers of points.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["promedio"].ToString() != "")
                {
                    // float.Parse reads "orden" with the current culture, so the stored text must
                    // match its number format. The Y value is passed as the column's text.
                    this.BasicLinearChart.Series[0].Points.AddXY(float.Parse(dt.Rows[i]["orden"].ToString()), dt.Rows[i]["promedio"].ToString());
                }
                //agregándome el promedio de perfil
                if (dt.Rows[i]["perfil"].ToString() != "")
                {
                    // The secondary top axis is switched on only when some row has a profile.
                    // Percentage labels have nowhere to appear without it.
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Enabled = AxisEnabled.True;
                    this.BasicLinearChart.Series[1].Points.AddXY(float.Parse(dt.Rows[i]["orden"].ToString()), dt.Rows[i]["perfil"].ToString());


                    // The percentage divides the average by the profile value: an average of 3.5
                    // against a profile of 4 gives 87.50. A row with a profile but an empty
                    // average counts as zero here, and a zero profile yields infinity, which still
                    // passes the check below and is printed.
                    double promedio = dt.Rows[i]["promedio"].ToString() != "" ? float.Parse(dt.Rows[i]["promedio"].ToString()) : 0;
                    double perfil = float.Parse(dt.Rows[i]["perfil"].ToString());


                    double resultado = (promedio / perfil) * 100;
                    string resultadoStr = string.Empty;
                    // Only a positive result is printed. An empty average becomes 0, which leaves
                    // the label blank rather than showing "0.00".
                    if (resultado > 0)
                    {
                        resultadoStr = string.Format("{0:0.00}", resultado);

                    }




                    // The percentage label uses the same span as the row's name on the bottom
                    // axis, so it sits directly above that column. The span does not depend on the
                    // row's "orden" value.
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.CustomLabels.Add(i + 0.8, i + 1.1, resultadoStr);
                }

                if (dt.Rows[i]["clave"].ToString() != "")
                {
                    // A key row puts a diamond at the row's "perfil" value, not its average. The
                    // row must also have a parseable profile.
                    this.BasicLinearChart.Series[2].Points.AddXY(float.Parse(dt.Rows[i]["orden"].ToString()), dt.Rows[i]["perfil"].ToString());
                }
            }

            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9);
            // Both X axes rotate their labels by -90 degrees so that long competence names and
            // percentages read vertically without overlapping.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Angle = -90;
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Angle = -90;
            // Numbers for the X axis
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string nombre = dt.Rows[i]["nombre"].ToString();
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(i + 0.8, i + 1.1, nombre);
            }

            MemoryStream ms = new MemoryStream();
            try
            {
                // Setting BinaryStreaming makes SaveImage write the image bytes to the stream.
                BasicLinearChart.RenderType = System.Web.UI.DataVisualization.Charting.RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(ms, ChartImageFormat.Png);
                // ToArray copies the buffer into a new array before the finally block disposes the
                // stream, so the returned bytes stay valid.
                return ms.ToArray();
            }
            finally { ms.Dispose(); }
        }

        #endregion

        #region Methods  "Evaluate"
        /// <summary>
        /// The five arguments are stored in instance fields before dispatch, and the chosen
        /// generator reads them from there. MDS, or the IsIPMOrCP check, takes priority over the
        /// other codes. "ENTC" and ET share the bar chart, and any code not listed falls through to
        /// GenerateChart.
        /// </summary>
        public byte[][] GetChart(int PersonProcessID, int ExamID, int LanguageID, string Code, string strKey)
        {
            this.LanguageID = LanguageID;
            this.ExamID = ExamID;
            this.PersonProcessID = PersonProcessID;
            this.Code = Code;
            this.strKey = strKey;
            if (this.Code == TestAbbrEnum.MDS.ToString() || IsIPMOrCP)
                GenerateArrayChart();
            else if (this.Code == "ENTC" || this.Code == TestAbbrEnum.ET.ToString())
                GenerateBarChart();
            else if (this.Code == TestAbbrEnum.ETL.ToString())
                GenerateLifoChart();
            else if (this.Code == TestAbbrEnum.PPV.ToString())
                GeneratePPVChart();
            else
                GenerateChart();
            // The method returns the ChartArray field as it stands after the generator call; it
            // does not build the array itself.
            return ChartArray;
        }

        #region "Evaluate"
        /// <summary>
        /// PersonProcessID must be set before GenerateEvaluateChart runs, because that method reads
        /// it to query both result tables.
        /// </summary>
        public byte[] GetChartEvaluate(int personProcessID)
        {
            this.PersonProcessID = personProcessID;
            return GenerateEvaluateChart();
        }

        /// <summary>
        /// Draws the evaluated values as cylinder columns ("Evaluate") and the profile as a red
        /// line with circle markers ("Perfil") on a 0–5 scale. It returns null when either table is
        /// missing or the two row counts differ.
        /// </summary>
        private byte[] GenerateEvaluateChart()
        {
            Chart piechart = new Chart();
            Series s = new Series("Perfil");
            Series s2 = new Series("Evaluate");
            Font font = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            LabelStyle labelStyle = new LabelStyle();
            labelStyle.Font = font;
            labelStyle.ForeColor = System.Drawing.Color.Black;

            piechart.Width = 1000;
            piechart.Height = 700;
            // ImageTag and UseImageLocation are set here, but the render type is switched to
            // BinaryStreaming before saving, and that later setting governs the bytes returned.
            piechart.RenderType = RenderType.ImageTag;
            piechart.ImageStorageMode = ImageStorageMode.UseImageLocation;
            piechart.ImageType = ChartImageType.Png;
            piechart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            piechart.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            piechart.ChartAreas.Add("ChartArea1");
            piechart.ChartAreas[0].BorderColor = System.Drawing.Color.Silver;
            piechart.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            piechart.ChartAreas[0].BackColor = System.Drawing.Color.White;
            // The alpha value of 64 makes the gradient's second color translucent; the gradient
            // runs diagonally from white toward it.
            piechart.ChartAreas[0].BackSecondaryColor = Color.FromArgb(64, 165, 191, 228);
            piechart.ChartAreas[0].ShadowColor = Color.Transparent;
            piechart.ChartAreas[0].BackGradientStyle = GradientStyle.DiagonalRight;
            piechart.ChartAreas[0].Area3DStyle.Rotation = 10;
            piechart.ChartAreas[0].Area3DStyle.Perspective = 10;
            piechart.ChartAreas[0].Area3DStyle.Inclination = 15;
            piechart.ChartAreas[0].AxisY.LineColor = Color.Silver;
            piechart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            piechart.ChartAreas[0].AxisY.MajorGrid.LineWidth = 1;
            piechart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            // Values are plotted on a fixed 0–5 range, so a value outside it falls beyond the
            // plotted range instead of stretching the axis.
            piechart.ChartAreas[0].AxisY.Maximum = 5;
            piechart.ChartAreas[0].AxisY.Minimum = 0;
            piechart.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;
            piechart.ChartAreas[0].AxisY.LabelStyle.Format = "n";
            piechart.ChartAreas[0].AxisX.LineColor = Color.Silver;
            piechart.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Silver;
            piechart.ChartAreas[0].AxisX.MajorGrid.LineWidth = 1;
            piechart.ChartAreas[0].AxisX.IsStartedFromZero = false;
            // The shared bold 14-pixel label style applies to the competence names on the X axis.
            piechart.ChartAreas[0].AxisX.LabelStyle = labelStyle;
            piechart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            piechart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            piechart.ChartAreas[0].AxisX.IsInterlaced = false;
            piechart.ChartAreas[0].AxisX.Interval = 1;
            piechart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            piechart.ChartAreas[0].AxisX.LabelAutoFitMaxFontSize = 14;

            s2.ChartType = SeriesChartType.Column;
            s2.Color = Color.CornflowerBlue;
            s2.BackSecondaryColor = Color.SkyBlue;
            s2.BackGradientStyle = GradientStyle.None;
            s2.BorderWidth = 1;
            s2.ShadowOffset = 0;
            s2["DrawingStyle"] = "Cylinder";
            s2.IsValueShownAsLabel = true;
            s2["LabelStyle"] = "Bottom";
            s2.IsVisibleInLegend = false;
            s2.MarkerStep = 1;
            s2["BarLabelStyle"] = "Bottom";
            // "0.##" shows at most two decimals and drops trailing zeros: 3.50 prints as "3.5" and
            // 4.00 as "4".
            s2.LabelFormat = "0.##";
            s2.Font = new Font("Arial", 14, FontStyle.Regular, GraphicsUnit.Pixel);

            s.ChartType = SeriesChartType.Line;
            s.BorderWidth = 2;
            s.ShadowOffset = 0;
            s.Color = Color.Red;
            s.MarkerStep = 1;
            s.MarkerStyle = MarkerStyle.Circle;
            s.MarkerSize = 10;
            s.IsVisibleInLegend = false;

            DataTable dtCompetences = objBC.GetEvaluateCompetencesResults(PersonProcessID);
            DataTable dtCompetencesPerfil = objBC.GetEvaluateCompetencesPerfil(PersonProcessID);

            // Rows from the two tables are paired by position, so both tables must list
            // competences in the same order, not just in the same number.
            if (dtCompetences != null && dtCompetencesPerfil != null && dtCompetences.Rows.Count == dtCompetencesPerfil.Rows.Count)
            {
                int count = dtCompetences.Rows.Count;
                double[] competencesValues = new double[count];
                double[] perfilValues = new double[count];
                string[] competencesNames = new string[count];

                for (int i = 0; i < count; i++)
                {
                    // When the names at an index differ, that slot keeps its defaults: value 0 and
                    // a null name. The chart still plots it.
                    if (dtCompetences.Rows[i]["competencia"].ToString().Equals(dtCompetencesPerfil.Rows[i]["competencia"].ToString()))
                    {
                        competencesValues[i] = Convert.ToDouble(dtCompetences.Rows[i]["valor"]);
                        perfilValues[i] = Convert.ToDouble(dtCompetencesPerfil.Rows[i]["valor"]);
                        competencesNames[i] = dtCompetences.Rows[i]["competencia"].ToString();
                    }
                }

                // Both series are bound to the same name array, so each profile point lines up
                // with the column of the same competence.
                s2.Points.DataBindXY(competencesNames, competencesValues);
                piechart.Series.Add(s2);

                s.Points.DataBindXY(competencesNames, perfilValues);
                piechart.Series.Add(s);
                using (MemoryStream img = new MemoryStream())
                {
                    // Using inside the using block disposes the stream after ToArray has copied
                    // its contents into the returned array.
                    piechart.RenderType = System.Web.UI.DataVisualization.Charting.RenderType.BinaryStreaming;
                    piechart.SaveImage(img, System.Web.UI.DataVisualization.Charting.ChartImageFormat.Png);
                    return img.ToArray();
                }
            }
            else
                return null;
        }
        #endregion



        #endregion
    }


}
