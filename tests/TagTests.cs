/*
 * Adds one channel through the AddChannel form, which reads its uploads from the service VideoStub
 * starts. The test then checks the 30-day tag and popularity lists for tag counts, ignored tags
 * and paging totals.
 */
using System.Linq;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class TagTests
    {
        public TagTests()
        {
            VideoStub.Start();
        }

        static void AddMiasKitchen(string conn)
        {
            using (var form = new AddChannel())
            {
                // The channel is given in its /channel/ address form.
                Assert.True(form.AddChannelAddress("https://www.youtube.com/channel/UCmiaKitchen01"));
            }
        }

        [Fact]
        public void TrendingTagsAreThoseOfSeveralUploadsLessTheIgnored()
        {
            string conn = TestDb.Open();
            AddMiasKitchen(conn);
            int count;
            // Uploads of the last 30 days get tags: pasta and recipe on three, easy dinner on two.
            var tags = VideoTagManager.GetLatestVideoTags(conn, 30, 1, Globals.PageLimit, out count);
            Assert.Equal(new[] { "easy dinner", "pasta", "recipe" }, tags.Select(x => x.Text).OrderBy(x => x).ToArray());
            Assert.Equal(3, tags.Single(x => x.Text == "pasta").Count);
            // count is the number of distinct tags listed, not the number of uploads.
            Assert.Equal(3, count);

            using (var form = new IgnoreTags())
            {
                // The padded text still hides "pasta" below, so the surrounding spaces are not
                // part of the match.
                Assert.True(form.AddTag(" pasta "));
            }
            tags = VideoTagManager.GetLatestVideoTags(conn, 30, 1, Globals.PageLimit, out count);
            Assert.Equal(new[] { "easy dinner", "recipe" }, tags.Select(x => x.Text).OrderBy(x => x).ToArray());
            Assert.Equal(2, count);
        }

        [Fact]
        public void PopularVideosAreMostViewedFirstAndCountAllMatches()
        {
            string conn = TestDb.Open();
            AddMiasKitchen(conn);
            int count;
            // Page 1 with two per page returns the two most viewed uploads, while count reports
            // all four matches.
            var videos = LatestVideoManager.GetLatstPopularVideos(conn, 30, 1, 2, out count);
            Assert.Equal(new[] { "vidPasta001", "vidPasta002" }, videos.Select(x => x.Video.URL).ToArray());
            Assert.Equal(4, count);
        }
    }
}
