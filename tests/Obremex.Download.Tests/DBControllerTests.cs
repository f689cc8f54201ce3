/*
 * Works on the real database file in the startup folder's conf directory: connect_db creates it
 * and can be called again, and update_schema raises the version from 0 to 201501 and, run twice,
 * leaves one DbVersion setting.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obremex.Download.Tests
{
    [Collection("Database")]
    public class DBControllerTests
    {
        [Fact]
        public void Connect_db_creates_the_schema_and_update_schema_stores_the_version_once()
        {
            string filepath = Path.Combine(Application.StartupPath, "conf", "download.s3db");
            // Deleting first makes connect_db start with no file; the finally deletes it again so
            // every run begins the same way.
            File.Delete(filepath);
            try
            {
                Assert.True(DBController.connect_db());
                Assert.True(File.Exists(filepath));
                Assert.True(DBController.connect_db());

                Assert.Equal(0, DBController.getDbVersion());
                Assert.True(DBController.update_schema());
                Assert.Equal(201501, DBController.getDbVersion());
                Assert.True(DBController.update_schema());
                Assert.Single(BLL.Setting.get_setting(), s => s.Key == "DbVersion");
            }
            finally
            {
                File.Delete(filepath);
            }
        }
    }
}
