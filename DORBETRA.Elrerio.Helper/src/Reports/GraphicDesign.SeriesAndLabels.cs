/*
 * Sets up the BasicLinearChart control for the report: it lays out the series and legend for
 * either a line chart or a radar chart, puts custom labels on the axes of the "ChartArea1" area,
 * and fills the line chart's points from a data table. The series methods run first, because
 * SetLinearGraphPoints and the radar label styles find series by their position in the collection.
 * Y-axis labels come from DataTable rows or columns, and X-axis labels come from a table or from
 * fixed sets of abbreviations. The Code field changes how the Y labels are counted and how person
 * points are labelled.
 */
using DORBETRA.Elrerio.HaspAPI;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web.UI.DataVisualization.Charting;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Metodo que configura el diseño de la Grafica Lineal del CLE
        /// </summary>
        private void SetCLEGraphSeries()
        {
            //Creando las series ppara el grafico lineal
            BasicLinearChart.Series.Clear();
            //Series para la persona
            BasicLinearChart.Series.Add(LngElrerioHelper.Person);
            // The series are reached by index, and that index follows the order in which they were
            // added after Clear: 0 is the person, 1 the percentiles and 2 the profile line.
            // SetLinearGraphPoints fills them in that same order.
            BasicLinearChart.Series[0].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[0].Color = Color.Black;
            BasicLinearChart.Series[0].BorderColor = Color.Black;
            BasicLinearChart.Series[0].BorderWidth = 2;
            // Each person point shows its value, and the "0" format rounds it to a whole number.
            // Empty points are transparent, so a gap in the data is not drawn as a visible marker.
            BasicLinearChart.Series[0].IsValueShownAsLabel = true;
            BasicLinearChart.Series[0].LabelFormat = "0";
            BasicLinearChart.Series[0].EmptyPointStyle.Color = Color.Transparent;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;

            //Series para los percentiles
            BasicLinearChart.Series.Add(LngElrerioHelper.Percentiles);
            // The percentiles are drawn as small cross markers with no line between them. They are
            // kept out of the legend and carry no value labels.
            BasicLinearChart.Series[1].ChartType = SeriesChartType.Point;
            BasicLinearChart.Series[1].Color = Color.Black;
            BasicLinearChart.Series[1].MarkerBorderWidth = 1;
            BasicLinearChart.Series[1].MarkerSize = 2;
            BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.Cross;
            BasicLinearChart.Series[1].IsVisibleInLegend = false;
            BasicLinearChart.Series[1].IsValueShownAsLabel = false;

            //Series para la linea base
            BasicLinearChart.Series.Add(LngElrerioHelper.Profiler);
            // The profile line is a red dashed line. Its normal points have no labels, but empty
            // points do.
            BasicLinearChart.Series[2].IsVisibleInLegend = true;
            BasicLinearChart.Series[2].IsValueShownAsLabel = false;
            BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = true;
            BasicLinearChart.Series[2].BorderWidth = 2;
            BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[2].BorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series[2].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[2].Color = Color.Red;

            //Creando el diseño para la leyenda
            BasicLinearChart.Legends.Clear();
            //Declarando el diseño para la leyenda de la persona
            BasicLinearChart.Legends.Add(LngElrerioHelper.Person);
            // Only one legend is created, named after the person series, and it is docked under
            // the plot.
            BasicLinearChart.Legends[0].Docking = Docking.Bottom;
            BasicLinearChart.Legends[0].BackColor = Color.White;
            BasicLinearChart.Legends[0].Enabled = true;
        }

        /// <summary>
        /// Metodo que configura el diseño de la Grafica Lifo en radar
        /// </summary>
        private void SetLifoGraphSeries()
        {
            //Creando las series para el grafico de radar
            BasicLinearChart.Series.Clear();
            // Series and legends are both cleared first, so that calling this again rebuilds the
            // radar chart from nothing and does not add more series to it.
            BasicLinearChart.Legends.Clear();
            BasicLinearChart.Legends.Add(LngElrerioHelper.Person); BasicLinearChart.Legends[0].Docking = Docking.Bottom; BasicLinearChart.Legends[0].BackColor = Color.White; BasicLinearChart.Legends[0].Enabled = true;

            // Person is the series for the person being evaluated. The fill color is set twice,
            // and the later Transparent value at the line below replaces LightBlue, so only the
            // semi-transparent blue outline and the markers are seen.
            Series Person = new Series();
            Person.Name = LngElrerioHelper.Person;
            Person.Color = Color.LightBlue;
            Person.BackImageTransparentColor = Color.Transparent;
            Person.MarkerImageTransparentColor = Color.Blue;            

            //Series para la persona
            BasicLinearChart.Series.Add(Person);
            // Series[0] is the same object as Person here, because it is the first series added
            // after Clear.
            BasicLinearChart.Series[0].Font = new System.Drawing.Font("Tahoma", 12f);
            BasicLinearChart.Series[0].BorderWidth = 2;
            Person.ChartType = SeriesChartType.Radar;
            Person.MarkerBorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            Person.MarkerSize = 9;
            Person.BorderColor = System.Drawing.Color.FromArgb(180, 65, 140, 240);
            Person.Color = System.Drawing.Color.Transparent;
            Person.ShadowOffset = 1;
            // AreaDrawingStyle and CircularLabelsStyle are radar custom properties: the radar grid
            // is drawn as circles and the labels around it are kept horizontal.
            BasicLinearChart.Series[0]["AreaDrawingStyle"] = "Circle";
            BasicLinearChart.Series[0]["CircularLabelsStyle"] = "Horizontal";


            // The radial scale runs from 0 to 36 in steps of 4, which gives rings at 0, 4, 8 and
            // so on up to 36, ten values in all.
            BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
            BasicLinearChart.ChartAreas[0].AxisY.Maximum = 36;
            BasicLinearChart.ChartAreas[0].AxisY.Interval = 4;
            BasicLinearChart.ChartAreas[0].AxisY.LabelStyle.ForeColor = System.Drawing.Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisY.LineColor = System.Drawing.Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 12f);

            // serie0 is a radar series kept out of the legend. It is later moved onto the
            // "LifoAxis" chart area.
            Series serie0 = new Series("serieLifoAxis");
            serie0.ChartType = SeriesChartType.Radar;
            serie0.IsVisibleInLegend = false;
            serie0.Font = new System.Drawing.Font("Tahoma", 12f);

            // serieAxis ("serieLabels") has a transparent outline and shows its values as labels,
            // but not the labels of empty points. The line is invisible and only its text is seen.
            Series serieAxis = new Series("serieLabels");
            serieAxis.ChartType = SeriesChartType.Radar;
            serieAxis.BackImageTransparentColor = Color.Transparent;
            serieAxis.BorderColor = System.Drawing.Color.Transparent;
            serieAxis.IsValueShownAsLabel = true;
            serieAxis.EmptyPointStyle.IsValueShownAsLabel = false;
            serieAxis.IsVisibleInLegend = false;
            serieAxis.Font = new System.Drawing.Font("Tahoma", 12f);


            // Chart area positions are percentages of the chart. The main area takes 85% x 85%,
            // starting 5% from the left and 10% from the top.
            BasicLinearChart.ChartAreas[0].Position.X = 5;
            BasicLinearChart.ChartAreas[0].Position.Y = 10;
            BasicLinearChart.ChartAreas[0].Position.Height = 85;
            BasicLinearChart.ChartAreas[0].Position.Width = 85;

            // lifoAxisArea is a second, transparent area inside the main one, 55% x 55% at (20,
            // 26). It is drawn over the main radar with thicker axis lines of width 3.
            ChartArea lifoAxisArea = new ChartArea("LifoAxis"); lifoAxisArea.BackColor = System.Drawing.Color.Transparent;
            lifoAxisArea.AxisY.LineWidth = 3; lifoAxisArea.AxisX.LineWidth = 3; lifoAxisArea.BackColor = System.Drawing.Color.Transparent; lifoAxisArea.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            lifoAxisArea.Position.X = 20;
            lifoAxisArea.Position.Y = 26;
            lifoAxisArea.Position.Height = 55;
            lifoAxisArea.Position.Width = 55;
            this.BasicLinearChart.ChartAreas.Add(lifoAxisArea);

            // ProfileLine is the reference profile: a red dashed radar outline with a transparent
            // fill, so that the person's outline under it stays visible.
            Series ProfileLine = new Series();
            ProfileLine.Name = LngElrerioHelper.Profiler;
            ProfileLine.Color = Color.Red;
            ProfileLine.BackImageTransparentColor = Color.Red;
            ProfileLine.BorderWidth = 3;
            ProfileLine.ChartType = SeriesChartType.Radar;
            ProfileLine.MarkerBorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ProfileLine.MarkerSize = 9;
            ProfileLine.BorderColor = System.Drawing.Color.FromArgb(180, 249, 15, 21);
            ProfileLine.Color = System.Drawing.Color.Transparent;
            ProfileLine.ShadowOffset = 1;
            ProfileLine.BorderDashStyle = ChartDashStyle.Dash;
            ProfileLine.Font = new System.Drawing.Font("Tahoma", 12f);


            // lifoAxis2Area is a small 10% x 10% transparent area at (20, 34). Its grid color has
            // an alpha of 35, so its grid lines are close to invisible.
            ChartArea lifoAxis2Area = new ChartArea("LifoAxis2"); lifoAxis2Area.BackColor = System.Drawing.Color.Transparent;
            lifoAxis2Area.AxisY.LineWidth = 3; lifoAxis2Area.AxisX.LineWidth = 3; lifoAxis2Area.BackColor = System.Drawing.Color.Transparent; lifoAxis2Area.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(35, 35, 35, 35);
            lifoAxis2Area.Position.X = 20;
            lifoAxis2Area.Position.Y = 34;
            lifoAxis2Area.Position.Height = 10;
            lifoAxis2Area.Position.Width = 10;
            this.BasicLinearChart.ChartAreas.Add(lifoAxis2Area);

            // This moves serie0 off the default area and onto the overlay created above.
            serie0.ChartArea = "LifoAxis";

            //Series para la referencia de texto
            Series serie2 = new Series("serieLabels2");
            // serie2 is set up like serieAxis, but it is colored red. It shows the text labels for
            // the profile, just as serieAxis does for the person.
            serie2.ChartType = SeriesChartType.Radar;
            serie2.BackImageTransparentColor = Color.Transparent;
            serie2.BorderColor = System.Drawing.Color.Transparent;
            serie2.IsValueShownAsLabel = true;
            serie2.EmptyPointStyle.IsValueShownAsLabel = false;
            serie2.IsVisibleInLegend = false;
            serie2.Color = Color.Red;


            // The order in which they are added gives the final indices: 0 Person, 1 serie0, 2
            // serieAxis, 3 ProfileLine, 4 serie2.
            BasicLinearChart.Series.Add(serie0);
            BasicLinearChart.Series.Add(serieAxis);
            BasicLinearChart.Series.Add(ProfileLine);
            BasicLinearChart.Series.Add(serie2);


            // Labels for the person and its text series sit at the top left of each point, and
            // labels for the profile and its text series at the bottom right. This puts the two
            // sets of labels on opposite sides of their points.
            BasicLinearChart.Series[LngElrerioHelper.Person]["LabelStyle"] = "TopLeft";
            BasicLinearChart.Series[LngElrerioHelper.Profiler]["LabelStyle"] = "BottomRight";
            BasicLinearChart.Series["serieLabels"]["LabelStyle"] = "TopLeft";
            BasicLinearChart.Series["serieLabels2"]["LabelStyle"] = "BottomRight";

            // Index 3 is ProfileLine, because of the add order above. It gets the same circular
            // grid and horizontal labels as the person series.
            BasicLinearChart.Series[3]["AreaDrawingStyle"] = "Circle";
            BasicLinearChart.Series[3]["CircularLabelsStyle"] = "Horizontal";

        }

        /// <summary>
        /// Metodo que configura el eje Y de la grafica segun los resultados de la tabla percentiles
        /// </summary>
        /// <param name="dtYLabels">Tabla de resultados de la consulta de selección de percentiles</param>
        private void SetYLabels(DataTable dtYLabels)
        {
            // Reads the label text from row 0 only, from columns named "Y1", "Y2" and so on. The
            // table must therefore have at least one row.
            int incremento = 1;
            // For any code except "COMPI" the loop reads Y1 to YN, where N is the column count.
            // With "COMPI" it stops at Y(N-1). For example, with 4 columns it reads Y1 to Y4, or
            // Y1 to Y3 for COMPI.
            while (incremento < dtYLabels.Columns.Count + ((Code == "COMPI") ? 0 : 1))
            {
                // An empty cell gets no label, but incremento still goes up, so the labels after
                // it keep their own positions.
                if (dtYLabels.Rows[0]["Y" + incremento.ToString()].ToString() != "")
                {
                    string labelValue = ((dtYLabels.Rows[0]["Y" + incremento.ToString()].ToString()));
                    // Each label covers one unit centered on its own index. Y1 spans 0.5 to 1.5,
                    // so it sits at 1, and Y3 spans 2.5 to 3.5, so it sits at 3.
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add((incremento - 1) + 0.5, (incremento - 1) + 1.5, labelValue);
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 9F);
                }
                incremento++;
            }
        }

        /// <summary>
        /// Metodo que configura el eje Y de la grafica segun los resultados de la tabla percentiles
        /// </summary>
        /// <param name="dtYLabels">Tabla de resultados de la consulta de selección de percentiles</param>
        private void SetCLEYLabels(DataTable dtYLabels)
        {
            //Colocando los etiquetados del eje Y
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 5F);

            // Starts at row 1, so row 0 never becomes a label.
            for (int incremento = 1; incremento < dtYLabels.Rows.Count; incremento++)
            {
                // Only rows whose id_var_psicometrica equals 0 become labels. The empty-string
                // check runs first and short-circuits, so int.Parse sees only cells that are not
                // empty, and text that is not numeric makes it throw.
                if (dtYLabels.Rows[incremento]["id_var_psicometrica"].ToString() != "" && int.Parse(dtYLabels.Rows[incremento]["id_var_psicometrica"].ToString()) == 0)
                {
                    string labelValue = dtYLabels.Rows[incremento]["percentil_valor"].ToString();
                    // The label spans from the row's percentiles value minus 0.6 to that value
                    // plus 0.7. For a percentiles value of 50 it covers 49.4 to 50.7, centered a
                    // little above 50, and the text shown is percentil_valor.
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(double.Parse(dtYLabels.Rows[incremento]["percentiles"].ToString()) - 0.6, (double.Parse(dtYLabels.Rows[incremento]["percentiles"].ToString()) + 0.7), labelValue);
                }
            }
        }

        /// <summary>
        /// Metodo que configura el eje Y de la grafica segun los resultados de la tabla percentiles
        /// </summary>
        /// <param name="dtYLabels">Tabla de resultados de la consulta de selección de percentiles</param>
        private void SetLifoYLabels(DataTable dtYLabels)
        {
            //Colocando los etiquetados del eje Y
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 5F);

            // Same filtering and placement as SetCLEYLabels: row 0 is skipped and only rows with
            // id_var_psicometrica equal to 0 are labelled.
            for (int incremento = 1; incremento < dtYLabels.Rows.Count; incremento++)
            {
                if (dtYLabels.Rows[incremento]["id_var_psicometrica"].ToString() != "" && int.Parse(dtYLabels.Rows[incremento]["id_var_psicometrica"].ToString()) == 0)
                {
                    string labelValue = dtYLabels.Rows[incremento]["percentil_valor"].ToString();
                    // A percentiles value of 20 gives a label span from 19.4 to 20.7 with the
                    // row's percentil_valor as its text.
                    this.BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(double.Parse(dtYLabels.Rows[incremento]["percentiles"].ToString()) - 0.6, (double.Parse(dtYLabels.Rows[incremento]["percentiles"].ToString()) + 0.7), labelValue);
                }
            }
        }

        /// <summary>
        /// Metodo para ajustar las parametros basicos del eje X
        /// </summary>
        /// <param name="dtXLabels">Tabla de resultados de la consulta Escalas</param>
        private void SetXLabels(DataTable dtXLabels)
        {
            // Expects row 0 to hold columns "R1" to "RN", where N is the column count. The DataRow
            // indexer throws if one of those names is missing. Each label is centered on its
            // index, so R1 spans 0.5 to 1.5.
            for (int incremento = 1; incremento < dtXLabels.Columns.Count + 1; incremento++)
            {
                string LabelValue = dtXLabels.Rows[0]["R" + incremento.ToString()].ToString();
                this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add((incremento - 1) + 0.5, (incremento - 1) + 1.5, LabelValue);
            }
        }

        /// <summary>
        /// Metodo para ajustar las etiquetado para los elementos AUX1
        /// </summary>
        private void SetValoresXLabels()
        {
            //Colocando los Etiquetados del eje X segun los valores de las AUX1
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.5, 3.2, LngElrerioHelper.Lows);
            // These three are added without clearing first, so they join any X labels already on
            // the axis. The spans 2.5-3.2, 4.5-5.2 and 7.5-8.2 place the group names near
            // positions 3, 5 and 8.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.5, 5.2, LngElrerioHelper.Mediums);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.5, 8.2, LngElrerioHelper.Highs);
        }

        /// <summary>
        /// Metodo para ajustar las etiquetado para los elementos CP
        /// </summary>
        private void SetCpXLabels()
        {
            //Colocando los Etiquetados del eje X segun los valores de las CP
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 10F);
            // Clearing first replaces all the X labels. Each of the 18 labels below spans from
            // n-0.2 to n+0.4 for n from 1 to 18, so it sits just right of point n: point 1 spans
            // 0.8 to 1.4.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            //Left Group
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.8, 1.40, "Do");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.80, 2.40, "Cc");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.80, 3.40, "Sd");
            //Middle Group
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.80, 4.40, "Ps");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.80, 5.40, "Aa");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(5.80, 6.40, "Sb");
            //Right Group
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6.80, 7.40, "Re");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.80, 8.40, "Sn");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8.80, 9.40, "Ac");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(9.80, 10.40, "To");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(10.80, 11.40, "Bi");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(11.80, 12.40, "Co");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(12.80, 13.40, "Lc");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(13.80, 14.40, "Li");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(14.80, 15.40, "Ei");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(15.80, 16.40, "Sp");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(16.80, 17.40, "Fx");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(17.80, 18.40, "Fe");
        }

        /// <summary>
        /// Metodo para ajustar las etiquetado para los elementos Basicas
        /// </summary>
        private void SetBasicasXLabels()
        {
            //Colocando los Etiquetados del eje X segun los valores de las Basicas
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 11F);
            // Replaces the X labels with 13 fixed abbreviations on points 1 to 13, using the same
            // n-0.2 to n+0.4 span and an 11pt font.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.8, 1.40, "L");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.80, 2.40, "F");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.80, 3.40, "K ");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.80, 4.40, "Hs");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.80, 5.40, "D");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(5.80, 6.40, "Hi");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6.80, 7.40, "Dp");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.80, 8.40, "Mf");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8.80, 9.40, "Pa");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(9.80, 10.40, "Pt");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(10.80, 11.40, "Es");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(11.80, 12.40, "Ma");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(12.80, 13.40, "Is");
        }

        /// <summary>
        /// Metodo para ajustar las etiquetado para los elementos Supplementary 
        /// </summary>
        private void SetSuplementariasXLabels()
        {
            //Colocando los Etiquetados del eje X segun los valores de las Suplementarias
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            // Replaces the X labels with 18 abbreviations on points 1 to 18. The font is not set
            // here, so the axis keeps whatever font an earlier call set.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.8, 1.40, "A");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.80, 2.40, "R");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.80, 3.40, "Fyo");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.80, 4.40, "A-MAC");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.80, 5.40, "HR");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(5.80, 6.40, "Do");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6.80, 7.40, "Rs");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.80, 8.40, "Dpr");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8.80, 9.40, "GM");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(9.80, 10.40, "GF");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(10.80, 11.40, "EPK");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(11.80, 12.40, "EPS");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(12.80, 13.40, "Is1");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(13.80, 14.40, "Is2");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(14.80, 15.40, "Is3");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(15.80, 16.40, "Fp");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(16.80, 17.40, "Invar");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(17.80, 18.40, "Inver");
        }

        /// <summary>
        /// Metodo para ajustar las etiquetado para los elementos Content
        /// </summary>
        private void SetContenidoXLabels()
        {
            //Colocando los Etiquetados del eje X segun los valores de las de Contenido
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            // Replaces the X labels with 15 abbreviations on points 1 to 15, again without setting
            // the font.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.8, 1.40, "ANS");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.80, 2.40, "MIE");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.80, 3.40, "OBS");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.80, 4.40, "DEP");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.80, 5.40, "SAU");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(5.80, 6.40, "DEL");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(6.80, 7.40, "ENJ");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.80, 8.40, "CIN");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(8.80, 9.40, "PAS");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(9.80, 10.40, "PTA");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(10.80, 11.40, "BAE");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(11.80, 12.40, "ISO");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(12.80, 13.40, "FAM");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(13.80, 14.40, "DTR");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(14.80, 15.40, "RTR");
        }

        /// <summary>
        /// Metodo para ajustar las etiquetado para los elementos CLE
        /// </summary>
        private void SetCleXLabels()
        {
            //Colocando los Etiquetados del eje X segun los valores del CLE
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            // Unlike the other fixed sets, these four labels each cover a full unit centered on
            // points 1 to 4, from 0.5 to 1.5 and so on, so each one meets the next with no gap.
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("Tahoma", 9F);
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(0.5, 1.50, "D");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(1.50, 2.50, "I");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.50, 3.50, "S");
            this.BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(3.50, 4.50, "C");
        }

        /// <summary>
        /// Adds one point per row to the series laid out by SetCLEGraphSeries, and each cell fills
        /// its own series: pos_variable_persona goes to series 0, pos_variable_perfil to 1 and
        /// pos_clave to 2. An empty cell adds no point to that series. Series 3 is used only when
        /// the table has an id_var_competencia column, and the chart must hold a fourth series in
        /// that case.
        /// </summary>
        private void SetLinearGraphPoints(DataTable DtGraphValues, List<int> dtBasicComp)
        {
            //Introduciendo los puntos en las series
            for (int incremento = 0; incremento < DtGraphValues.Rows.Count; incremento++)
            {
                //serie Linea entre los valores de los Puntos
                if (DtGraphValues.Rows[incremento]["pos_variable_persona"].ToString() != "")
                {
                    // X is the row's rango parsed as a float, and an empty rango becomes 0. Y is
                    // the cell text, passed to AddXY as it is.
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse((DtGraphValues.Rows[incremento]["rango"].ToString() == "") ? "0" : DtGraphValues.Rows[incremento]["rango"].ToString()), DtGraphValues.Rows[incremento]["pos_variable_persona"].ToString());
                    // COMPI charts label each person point with its row's rango text, so they show
                    // the position rather than the score.
                    if (Code == "COMPI")
                        BasicLinearChart.Series[0].Points[BasicLinearChart.Series[0].Points.Count - 1].Label = DtGraphValues.Rows[incremento]["rango"].ToString();
                }

                //serie Linea entre los valores de los Puntos del perfil
                if (DtGraphValues.Rows[incremento]["pos_variable_perfil"].ToString() != "")
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse((DtGraphValues.Rows[incremento]["rango"].ToString() == "") ? "0" : DtGraphValues.Rows[incremento]["rango"].ToString()), DtGraphValues.Rows[incremento]["pos_variable_perfil"].ToString());

                // The pos_clave value feeds series 2 for every row that has one, and series 3 only
                // for some of those rows.
                if (DtGraphValues.Rows[incremento]["pos_clave"].ToString() != "")
                {
                    // X is derived the same way as for the person series, so the person point and
                    // the profile point from one row line up on the same X.
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse((DtGraphValues.Rows[incremento]["rango"].ToString() == "") ? "0" : DtGraphValues.Rows[incremento]["rango"].ToString()), DtGraphValues.Rows[incremento]["pos_clave"].ToString());
                    if (DtGraphValues.Columns.Contains("id_var_competencia"))             //PARA BASIC COMPETENCIES - COMPI
                    {
                        // A pos_clave point is also added to series 3 when the row's
                        // id_var_competencia is in dtBasicComp. For example, with dtBasicComp
                        // holding {2, 5}, only rows whose id is 2 or 5 get this second point. A
                        // cell that is empty or not numeric makes int.Parse throw.
                        if (dtBasicComp.Contains(int.Parse(DtGraphValues.Rows[incremento]["id_var_competencia"].ToString())))
                            BasicLinearChart.Series[3].Points.AddXY(float.Parse((DtGraphValues.Rows[incremento]["rango"].ToString() == "") ? "0" : DtGraphValues.Rows[incremento]["rango"].ToString()), DtGraphValues.Rows[incremento]["pos_clave"].ToString());
                    }
                }
            }
        }
    }
}
