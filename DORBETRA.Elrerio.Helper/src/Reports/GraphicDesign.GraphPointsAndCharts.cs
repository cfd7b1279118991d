/*
 * Plots report data onto the BasicLinearChart field and builds the chart arrays for the IPM,
 * CLEAVER and LIFO reports. Each *GetChart method fetches rows or strings through objBC, prepares
 * the chart with SetInitialGraphDesign and a series setup method, fills points through one of the
 * Set...GraphPoints methods, then adds titles and stores the chart in an array. Between charts
 * BasicLinearChart is replaced by a new Chart, so the point methods write to whichever chart the
 * field holds at that moment. The point methods index Series[0] to Series[4] directly, so the
 * series setup must run before them. The Code field picks the IPM7 and COMPI variants.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using System.Web.UI;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Language;
using DataVisualization = System.Web.UI.DataVisualization;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Escala CP
        /// </summary>
        /// <param name="DtGraphValues"></param>
        private void SetLinearGraphPointsCP(DataTable DtGraphValues, List<int> dtBasicComp)
        {
            // Plots each row that has a pos_variable_persona value on series 0; rows with an empty
            // position are skipped, and an empty rango counts as 0.
            float rango = 0;
            for (int i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "")
                {
                    rango = DtGraphValues.Rows[i]["rango"].ToString() == "" ? 0 : float.Parse(DtGraphValues.Rows[i]["rango"].ToString());
                    // X is rango scaled down by 20 and Y is the position text, so a rango of 60
                    // lands at X 3; outside COMPI the label is the parsed float, e.g. "60".
                    BasicLinearChart.Series[0].Points.AddXY(rango / 20, DtGraphValues.Rows[i]["pos_variable_persona"].ToString());
                    // For COMPI the label is the row's rango text as stored rather than the parsed value.
                    BasicLinearChart.Series[0].Points[BasicLinearChart.Series[0].Points.Count - 1].Label = Code == "COMPI" ? DtGraphValues.Rows[i]["rango"].ToString() : rango.ToString();
                }
            }

            // Series 1 is hidden from the legend, so the chart needs at least two series before
            // this call.
            BasicLinearChart.Series[1].IsVisibleInLegend = false;
        }
        /// <summary>
        /// Array form of the CP scale: each entry may add one point to each of series 0, 1 and 2,
        /// taken from pvpe, pvp and pcl, all at X = rgo / 20. A value of "0" skips the point for
        /// that series only, so the three series can hold different counts.
        /// </summary>
        private void SetLinearGraphPointsCPMasive(ReportPsiGraphInfo[] DtGraphValues)
        {
            float rango = 0;
            for (int i = 0; i < DtGraphValues.Count(); i++)
            {
                // rgo is parsed before any value check, using the current culture's number format,
                // so a non-numeric rgo throws even when all three values are "0".
                rango = DtGraphValues[i].rgo == "" ? 0 : float.Parse(DtGraphValues[i].rgo.ToString());
                if (DtGraphValues[i].pvpe != "0")
                {
                    BasicLinearChart.Series[0].Points.AddXY(rango / 20, DtGraphValues[i].pvpe);
                    // Labels the point just added to series 0.
                    BasicLinearChart.Series[0].Points[BasicLinearChart.Series[0].Points.Count - 1].Label = rango.ToString();
                }
                if (DtGraphValues[i].pvp != "0")
                {
                    BasicLinearChart.Series[1].Points.AddXY(rango / 20, DtGraphValues[i].pvp);
                }
                if (DtGraphValues[i].pcl != "0")
                {
                    BasicLinearChart.Series[2].Points.AddXY(rango / 20, DtGraphValues[i].pcl);
                }
            }
            BasicLinearChart.Series[1].IsVisibleInLegend = false;
        }

        /// <summary>
        /// Series 0 gets a point only for rows whose position is neither empty nor "0", with X
        /// parsed from rango as an integer, so a blank or decimal rango throws. Series 1 and 2 get
        /// a point for every row, at X 4 and X 6 with Y 1 to n, so with five rows both run from Y 1
        /// to Y 5 whatever was skipped.
        /// </summary>
        private void SetValoresGraphPoints(DataTable DtGraphValues)
        {
            for (int i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "" && DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "0")
                {
                    BasicLinearChart.Series[0].Points.AddXY(int.Parse(DtGraphValues.Rows[i]["rango"].ToString()), DtGraphValues.Rows[i]["pos_variable_persona"].ToString());
                }
                //Igualacion de los rangos en Y
                BasicLinearChart.Series[1].Points.AddXY(4, i + 1);
                BasicLinearChart.Series[2].Points.AddXY(6, i + 1);
            }
        }

        /// <summary>
        /// Series 0 to 2 are cleared first so a chart whose series are reused does not keep earlier
        /// points.
        /// </summary>
        private void SetIPMGraphPoints(DataTable DtGraphValues, int GraphIndex)
        {
            int index = 0;
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();
            for (int i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (ReportsType.IPM7.ToString() == Code)
                {
                    // For IPM7, X is posicionamiento minus GraphIndex; IPMGetChart passes 0, 13
                    // and 31, so with 13 a posicionamiento of 14 plots at X 1.
                    BasicLinearChart.Series[0].Points.AddXY((int.Parse(DtGraphValues.Rows[i]["posicionamiento"].ToString()) - GraphIndex), DtGraphValues.Rows[i]["rango_persona"].ToString());
                    if (DtGraphValues.Rows[i]["Disfuncional"].ToString() == "1")
                    {
                        // index counts the points added to series 0 since the Clear above; every
                        // IPM7 row adds exactly one point, so it selects the point just added.
                        // Dysfunctional rows show their rango in red with a leading "*".
                        BasicLinearChart.Series[0].Points[index].LabelForeColor = System.Drawing.Color.Red;
                        BasicLinearChart.Series[0].Points[index].Label = "*" + DtGraphValues.Rows[i]["rango_persona"].ToString();
                    }
                    index++;
                    //Eje X
                    BasicLinearChart.Series[1].Points.AddXY(i + 1, int.Parse(DtGraphValues.Rows[i]["Linea1"].ToString()));
                    BasicLinearChart.Series[2].Points.AddXY(i + 1, int.Parse(DtGraphValues.Rows[i]["Linea2"].ToString()));
                }
                else
                {
                    // Other IPM codes plot only series 0, without an offset, and leave series 1
                    // and 2 empty.
                    BasicLinearChart.Series[0].Points.AddXY(int.Parse(DtGraphValues.Rows[i]["posicionamiento"].ToString()),
                        DtGraphValues.Rows[i]["rango_persona"].ToString());
                }
            }
        }

        /// <summary>
        /// Plots one CLEAVER calculation type: rows whose id_tipo_calculo_cleaver equals
        /// tipoCalculo give series 0 a point at X id_var_psicometrica with Y porcentaje_valor.
        /// Series 0 to 2 are cleared first, so index starts at 0 and selects the point just added.
        /// </summary>
        private void SetCLEGraphPoints(DataTable DtGraphValues, int tipoCalculo)
        {
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();
            int index = 0;
            for (int i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (int.Parse(DtGraphValues.Rows[i]["id_tipo_calculo_cleaver"].ToString()) == tipoCalculo)
                {
                    BasicLinearChart.Series[0].Points.AddXY(int.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                        double.Parse(DtGraphValues.Rows[i]["porcentaje_valor"].ToString()));
                    // The label is percentil_valor rounded with decimal.Round, which rounds halves
                    // to even: 72.5 shows as 72 and 73.5 as 74.
                    BasicLinearChart.Series[0].Points[index].Label = decimal.Round(decimal.Parse(DtGraphValues.Rows[i]["percentil_valor"].ToString()))
                                                                        .ToString();
                    BasicLinearChart.Series[0].Points[index].Font = new System.Drawing.Font("Tahoma", 9);
                    index++;
                    // The profile point on series 2 is skipped for an empty or "0" perfil, and for
                    // every row when tipoCalculo is 1.
                    if (DtGraphValues.Rows[i]["perfil"].ToString() != "" && DtGraphValues.Rows[i]["perfil"].ToString() != "0" &&
                        tipoCalculo != 1)
                    {
                        BasicLinearChart.Series[2].Points.AddXY(int.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                        double.Parse(DtGraphValues.Rows[i]["perfil"].ToString()));
                    }
                }
                // Series 1 takes percentiles from every row that has a value, not only rows of the
                // requested calculation type.
                if (DtGraphValues.Rows[i]["percentiles"].ToString() != "")
                {
                    BasicLinearChart.Series[1].Points.AddXY(int.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                        double.Parse(DtGraphValues.Rows[i]["percentiles"].ToString()));
                }
            }
            
        }

        /// <summary>
        /// Each entry of strVariables is read as comma-separated fields, label first and value
        /// second; entry 0 is never read and entries 1 to 4 are read by index, so at least five
        /// entries are needed. Labels go to the odd slots of an eight-slot axis in the order entry
        /// 2, 3, 4, 1, with blank labels between them.
        /// </summary>
        private void SetLifoGraphPoints(string[] strVariables)
        {
            string[] pointValues;
            List<double?> pointvalues = new List<double?>();
            List<double?> valuepointsOverlay = new List<double?>();
            List<string> pointIndexvalues = new List<string> { "", "", "", "", "", "", "", "" };
            
            pointIndexvalues[0] = string.Empty;
            pointIndexvalues[1] = strVariables[2].Split(',')[0];
            pointIndexvalues[2] = string.Empty;
            pointIndexvalues[3] = strVariables[3].Split(',')[0];
            pointIndexvalues[4] = string.Empty;
            pointIndexvalues[5] = strVariables[4].Split(',')[0];
            pointIndexvalues[6] = string.Empty;
            pointIndexvalues[7] = strVariables[1].Split(',')[0];
            // The list starts with a null slot, then each entry's value (null when blank) followed
            // by a null separator except after the last, so five entries give [null, v1, null, v2,
            // null, v3, null, v4].
            pointvalues.Add(null);
            for (int i = 1; i < strVariables.Length; i++)
            {
                pointValues = strVariables[i].Split(',');
                if (pointValues[1].Equals(string.Empty))
                {
                    pointvalues.Add(null);
                }
                else
                {
                    pointvalues.Add(double.Parse(pointValues[1]));
                }
                if (i != strVariables.Length - 1 && i < strVariables.Length)
                    pointvalues.Add(null);
            }

            // Rotating the odd slots gives [null, v2, null, v3, null, v4, null, v1], matching the
            // label order set above.
            double? tmp = pointvalues[1];
            pointvalues[1] = pointvalues[3];
            pointvalues[3] = pointvalues[5];
            pointvalues[5] = pointvalues[7];
            pointvalues[7] = tmp;

            // The overlay copy is taken before gaps are filled, so series 2 keeps nulls where
            // values are missing.
            foreach (double? val in pointvalues)
            {
                valuepointsOverlay.Add(val);
            }

            var indexOfFirstMissingValue = 0;
            var indexOfLastMissingValue = 0;

            // Each null slot, in order, gets GetLifoChartMissingValue of its two neighbours,
            // wrapping around the ends: slot 0 uses slots 7 and 1, and slot 7 uses slots 6 and 0.
            // Slots are filled in place, so a slot filled earlier feeds later ones, while a
            // neighbour that is still null makes the result 0.
            for (var i = 0; i < pointvalues.Count; i++)
            {
                if (pointvalues[i] == null)
                {
                    indexOfFirstMissingValue = (i - 1) < 0 ? (pointvalues.Count - 1) : i - 1;
                    indexOfLastMissingValue = (i + 1) > (pointvalues.Count - 1) ? 0 : i + 1;
                    pointvalues[i] = GetLifoChartMissingValue(pointvalues[indexOfFirstMissingValue], pointvalues[indexOfLastMissingValue]);
                }
            }

            BasicLinearChart.Series[0].Points.DataBindXY(pointIndexvalues, pointvalues);

            //InitialHide regions overlay
            BasicLinearChart.Series[1].Points.DataBindXY(new List<string> { "", "", "", "" }, new List<double> { 0, 0, 0, 0 });
            //TrueOverlayData
            BasicLinearChart.Series[2].Points.DataBindXY(new List<string> { "", "", "", "", "", "", "", "" }, valuepointsOverlay);

            // The chart must have at least two chart areas; the second one gets a 3-pixel Y axis
            // line.
            BasicLinearChart.ChartAreas[1].AxisY.LineWidth = 3;
        }

        /// <summary>
        /// Draws the profile overlay on series 3 and 4 of a chart already filled by
        /// SetLifoGraphPoints, with the same slot layout, rotation and gap filling. Each entry 1 to
        /// 4 needs a third field, where "T" marks its slot.
        /// </summary>
        private void SetLifoGraphPointsPerfil(string[] strVariables)
        {
            string[] pointValues;
            List<double?> pointvalues = new List<double?>();
            List<double?> valuepointsOverlay = new List<double?>();
            List<string> pointIndexvalues = new List<string> { "", "", "", "", "", "", "", "" };
            bool[] marksPersona = { false, false, false, false, false, false, false, false };

            pointIndexvalues[0] = string.Empty;
            pointIndexvalues[1] = strVariables[2].Split(',')[0];
            pointIndexvalues[2] = string.Empty;
            pointIndexvalues[3] = strVariables[3].Split(',')[0];
            pointIndexvalues[4] = string.Empty;
            pointIndexvalues[5] = strVariables[4].Split(',')[0];
            pointIndexvalues[6] = string.Empty;
            pointIndexvalues[7] = strVariables[1].Split(',')[0];
            marksPersona[1] = strVariables[2].Split(',')[2] == "T" ? true : false;
            marksPersona[3] = strVariables[3].Split(',')[2] == "T" ? true : false;
            marksPersona[5] = strVariables[4].Split(',')[2] == "T" ? true : false;
            marksPersona[7] = strVariables[1].Split(',')[2] == "T" ? true : false;
            pointvalues.Add(null);
            for (int i = 1; i < strVariables.Length; i++)
            {
                pointValues = strVariables[i].Split(',');
                if (pointValues[1].Equals(string.Empty))
                {
                    pointvalues.Add(null);
                }
                else
                {
                    pointvalues.Add(double.Parse(pointValues[1]));
                }

                if (i != strVariables.Length - 1 && i < strVariables.Length)
                    pointvalues.Add(null);
            }

            double? tmp = pointvalues[1];
            pointvalues[1] = pointvalues[3];
            pointvalues[3] = pointvalues[5];
            pointvalues[5] = pointvalues[7];
            pointvalues[7] = tmp;

            // Unlike SetLifoGraphPoints, this overlay holds only nulls, so series 4 is bound to
            // eight empty points.
            foreach (double? dbl in pointvalues)
            {
                valuepointsOverlay.Add(null);
            };

            var indexOfFirstMissingValue = 0;
            var indexOfLastMissingValue = 0;

            for (var i = 0; i < pointvalues.Count; i++)
            {
                if (pointvalues[i] == null)
                {
                    indexOfFirstMissingValue = (i - 1) < 0 ? (pointvalues.Count - 1) : i - 1;
                    indexOfLastMissingValue = (i + 1) > (pointvalues.Count - 1) ? 0 : i + 1;
                    pointvalues[i] = GetLifoChartMissingValue(pointvalues[indexOfFirstMissingValue], pointvalues[indexOfLastMissingValue]);
                }
            }
            
            //InitialisValueOverlay
            BasicLinearChart.Series[3].Points.DataBindXY(new List<string> { "", "", "", "", "", "", "", "" }, pointvalues);
            BasicLinearChart.Series[4].Points.DataBindXY(new List<string> { "", "", "", "", "", "", "", "" }, valuepointsOverlay);
            
            // Marked slots, which can only be odd ones, get a red square marker of size 9 on
            // series 3.
            for (int i = 0; i < BasicLinearChart.Series[3].Points.Count; i++)
            {
                if (marksPersona[i])
                {
                    BasicLinearChart.Series[3].Points[i].MarkerStyle = MarkerStyle.Square;
                    BasicLinearChart.Series[3].Points[i].MarkerSize = 9;
                    BasicLinearChart.Series[3].Points[i].MarkerColor= Color.Red;
                    
                }
            }
        }
        /// <summary>
        /// Returns a·b / √(a² + b²) rounded to one decimal, e.g. 3 and 4 give 12 / 5 = 2.4; for
        /// positive inputs the result is below both. A null input gives 0, and two zeros give 0 /
        /// 0, which is NaN.
        /// </summary>
        public double GetLifoChartMissingValue(double? value1, double? value2)
        {
            double result;
            if ((value1 == null || value2 == null))
            {
                result = 0;
            }
            else
            {
                result = Math.Round(((double)value1 * (double)value2) / Math.Sqrt(((double)value1 * (double)value1) + ((double)value2 * (double)value2)), 1);
            }
            return result;
        }

        #region IPMCharts

        /// <summary>
        /// Builds the IPM charts in a fresh Chart; for IPM7 the three tables from GetIPMGraphData
        /// become the basic, supplementary and content scale charts, otherwise only table 0 is used
        /// and Charts[1] and Charts[2] stay null.
        /// </summary>
        private Chart[] IPMGetChart()
        {
            BasicLinearChart = new Chart();
            Chart[] Charts = new Chart[3];
            DataTable[] DtGraphValues = objBC.GetIPMGraphData(ExamID, PersonProcessID, Code == ReportsType.IPM7.ToString());
            SetInitialGraphDesign(Code == ReportsType.IPM7.ToString() ? 120 : 90, DtGraphValues[0].Rows.Count + 1);

            SetGraphSeries();

            SetIPMGraphPoints(DtGraphValues[0], 0);

            if (ReportsType.IPM7.ToString() == Code)
            {
                SetBasicasXLabels();
                BasicLinearChart.Titles.Add("Escalas Básicas");
                BasicLinearChart.Titles[0].Font = new Font("Arial", 18, FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                object styl = new Font(System.Drawing.FontFamily.GenericSerif, 18);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont = (Font)styl;
            }
            else
            {
                SetCpXLabels();
            }

            // Charts[0] holds a reference to this chart, so the K series and styling added below
            // still appear in it.
            Charts[0] = BasicLinearChart;

            BasicLinearChart.Series.Add("K");
            BasicLinearChart.Series.FindByName("K").IsVisibleInLegend = false;
            BasicLinearChart.Series[3].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[3].Color = Color.Gray;
            BasicLinearChart.Series[3].BorderColor = Color.Gray;
            BasicLinearChart.Series[3].BorderWidth = Code == ReportsType.IPM7.ToString() ? 1 : 2;
            BasicLinearChart.Series[3].BorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;

            BasicLinearChart.Series[3].IsVisibleInLegend = false;
            BasicLinearChart.Series[3].Points.Clear();
            // Series[3] becomes a dashed gray reference line: for IPM7, 120 points at X 3 with Y 0
            // to 119, a vertical line; otherwise 19 points at Y 50 with X 0 to 18, a horizontal
            // line.
            int numbers = Code == ReportsType.IPM7.ToString() ? 120 : 19;
            for (int i = 0; i < numbers; i++)
            {
                if (Code == ReportsType.IPM7.ToString())
                {
                    BasicLinearChart.Series[3].Points.AddXY(3, i);
                }
                else
                {
                    BasicLinearChart.Series[3].Points.AddXY(i, 50);
                }
            }

            if (Code == ReportsType.IPM7.ToString())
            {
                // Each further IPM7 chart starts from a new Chart, with the X maximum set to its
                // row count plus one and its own offset, 13 then 31; these charts get no reference
                // line.
                BasicLinearChart = null;
                BasicLinearChart = new Chart();
                SetInitialGraphDesign(120, DtGraphValues[1].Rows.Count + 1);
                BasicLinearChart.ChartAreas[0].AxisX.Maximum = DtGraphValues[1].Rows.Count + 1;
                SetGraphSeries();

                SetIPMGraphPoints(DtGraphValues[1], 13);
                SetSuplementariasXLabels();
                BasicLinearChart.Titles.Clear();
                BasicLinearChart.Titles.Add("Escalas Suplementarias");
                BasicLinearChart.Titles[0].Font = new Font("Arial", 18, FontStyle.Regular);

                // As with Charts[0], the axis styling after this assignment still applies to the
                // stored chart.
                Charts[1] = BasicLinearChart;

                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                object styl = new Font(System.Drawing.FontFamily.GenericSerif, 18);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont = (Font)styl;

                BasicLinearChart = null;
                BasicLinearChart = new Chart();
                SetInitialGraphDesign(120, DtGraphValues[2].Rows.Count + 1);
                BasicLinearChart.ChartAreas[0].AxisX.Maximum = DtGraphValues[2].Rows.Count + 1;

                SetGraphSeries();

                SetIPMGraphPoints(DtGraphValues[2], 31);
                SetContenidoXLabels();
                BasicLinearChart.Titles.Clear();
                BasicLinearChart.Titles.Add("Escalas de Contenido");
                BasicLinearChart.Titles[0].Font = new Font("Arial", 18, FontStyle.Regular);

                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.Title = "T";
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TextOrientation = TextOrientation.Horizontal;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelAutoFitMaxFontSize = 14;
                // The Font object created for the supplementary chart is reused for this chart's
                // axis title.
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.TitleFont = (Font)styl;

                Charts[2] = BasicLinearChart;
            }

            return Charts;
        }
        #endregion


        #region CLEAVERCharts

        /// <summary>
        /// Builds three CLEAVER charts from one DataTable fetched for the given culture, plotting
        /// calculation types 3, 1 and 2 under the Usually, Motivations and UnderPressure titles.
        /// The first chart is whatever BasicLinearChart already holds; the next two start from a
        /// new Chart each, and every chart gets its own series, axis labels and points.
        /// </summary>
        private Chart[] CLEGetChart(string culture)
        {
            Chart[] Charts = new Chart[3];
            DataTable DtGraphValues = objBC.GetCLEGraphData(ExamID, PersonProcessID, culture);
            SetInitialGraphDesign(0, 0);

            SetCLEGraphSeries();

            SetCleXLabels();
            SetCLEYLabels(DtGraphValues);

            SetCLEGraphSeries();
            // SetCLEGraphPoints clears series 0 to 2 before plotting, so only type 3 rows and the
            // percentile line end up on this chart.
            SetCLEGraphPoints(DtGraphValues, 3);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(LngElrerioHelper.Usually);
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);

            Charts[0] = BasicLinearChart;

            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);

            SetCLEGraphSeries();
            SetCleXLabels();
            SetCLEYLabels(DtGraphValues);

            SetCLEGraphPoints(DtGraphValues, 1);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(LngElrerioHelper.Motivations);
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);

            Charts[1] = BasicLinearChart;

            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);

            SetCLEGraphSeries();
            SetCleXLabels();
            SetCLEYLabels(DtGraphValues);

            SetCLEGraphPoints(DtGraphValues, 2);
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(LngElrerioHelper.UnderPressure);
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 10);

            Charts[2] = BasicLinearChart;

            return Charts;
        }

        #endregion

        #region LIFOCharts

        /// <summary>
        /// Builds two LIFO charts of 500 by 500 pixels: productive use from data type 1, with the
        /// profile overlay drawn only when GetLifoGraphDataPerfil returns entries, then excessive
        /// use from data type 2 on a new Chart with its legend hidden. The first chart is whatever
        /// BasicLinearChart already holds.
        /// </summary>
        private Chart[] LifoGetChart(string culture)
        {
            Chart[] Charts = new Chart[2];
            //Grafica Normal
            string[] DtGraphValuesNor = objBC.GetLifoGraphData(PersonProcessID, ExamID, 1, culture);
            string[] DtGraphValuesPerfil = objBC.GetLifoGraphDataPerfil(PersonProcessID, ExamID, culture);

            SetInitialGraphDesign(0, 0);
            //Setting Normal Chart
            SetLifoGraphSeries();
            SetLifoGraphPoints(DtGraphValuesNor);
            if (DtGraphValuesPerfil.Count() > 0)
            {
                SetLifoGraphPointsPerfil(DtGraphValuesPerfil);
            }

            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Titles.Add(LngElrerioHelper.ProductiveUse);
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 15);

            BasicLinearChart.Height = 500;
            BasicLinearChart.Width = 500;
            Charts[0] = BasicLinearChart;

            BasicLinearChart = null;
            BasicLinearChart = new Chart();
            SetInitialGraphDesign(0, 0);
            //Second Chart
            SetLifoGraphSeries();
            // The second data set is fetched only after the first chart is stored, and it gets no
            // profile overlay.
            string[] DtGraphValuesDesPers = objBC.GetLifoGraphData(PersonProcessID, ExamID, 2, culture);
            SetLifoGraphPoints(DtGraphValuesDesPers);
            
            BasicLinearChart.Titles.Clear();
            BasicLinearChart.Legends[0].Enabled = false;
            BasicLinearChart.Titles.Add(LngElrerioHelper.ExcessiveUse);
            BasicLinearChart.Titles[0].Font = new Font("Tahoma", 15);
            
            BasicLinearChart.Height = 500;
            BasicLinearChart.Width = 500;
            Charts[1] = BasicLinearChart;

            return Charts;
        }

        #endregion
    }
}
