/*
 * Part of GraphicDesign that loads rows of ReportPsiGraphInfo into the first three series of
 * BasicLinearChart and adds text labels to the axes of ChartArea1. The point methods walk the rows
 * in order, and the label methods centre label n on the value n, so each label lines up with the
 * matching row or column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Olympus.Presenters.Reports;
using CrystalReports.DataSets;
using CrystalDecisions.CrystalReports.Engine;
using SecurityManager.Security;
using Model.Clases;
using System.Drawing;
using System.Web.UI.DataVisualization.Charting;

namespace ZalviTor.Reportes
{
    public partial class GraphicDesign
    {
        private enum Escalas
        {
            Basicas,
            Suplementarias,
            Contenido
        }

        #region SetGraphPoints
        /// <summary>
        /// Each row adds up to three points that share the X value parsed from rgo. A series value
        /// of exactly "0" is skipped, so no point is drawn for it, and an rgo of "0.00" is
        /// rewritten to "0" before parsing.
        /// </summary>
        private void SetLinearGraphPoints(ReportPsiGraphInfo[] DtGraphValues)
        {
            for (int i = 0; i < DtGraphValues.Count(); i++)
            {
                if (DtGraphValues[i].pvpe != "0")
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "0.00"? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pvpe);
                if (DtGraphValues[i].pvp != "0")
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "0.00" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pvp);
                if (DtGraphValues[i].pcl != "0")
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues[i].rgo == "0.00" ? "0" : DtGraphValues[i].rgo), DtGraphValues[i].pcl);
            }
        }

        private void SetValoresGraphPoints(ReportPsiGraphInfo[] DtGraphValues)
        {
            for (int i = 0; i < DtGraphValues.Count(); i++)
            {
                if (DtGraphValues[i].pvpe != "" && DtGraphValues[i].pvpe != "0")
                    BasicLinearChart.Series[0].Points.AddXY(double.Parse(DtGraphValues[i].rgo), DtGraphValues[i].pvpe);
                // Series 1 and 2 get one point per row at the fixed X values 4 and 6, with Y equal
                // to the row number. For example, the third row (i = 2) adds (4, 3) and (6, 3),
                // which draws two lines running through every row.
                BasicLinearChart.Series[1].Points.AddXY(4, i + 1);
                BasicLinearChart.Series[2].Points.AddXY(6, i + 1);
                
            }
            
        }


        #endregion

        #region LabelFillers--------
        private void SetYLabels(Dictionary<string, string> dtYLabels)
        {
            for (int i = 1; i < dtYLabels.Count + 1; i++)
            {
                if (dtYLabels.SingleOrDefault(p => p.Key == "Y" + i.ToString()).Value != "")
                {
                  string PYLabel = dtYLabels.SingleOrDefault(p => p.Key == "Y" + i.ToString()).Value;
                  // Label Yn spans n - 0.5 to n + 0.5, so Y3 covers 2.5 to 3.5 and is centred on Y
                  // = 3, the value used by the third row in SetValoresGraphPoints.
                  BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add((i-1) + 0.5, (i-1) + 1.5, PYLabel);
                  BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 9);
                }
            }
            
        }

        private void SetXLabels(List<RangesPsiList> dtXLabels)
        {
            for (int x = 1; x < dtXLabels.Count + 1; x++)
            {
                
                // Labels are found by Column "R1", "R2" and so on up to the list count, and each
                // is centred on X = x in the same way as the Y labels.
                string PXLabel = dtXLabels.SingleOrDefault(p => p.Column == "R" + x.ToString()).Value;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add((x-1) + 0.5, (x-1)+ 1.5, PXLabel);
            }            
        }
        #endregion
    }
}
