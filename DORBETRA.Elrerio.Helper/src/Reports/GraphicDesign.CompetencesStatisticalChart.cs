/*
 * Draws a competence statistics chart and returns it as PNG bytes. GenerateColumnsChart passes its
 * filters and a language id to objBC and gets back a table with one row per competence, holding
 * orden, promedio, perfil, clave and nombre values. It builds a single chart area with three
 * series: cylinder columns for averages, a red dashed line for profiles and diamond markers for
 * key rows. Competence names go on the bottom axis and average-over-profile percentages on the top
 * axis. The chart lives in the class field BasicLinearChart, which the method replaces at the
 * start of each call.
 */
using DORBETRA.Elrerio.Helper.Classes;
using System;
using System.Data;
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Every filter argument is handed unchanged to the data query. The drawing code depends on
        /// the returned table having the columns orden, promedio, perfil, clave and nombre.
        /// </summary>
        public byte[] GenerateColumnsChart(int? VACANCY_ID, int? VACANCY_STATUS_ID, int? PROCESS_PERSON_STATUS_ID
            , int? ADMINISTRATIVE_ELEMENT_ID, int? ORGANIZATIONAL_LEVEL_ID, DateTime? BEGIN_EVALUATION_DATE, DateTime? END_EVALUATION_DATE
            , float? BEGIN_YIELD_RANGE, float? END_YIELD_RANGE, int? COMPANY_ID, int? PERSON_ID, string StrKey, int? JobPositionID, string PersonName, int? EVENT_ID
            , int? carrerID, int? universityID,string culture)
        {
            // A new chart replaces whatever the shared field held, so the areas, series, legends
            // and labels added below start from empty on every call.
            BasicLinearChart = new System.Web.UI.DataVisualization.Charting.Chart();
         

            // The culture name is turned into a language id only so it can be passed to the data
            // query.
            int lang = objBC.getLangId(culture);

            DataTable Dt = objBC.GetCompetencesStatisticalGraphData(VACANCY_ID, VACANCY_STATUS_ID, PROCESS_PERSON_STATUS_ID
            , ADMINISTRATIVE_ELEMENT_ID, ORGANIZATIONAL_LEVEL_ID, BEGIN_EVALUATION_DATE, END_EVALUATION_DATE
            , BEGIN_YIELD_RANGE, END_YIELD_RANGE, COMPANY_ID, PERSON_ID, StrKey, JobPositionID, PersonName, EVENT_ID
            , carrerID, universityID,lang);
        
            // This is the only area, so index 0 and the name "ChartArea1" used below both address
            // it.
            BasicLinearChart.ChartAreas.Add("ChartArea1");
            BasicLinearChart.ChartAreas[0].BorderColor = System.Drawing.Color.Black;
            BasicLinearChart.ChartAreas[0].BackColor = System.Drawing.Color.Transparent;
            BasicLinearChart.ChartAreas[0].BackSecondaryColor = System.Drawing.Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = System.Drawing.Color.Transparent;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9);

            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
            // With interval 1 and offset 0.5, the vertical grid lines fall at 0.5, 1.5, 2.5 and so
            // on, between the whole-number positions where each row's points sit.
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.IntervalOffset = 0.5;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
           
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Interval = 1;


            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;

            BasicLinearChart.ChartAreas[0].AxisY.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisY.MinorTickMark.Enabled = false;

            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = 1;
            // The Y axis steps by 1 up to 6. Values 1 to 5 get number labels below, and position 6
            // is kept for the yield caption.
            BasicLinearChart.ChartAreas[0].AxisY.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0;
            // Leaves one empty unit on each side of the points. For example, 4 rows give an axis
            // from 0 to 5 with points at 1 to 4.
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = Dt.Rows.Count + 1;
            BasicLinearChart.ChartAreas[0].AxisY.Maximum = 6;

            BasicLinearChart.Width = 900;
            BasicLinearChart.Height = 700;
            // Series are addressed by index in the order they are added: 0 holds the averages, 1
            // the profiles and 2 the key rows.
            BasicLinearChart.Series.Add(Language.LngPyxoomHelper.Person);
            BasicLinearChart.Series[0].BorderWidth = 1;
            BasicLinearChart.Series[0].IsValueShownAsLabel = true;
            BasicLinearChart.Series[0].EmptyPointStyle.Color = System.Drawing.Color.Transparent;
            BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].ChartType =System.Web.UI.DataVisualization.Charting.SeriesChartType.Column;
            BasicLinearChart.Series[0]["DrawingStyle"] = "Cylinder";

            BasicLinearChart.Series.Add(Language.LngPyxoomHelper.Profiler);
            BasicLinearChart.Series[1].MarkerStyle = System.Web.UI.DataVisualization.Charting.MarkerStyle.Circle;
            BasicLinearChart.Series[1].MarkerSize = 2;
            BasicLinearChart.Series[1].BorderWidth = 2;
            BasicLinearChart.Series[1].Color = System.Drawing.Color.Red;
            BasicLinearChart.Series[1].BorderColor=System.Drawing.Color.Red;
            BasicLinearChart.Series[1].ChartType = System.Web.UI.DataVisualization.Charting.SeriesChartType.Line;
            BasicLinearChart.Series[1].BorderDashStyle = System.Web.UI.DataVisualization.Charting.ChartDashStyle.Dash;

            BasicLinearChart.Series.Add(Language.LngPyxoomHelper.Key);
            BasicLinearChart.Series[2].BorderWidth = 2;
            BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;
            BasicLinearChart.Series[2].ChartType = System.Web.UI.DataVisualization.Charting.SeriesChartType.Point;
            BasicLinearChart.Series[2].Color = System.Drawing.Color.DarkRed;
            BasicLinearChart.Series[2].MarkerStyle = System.Web.UI.DataVisualization.Charting.MarkerStyle.Diamond;
            BasicLinearChart.Series[2].MarkerSize = 8;
            // Both legends are docked at the bottom under the person and profiler captions, and
            // the key series is kept out of the legends.
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add(Language.LngPyxoomHelper.Person);
            BasicLinearChart.Legends[0].Docking = System.Web.UI.DataVisualization.Charting.Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = System.Drawing.Color.White;
            BasicLinearChart.Legends[0].Enabled = true;
            BasicLinearChart.Legends.Add(Language.LngPyxoomHelper.Profiler);
            BasicLinearChart.Series[1].IsVisibleInLegend = true;
            BasicLinearChart.Legends[1].Docking = System.Web.UI.DataVisualization.Charting.Docking.Bottom;
            BasicLinearChart.Legends[1].Enabled = true;
            BasicLinearChart.Legends[1].BackColor = System.Drawing.Color.White;
            BasicLinearChart.Series[2].IsVisibleInLegend = false;
                        
            // A transparent item with no marker and no border shows only its text, so the first
            // legend carries the central competences caption.
            BasicLinearChart.Legends[0].CustomItems.Add(System.Drawing.Color.Transparent, Language.LngPyxoomHelper.CentralCompetences);
            BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = System.Web.UI.DataVisualization.Charting.MarkerStyle.None;
            BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;

            // For i from 0 to 4, a label spanning i+0.8 to i+1.1 brackets the value i+1. For
            // example, i=2 puts "3" around y 3. The last pass fills position 6.
            for (int i = 0; i < 6; i++)
            {              
                if (i != 5)
                {
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(i + 0.8, i + 1.1, (i + 1).ToString());
                }
                else
                {
                    // The yield caption appears only when at least one row has a non-null profile,
                    // which is exactly when top-axis percentages will be drawn. Otherwise that
                    // slot gets a blank label.
                    if(Dt.Select("perfil is not null ").Length>0)
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(5.8,6.1,Language.LngPyxoomHelper.Yield);
                    else
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(5.8, 6.1, "");
                }
                
            }

            // Gridlines on the top axis are turned off, so only the bottom axis draws vertical
            // lines.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.Enabled = false;
          

            // Each row is checked separately for average, profile and key. Empty cells, including
            // database nulls, which print as "", are skipped, so a row can appear in any mix of
            // series. The X coordinate comes from orden, parsed as a float.
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                if (Dt.Rows[i]["promedio"].ToString() != "")
                {
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(Dt.Rows[i]["orden"].ToString()), Dt.Rows[i]["promedio"].ToString());
                }
                if (Dt.Rows[i]["perfil"].ToString() != "")
                {
                    // The top axis is switched on only once some row has a profile, so with no
                    // profiles the chart shows no percentage row.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.Enabled = System.Web.UI.DataVisualization.Charting.AxisEnabled.True;
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(Dt.Rows[i]["orden"].ToString()), Dt.Rows[i]["perfil"].ToString());
                    // A row with a profile but no average counts as zero here, so its yield label
                    // stays empty. Parsing uses the current culture, so the stored
                    // decimal separator must match it.
                    double Value = Dt.Rows[i]["promedio"].ToString() != "" ? float.Parse(Dt.Rows[i]["promedio"].ToString()) : 0;
                    double Profile = float.Parse(Dt.Rows[i]["perfil"].ToString());
                    // Yield is the average as a percentage of the profile. For example, an average
                    // of 3 and a profile of 4 give 75, shown as "75.00".
                    var Result = Value / Profile * 100;
                    var sResult = string.Empty;
                    if (Result > 0)
                        sResult = string.Format("{0:0.00}", Result);
                    // The percentage is placed by row index, over x = i+1. It lines up with the
                    // row's points only when orden equals i+1.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.CustomLabels.Add(i + 0.8, i + 1.1, sResult);
                }
                if (Dt.Rows[i]["clave"].ToString() != "")
                {
                    // The key marker takes the row's profile value, not its average, so it sits on
                    // the dashed profile line.
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(Dt.Rows[i]["orden"].ToString()), Dt.Rows[i]["perfil"].ToString());
                }

            }

            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9);
            // Labels on both axes are turned -90 degrees so long names and percentages fit in
            // narrow columns.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Angle = -90;
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Angle = -90;
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                string sname = Dt.Rows[i]["nombre"].ToString();
                // Names use the same index-based span as the percentages. For example, the third
                // row (i=2) is labelled from 2.8 to 3.1, around x 3.
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(i+0.8, i + 1.1, sname);
            }
            //3.1Crear el stream de memoria para guardarlo y luego recuperarlo en la función
            using (System.IO.MemoryStream MS = new System.IO.MemoryStream())
            {
                //3.3Grabar la imagen en el stream de memoria
                BasicLinearChart.RenderType = System.Web.UI.DataVisualization.Charting.RenderType.BinaryStreaming;
                // ToArray on the next line copies the PNG out before the using block disposes the
                // stream.
                BasicLinearChart.SaveImage(MS, System.Web.UI.DataVisualization.Charting.ChartImageFormat.Png);
                //3.4Devolver el array de bytes de imagen
                return MS.ToArray();
            }

        }



    }
}
