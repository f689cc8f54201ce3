/*
 * Checks that save history keeps each folder once, returns newest first up to the limit, and
 * stores a time between the moments taken around the inserts.
 */
using System;
using System.Linq;
using Xunit;

namespace Obremex.Download.Tests
{
    public class SaveHistoryTests : DatabaseTest
    {
        [Fact]
        public void Save_history_stores_each_folder_once_newest_first_with_its_hour()
        {
            DateTime before = DateTime.Now.AddSeconds(-1);
            // d:\one comes twice, so three rows are expected; the apostrophe checks that a quote
            // in a folder is stored and read back unchanged.
            foreach (string folder in new[] { "d:\\one", "d:\\two", "d:\\one", "d:\\O'three" })
                Assert.True(BLL.SaveHistory.add_save_history(new Model.SaveHistory { Folder = folder }));
            DateTime after = DateTime.Now;

            Assert.Equal(new[] { "d:\\O'three", "d:\\two", "d:\\one" }, BLL.SaveHistory.get_save_history(10).Select(h => h.Folder));
            Model.SaveHistory newest = Assert.Single(BLL.SaveHistory.get_save_history(1));
            Assert.InRange(newest.Time, before, after);
        }
    }
}
