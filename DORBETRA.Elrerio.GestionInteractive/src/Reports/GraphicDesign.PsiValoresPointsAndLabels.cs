/*
 * Fills BasicLinearChart with points and custom axis labels. SetValoresGraphPoints adds a point to
 * series 0 for each row whose pvpe is neither empty nor "0", with X parsed from rgo. For every row
 * it also adds points at X 4 and X 6 to series 1 and 2, with Y set to the row's one-based
 * position. SetYLabels and SetXLabels put text in bands centred on the same integer positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using System.Web.UI;
namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public partial class GraphicDesign
    {
        enum Escalas
        {
            Basicas = 0,
            Suplementarias = 1,
            Contenido = 2
        }
        void SetValoresGraphPoints(ReportPsiGraphInfo[] DtGraphValues)
        {
            for (int i = 0; i < DtGraphValues.Count(); i++)
            {
                if (DtGraphValues[i].pvpe != "" && DtGraphValues[i].pvpe != "0")
                {
                    BasicLinearChart.Series[0].Points.AddXY(double.Parse(DtGraphValues[i].rgo), DtGraphValues[i].pvpe);

                }
                // Series 1 and 2 get a point even for rows skipped in series 0, so the lines at X
                // 4 and X 6 span every row.
                BasicLinearChart.Series[1].Points.AddXY(4, i + 1);
                BasicLinearChart.Series[2].Points.AddXY(6, i + 1);
            }
        }
        void SetYLabels(Dictionary<string, string> dtYLabels)
        {
            var i = 1;
            for (i = 1; i < dtYLabels.Count + 1; i++)
            {
                KeyValuePair<string, string> value = dtYLabels.SingleOrDefault(p => p.Key == "Y" + i);
                // Keys are read only from "Y1" up to "Y" plus Count, so they must be numbered
                // without gaps from 1. An entry with empty text leaves its position unlabelled.
                if (value.Value != "")
                {
                    String label = dtYLabels.SingleOrDefault(p => p.Key == "Y" + i).Value;
                    // For "Y3" the band runs from 2.5 to 3.5, centred on 3. That is the Y given to
                    // the third row's reference points.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add((i - 1) + .5, (i - 1) + 1.5, label);
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 9);

                }
            }
        }
        void SetXLabels(List<RangesPsiList> dtXLabels)
        {
            var i = 1;
            for (i = 1; i < dtXLabels.Count + 1; i++)
            {
                // Columns must run "R1", "R2" and so on. "R2" is drawn from 1.5 to 2.5 on the X
                // axis.
                String label = dtXLabels.SingleOrDefault(p => p.Column == "R" + i).Value;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add((i - 1) + .5, (i - 1) + 1.5, label);
            }
        }
    }
}
