/*
 * Builds one person's result chart as a bar chart and stores it as PNG bytes in ChartArray[0]. The
 * data source and layout depend on Code: "ENTC" charts interview competences, and the Raven code
 * charts positions against ranges plus a third marker series. Other codes load the linear data but
 * get only the shared styling. The method reads the shared fields Code, LanguageID, ExamID,
 * PersonProcessID and objBC, and replaces BasicLinearChart with a new chart on each call. Series
 * and legends are looked up by index, so they must keep their order of addition: person 0, profile
 * 1, key 2.
 */
using System;
using System.Linq;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using System.Data;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {

        /// <summary>
        /// Generate Graphic
        /// </summary>
        public void GenerateBarChart()
        {
            // dtVariablesCS and dtRanges start as empty tables so they are never null. They are
            // only filled in the Raven branch.
            DataTable dtVariablesCS = new DataTable(),
                    dtVariables,
                    dtRanges = new DataTable();

            // The column names read later depend on this choice. ENTC rows need posicion,
            // valor_persona, valor_perfil and competencia. Raven rows need pos_variable_persona,
            // pos_variable_perfil, pos_clave and rango.
            dtVariables = Code == "ENTC" ? objBC.GetInterviewCompetencesGraphData(PersonProcessID) : objBC.GetLinearGraphData(LanguageID, ExamID, PersonProcessID);

            if (Code == TestAbbrEnum.Raven.ToString())
            {
                dtVariablesCS = objBC.GetChartVariables(LanguageID,ExamID);
                // Range labels are read from the first row of this table, one column per label
                // named R1, R2 and so on.
                dtRanges = objBC.GetChartRanges(LanguageID,ExamID);
            }

            // declare Chart
            #region && Design Chart &&

            BasicLinearChart = new Chart();
            // The area is named "ChartArea1" so that lookups by that name and by index 0 reach the
            // same area.
            BasicLinearChart.ChartAreas.Add("ChartArea1");

            //main obj
            BasicLinearChart.ChartAreas[0].BorderColor = Color.Black; 
            BasicLinearChart.ChartAreas[0].BackColor = Color.Transparent;                

            BasicLinearChart.ChartAreas[0].BackSecondaryColor = Color.White;
            BasicLinearChart.ChartAreas[0].ShadowColor = Color.Transparent;

            //inital graphic design    
            SetInitialGraphDesign(6, dtVariables.Rows.Count);

            // Design Axis
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9);
            BasicLinearChart.ChartAreas[0].AxisX.Minimum = 0.0;
            // For ENTC each competence gets one slot with a margin on both sides: 5 rows give an
            // axis from 0 to 6, so points at 1 to 5 fall inside it. Other codes use a single slot
            // from 0 to 1.
            BasicLinearChart.ChartAreas[0].AxisX.Maximum = Code == "ENTC" ? dtVariables.Rows.Count + 1 : 1;

            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            // The 0.5 step for ENTC matches the half-step Y labels built further down.
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.Interval = Code == "ENTC" ? 0.5 : 1;
            BasicLinearChart.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;            

            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            BasicLinearChart.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorGrid.Enabled = false;
            BasicLinearChart.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;

            //Serie #1 Person
            BasicLinearChart.Series.Add("Persona");
            BasicLinearChart.Series[0].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Series[0].BorderWidth = 2;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].Color = Color.RoyalBlue;
            BasicLinearChart.Series[0].BorderColor = Color.RoyalBlue; 
            BasicLinearChart.Series[0].IsVisibleInLegend = true;
            BasicLinearChart.Series[0].LabelAngle = 0;
            BasicLinearChart.Series[0].IsValueShownAsLabel = true;            
            BasicLinearChart.Series[0].LabelFormat = "0.##";

            //Serie #2 Profile
            BasicLinearChart.Series.Add("Perfíl");
            // For ENTC the profile bar has a transparent fill and a black outline, so it frames
            // the person bar instead of hiding it.
            BasicLinearChart.Series[1].Color = Code == "ENTC" ? Color.Transparent : Color.Red;
            BasicLinearChart.Series[1].BorderColor = Code == "ENTC" ? Color.Black : Color.Red;
            BasicLinearChart.Series[1].BorderWidth = 4;
            BasicLinearChart.Series[1].IsValueShownAsLabel = true;
            BasicLinearChart.Series[1].LabelFormat = "0";
            BasicLinearChart.Series[1].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[1].IsVisibleInLegend = true;
            // This second assignment replaces the "0" set above, so profile labels show up to two
            // decimals.
            BasicLinearChart.Series[1].LabelFormat = "0.##";

            if (Code == TestAbbrEnum.Raven.ToString())
            {
                //Serie #3 cs
                BasicLinearChart.Series.Add("Clave");
                BasicLinearChart.Series[2].Color = Color.Transparent;
                BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
                BasicLinearChart.Series[2].MarkerColor = System.Drawing.Color.Purple;
                BasicLinearChart.Series[2].MarkerSize = 10;
                BasicLinearChart.Series[2].BorderColor = System.Drawing.Color.Black;
                BasicLinearChart.Series[2].BorderWidth = 0;
                BasicLinearChart.Series[2].IsValueShownAsLabel = false;                
                BasicLinearChart.Series[2].IsVisibleInLegend = false;
                BasicLinearChart.Series[2].EmptyPointStyle.Color = Color.Transparent;

                // Raven draws all three series as plain bars. Other codes stack the person series.
                BasicLinearChart.Series[0].ChartType = SeriesChartType.Bar;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Bar;
                BasicLinearChart.Series[2].ChartType = SeriesChartType.Bar;
            }
            else
            {
                BasicLinearChart.Series[0].ChartType = SeriesChartType.StackedBar;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Bar;
            }

            // Design serie chart
            BasicLinearChart.Series[1]["PointWidth"] = "0.7";
            // The person bar is narrower than the profile bar (0.4 vs 0.7), so both stay visible
            // when they share a position.
            BasicLinearChart.Series[0]["PointWidth"] = "0.4";

            if (Code == TestAbbrEnum.Raven.ToString())
            {
                // iteration of results
                for (int r = 0; r < dtVariables.Rows.Count; r++)
                {
                    // result (rows table variables)
                    //graph variables
                    if (dtVariables.Rows[r]["pos_variable_persona"].ToString() != "")
                        BasicLinearChart.Series[0].Points.AddXY(float.Parse(dtVariables.Rows[r]["pos_variable_persona"].ToString()) - 0.3, float.Parse(dtVariables.Rows[r]["rango"].ToString()));

                    //graph profile
                    if (dtVariables.Rows[r]["pos_variable_perfil"].ToString() != "")
                        BasicLinearChart.Series[1].Points.AddXY(float.Parse(dtVariables.Rows[r]["pos_variable_perfil"].ToString()) - 0.4, float.Parse(dtVariables.Rows[r]["rango"].ToString()));

                    //graph cs
                    if (dtVariables.Rows[r]["pos_clave"].ToString() != "")
                        BasicLinearChart.Series[2].Points.AddXY(float.Parse(dtVariables.Rows[r]["pos_clave"].ToString()), float.Parse(dtVariables.Rows[r]["rango"].ToString()));
                }

                // This runs once per column. Label R1 covers 0.5 to 1.5 and R2 covers 1.5 to 2.5,
                // so each label is centred on a whole Y value. dtRanges must have at least one
                // row, or Rows[0] throws.
                for (int r = 1; r < dtRanges.Columns.Count + 1; r++)
                {
                    string current = dtRanges.Rows[0]["R" + r.ToString()].ToString();
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add((r -1) + 0.5, (r -1) + 1.5, current);
                }

                // The single X label covers the whole 0 to 1 axis set above.
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.0, 1.0, "Capacidad Intelectual");
            }

            if (Code == "ENTC")
            {
                // define font axis
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Arial", 11, FontStyle.Regular);
                BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Arial", 10, FontStyle.Regular);

                BasicLinearChart.Series[0].Font = new Font("Arial", 12, FontStyle.Regular);
                BasicLinearChart.Series[1].Font = new Font("Arial", 12, FontStyle.Regular);
                // ENTC gets a larger image (900 by 700) and larger fonts, to fit one label per
                // competence.
                BasicLinearChart.Width = 900;
                BasicLinearChart.Height = 700;

                BasicLinearChart.Series[1]["PointWidth"] = "0.7";
                BasicLinearChart.Series[0]["PointWidth"] = "0.4";

                for (int r = 0; r < dtVariables.Rows.Count; r++)
                {
                    // result (rows table variables)
                    //graph person
                    if (dtVariables.Rows[r]["valor_persona"].ToString() != "")
                        BasicLinearChart.Series[0].Points.AddXY(int.Parse(dtVariables.Rows[r]["posicion"].ToString()), float.Parse(dtVariables.Rows[r]["valor_persona"].ToString()));

                    //graph profile
                    if (dtVariables.Rows[r]["valor_perfil"].ToString() != "")
                        BasicLinearChart.Series[1].Points.AddXY(int.Parse(dtVariables.Rows[r]["posicion"].ToString()), float.Parse(dtVariables.Rows[r]["valor_perfil"].ToString()));

                    string competencia = dtVariables.Rows[r]["competencia"].ToString();
                    // The label is placed at the row index plus one, not at posicion. It lines up
                    // with its bars only when posicion follows the row order starting at 1.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(r + 1, r + 1.2, competencia);
                }

                // The loop yields 0.5, 1.0 … 5.5, which is 11 labels. The 5.5 label is blank, so
                // the visible scale ends at 5. r.ToString follows the current culture's decimal
                // separator.
                for (double r = 0.5; r < 6; r = r + 0.5)
                {
                    if (r >= 5.5)
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(r, r + 0.3, "");
                    else
                        BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(r, r + 0.3, r.ToString());
                }
            }            

            
            // define design legend
            BasicLinearChart.Legends.Clear();
            // The legends are cleared first, so index 0 is "Perfíl" and index 1 is "Persona".
            BasicLinearChart.Legends.Add("Perfíl");
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;            
            BasicLinearChart.Legends[0].Enabled = true;

            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends[1].Docking = Docking.Bottom;
            BasicLinearChart.Legends[1].BackColor = Color.RoyalBlue;
            BasicLinearChart.Legends[1].Enabled = true;

            if (Code == TestAbbrEnum.Raven.ToString())
            {
                // The time from RavenGetTime is divided by 60 and formatted as "##.##", e.g. 150
                // gives "2.5". A value of 0 formats as an empty string, leaving only the label and
                // " min.".
                BasicLinearChart.Legends[0].CustomItems.Add(Color.Transparent, "Tiempo de Apl.:" + (objBC.RavenGetTime(ExamID) / 60f).ToString("##.##") + " min.");
                BasicLinearChart.Legends[0].CustomItems[0].MarkerStyle = MarkerStyle.None;
                BasicLinearChart.Legends[0].CustomItems[0].BorderWidth = 0;
            }

            #endregion

            using (System.IO.MemoryStream mem = new System.IO.MemoryStream())
            {
                // The chart is rendered into memory as a PNG. Its bytes replace whatever
                // ChartArray[0] held before, so ChartArray must already have at least one slot.
                BasicLinearChart.RenderType = RenderType.BinaryStreaming;
                BasicLinearChart.SaveImage(mem, ChartImageFormat.Png);
                ChartArray[0] = mem.ToArray();
            }
        }

    }
}
