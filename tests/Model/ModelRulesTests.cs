/*
 * Exercises the database-free rules: percentage and age on ModelBase, its encryption round trip,
 * calendar-unit DateDiff and the report band check GetDisfuncional. Expectations that depend on
 * the day, such as age, are computed from DateTime.Today, so the tests hold on any run date.
 */
using System;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.LINQExtensions;
using Microsoft.VisualBasic;
using Xunit;

namespace Tests.Model
{
    public class ModelRulesTests
    {
        [Theory]
        [InlineData(4, 3, false, 75.0)]
        [InlineData(4, 5, true, 25.0)]
        [InlineData(4, 3, true, -25.0)]
        [InlineData(3, 2, true, -34.0)]
        [InlineData(0, 3, false, 0.0)]
        public void CalculatePercentage_gives_the_share_or_the_excess(int total, int current, bool excedent, double expected)
        {
            // Compared to six decimals. Without excess, 3 of 4 gives 75. With excess, 5 of 4 gives
            // 25 and 3 of 4 gives -25, while 2 of 3 gives -34 rather than -33.33. A total of 0
            // gives 0.
            Assert.Equal(expected, new ModelBase().CalculatePercentage(total, current, excedent), 6);
        }

        [Fact]
        public void GetAge_reads_day_first_dates_encrypted_or_plain_and_falls_back_to_month_first()
        {
            var model = new ModelBase();
            DateTime thirty = DateTime.Today.AddYears(-30);
            // A birth date exactly 30 years ago counts 30, and one day later counts 29 because
            // that birthday has not come yet; the encrypted string gives the same age.
            Assert.Equal(30, model.GetAge(thirty.ToString("dd/MM/yyyy")));
            Assert.Equal(29, model.GetAge(thirty.AddDays(1).ToString("dd/MM/yyyy")));
            Assert.Equal(30, model.GetAge(model.Encrypt(thirty.ToString("dd/MM/yyyy"))));
            // A day of 13 cannot be read as a month, so the day-first reading fails and the
            // month-first fallback is used. The expected 35 or 34 depends on whether January 13
            // has passed this year.
            DateTime monthFirst = new DateTime(DateTime.Today.Year - 35, 1, 13);
            Assert.Equal(DateTime.Today.DayOfYear >= 13 ? 35 : 34, model.GetAge(monthFirst.ToString("MM/dd/yyyy")));
            Assert.Equal(0, model.GetAge(null));
        }

        [Fact]
        public void Encrypted_text_decrypts_back_and_plain_text_passes_through()
        {
            var model = new ModelBase();
            string secret = model.Encrypt("Pérez López");
            Assert.NotEqual("Pérez López", secret);
            Assert.Equal("Pérez López", model.Decrypt(secret));
            // Text that was never encrypted comes back from Decrypt unchanged.
            Assert.Equal("not encrypted", model.Decrypt("not encrypted"));
        }

        [Theory]
        [InlineData(DateInterval.Month, "2020-12-31", "2021-01-01", 1)]
        [InlineData(DateInterval.Quarter, "2020-01-15", "2020-05-01", 2)]
        [InlineData(DateInterval.Quarter, "2020-06-15", "2020-01-01", -1)]
        [InlineData(DateInterval.WeekOfYear, "2020-01-01", "2020-01-14", 1)]
        [InlineData(DateInterval.Day, "2020-01-02 12:00", "2020-01-01", -1)]
        [InlineData(DateInterval.Year, "2020-12-31", "2021-01-01", 1)]
        public void DateDiff_counts_calendar_units(DateInterval interval, string from, string to, long expected)
        {
            // Calendar boundaries are counted, not elapsed time. December 31 to January 1 is one
            // month and one year, and noon on January 2 back to January 1 is -1 day.
            Assert.Equal(expected, DateTimeExtension.DateDiff(interval, DateTime.Parse(from), DateTime.Parse(to)));
        }

        [Theory]
        [InlineData(40, 62, "", 1)]
        [InlineData(50, 62, "", null)]
        [InlineData(null, 62, "", 1)]
        [InlineData(48, 64, "", 1)]
        [InlineData(39, 73, "", 1)]
        [InlineData(70, 1, "O ", 1)]
        [InlineData(70, 1, "O", null)]
        public void GetDisfuncional_flags_ranges_outside_each_group_band(int? range, int variable, string type, int? expected)
        {
            // Returns 1 when flagged and null otherwise. Type is matched exactly as given: "O "
            // with its trailing space flags 70 for variable 1, while "O" does not. A null range
            // for variable 62 is flagged like the out-of-band 40.
            Assert.Equal(expected, new ModelReports().GetDisfuncional(range, variable, type));
        }
    }
}
