using System.Linq;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class ChannelTests
    {
        public ChannelTests()
        {
            VideoStub.Start();
        }

        [Fact]
        public void AddChannelStoresTheChannelAndItsUploads()
        {
            string conn = TestDb.Open();
            using (var form = new AddChannel())
            {
                Assert.True(form.AddChannelAddress("https://www.youtube.com/user/miakitchen"));
            }
            var channel = ChannelManager.GetChannels(conn, "id", "desc", 1, Globals.PageLimit).Single();
            Assert.Equal("Mia's Kitchen", channel.Title);
            Assert.Equal("UCmiaKitchen01", channel.URL);
            Assert.Equal(5400000, channel.Views);
            Assert.Equal(86000, channel.Subscriber);
            Assert.Equal(5, channel.TotalVideo);
            Assert.True(channel.Authority > 0);
            var uploads = LatestVideoManager.GetLatestVideoFromDatabase(conn, false, channel.ID, 1, Globals.PageLimit);
            Assert.Equal(new[] { "vidPasta001", "vidPasta002", "vidPasta003", "vidSalad014", "vidSoup0013" },
                uploads.Select(x => x.Video.URL).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void GetRelatedChannelStopsAtTheLimitAndReusesStoredOnes()
        {
            string conn = TestDb.Open();
            // Mia's page lists Bakery Ben and Grill Gus; Bakery Ben's page lists Mia again.
            var first = RelatedChannelManager.GetRelatedChannel(conn, "UCmiaKitchen01", 3).Select(x => x.Channel.URL).ToList();
            Assert.Equal(new[] { "UCbakeryBen02", "UCgrillGus03", "UCmiaKitchen01" }, first.ToArray());

            var second = RelatedChannelManager.GetRelatedChannel(conn, "UCmiaKitchen01", 3).Select(x => x.Channel.URL).ToList();
            Assert.Equal(first.OrderBy(x => x), second.OrderBy(x => x));
            Assert.Equal(3, System.Convert.ToInt32(DBManager.ExecuteScalar(conn, "SELECT COUNT(ID) FROM relatedchannel")));
        }
    }
}
