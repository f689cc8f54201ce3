/*
 * Checks that request history for one site number comes back newest first, without repeated urls
 * or other sites' rows, and cut to the given maximum.
 */
using System.Linq;
using System.Threading;
using Xunit;

namespace Obremex.Download.Tests
{
    public class RequestHistoryTests : DatabaseTest
    {
        private static void add(string number, string url)
        {
            Assert.True(BLL.RequestHistory.add_request_history(new Model.RequestHistory { SiteNumber = number, SiteName = "site " + number, Url = url }));
        }

        [Fact]
        public void Request_history_keeps_the_site_rows_newest_first_up_to_max()
        {
            add("10003", "http://a/old");
            // Time is kept to the second, and the rows are ordered by it.
            Thread.Sleep(1100);
            add("10003", "http://a/new");
            // The repeated url must appear only once in the result.
            add("10003", "http://a/new");
            // A row for another site number, which the query for 10003 must leave out.
            add("20000", "http://b/other");

            Assert.Equal(new[] { "http://a/new", "http://a/old" }, BLL.RequestHistory.get_request_history("10003", 10).Select(h => h.Url));
            // With a maximum of 1 only the newer row comes back.
            Model.RequestHistory newest = Assert.Single(BLL.RequestHistory.get_request_history("10003", 1));
            Assert.Equal("site 10003", newest.SiteName);
        }
    }
}
