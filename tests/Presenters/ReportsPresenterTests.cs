using DORBETRA.Olympus.Presenters.Reports;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // The report presenter's people list (ghListado) on the seed: company 1's candidate in process 1, born 1990 or later
    // (the seed's birth date), kept or dropped by the age range.
    [Collection("SqlServer")]
    public class ReportsPresenterTests
    {
        public ReportsPresenterTests(SqlServerFixture fixture) { }

        [Theory]
        [InlineData(18, 99, 1)]
        [InlineData(99, null, 0)]
        public void People_list_keeps_only_the_ages_in_the_range(int? beginAge, int? endAge, int expected)
        {
            var people = new CrystalReportsPresenter().GetPeopleSearch(1, null, null, null, null, null, null, null, null, beginAge, endAge, 1);
            Assert.Equal(expected, people.Rows.Count);
        }
    }
}
