using System;
using System.IO;
using Obremex.CommonLib;
using Xunit;

namespace Obremex.Download.Tests
{
    /// <summary>
    /// Opens a new database in a temporary folder through the calls that connect_db makes, and
    /// removes it afterwards. SqlLiteHelper holds one connection, so these tests run one at a time.
    /// </summary>
    [Collection("Database")]
    public abstract class DatabaseTest : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        protected DatabaseTest()
        {
            string filepath = Path.Combine(folder, "download.s3db");
            SqlLiteHelper.Instance.createNewDb(filepath);
            Assert.True(SqlLiteHelper.Instance.connectToDatabase(filepath));
            DBController.create_new_schema(filepath);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
