/*
 * Tests rules of the utility library that need no database: label lookup, the grid model's
 * sorting, paging and search over an IQueryable, error logging's text file fallback, and Login of
 * the Autentication client against a closed port and a local stub service.
 */
using System.Linq;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;
using DORBETRA.Elrerio.Utility.jqGridPager;
using JaltaNor;
using Xunit;

namespace Tests.Small
{
    public class RulesTests
    {
        [Theory]
        [InlineData(TestEnum.P1, false, "C")]
        [InlineData(TestEnum.P1, true, "CLE")]
        public void GetAbr_gives_the_short_or_the_admin_label(TestEnum code, bool isForAdm, string expected)
        {
            Assert.Equal(expected, TestAbrDictionary.GetAbr(code, isForAdm));
        }

        [Fact]
        public void Grid_sorts_descending_and_takes_the_asked_page()
        {
            var grid = new GridFilterModel { SortColumn = "Length", SortOrder = GridSortOrder.Desc, PageIndex = 2, PageSize = 2 };
            var rows = new[] { "a", "bbbb", "cc", "ddd", "e" }.AsQueryable();
            // By length descending the rows run bbbb, ddd, cc, a, e, with a before e because the
            // tie keeps their order; two a page with PageIndex counted from 1 makes page 2 the
            // third and fourth rows.
            Assert.Equal(new[] { "cc", "a" }, grid.Apply(rows).ToArray());
        }

        [Fact]
        public void Grid_searches_on_a_nullable_column()
        {
            var grid = new GridFilterModel { Search = true };
            grid.Filters["Item1"] = "2";
            grid.Filters["__RequestVerificationToken"] = "x";   // posted beside the search, no column of the rows
            var rows = new[] { System.Tuple.Create((int?)1, "a"), System.Tuple.Create((int?)2, "b"), System.Tuple.Create((int?)null, "c") }.AsQueryable();
            // Only the row whose Item1 is 2 matches; the null row is dropped without failing, and
            // the token key, which names no property, is skipped.
            Assert.Equal(new[] { "b" }, grid.ApplyFilter(rows).Select(r => r.Item2).ToArray());
        }

        // An error logged where the event source can't be made (here the event log's store is a file): it goes to the error text
        // file, and the caller goes on.
        [Fact]
        public void LogExceptions_falls_back_to_the_text_file_when_the_event_source_cannot_be_made()
        {
            string store = System.IO.Path.GetTempFileName(), file = @"C:\PyxoomError\PHErrors.txt.txt";
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file.Replace('\\', System.IO.Path.DirectorySeparatorChar)));   // the folder as this system reads the path
            // Mono picks its event log from MONO_EVENTLOG_TYPE; a local store at a plain file
            // leaves the event source unmakeable, which drives LogExceptions to its fallback.
            System.Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            try
            {
                // The temp path in the message makes the text unique to this run, so an older
                // entry in the shared file can't match.
                CatchError.LogExceptions(new System.InvalidOperationException("Sin origen de eventos " + store));
                Assert.Contains("Sin origen de eventos " + store, System.IO.File.ReadAllText(file));
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
                System.IO.File.Delete(store);
            }
        }

        [Fact]
        public void Login_fails_and_records_why_when_the_service_cannot_be_reached()
        {
            var request = new UserRequest { headerRequest = new HeaderRequest(), businessRequest = new BusinessRequest() };
            // Port 9 on loopback normally has no listener, so the POST cannot connect.
            var autentication = new Autentication(request, "http://127.0.0.1:9/", EnumMethod.POST);
            Assert.False(autentication.Login("user", "pwd"));
            Assert.False(autentication.ItWasInformationSentCorrectly);
            Assert.Equal(2, autentication.Errors.Count);
        }

        // A failed login as the service answers it (its failure sample: the reasons a list, the business response empty text):
        // no login, and the answer read, with its response code.
        [Fact]
        public void Login_fails_and_reads_the_services_failure_answer()
        {
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port; the listener stops at once so the
            // HttpListener can take that port for the stub.
            free.Start(); string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)free.LocalEndpoint).Port + "/"; free.Stop();
            using (var service = new System.Net.HttpListener { Prefixes = { url } })
            {
                service.Start();
                // Serves a single request with the failure answer: reasons as an array and
                // businessResponse as empty text, which the client must still read.
                service.BeginGetContext(call =>
                {
                    var context = service.EndGetContext(call);
                    var answer = System.Text.Encoding.UTF8.GetBytes("{ \"ValidateUserCredentialsResponse\":{ \"headerResponse\":{ \"operationCode\":\"0\", \"responseCode\":\"RE\", " +
                        "\"reasons\":[ { \"reasonId\":\"00\", \"description\":\"Error in ValidateUserPassword\" } ], \"responseTime\":\"0\" }, \"businessResponse\":\"\" } }");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }, null);
                var autentication = new Autentication(new UserRequest { headerRequest = new HeaderRequest(), businessRequest = new BusinessRequest() }, url, EnumMethod.POST);
                Assert.False(autentication.Login("user", "pwd"));
                // The answer arrived and was read, so no errors are kept although Login is false.
                Assert.True(autentication.ItWasInformationSentCorrectly);
                Assert.Empty(autentication.Errors);
                Assert.Equal("RE", autentication.UserResponse.ValidateUserCredentialsResponse.headerResponse.responseCode);
            }
        }
    }
}
