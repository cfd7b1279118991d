/*
 * Checks three rules without the database: GetAge's whole-year count against today, a LineFunction
 * through two points read forwards and backwards, and the status text and instruction call in a
 * test list item's markup.
 */
using System;
using DORBETRA.Elrerio.GestionInteractive;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Models.Evaluation;
using DORBETRA.Elrerio.GestionInteractive.Models.Reports;
using DORBETRA.Elrerio.Language;
using Xunit;

namespace Tests.GestionInteractive
{
    public class RulesTests
    {
        [Theory]
        [InlineData(0, 0, 30)]
        [InlineData(0, 1, 29)]
        [InlineData(1, 0, 29)]
        [InlineData(-1, 0, 30)]
        public void Age_counts_whole_years_up_to_today(int monthsLater, int daysLater, int expected)
        {
            // The birthday starts thirty years back and is then shifted. A birthday one day or one
            // month after today's date has not come yet, so the age is 29; one month earlier gives
            // 30.
            var birthDay = DateTime.Today.AddYears(-30).AddMonths(monthsLater).AddDays(daysLater);
            Assert.Equal(expected, new ghEvaluateModel().GetAge(birthDay));
        }

        [Theory]
        [InlineData(0, 0, 10, 20, 5, 10, 5)]
        [InlineData(0, 20, 10, 0, 5, 10, 0)]
        [InlineData(0, 20, 10, 20, 5, 20, 0)]
        public void Cleaver_line_maps_x_to_y_and_back_only_when_rising(float x1, float y1, float x2, float y2, double x, double y, double xBack)
        {
            var line = new LineFunction(x1, y1, x2, y2);
            // CalculateMB runs before GetY and GetX. For (0,0)-(10,20), x 5 gives y 10 and
            // GetX(10) gives 5 again; the falling and flat cases expect GetX to give 0.
            line.CalculateMB();
            Assert.Equal(y, line.GetY(x), 6);
            Assert.Equal(xBack, line.GetX(y), 6);
        }

        [Theory]
        [InlineData(true, false, 3, "TestCompleted")]
        [InlineData(false, true, 0, "TestInscribed")]
        [InlineData(false, true, 1, "TestIncomplete")]
        [InlineData(false, false, 0, "TestIncomplete")]
        public void Test_list_item_shows_its_status(bool completed, bool active, int respondedTimes, string text)
        {
            var item = new ExamItem { ExamId = 7, Completed = completed, Active = active, RespondedTimes = respondedTimes, Abbreviatura = "CLV", Name = "Cleaver" };
            var html = TestHelperExtensions.HtmlTestItem(null, item).ToHtmlString();
            Assert.Contains("showInstruction(7)", html);
            Assert.Contains(System.Web.HttpUtility.HtmlEncode(typeof(LngPyxoomInt).GetProperty(text).GetValue(null)), html);
        }
    }
}
