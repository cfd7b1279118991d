/*
 * Fills the BasicLinearChart web chart for several report layouts, using the chart and the Code
 * value that the rest of the partial class supplies. The Set…XLabels methods clear the
 * "ChartArea1" X axis and put a fixed short label at each whole-number position. Some of them also
 * set the axis label font, and the others keep whatever font was set before. The Set…GraphPoints
 * methods read a DataTable, an array of ReportPsiGraphInfo or a string array and add points to
 * Series 0 to 3. Only SetIPMGraphPoints and SetCLEGraphPoints clear their series first; the rest
 * append to the points already there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI.DataVisualization.Charting;

namespace ZalviTor.Reportes
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Puts 18 labels at positions 1 to 18. Each label gets the span n-0.2 to n+0.4, so
        /// position 1 uses 0.8 to 1.4, and the label stays attached to the whole-number X of its
        /// point.
        /// </summary>
        private void SetCpXLabels()
        {
            // The font is stored on the axis and stays set after this call.
            // SetSuplementariasXLabels and SetContenidoXLabels inherit it, because they set no
            // font of their own.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 10);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(.8, 1.4, "Do");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.8, 2.4, "Cc");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.8, 3.4, "Sd");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.8, 4.4, "Ps");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.8, 5.4, "Aa");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(5.8, 6.4, "Sb");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6.8, 7.4, "Re");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.8, 8.4, "Sn");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8.8, 9.4, "Ac");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(9.8, 10.4, "To");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(10.8, 11.4, "Bi");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(11.8, 12.4, "Co");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(12.8, 13.4, "Lc");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(13.8, 14.4, "Li");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(14.8, 15.4, "Ei");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(15.8, 16.4, "Sp");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(16.8, 17.4, "Fx");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(17.8, 18.4, "Fe");
        }
        /// <summary>
        /// Puts 13 labels at positions 1 to 13 in Tahoma 11, using the same n-0.2 to n+0.4 spans as
        /// SetCpXLabels.
        /// </summary>
        private void SetBasicasXLabels()
        {
            
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 11);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(.8, 1.4, "L");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.8, 2.4, "F");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.8, 3.4, "K ");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.8, 4.4, "Hs");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.8, 5.4, "D");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(5.8, 6.4, "Hi");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6.8, 7.4, "Dp");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.8, 8.4, "Mf");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8.8, 9.4, "Pa");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(9.8, 10.4, "Pt");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(10.8, 11.4, "Es");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(11.8, 12.4, "Ma");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(12.8, 13.4, "Is");
        }
        /// <summary>
        /// Puts 18 labels at positions 1 to 18 without touching the font, so the labels use the
        /// font left by the last label method that set one.
        /// </summary>
        private void SetSuplementariasXLabels()
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(.8, 1.4, "A");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.8, 2.4, "R");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.8, 3.4, "Fyo");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.8, 4.4, "A-MAC");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.8, 5.4, "HR");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(5.8, 6.4, "Do");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6.8, 7.4, "Rs");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.8, 8.4, "Dpr");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8.8, 9.4, "GM");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(9.8, 10.4, "GF");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(10.8, 11.4, "EPK");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(11.8, 12.4, "EPS");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(12.8, 13.4, "Is1");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(13.8, 14.4, "Is2");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(14.8, 15.4, "Is3");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(15.8, 16.4, "Fp");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(16.8, 17.4, "Invar");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(17.8, 18.4, "Inver");
        }
        /// <summary>
        /// Puts 15 labels at positions 1 to 15 and, like SetSuplementariasXLabels, keeps the font
        /// already on the axis.
        /// </summary>
        private void SetContenidoXLabels()
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(.8, 1.4, "ANS");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.8, 2.4, "MIE");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.8, 3.4, "OBS");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.8, 4.4, "DEP");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.8, 5.4, "SAU");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(5.8, 6.4, "DEL");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6.8, 7.4, "ENJ");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.8, 8.4, "CIN");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8.8, 9.4, "PAS");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(9.8, 10.4, "PTA");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(10.8, 11.4, "BAE");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(11.8, 12.4, "ISO");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(12.8, 13.4, "FAM");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(13.8, 14.4, "DTR");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(14.8, 15.4, "RTR");
        }

        /// <summary>
        /// Puts four labels at positions 1 to 4. Each label spans a full unit centred on its
        /// integer, for example 0.5 to 1.5 for position 1.
        /// </summary>
        private void SetCleXLabels()
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9);
            // Because these spans touch each other, the four labels share the axis with no gaps,
            // unlike the 0.6-wide spans in the other label methods.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(.5, 1.5, "D");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.5, 2.5, "I");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.5, 3.5, "S");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.5, 4.5, "C");
        }

        /// <summary>
        /// Appends one point per row to each series whose column has a value. X is always the
        /// parsed "rango" and Y is the column text. Nothing is cleared first, so calling this twice
        /// doubles the points.
        /// </summary>
        private void SetLinearGraphPoints(DataTable DtGraphValues, List<int> dtBasicComp)
        {
            // Rows are read in table order, and each series gets its points in that order. The
            // COMPI relabelling below relies on this order.
            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {

                // An empty "rango" becomes X 0. float.Parse uses the current culture, so a value
                // written with a different decimal separator either throws or reads as a different
                // number.
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "" )
                    BasicLinearChart.Series[0].Points.AddXY(
                        float.Parse(String.IsNullOrEmpty(DtGraphValues.Rows[i]["rango"].ToString()) ? "0" : DtGraphValues.Rows[i]["rango"].ToString()),
                        DtGraphValues.Rows[i]["pos_variable_persona"].ToString()
                        );
                // Series 1 gets the profile position against the same X, whether or not the row
                // had a person value.
                if (DtGraphValues.Rows[i]["pos_variable_perfil"].ToString() != "" )
                    BasicLinearChart.Series[1].Points.AddXY(
                        float.Parse(String.IsNullOrEmpty(DtGraphValues.Rows[i]["rango"].ToString()) ? "0" : DtGraphValues.Rows[i]["rango"].ToString()),
                        DtGraphValues.Rows[i]["pos_variable_perfil"].ToString()
                        );
                // Series 2, and the filtered Series 3, are only filled for rows that have a
                // pos_clave.
                if (DtGraphValues.Rows[i]["pos_clave"].ToString() != "")
                {
                    
                    BasicLinearChart.Series[2].Points.AddXY(
                        float.Parse(String.IsNullOrEmpty(DtGraphValues.Rows[i]["rango"].ToString()) ? "0" : DtGraphValues.Rows[i]["rango"].ToString()),
                        DtGraphValues.Rows[i]["pos_clave"].ToString());

                    // The "id_var_competencia" column is optional. Without it, Series 3 stays
                    // empty.
                    DataColumnCollection dtOrder = DtGraphValues.Columns;
					if (dtOrder.Contains("id_var_competencia"))
					{
						// Series 3 repeats the pos_clave point of each row whose id is in
						// dtBasicComp. It is a subset of Series 2 at the same X and Y. int.Parse
						// throws if the id cell is empty.
						if (dtBasicComp.Contains(int.Parse(DtGraphValues.Rows[i]["id_var_competencia"].ToString())))

							BasicLinearChart.Series[3].Points.AddXY(
								float.Parse(String.IsNullOrEmpty(DtGraphValues.Rows[i]["rango"].ToString()) ? "0" : DtGraphValues.Rows[i]["rango"].ToString()),
								DtGraphValues.Rows[i]["pos_clave"].ToString()
							);
					}
                }

            }
            // For COMPI the label of the n-th person point becomes the rango of the n-th row with
            // a non-empty pos_variable_persona, the same rows that were plotted above, in order.
            if (Code == "COMPI" )
            {
                int x = 0;
                DataRow[] rows = DtGraphValues.Rows.Cast<DataRow>().Where(r => r["pos_variable_persona"].ToString() != "").ToArray();
                foreach (DataPoint dp1 in BasicLinearChart.Series[0].Points)
                {
                    // Assumes Series 0 started empty, so that point x pairs with rows[x]. Points
                    // left from an earlier call would push x past the end of rows.
                    BasicLinearChart.Series[0].Points[x].Label = rows[x]["rango"].ToString();
                    x++;
                }
            }
        }

        /// <summary>
        /// Fills only Series 0, one point per row with a person value. X is rango scaled down by 20
        /// and the label is the rango number, so the axis is compressed while the label shows the
        /// raw score.
        /// </summary>
        private void SetLinearGraphPointsCP(DataTable DtGraphValues,List<int> dtBasicComp)
        {
            float num=0;
            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "")
                {

                    // Here an empty rango is checked with == "", which also covers DBNull, because
                    // its ToString gives an empty string.
                    num = DtGraphValues.Rows[i]["rango"].ToString() == "" ? 0 : float.Parse(DtGraphValues.Rows[i]["rango"].ToString());

                    // Example: rango "60" gives X 3 with label "60". Rango "15" gives X 0.75.
                    BasicLinearChart.Series[0].Points.AddXY(
                         num / 20,
                         DtGraphValues.Rows[i]["pos_variable_persona"].ToString()
                         );
                    // The new point is always the last one, so Count - 1 addresses it even if
                    // Series 0 already held points.
                    BasicLinearChart.Series[0].Points[BasicLinearChart.Series[0].Points.Count - 1].Label = num.ToString();
                } 
            }
            // Overwrites the labels set in the loop with rango from the plotted rows, in the
            // same way as in SetLinearGraphPoints.
            if (Code == "COMPI" )
            {
                int x = 0;
                DataRow[] rows = DtGraphValues.Rows.Cast<DataRow>().Where(r => r["pos_variable_persona"].ToString() != "").ToArray();
                foreach (DataPoint dp1 in BasicLinearChart.Series[0].Points)
                {
                    BasicLinearChart.Series[0].Points[x].Label = rows[x]["rango"].ToString();
                    x++;
                }
            }
            // Series 1 gets no points here, and hiding it keeps it out of the legend.
            BasicLinearChart.Series[1].IsVisibleInLegend = false;
        }

        /// <summary>
        /// Does the same as SetLinearGraphPointsCP, but from an array instead of a table, and it
        /// also fills Series 1 and 2. Every series uses rgo/20 as X for the same element.
        /// </summary>
        private void SetLinearGraphPointsCPMasive(Model.Clases.ReportPsiGraphInfo []DtGraphValues)
        {
            float num = 0;
            for (Int32 i = 0; i < DtGraphValues.Length; i++)
            {
                {

                    // An empty rgo becomes 0, as in the table versions.
                    num = DtGraphValues[i].rgo == "" ? 0 : float.Parse(DtGraphValues[i].rgo.ToString());

                    // A value is skipped when its text is exactly "0". This is a string
                    // comparison, so "0.0" would still be plotted.
                    if (DtGraphValues[i].pvpe != "0")
                    {
                    BasicLinearChart.Series[0].Points.AddXY(
                         num / 20,
                         DtGraphValues[i].pvpe 
                         );
                    // Only Series 0 points carry the raw rgo number as a label.
                    BasicLinearChart.Series[0].Points[BasicLinearChart.Series[0].Points.Count - 1].Label = num.ToString();
                    }

                    // Series 1 and Series 2 follow the same "0" rule with their own fields, so the
                    // three series can end up with different point counts.
                    if (DtGraphValues[i].pvp != "0")
                    BasicLinearChart.Series[1].Points.AddXY(
                        num / 20,
                        DtGraphValues[i].pvp 
                        );

                    if (DtGraphValues[i].pcl != "0")
                    BasicLinearChart.Series[2].Points.AddXY(
                         num / 20,
                         DtGraphValues[i].pcl 
                         );
                }
            }
            // Series 1 is filled but left out of the legend.
            BasicLinearChart.Series[1].IsVisibleInLegend = false;
        }

        /// <summary>
        /// Person points use an integer X parsed from rango, so an empty or decimal rango throws
        /// here rather than becoming 0.
        /// </summary>
        private void SetValoresGraphPoints(DataTable DtGraphValues)
        {
            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                // Both an empty value and "0" skip the point. The rango cell is not parsed for
                // such rows.
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "" && DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "0")
                    BasicLinearChart.Series[0].Points.AddXY(
                        int.Parse(DtGraphValues.Rows[i]["rango"].ToString()),
                        DtGraphValues.Rows[i]["pos_variable_persona"].ToString()
                        );
                // For every row, even one with no person point, Series 1 and 2 get X 4 and X 6
                // with Y set to the row number. With three rows, Series 1 gets (4,1), (4,2) and
                // (4,3).
                BasicLinearChart.Series[1].Points.AddXY(4, i + 1);
                BasicLinearChart.Series[2].Points.AddXY(6, i + 1);
            }
        }

        /// <summary>
        /// Clears Series 0 to 2 and then plots rango_persona against posicionamiento. Only the P7
        /// branch adds Series 1 and 2 and marks rows.
        /// </summary>
        private void SetIPMGraphPoints(DataTable DtGraphValues, Int32 GraphIndex)
        {
            Int32 count = 0;
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();

            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                // The Code comparison is repeated for each row but does not change inside the
                // loop, so all rows take the same branch.
                if(DORBETRA.Olympus.Application.ReportsType.P7.ToString() == Code)
                {
                    // P7 shifts the position by GraphIndex. Example: posicionamiento 12 with
                    // GraphIndex 10 gives X 2.
                    BasicLinearChart.Series[0].Points.AddXY(
                        int.Parse(DtGraphValues.Rows[i]["posicionamiento"].ToString()) - GraphIndex,
                        DtGraphValues.Rows[i]["rango_persona"].ToString()
                        );
                    if (DtGraphValues.Rows[i]["Disfuncional"].ToString() == "1")
                    {
                        // count equals the index of the point just added, because Series 0 was
                        // cleared and this branch adds exactly one point per row. A "1" in
                        // Disfuncional turns that point's label red and puts "*" before the value.
                        BasicLinearChart.Series[0].Points[count].LabelForeColor = Color.Red;
                        BasicLinearChart.Series[0].Points[count].Label = "*" + DtGraphValues.Rows[i]["rango_persona"].ToString();
                    }
                    count++;
                    // Series 1 and 2 use the row number as X, not the shifted position. Linea1 and
                    // Linea2 must be integer text or int.Parse throws.
                    BasicLinearChart.Series[1].Points.AddXY(i + 1, int.Parse(DtGraphValues.Rows[i]["Linea1"].ToString()));
                    BasicLinearChart.Series[2].Points.AddXY(i + 1, int.Parse(DtGraphValues.Rows[i]["Linea2"].ToString()));
                }
                else
                {
                    BasicLinearChart.Series[0].Points.AddXY(
                        int.Parse(DtGraphValues.Rows[i]["posicionamiento"].ToString()),
                        DtGraphValues.Rows[i]["rango_persona"].ToString()
                        );
                }
            }
        }

        /// <summary>
        /// Clears Series 0 to 2, then plots the rows whose calculation type equals tipoCalculo into
        /// Series 0 and Series 2. Series 1 takes percentiles from every row.
        /// </summary>
        private void SetCLEGraphPoints(DataTable DtGraphValues, Int32 tipoCalculo)
        {
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();
            Int32 count = 0;
            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                // Every row must hold an integer id_tipo_calculo_cleaver, even rows that end up
                // skipped.
                if (int.Parse(DtGraphValues.Rows[i]["id_tipo_calculo_cleaver"].ToString()) == tipoCalculo)
                    {
                        // X is id_var_psicometrica, which lines the points up with the four labels
                        // of SetCleXLabels when the ids are 1 to 4.
                        BasicLinearChart.Series[0].Points.AddXY(
                            int.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                            DtGraphValues.Rows[i]["porcentaje_valor"].ToString()
                            );
                        // The label shows percentil_valor rounded with decimal.Round's default
                        // banker's rounding, so 2.5 shows as 2 and 3.5 shows as 4.
                        BasicLinearChart.Series[0].Points[count].Label = decimal.Round(decimal.Parse(DtGraphValues.Rows[i]["percentil_valor"].ToString())).ToString();
                        BasicLinearChart.Series[0].Points[count].Font = new Font("Tahoma", 9);
                        count++;
                        // Series 2 is never filled when tipoCalculo is 1, and it skips an empty or
                        // "0" perfil.
                        if (DtGraphValues.Rows[i]["perfil"].ToString() != "" && DtGraphValues.Rows[i]["perfil"].ToString() != "0" && tipoCalculo != 1)
                        {
                            BasicLinearChart.Series[2].Points.AddXY(
                                int.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                                double.Parse(DtGraphValues.Rows[i]["perfil"].ToString())
                                );
                        }
                    }
                // This check sits outside the tipoCalculo filter. A row of any calculation type
                // with percentiles adds a Series 1 point, so ids shared across types give several
                // points at one X.
                if (DtGraphValues.Rows[i]["percentiles"].ToString() != "")
                    BasicLinearChart.Series[1].Points.AddXY(
                        int.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                        double.Parse(DtGraphValues.Rows[i]["percentiles"].ToString())
                        );

            }

        }
        /// <summary>
        /// Builds an eight-slot radar-style series from strVariables entries 1..4, each
        /// "key,value". Slot order is entry 2, 3, 4, then 1 at odd indexes, with empty slots
        /// between them. Entry 0 is never read, and any entry with no comma throws on variableFields[1].
        /// </summary>
        private void SetLifoGraphPoints(string[] strVariables)
        {
            string[] variableFields;
            List<double?> valuesList = new List<double?>();
            List<double?> RealValuesList = new List<double?>();
            // The eight category labels alternate between empty slots at even indexes and keys at
            // odd indexes.
            List<string> strKeys = new List<string>() { "", "", "", "", "", "", "", "" };
            strKeys[0] = string.Empty;
            strKeys[1] = strVariables[2].Split(',')[0];
            strKeys[2] = string.Empty;
            strKeys[3] = strVariables[3].Split(',')[0];
            strKeys[4] = string.Empty;
            strKeys[5] = strVariables[4].Split(',')[0];
            strKeys[6] = string.Empty;
            strKeys[7] = strVariables[1].Split(',')[0];

            // valuesList is built in the same eight-slot shape. With five entries it becomes null,
            // v1, null, v2, null, v3, null, v4.
            valuesList.Add(null);
            for (int i = 1; i < strVariables.Length; i++)
            {
                variableFields = strVariables[i].Split(',');


                // An empty value after the comma gives a gap (null) rather than 0.
                if (variableFields[1].Equals(string.Empty))
                    valuesList.Add(null);
                else
                    valuesList.Add(double.Parse(variableFields[1]));

                // A null spacer follows every entry except the last. With five entries this gives
                // exactly eight items, matching strKeys.
                if (i != strVariables.Length - 1 && i < strVariables.Length)
                    valuesList.Add(null);
            }

            // Moves each odd slot back by two so the values match the key order 2, 3, 4, 1. Slot 1
            // takes v2, slot 3 takes v3, slot 5 takes v4 and slot 7 takes v1.
            double? tempValue = valuesList[1];
            valuesList[1] = valuesList[3];
            valuesList[3] = valuesList[5];
            valuesList[5] = valuesList[7];
            valuesList[7] = tempValue;

            // The copy is taken before the gaps are filled, so Series 2 keeps its nulls while
            // Series 0 gets filled values.
            foreach (double? item in valuesList)
                RealValuesList.Add(item);

            for (int i = 0; i < valuesList.Count; i++)
            {
                if (valuesList[i] == null)
                {
                    // Neighbours wrap around the circle: slot 0 uses slots 7 and 1, and slot 7
                    // uses slots 6 and 0. Slots are filled in index order, so a left neighbour may
                    // already hold a value filled by an earlier step.
                    int beforeIndex = (i - 1 < 0 ? valuesList.Count - 1 : i - 1);
                    int afterIndex = (i + 1 > valuesList.Count - 1 ? 0 : i + 1);
                    valuesList[i] = GetLifoChartMissingValue(valuesList[beforeIndex], valuesList[afterIndex]);
                }
            }
            // Series 0 shows the filled, closed shape under the eight labels. Series 2 below plots
            // the same slots with their gaps left open.
            BasicLinearChart.Series[0].Points.DataBindXY(strKeys, valuesList);
            // Series 1 is bound to four zero points with empty labels, which replaces any points
            // it held before.
            BasicLinearChart.Series[1].Points.DataBindXY(new List<string> { "", "", "", "" }, new List<double>() { 0, 0, 0, 0 });
            BasicLinearChart.Series[2].Points.DataBindXY(new List<string> { "", "", "", "", "", "", "", "" }, RealValuesList);
            // This line sets the Y axis of the chart area at index 1, not the "ChartArea1" area
            // used by the label methods.
            BasicLinearChart.ChartAreas[1].AxisY.LineWidth = 3;
        }
    }
}
