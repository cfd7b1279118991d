/*
 * Fills the partial class's BasicLinearChart with X-axis text labels and data points for several
 * report types. The label methods clear the ChartArea1 X-axis custom labels and place short
 * strings at integer X positions. The point methods take values from a DataTable, a
 * ReportPsiGraphInfo array or comma-separated strings, and add or bind them to series by index, so
 * the chart must already define those series. The shared Code value picks the COMPI and IPM
 * branches. SetLinearGraphPoints and its CP variants append without clearing, so calling them
 * again on the same chart adds the points again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI.DataVisualization.Charting;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        #region x_labels_modulos

        /// <summary>
        /// Adds 18 labels at X = 1 to 18; each band runs from n - 0.2 to n + 0.4, so 0.8 to 1.4
        /// holds X = 1 and a point plotted at 1 sits under "Do".
        /// </summary>
        private void SetCpXLabels()
        {
            // The font stays on the axis after this call, so the label methods that set no font
            // keep whatever size the last call set.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 10.0f);
            // CustomLabels accumulates, so without this clear the labels of an earlier layout
            // would stay and overlap the new ones.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.8, 1.4, "Do");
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
        /// Same band scheme as SetCpXLabels with 13 labels at X = 1 to 13, drawn slightly larger at
        /// size 11.
        /// </summary>
        private void SetBasicasXLabels()
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 11.0f);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.8, 1.4, "L");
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
        /// Sets no font, so these 18 labels use the axis font left by an earlier call or the
        /// chart's default.
        /// </summary>
        private void SetSuplementariasXLabels()
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.8, 1.4, "A");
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
        /// Places 15 labels at X = 1 to 15 with the offset bands and leaves the font unchanged.
        /// </summary>
        private void SetContenidoXLabels()
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.8, 1.4, "ANS");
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
        /// Unlike the other layouts, these four bands are centred on the integers (0.5 to 1.5 holds
        /// X = 1), to match the X values from id_var_psicometrica in SetCLEGraphPoints.
        /// </summary>
        private void SetCleXLabels()
        {
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9.0f);
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.5, 1.5, "D");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.5, 2.5, "I");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.5, 3.5, "S");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.5, 4.5, "C");
        }

        #endregion

        #region point_values

        /// <summary>
        /// Each row can add up to three points at the same X, taken from rango, on series 0
        /// (pos_variable_persona), 1 (pos_variable_perfil) and 2 (pos_clave). Series 3 repeats
        /// series 2's point only for rows whose competency id is in dtBasicComp, so it holds a
        /// subset of series 2.
        /// </summary>
        private void SetLinearGraphPoints(DataTable DtGraphValues, List<Int32> dtBasicComp)
        {
            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "")
                {
                    // An empty rango becomes "0" before parsing, so such rows plot at X = 0; a
                    // rango of "3" gives X = 3.0. float.Parse uses the current culture's decimal
                    // separator.
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()),
                                                            DtGraphValues.Rows[i]["pos_variable_persona"].ToString());
                    // For COMPI the point just added is labelled with its row's rango text.
                    if (Code == "COMPI")
                    {
                        BasicLinearChart.Series[0].Points[BasicLinearChart.Series[0].Points.Count - 1].Label = DtGraphValues.Rows[i]["rango"].ToString();
                    }
                }

                if (DtGraphValues.Rows[i]["pos_variable_perfil"].ToString() != "")
                {
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()),
                                                            DtGraphValues.Rows[i]["pos_variable_perfil"].ToString());
                }

                if (DtGraphValues.Rows[i]["pos_clave"].ToString() != "")
                {
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()),
                                                            DtGraphValues.Rows[i]["pos_clave"].ToString());

                    //Serie de areas de desarrollo
                    DataColumnCollection columns = DtGraphValues.Columns;
                    // Because && short-circuits, the column check comes first and Int32.Parse runs
                    // only when id_var_competencia exists. This test is reached only for rows with
                    // a non-empty pos_clave.
                    if (columns.Contains("id_var_competencia") && dtBasicComp.Contains(Int32.Parse(DtGraphValues.Rows[i]["id_var_competencia"].ToString())))
                    {
                        BasicLinearChart.Series[3].Points.AddXY(float.Parse(DtGraphValues.Rows[i]["rango"].ToString() == "" ? "0" : DtGraphValues.Rows[i]["rango"].ToString()),
                                                                DtGraphValues.Rows[i]["pos_clave"].ToString());
                    }
                }
            }

        }

        /// <summary>
        /// Fills only series 0, with X scaled down by 20: a rango of 60 gives X = 3 and, outside
        /// COMPI, the label "60". Rows with an empty pos_variable_persona add nothing.
        /// </summary>
        private void SetLinearGraphPointsCP(DataTable DtGraphValues, List<Int32> dtBasicComp)
        {
            float gradoAscenso = 0.0f;
            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "")
                {
                    // An empty rango gives 0, so the point sits at X = 0 and, outside COMPI, is
                    // labelled "0".
                    gradoAscenso = DtGraphValues.Rows[i]["rango"].ToString() == "" ? 0.0f : float.Parse(DtGraphValues.Rows[i]["rango"].ToString());
                    BasicLinearChart.Series[0].Points.AddXY(gradoAscenso / 20, DtGraphValues.Rows[i]["pos_variable_persona"].ToString());
                    // The point just added is always the last one in the series, so Count - 1
                    // addresses it. For COMPI the label is the row's rango text as stored.
                    BasicLinearChart.Series[0].Points[BasicLinearChart.Series[0].Points.Count - 1].Label = Code == "COMPI" ? DtGraphValues.Rows[i]["rango"].ToString() : gradoAscenso.ToString();
                }
            }
            // Series 1 gets no points here, so its legend entry is hidden.
            BasicLinearChart.Series[1].IsVisibleInLegend = false;
        }

        /// <summary>
        /// Works like SetLinearGraphPointsCP but reads array elements and fills series 0, 1 and 2.
        /// A value of "0", not an empty string, marks a missing point.
        /// </summary>
        private void SetLinearGraphPointsCPMasive(ReportPsiGraphInfo[] DtGraphValues)
        {
            float gradoAscenso = 0.0f;
            for (Int32 i = 0; i < DtGraphValues.Count(); i++)
            {
                // Computed for every element, including those whose three values are all "0" and
                // add nothing.
                gradoAscenso = DtGraphValues[i].rgo == "" ? 0.0f : float.Parse(DtGraphValues[i].rgo.ToString());
                if(DtGraphValues[i].pvpe != "0")
                {
                    BasicLinearChart.Series[0].Points.AddXY(gradoAscenso / 20, DtGraphValues[i].pvpe);
                }
                if(DtGraphValues[i].pvp != "0")
                {
                    BasicLinearChart.Series[1].Points.AddXY(gradoAscenso / 20, DtGraphValues[i].pvp);
                }
                if (DtGraphValues[i].pcl != "0")
                {
                    BasicLinearChart.Series[2].Points.AddXY(gradoAscenso / 20, DtGraphValues[i].pcl);
                }
                // Uses the same test as the add into series 0, so Count - 1 is the point added in
                // this pass. An rgo of "45" gives X = 2.25 and the label "45".
                if (DtGraphValues[i].pvpe != "0")
                {
                    BasicLinearChart.Series[0].Points[BasicLinearChart.Series[0].Points.Count - 1].Label = gradoAscenso.ToString();
                }
            }
            // Hides series 1 from the legend even though it receives points here.
            BasicLinearChart.Series[1].IsVisibleInLegend = false;
        }

        /// <summary>
        /// Series 0 gets a point only when persona is neither empty nor "0". Here rango is parsed
        /// as an integer with no empty fallback, so every row that adds a point must hold an
        /// integer rango.
        /// </summary>
        private void SetValoresGraphPoints(DataTable DtGraphValues)
        {
            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "" && DtGraphValues.Rows[i]["pos_variable_persona"].ToString() != "0")
                {
                    BasicLinearChart.Series[0].Points.AddXY(Int32.Parse(DtGraphValues.Rows[i]["rango"].ToString()), DtGraphValues.Rows[i]["pos_variable_persona"].ToString());
                }
                // Runs for every row, whatever its persona value, so three rows give
                // (4,1),(4,2),(4,3) on series 1 and (6,1),(6,2),(6,3) on series 2.
                BasicLinearChart.Series[1].Points.AddXY(4, i + 1);
                BasicLinearChart.Series[2].Points.AddXY(6, i + 1);
            }
        }

        /// <summary>
        /// Clears series 0 to 2 first, so repeated calls do not pile up points. Every row adds
        /// exactly one series 0 point, so in the IPM branch contador always equals that point's
        /// index.
        /// </summary>
        private void SetIPMGraphPoints(DataTable DtGraphValues, int GraphIndex)
        {
            int contador = 0;
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();
            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                // Code does not change inside the loop, so every row takes the same branch.
                if (DORBETRA.Elrerio.GestionInteractive.Classes.Enums.TestAbbrEnum.IPM.ToString() == Code)
                {
                    // X is shifted left by GraphIndex: a posicionamiento of 12 with GraphIndex 10
                    // plots at X = 2.
                    BasicLinearChart.Series[0].Points.AddXY(Int32.Parse(DtGraphValues.Rows[i]["posicionamiento"].ToString()) - GraphIndex,  DtGraphValues.Rows[i]["rango_persona"].ToString());
                    if (DtGraphValues.Rows[i]["Disfuncional"].ToString() == "1")
                    {
                        BasicLinearChart.Series[0].Points[contador].LabelForeColor = System.Drawing.Color.Red;
                        // A Disfuncional value of "1" turns a rango_persona of "7" into a red
                        // label reading "*7".
                        BasicLinearChart.Series[0].Points[contador].Label = "*" + DtGraphValues.Rows[i]["rango_persona"].ToString();
                    }
                    contador++;
                    BasicLinearChart.Series[1].Points.AddXY((i + 1), Int32.Parse(DtGraphValues.Rows[i]["Linea1"].ToString()));
                    BasicLinearChart.Series[2].Points.AddXY((i + 1), Int32.Parse(DtGraphValues.Rows[i]["Linea2"].ToString()));
                }
                else
                {
                    // In this branch X is not shifted by GraphIndex, and series 1 and 2 stay empty
                    // after the clear above.
                    BasicLinearChart.Series[0].Points.AddXY(Int32.Parse(DtGraphValues.Rows[i]["posicionamiento"].ToString()), DtGraphValues.Rows[i]["rango_persona"].ToString());
                }
            }
        }

        /// <summary>
        /// Clears series 0 to 2, then filters rows by tipoCalculo for series 0 and series 2. Series
        /// 1 takes percentiles from every row whatever its calculation type, so a table holding
        /// several types adds percentile points for all of them.
        /// </summary>
        private void SetCLEGraphPoints(DataTable DtGraphValues, int tipoCalculo)
        {
            BasicLinearChart.Series[0].Points.Clear();
            BasicLinearChart.Series[1].Points.Clear();
            BasicLinearChart.Series[2].Points.Clear();

            // Counts only the matching rows, so it always indexes the point just added to series
            // 0.
            int i_point = 0;

            for (Int32 i = 0; i < DtGraphValues.Rows.Count; i++)
            {
                if (Int32.Parse(DtGraphValues.Rows[i]["id_tipo_calculo_cleaver"].ToString()) == tipoCalculo)
                {
                    BasicLinearChart.Series[0].Points.AddXY(Int32.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                                                             DtGraphValues.Rows[i]["porcentaje_valor"].ToString());

                    // Decimal.Round rounds half to even by default, so a percentil_valor of 2.5 is
                    // labelled "2" and 3.5 is labelled "4".
                    BasicLinearChart.Series[0].Points[i_point].Label = Decimal.Round(Decimal.Parse(DtGraphValues.Rows[i]["percentil_valor"].ToString())).ToString();
                    BasicLinearChart.Series[0].Points[i_point].Font = new Font("Tahoma", 9.0f);
                    i_point++;
                    // Profile points are skipped when tipoCalculo is 1 and when perfil is empty or
                    // "0".
                    if (DtGraphValues.Rows[i]["perfil"].ToString() != "" && DtGraphValues.Rows[i]["perfil"].ToString() != "0" && tipoCalculo != 1)
                    {
                        BasicLinearChart.Series[2].Points.AddXY(int.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                                                                 double.Parse(DtGraphValues.Rows[i]["perfil"].ToString()));
                    }
                }
                if (DtGraphValues.Rows[i]["percentiles"].ToString() != "")
                {
                    BasicLinearChart.Series[1].Points.AddXY(int.Parse(DtGraphValues.Rows[i]["id_var_psicometrica"].ToString()),
                                                            double.Parse(DtGraphValues.Rows[i]["percentiles"].ToString()));
                }

            }
        }

        /// <summary>
        /// Each entry of strVariables is "label,value". Entry 0 is skipped, and entries 1 to 4
        /// supply the four values and their axis names, so at least five entries are needed. The
        /// values go into eight slots: filled values on series 0, the raw values on series 2.
        /// </summary>
        private void SetLifoGraphPoints(string[] strVariables)
        {
            string[] vLine;
            List<double?> PersonaPoints = new List<double?>();
            List<double?> tmpPersonaPoints = new List<double?>();

            //ChartArea values
            List<string> x_values = new List<string>
            {
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            };

            x_values[0] = string.Empty;
            // The odd slots get the names of entries 2, 3, 4 and then 1, the same order the values
            // are rotated into below.
            x_values[1] = strVariables[2].Split(',')[0];
            x_values[2] = string.Empty;
            x_values[3] = strVariables[3].Split(',')[0];
            x_values[4] = string.Empty;
            x_values[5] = strVariables[4].Split(',')[0];
            x_values[6] = string.Empty;
            x_values[7] = strVariables[1].Split(',')[0];

            #region Persona Points
            PersonaPoints.Add(null); //chart arrays start at index 1 but the array starts at 0, so we insert a dummy null point at the begining

            for (var i = 1; i < strVariables.Length; i++)
            {
                vLine = strVariables[i].Split(',');

                // An empty value field becomes null here and is later filled from its neighbours
                // like the spacer slots.
                if (vLine[1].Equals(string.Empty))
                {
                    PersonaPoints.Add(null);
                }
                else
                {
                    PersonaPoints.Add(double.Parse(vLine[1]));
                }

                //Add empty points to increase ordered chart value numbers
                if (i != strVariables.Length - 1 && i < strVariables.Length)
                {
                    // A null spacer follows every entry except the last, so five entries give
                    // null, v1, null, v2, null, v3, null, v4: eight slots, matching x_values.
                    PersonaPoints.Add(null);
                }
            }

            //Swap values to get the correct order
            double? aux = PersonaPoints[1];
            // Shifts the odd slots left by one, so v1..v4 become v2, v3, v4, v1 and each value
            // lines up with its name in x_values.
            PersonaPoints[1] = PersonaPoints[3];
            PersonaPoints[3] = PersonaPoints[5];
            PersonaPoints[5] = PersonaPoints[7];
            PersonaPoints[7] = aux;

            // The copy is taken before gap-filling, so it keeps the nulls that series 2 is bound
            // to.
            foreach (double? item in PersonaPoints)
            {
                tmpPersonaPoints.Add(item);
            }

            //Fill empty points from their neighbours
            for (int m = 0; m < PersonaPoints.Count; m++)
            {
                // Slots are filled in order, so a slot filled earlier can act as the previous
                // neighbour of a later null slot.
                if (!PersonaPoints[m].HasValue)
                {
                    // The indexes wrap around: slot 0 uses slot 7 and slot 1, closing the ring of
                    // eight.
                    int previous = m - 1 < 0 ? PersonaPoints.Count - 1 : m - 1;
                    int next = m + 1 > PersonaPoints.Count - 1 ? 0 : m + 1;
                    // Neighbours 3 and 4 give 3*4/sqrt(9+16) = 12/5 = 2.4.
                    PersonaPoints[m] = GetLifoChartMissingValue(PersonaPoints[previous], PersonaPoints[next]);
                }
            }

            //Chart data binding
            BasicLinearChart.Series[0]
                .Points
                .DataBindXY(x_values, PersonaPoints);

            #endregion
            #region Setting last tho series with perfil values
            //This is needed to clean the other to series.. if this is ommited, there are a circular line in the chart
            BasicLinearChart.Series[1].Points.DataBindXY(new List<string> { "", "", "", "" }, new List<double> { 0, 0, 0, 0 });
            // Bound to the values before gap-filling, so its spacer slots stay null.
            BasicLinearChart.Series[2].Points.DataBindXY(new List<string> { "", "", "", "", "", "", "", "" }, tmpPersonaPoints);
            // Addresses the second chart area by index, so the chart must have at least two areas.
            BasicLinearChart.ChartAreas[1].AxisY.LineWidth = 3;

            #endregion
        }

        /// <summary>
        /// Uses the same eight-slot layout and rotation as SetLifoGraphPoints but binds the filled
        /// values to series 3 and all nulls to series 4. Each of entries 1 to 4 needs a third
        /// field, where "T" marks the value as critical.
        /// </summary>
        private void SetLifoGraphPointsPerfil(string[] strVariables)
        {
            string[] vLine;
            List<double?> PerfilPoints = new List<double?>();
            List<double?> tmpPersonaPoints = new List<double?>();

            //ChartArea values
            List<string> x_values = new List<string>
            {
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            };

            #region Persona Points

            x_values[0] = string.Empty;
            x_values[1] = strVariables[2].Split(',')[0];
            x_values[2] = string.Empty;
            x_values[3] = strVariables[3].Split(',')[0];
            x_values[4] = string.Empty;
            x_values[5] = strVariables[4].Split(',')[0];
            x_values[6] = string.Empty;
            x_values[7] = strVariables[1].Split(',')[0];



            // The flags follow the rotated slot order, so slot 7 holds entry 1's flag. The even
            // slots stay false.
            bool[] isCritical = new bool[8];
            isCritical[1] = strVariables[2].Split(',')[2] == "T" ? true : false;
            isCritical[3] = strVariables[3].Split(',')[2] == "T" ? true : false;
            isCritical[5] = strVariables[4].Split(',')[2] == "T" ? true : false;
            isCritical[7] = strVariables[1].Split(',')[2] == "T" ? true : false;
            PerfilPoints.Add(null); //chart arrays start at index 1 but the array starts at 0, so we insert a dummy null point at the begining

            for (var i = 1; i < strVariables.Length; i++)
            {
                vLine = strVariables[i].Split(',');

                if (vLine[1].Equals(string.Empty))
                {
                    PerfilPoints.Add(null);
                }
                else
                {
                    PerfilPoints.Add(double.Parse(vLine[1]));
                }

                //Add empty points to increase ordered chart value numbers 
                if (i != strVariables.Length - 1 && i < strVariables.Length)
                {
                    PerfilPoints.Add(null);
                }
            }


            //Swap values to get the correct order
            double? aux = PerfilPoints[1];
            PerfilPoints[1] = PerfilPoints[3];
            PerfilPoints[3] = PerfilPoints[5];
            PerfilPoints[5] = PerfilPoints[7];
            PerfilPoints[7] = aux;

            foreach (double? item in PerfilPoints)
            {
                // Adds null, not the item, so series 4 is bound to eight empty values, unlike the
                // raw copy in SetLifoGraphPoints.
                tmpPersonaPoints.Add(null);
            }

            //Fill empty points from their neighbours
            for (int m = 0; m < PerfilPoints.Count; m++)
            {
                if (!PerfilPoints[m].HasValue)
                {
                    int previous = m - 1 < 0 ? PerfilPoints.Count - 1 : m - 1;
                    int next = m + 1 > PerfilPoints.Count - 1 ? 0 : m + 1;
                    PerfilPoints[m] = GetLifoChartMissingValue(PerfilPoints[previous], PerfilPoints[next]);
                }
            }

            //Chart data binding
            BasicLinearChart.Series[3]
                .Points
                .DataBindXY(new List<string> { "", "", "", "", "", "", "", "" }, PerfilPoints);

            // Series 4 gets eight blank X values and only nulls.
            BasicLinearChart.Series[4]
                .Points
                .DataBindXY(new List<string> { "", "", "", "", "", "", "", "" }, tmpPersonaPoints);
            #endregion

            // Indexes isCritical by point position, so series 3 must hold at most eight points, as
            // five entries produce.
            for (int i = 0; i < BasicLinearChart.Series[3].Points.Count; i++)
            {
                if (isCritical[i] == true)
                {
                    BasicLinearChart.Series[3].Points[i].MarkerStyle = MarkerStyle.Square;
                    BasicLinearChart.Series[3].Points[i].MarkerSize = 9;
                    BasicLinearChart.Series[3].Points[i].MarkerColor = System.Drawing.Color.Red;

                }
            }
        }

        /// <summary>
        /// Returns a * b / sqrt(a² + b²), rounded to one decimal, or 0 when either value is null.
        /// When both values are 0 the division is 0/0 and the result is NaN.
        /// </summary>
        public double GetLifoChartMissingValue(double? value1, double? value2)
        {
            double result;

            if(value1 == null || value2 == null)
            {
                result = 0;
            }
            else
            {
                // Math.Round rounds half to even, so 2.25 becomes 2.2 and 2.35 becomes 2.4.
                result = Math.Round((double)((value1 * value2) / (Math.Sqrt((double)(value1 * value1) + (double)(value2 * value2)))), 1);
            }
            return result;            
        }
        #endregion
    }
}
