/*
 * Checks that a favourite added twice for one site number and url is accepted both times but
 * stored once.
 */
using Xunit;

namespace Obremex.Download.Tests
{
    public class FavoriteTests : DatabaseTest
    {
        [Fact]
        public void A_favourite_is_stored_once_per_site_and_url()
        {
            Model.Favorite favorite = new Model.Favorite { SiteNumber = "10003", Name = "first", Url = "http://a/1", Remark = "r" };
            Assert.True(BLL.Favorite.add_request_history(favorite));
            // Name and remark differ here, yet the stored row keeps first and r, so the duplicate
            // is dropped and does not overwrite.
            Assert.True(BLL.Favorite.add_request_history(new Model.Favorite { SiteNumber = "10003", Name = "second", Url = "http://a/1", Remark = "" }));

            Model.Favorite stored = Assert.Single(BLL.Favorite.get_request_history());
            Assert.True(stored.Id > 0);
            Assert.Equal("10003", stored.SiteNumber);
            Assert.Equal("first", stored.Name);
            Assert.Equal("http://a/1", stored.Url);
            Assert.Equal("r", stored.Remark);
        }
    }
}
