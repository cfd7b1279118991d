/*
 * Builds a line chart from report graph rows, choosing rows, Y labels and plotting helpers from
 * the report code held in Code. PersonalityValues reports keep rows whose abv is "P4", while every
 * other code keeps rows whose abv equals Code. LinearGetChart creates BasicLinearChart afresh on
 * each call and the helpers below fill it in place. The helpers index Series[0] to Series[2] and
 * the "ChartArea1" area, so they run only after SetInitialGraphDesign and SetGraphSeries.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web.UI.DataVisualization.Charting;

namespace DORBETRA.Elrerio.Helper.Models.Reports {
    public partial class GraphicDesign {
        private Chart LinearGetChart(ReportPsiGraphInfo[] GraphValues, VarPsiDecript[] lPsi, List<RangesPsiList> dtRanges) {
            BasicLinearChart = new Chart();
            ReportPsiGraphInfo[] ArrayValues;
            Dictionary<string, string> YLabels = new Dictionary<string, string>();
            if (Code == ReportsType.PersonalityValues.ToString()) {
                ArrayValues = (from p in GraphValues
                               where p.abv == "P4"
                               select p).Select(p => p).ToArray();
            }
            else {
                ArrayValues = (from p in GraphValues
                               where p.abv == Code
                               select p).Select(p => p).ToArray();
            }
           
            if (Code == ReportsType.Allport.ToString())
                YLabels = objModel.GetChartAllportVariables(lPsi);
            else if (Code == ReportsType.DISC.ToString())
                YLabels = objModel.GetChartDataVariables(lPsi);
            else
                YLabels = objModel.GetChartDataGen(lPsi);

            // Sizing takes the Y label count and the range count, so both lists must be complete
            // before this call.
            SetInitialGraphDesign(YLabels.Count, dtRanges.Count);
            SetGraphSeries();
            if (Code == ReportsType.PersonalityValues.ToString()) {
                SetValoresGraphPoints(ArrayValues);
                SetValoresXLabels();
            }
            else if(Code == ReportsType.POCaseMasive.ToString()){
                SetLinearGraphPointsCPMasive(ArrayValues);
                SetXLabels(dtRanges);
            }
            else{
                SetLinearGraphPoints(ArrayValues);
                SetXLabels(dtRanges);
            }

            SetYLabels(YLabels);
            return BasicLinearChart;
        }

        #region ChartPoints

        private void SetLinearGraphPoints(ReportPsiGraphInfo[] DtGraphValues) {
            for (int Row = 0; Row < DtGraphValues.Count(); Row++) {
                if (DtGraphValues[Row].pvpe != "0") {
                    // Each series plots against rgo, and a "0.00" rgo is turned into "0" before
                    // parsing. A value of "0" is not plotted. For example, a row with rgo "2.5",
                    // pvpe "3", pvp "0" and pcl "1" adds points only to series 0 and series 2,
                    // both at X 2.5.
                    BasicLinearChart.Series[0].Points.AddXY(float.Parse(DtGraphValues[Row].rgo == "0.00" ? "0" : DtGraphValues[Row].rgo), DtGraphValues[Row].pvpe);
                }

                if (DtGraphValues[Row].pvp != "0") {
                    BasicLinearChart.Series[1].Points.AddXY(float.Parse(DtGraphValues[Row].rgo == "0.00" ? "0" : DtGraphValues[Row].rgo), DtGraphValues[Row].pvp);
                }

                if (DtGraphValues[Row].pcl != "0") {
                    BasicLinearChart.Series[2].Points.AddXY(float.Parse(DtGraphValues[Row].rgo == "0.00" ? "0" : DtGraphValues[Row].rgo), DtGraphValues[Row].pcl);
                }
            }
        }

        private void SetValoresGraphPoints(ReportPsiGraphInfo[] DtGraphValues) {
            for (int Row = 0; Row < DtGraphValues.Count(); Row++) {
                // Only pvpe is plotted as data, and empty or "0" values are skipped.
                if ((DtGraphValues[Row].pvpe != "") && (DtGraphValues[Row].pvpe != "0")) {
                    BasicLinearChart.Series[0].Points.AddXY(double.Parse(DtGraphValues[Row].rgo), DtGraphValues[Row].pvpe);
                }
                // Each row adds points at constant X 4 and X 6 with Y equal to its one-based row
                // number. Three rows give (4,1), (4,2), (4,3) and (6,1), (6,2), (6,3).
                BasicLinearChart.Series[1].Points.AddXY(4, Row + 1);
                BasicLinearChart.Series[2].Points.AddXY(6, Row + 1);
            }
        }

        #endregion

        #region ChartLabels

        /// <summary>
        /// Labels are read by keys "Y1" up to "Y" plus the dictionary count, so keys outside that
        /// sequence are never shown.
        /// </summary>
        private void SetYLabels(Dictionary<string, string> dtYLabels) {
            for (int x = 1; x < dtYLabels.Count + 1; x++) {
                if (dtYLabels.SingleOrDefault(p => p.Key == ("Y" + x.ToString())).Value != "") {
                    string text = dtYLabels.SingleOrDefault(p => p.Key == ("Y" + x.ToString())).Value;
                    // The label for Yx spans x - 0.5 to x + 0.5, which centres it on Y value x.
                    // For example, Y3 covers 2.5 to 3.5, matching the Row + 1 values plotted
                    // above.
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.CustomLabels.Add((x - 1) + 0.5, (x - 1) + 1.5, text);
                    BasicLinearChart.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("Tahoma", 9);
                }
            }
        }

        private void SetXLabels(List<RangesPsiList> dtXLabels) {
            for (int x = 1; x < dtXLabels.Count + 1; x++) {
                // Range columns are looked up as "R1", "R2" and so on. SingleOrDefault throws if
                // two entries share the same Column.
                string text = dtXLabels.SingleOrDefault(p => p.Column == ("R" + x.ToString())).Value;
                BasicLinearChart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add((x - 1) + 0.5, (x - 1) + 1.5, text);
            }
        }

        #endregion

        private enum Escalas { Basicas, Suplementarias, Contenido };
    }
}
