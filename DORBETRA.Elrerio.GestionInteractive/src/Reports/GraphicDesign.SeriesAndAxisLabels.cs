/*
 * Configures the report's BasicLinearChart control: which series it draws, how each looks, which
 * legends appear, and the custom labels shown on its axes. SetGraphSeries builds the default chart
 * and picks styles from Code, IsIPMOrCP and a company setting fetched through objBC.
 * SetCLEGraphSeries and SetLifoGraphSeries instead clear the chart and rebuild it, the Lifo one as
 * a radar chart with extra overlaid chart areas. The label methods read DataTables and add
 * CustomLabels to the area named "ChartArea1". SetGraphSeries reaches series by position right
 * after adding them, so it expects the Series collection to start empty.
 */
using System;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using System.Data;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        /// <summary>
        /// Method to set the chart series
        /// </summary>
        private void SetGraphSeries()
        {
            //Create Series
            BasicLinearChart.Series.Add("Persona");
            // Person Series
            BasicLinearChart.Series[0].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series[0].Color = System.Drawing.Color.Blue;
            BasicLinearChart.Series[0].BorderColor = System.Drawing.ColorTranslator.FromHtml("#003C00");
            BasicLinearChart.Series[0].BorderWidth = 2;
            // Point labels start off and are turned on further down only when IsIPMOrCP is true.
            BasicLinearChart.Series[0].IsValueShownAsLabel = false;
            // The format "0" prints label values with no decimals, so 3.6 shows as "4".
            BasicLinearChart.Series[0].LabelFormat = "0";
            // Empty points are drawn transparent and kept out of the legend, so missing values
            // leave a gap instead of a coloured segment.
            BasicLinearChart.Series[0].EmptyPointStyle.Color = System.Drawing.Color.Transparent;
            BasicLinearChart.Series[0].EmptyPointStyle.IsVisibleInLegend = false;
            BasicLinearChart.Series[0].IsVisibleInLegend = true;

            // Profile Series
            BasicLinearChart.Series.Add("Perfil");
            // Series 1 gets no chart type or colour here; both are set in the Code-dependent
            // branch below.
            BasicLinearChart.Series[1].MarkerStyle = MarkerStyle.None;
            BasicLinearChart.Series[1].BorderWidth = 2;
           
            //User line series
            BasicLinearChart.Series.Add("Clave");
            // Series 2 is always hidden from the legend; its chart type and colour also come from
            // the branch below.
            BasicLinearChart.Series[2].BorderWidth = 2;
            BasicLinearChart.Series[2].IsVisibleInLegend = false;
            BasicLinearChart.Series[2].EmptyPointStyle.IsValueShownAsLabel = false;

            // The company id is looked up from PersonProcessID only to decide whether a fourth
            // series is added.
            int companyId = objBC.GetCompanyIdFromPersonProcess(PersonProcessID);
            // Series[3] exists only when this returns true, which is why the else branch below
            // repeats the same check before touching index 3. Without that check, index 3 would be
            // out of range.
            if (objBC.ActiveBasicCompetence(companyId))
            {
                //Basic Competence Series
                BasicLinearChart.Series.Add("Basica");
                BasicLinearChart.Series[3].BorderWidth = 2;
                BasicLinearChart.Series[3].IsVisibleInLegend = false;
                BasicLinearChart.Series[3].EmptyPointStyle.IsValueShownAsLabel = false; 
            }

            // For MBTI or IPM/CP, series 1 and 2 are both drawn as gray dashed lines. Series 3, if
            // present, keeps only the border and legend settings made above.
            if (Code == TestAbbrEnum.MBTI.ToString() || IsIPMOrCP)
            {
                if (IsIPMOrCP)
                {
                    // Only IPM/CP shows value labels on the person line; MBTI leaves them off.
                    BasicLinearChart.Series[0].IsValueShownAsLabel = true;
                }

                //set the Profile series chart details as it is not a straight line
                BasicLinearChart.Series[2].ChartType = SeriesChartType.Line;
                // Series 2's chart type is set to Line on the line just before this one, and here
                // it gets a dash style and gray colour.
                BasicLinearChart.Series[2].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[2].Color = System.Drawing.Color.Gray;
                BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;

                BasicLinearChart.Series[1].LabelBorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
                BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].Color = System.Drawing.Color.Gray;
            }
            else
            {
                // Repeats the call made above; it must give the same answer, or Series[3] would be
                // missing here.
                if (objBC.ActiveBasicCompetence(companyId))
                {
                    //Basic Competence Series chart details
                    BasicLinearChart.Series[3].LabelBorderDashStyle = ChartDashStyle.Dash;
                    BasicLinearChart.Series[3].MarkerStyle = MarkerStyle.Circle;
                    BasicLinearChart.Series[3].MarkerColor = System.Drawing.Color.Maroon;
                    BasicLinearChart.Series[3].MarkerSize = 9;
                    // As a Point series, basic competence values appear as separate maroon circles
                    // of size 9, not connected by a line.
                    BasicLinearChart.Series[3].ChartType = SeriesChartType.Point;
                }

                //set the user and Profile series chart details
                BasicLinearChart.Series[2].LabelBorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[2].MarkerStyle = MarkerStyle.Diamond;
                BasicLinearChart.Series[2].MarkerColor = System.Drawing.Color.Maroon;
                BasicLinearChart.Series[2].MarkerSize = 8;
                // The series 2 values become unconnected maroon diamonds of size 8. They are
                // smaller than the circles of series 3, so both stay visible when they land on the
                // same point.
                BasicLinearChart.Series[2].ChartType = SeriesChartType.Point;
                BasicLinearChart.Series[2].Color = System.Drawing.Color.Blue;

                // In this branch the profile is a red dashed line, and its legend entry reads
                // "Perfil".
                BasicLinearChart.Series[1].Color = System.Drawing.Color.Red;
                BasicLinearChart.Series[1].ChartType = SeriesChartType.Line;
                BasicLinearChart.Series[1].BorderDashStyle = ChartDashStyle.Dash;
                BasicLinearChart.Series[1].LegendText = "Perfil";
            }

            //Create Legends
            BasicLinearChart.Legends.Clear();
            // Legends were just cleared, so only the legends added from here on remain. "Persona"
            // is docked under the plot with a white, black-bordered, shadowed box.
            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends["Persona"].Docking = Docking.Bottom;
            BasicLinearChart.Legends["Persona"].BackColor = System.Drawing.Color.White;
            BasicLinearChart.Legends["Persona"].Enabled = true;
            BasicLinearChart.Legends["Persona"].BorderColor = System.Drawing.Color.Black;
            BasicLinearChart.Legends["Persona"].BorderWidth = 2;
            BasicLinearChart.Legends["Persona"].BorderDashStyle = ChartDashStyle.Solid;
            BasicLinearChart.Legends["Persona"].ShadowOffset = 4;

            // A separate "Perfil" legend is added only when the test is neither MBTI, IPM/CP nor
            // Lifo. In every other case series 1 is hidden from legends altogether.
            if (Code != TestAbbrEnum.MBTI.ToString() && !IsIPMOrCP && Code != TestAbbrEnum.Lifo.ToString())
            {
                BasicLinearChart.Legends.Add("Perfil");
                BasicLinearChart.Series[1].IsVisibleInLegend = true;
                BasicLinearChart.Legends["Perfil"].Docking = Docking.Bottom;
                BasicLinearChart.Legends["Perfil"].Enabled = true;
                BasicLinearChart.Legends["Perfil"].BackColor = System.Drawing.Color.White; 
            }
            else
                BasicLinearChart.Series[1].IsVisibleInLegend = false;
        }
        
        /// <summary>
        /// Rebuilds the chart from scratch for CLE. It clears existing series first and reaches
        /// each one by name, not by position. The result is three series and only the "Persona"
        /// legend.
        /// </summary>
        private void SetCLEGraphSeries()
        {
            BasicLinearChart.Series.Clear();
            //Create Series

            //Person series
            BasicLinearChart.Series.Add("Persona");
            BasicLinearChart.Series["Persona"].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series["Persona"].Color = System.Drawing.Color.Black;
            BasicLinearChart.Series["Persona"].BorderColor = System.Drawing.Color.Black;
            BasicLinearChart.Series["Persona"].BorderWidth = 2;
            // Unlike the default chart, CLE always labels each person value, rounded to a whole
            // number by the "0" format.
            BasicLinearChart.Series["Persona"].IsValueShownAsLabel = true;
            BasicLinearChart.Series["Persona"].LabelFormat = "0";
            BasicLinearChart.Series["Persona"].EmptyPointStyle.Color = System.Drawing.Color.Transparent;
            BasicLinearChart.Series["Persona"].IsVisibleInLegend = true;

            //Percentile series
            BasicLinearChart.Series.Add("Percentiles");
            // Percentile marks are tiny black crosses, neither labelled nor listed in the legend.
            BasicLinearChart.Series["Percentiles"].ChartType = SeriesChartType.Point;
            BasicLinearChart.Series["Percentiles"].Color = System.Drawing.Color.Black;
            BasicLinearChart.Series["Percentiles"].MarkerBorderWidth = 1;
            BasicLinearChart.Series["Percentiles"].MarkerSize = 2;
            BasicLinearChart.Series["Percentiles"].MarkerStyle = MarkerStyle.Cross;
            BasicLinearChart.Series["Percentiles"].IsVisibleInLegend = false;
            BasicLinearChart.Series["Percentiles"].IsValueShownAsLabel = false;

            //profile series
            BasicLinearChart.Series.Add("Perfil");
            BasicLinearChart.Series["Perfil"].IsVisibleInLegend = true;
            BasicLinearChart.Series["Perfil"].IsValueShownAsLabel = false;
            // The profile's own points carry no labels, but empty points are set to show one.
            BasicLinearChart.Series["Perfil"].EmptyPointStyle.IsValueShownAsLabel = true;
            BasicLinearChart.Series["Perfil"].BorderWidth = 2;
            BasicLinearChart.Series["Perfil"].LabelBorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series["Perfil"].BorderDashStyle = ChartDashStyle.Dash;
            BasicLinearChart.Series["Perfil"].ChartType = SeriesChartType.Line;
            BasicLinearChart.Series["Perfil"].Color = System.Drawing.Color.Red;

            //Create Legends
            BasicLinearChart.Legends.Clear();
            // "Persona" is the only legend created here; "Perfil" has IsVisibleInLegend set but
            // gets no legend of its own.
            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends["Persona"].Docking = Docking.Bottom;
            BasicLinearChart.Legends["Persona"].BackColor = System.Drawing.Color.White;
            BasicLinearChart.Legends["Persona"].Enabled = true;
        }

        /// <summary>
        /// Rebuilds the chart as radar plots for Lifo. It clears series and legends, then styles
        /// the main area (ChartArea[0]) and adds two overlaid areas, "LifoAxis" and "LifoAxis2".
        /// Series are added in this order: Persona, serieLifoAxis, serieLabels, Perfil,
        /// serieLabels2.
        /// </summary>
        private void SetLifoGraphSeries()
        {
            /**** Clear the series for Lifo ***/
            BasicLinearChart.Series.Clear();
            /**** Clear the legends for Lifo ***/
            BasicLinearChart.Legends.Clear();

            /**** Initialize the legends for Lifo ***/
            BasicLinearChart.Legends.Add("Persona");
            BasicLinearChart.Legends["Persona"].Docking = Docking.Bottom;
            BasicLinearChart.Legends["Persona"].BackColor = System.Drawing.Color.White;
            BasicLinearChart.Legends["Persona"].Enabled = true;

            // 1. First Series;
            var lifoperson = new Series()
            {

                Name = "Persona",
                Color = System.Drawing.Color.LightBlue,
                BackImageTransparentColor = System.Drawing.Color.Transparent,
                MarkerImageTransparentColor = System.Drawing.Color.Blue
            };
            // First series settings
            BasicLinearChart.Series.Add(lifoperson);
            // Fetching by name gives back the same object as lifoperson, so the direct assignments
            // that follow change this same series.
            BasicLinearChart.Series["Persona"].Font = new Font("Tahoma", 12);
            BasicLinearChart.Series["Persona"].BorderWidth = 2;

            lifoperson.ChartType = SeriesChartType.Radar;
            lifoperson.MarkerBorderColor = Color.FromArgb(64, 64, 64);
            lifoperson.MarkerSize = 9;
            lifoperson.BorderColor = Color.FromArgb(180, 65, 140, 240);
            // This replaces the LightBlue from the initializer, leaving the radar area unfilled.
            // Only the semi-transparent blue border (alpha 180) is drawn.
            lifoperson.Color = System.Drawing.Color.Transparent;
            lifoperson.ShadowOffset = 1;
            
            // Custom attributes: "Circle" draws the radar grid as circles instead of polygons, and
            // "Horizontal" keeps the spoke labels level.
            BasicLinearChart.Series["Persona"]["AreaDrawingStyle"] = "Circle";
            BasicLinearChart.Series["Persona"]["CircularLabelsStyle"] = "Horizontal";
            
            // 3. Xis: ValueType='Double', a b mínimo 0 , 36 max, etc.
            BasicLinearChart.ChartAreas[0].AxisY.Minimum = 0;
            // Together with Minimum 0 and Interval 4, rings are drawn at 0, 4, 8, ... 36, giving
            // ten gridlines.
            BasicLinearChart.ChartAreas[0].AxisY.Maximum = 36;
            BasicLinearChart.ChartAreas[0].AxisY.Interval = 4;
            BasicLinearChart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisY.LineColor = Color.Gray;
            BasicLinearChart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;

            // On a radar chart the X axis labels are the text at the end of each spoke.
            BasicLinearChart.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Tahoma", 12);
            // 4. Series 3 para dibujar eje de circulo
            var lifoaxis = new Series("serieLifoAxis");
            // This series gets no points here; it is tied to the "LifoAxis" area further down.
            lifoaxis.ChartType = SeriesChartType.Radar;
            lifoaxis.IsVisibleInLegend = false;
            lifoaxis.Font = new Font("Tahoma", 12);
            // 5. Segunda area de gráfica para dibujar le area 
            ChartArea lifoAxisArea = new ChartArea("LifoAxis");
            // A transparent background lets this area lie over the main area without hiding it.
            lifoAxisArea.BackColor = System.Drawing.Color.Transparent;
            lifoAxisArea.AxisY.LineWidth = 3;
            lifoAxisArea.AxisX.LineWidth = 3;
            lifoAxisArea.BackColor = System.Drawing.Color.Transparent;
            lifoAxisArea.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            // Chart area positions are percentages of the chart image. This area starts 20% from
            // the left and 26% from the top and spans 55% in each direction.
            lifoAxisArea.Position.X = 20;
            lifoAxisArea.Position.Y = 26;
            lifoAxisArea.Position.Height = 55;
            lifoAxisArea.Position.Width = 55;

            //   6. Series 4 para etiquetas en chart area circulo
            var labelsSeries = new Series("serieLabels")
            {
                ChartType = SeriesChartType.Radar,
                BackImageTransparentColor = System.Drawing.Color.Transparent,
                BorderColor = System.Drawing.Color.Transparent,
                IsValueShownAsLabel = true,
                EmptyPointStyle = { IsValueShownAsLabel = false },
                IsVisibleInLegend = false,
                Font = new Font("Tahoma", 12)
            };
            // The main area is shrunk to 85% of the image at (5, 10) before the LifoAxis overlay
            // is added, so the overlay sits inside it.
            BasicLinearChart.ChartAreas[0].Position.X = 5;
            BasicLinearChart.ChartAreas[0].Position.Y = 10;
            BasicLinearChart.ChartAreas[0].Position.Height = 85;
            BasicLinearChart.ChartAreas[0].Position.Width = 85;
            BasicLinearChart.ChartAreas.Add(lifoAxisArea);

            // The profile radar is drawn with a thicker red dashed border. Its Color is replaced
            // with Transparent two statements later, so only that border shows.
            var serie2 = new Series()
            {
                Name = "Perfil",
                Color = System.Drawing.Color.Red,
                BackImageTransparentColor = System.Drawing.Color.Red,
                BorderWidth = 3,
                ChartType = SeriesChartType.Radar,
                MarkerBorderColor = Color.FromArgb(64, 64, 64),
                MarkerSize = 9,
                BorderColor = Color.FromArgb(180, 249, 15, 21),
                ShadowOffset = 1,
                BorderDashStyle = ChartDashStyle.Dash,
                Font = new Font("Tahoma", 12)
            };
            serie2.Color = System.Drawing.Color.Transparent;

            ChartArea lifoAxis2Area = new ChartArea("LifoAxis2");
            lifoAxis2Area.BackColor = System.Drawing.Color.Transparent;
            lifoAxis2Area.AxisY.LineWidth = 3;
            lifoAxis2Area.AxisX.LineWidth = 3;
            lifoAxis2Area.BackColor = System.Drawing.Color.Transparent;
            // Grid lines in this second overlay have alpha 35, so they are barely visible. The
            // area itself is only 10% square at (20, 34).
            lifoAxis2Area.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(35, 35, 35, 35);
         
            lifoAxis2Area.Position.X = 20;
            lifoAxis2Area.Position.Y = 34; 
            lifoAxis2Area.Position.Height = 10;
            lifoAxis2Area.Position.Width = 10;
            BasicLinearChart.ChartAreas.Add(lifoAxis2Area);
            // The series is linked by area name, which must match the "LifoAxis" name given to the
            // ChartArea above.
            lifoaxis.ChartArea = "LifoAxis";
            var labelsSeries2 = new Series("serieLabels2")
            {
                ChartType = SeriesChartType.Radar,
                BackImageTransparentColor = System.Drawing.Color.Transparent,
                BorderColor = System.Drawing.Color.Transparent,
                IsValueShownAsLabel = true,
                EmptyPointStyle = { IsValueShownAsLabel = false },
                IsVisibleInLegend = false,
                Color = System.Drawing.Color.Red
            };

            // The remaining series are added only after both overlay areas are in ChartAreas, so
            // the area name given to lifoaxis already exists.
            BasicLinearChart.Series.Add(lifoaxis);
            BasicLinearChart.Series.Add(labelsSeries);
            BasicLinearChart.Series.Add(serie2);
            BasicLinearChart.Series.Add(labelsSeries2);

            // "LabelStyle" places point labels: Persona and serieLabels top-left, Perfil and
            // serieLabels2 bottom-right. This keeps the two label sets from overlapping.
            BasicLinearChart.Series["Persona"]["LabelStyle"] = "TopLeft";
            BasicLinearChart.Series["Perfil"]["LabelStyle"] = "BottomRight";
            BasicLinearChart.Series["serieLabels"]["LabelStyle"] = "TopLeft";
            BasicLinearChart.Series["serieLabels2"]["LabelStyle"] = "BottomRight";
            // Perfil gets the same circular grid and horizontal label styles as Persona.
            BasicLinearChart.Series["Perfil"]["AreaDrawingStyle"] = "Circle";
            BasicLinearChart.Series["Perfil"]["CircularLabelsStyle"] = "Horizontal";
        }

        /// <summary>
        /// Method to Set the Ylabels
        /// </summary>
        /// <param name="dtYLabels">Table with Column headers for the Y Axis</param>
        private void SetYLabels(DataTable dtYLabels)
        {
            // Creating Axis Bands
            int cont = 1;
            // Reads columns Y1 to Yn from row 0. Normally n equals Columns.Count, and for "COMPI"
            // it is one fewer; with five columns that is Y1–Y5, or Y1–Y4 for COMPI. The table
            // needs at least one row and columns named this way.
            while (cont < dtYLabels.Columns.Count + ((Code == "COMPI") ? 0 : 1))
            {
                // An empty cell adds no label but cont still advances, so its slot on the axis is
                // left blank.
                if (dtYLabels.Rows[0]["Y" + cont.ToString()].ToString() != "")
                {
                    string etiq = dtYLabels.Rows[0]["Y" + cont.ToString()].ToString();
                    // Each label band runs from cont − 0.5 to cont + 0.5, centred on value cont;
                    // Y3 covers 2.5 to 3.5.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(cont - 1 + 0.5, cont - 1 + 1.5, etiq);
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 9);
                }
                cont++;
            }            
        }

        /// <summary>
        /// Method to Set the Ylabels for CLE
        /// </summary>
        /// <param name="dtYLabels">Table with Column headers for the Y Axis</param>
        private void SetCLEYLabels(DataTable dtYLabels)
        {
            // A 5-point font fits the many percentile labels along the Y axis.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 5);
            string etiq;
            //Looping Percentile (label values) to generate Y labels 
            for (int cont = 1; cont < dtYLabels.Rows.Count; cont++)
            {
                // Only rows whose id_var_psicometrica is filled in and equals 0 become labels. Row
                // 0 is skipped because the loop starts at 1, and int.Parse throws on text that is
                // not a whole number.
                if (dtYLabels.Rows[cont]["id_var_psicometrica"].ToString() != "" && int.Parse(dtYLabels.Rows[cont]["id_var_psicometrica"].ToString()) == 0)
                {
                    etiq = dtYLabels.Rows[cont]["percentil_valor"].ToString();
                    // The band reaches 0.6 below and 0.7 above the row's percentiles value p,
                    // showing percentil_valor as text; p = 50 gives 49.4 to 50.7. Parsing follows
                    // the current culture.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(double.Parse(dtYLabels.Rows[cont]["percentiles"].ToString()) - 0.6, double.Parse(dtYLabels.Rows[cont]["percentiles"].ToString()) + 0.7, etiq);
                }
            }
        }

        /// <summary>
        /// Uses the same rows, band widths and 5-point font as SetCLEYLabels, also on "ChartArea1".
        /// </summary>
        private void SetLifoYLabels(DataTable dtYLabels)
        {
            // As in the CLE version, the small font leaves room for many percentile labels.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 5);
            string etiq;
            //Looping Percentile (label values) to generate Y labels 
            for (int cont = 1; cont < dtYLabels.Rows.Count; cont++)
            {
                if (dtYLabels.Rows[cont]["id_var_psicometrica"].ToString() != "" && int.Parse(dtYLabels.Rows[cont]["id_var_psicometrica"].ToString()) == 0)
                { 
                    etiq = dtYLabels.Rows[cont]["percentil_valor"].ToString();
                    // Band from p − 0.6 to p + 0.7 around each qualifying row's percentiles value,
                    // labelled with percentil_valor.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add(double.Parse(dtYLabels.Rows[cont]["percentiles"].ToString()) - 0.6, double.Parse(dtYLabels.Rows[cont]["percentiles"].ToString()) + 0.7, etiq);
                }
            }
        }

        /// <summary>
        /// Method to Set the X labels
        /// </summary>
        /// <param name="dtXLabels">Table with Column headers for the X Axis</param>
        private void SetXLabels(DataTable dtXLabels)
        {
            // Reads columns R1 to Rn from row 0, with n equal to Columns.Count. Every such column
            // must exist, or the lookup throws.
            for (int cont = 1; cont < dtXLabels.Columns.Count + 1; cont++)
            {
                // Unlike SetYLabels, empty cells are not skipped, so an empty column still adds a
                // blank label band.
                string etiq = dtXLabels.Rows[0]["R" + cont.ToString()].ToString();
                // As on the Y axis, each band is centred on cont, so R2 spans 1.5 to 2.5.
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(cont - 1 + 0.5, cont - 1 + 1.5, etiq);
            }
        }

        /// <summary>
        /// Method to Set the X labels values
        /// </summary>
        private void SetValoresXLabels()
        {
            // Adds three fixed X axis labels at 2.5–3.2, 4.5–5.2 and 7.5–8.2. They sit alongside
            // any labels already on the axis instead of replacing them.
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(2.5, 3.2, "Bajos");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(4.5, 5.2, "Medios");
            BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(7.5, 8.2, "Altos");


        }

    }


}
