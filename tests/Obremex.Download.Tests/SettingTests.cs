/*
 * Checks that update_setting inserts a new key and later updates that same row, and that an
 * unknown key gives null from get_setting and an empty string from get_setting_value.
 */
using Xunit;

namespace Obremex.Download.Tests
{
    public class SettingTests : DatabaseTest
    {
        [Fact]
        public void Update_setting_inserts_then_updates_and_reads_back()
        {
            Model.Setting setting = new Model.Setting { GroupCode = "1", Key = "SavePath", Value = "d:\\down", Remark = "" };
            // The key is not yet in the table, so this call inserts a row that gets a positive Id.
            Assert.True(BLL.Setting.update_setting(setting));

            Model.Setting stored = BLL.Setting.get_setting("SavePath");
            Assert.True(stored.Id > 0);
            Assert.Equal("d:\\down", stored.Value);

            // Saving the changed value must update the existing row: afterwards only one setting
            // exists, with the same Id and group code, and the apostrophe passes through
            // unchanged.
            stored.Value = "d:\\O'Brien";
            Assert.True(BLL.Setting.update_setting(stored));
            Assert.Equal("d:\\O'Brien", BLL.Setting.get_setting_value("SavePath"));
            Model.Setting only = Assert.Single(BLL.Setting.get_setting());
            Assert.Equal(stored.Id, only.Id);
            Assert.Equal("1", only.GroupCode);
        }

        [Fact]
        public void A_missing_key_gives_null_and_empty()
        {
            Assert.Null(BLL.Setting.get_setting("Missing"));
            Assert.Equal("", BLL.Setting.get_setting_value("Missing"));
        }
    }
}
