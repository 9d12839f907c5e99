/*
 * Tests channel handling, with VideoStub.Start() run in the constructor and a database from
 * TestDb.Open() in each test. Adding a channel through the AddChannel form must store its
 * statistics, a positive authority and every upload. AuthorityAlgorithmManager must score a
 * channel from its age and its Rank figures. Publish times must stay in local time after the time
 * zone and culture change. Related channels must be gathered up to a limit and reused on a second
 * call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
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
                // The address carries a user name, yet the URL stored below is the channel id.
                Assert.True(form.AddChannelAddress("https://www.youtube.com/user/miakitchen"));
            }
            // Single fails unless exactly one channel was stored.
            var channel = ChannelManager.GetChannels(conn, "id", "desc", 1, Globals.PageLimit).Single();
            Assert.Equal("Mia's Kitchen", channel.Title);
            Assert.Equal("UCmiaKitchen01", channel.URL);
            Assert.Equal(5400000, channel.Views);
            Assert.Equal(86000, channel.Subscriber);
            Assert.Equal(5, channel.TotalVideo);
            Assert.True(channel.Authority > 0);
            // Every upload is checked; the ids are sorted because the order they come back in is
            // not asserted.
            var uploads = LatestVideoManager.GetLatestVideoFromDatabase(conn, false, channel.ID, 1, Globals.PageLimit);
            Assert.Equal(new[] { "vidPasta001", "vidPasta002", "vidPasta003", "vidSalad014", "vidSoup0013" },
                uploads.Select(x => x.Video.URL).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void AuthorityGivesTheLowestBandsTheirPenalties()
        {
            string conn = TestDb.Open();
            // Only title, url and publishAt are set; the age rule reads publishAt, set four years
            // back.
            DBManager.ExecuteNonQuery(conn, "INSERT INTO channel(title,url,publishAt) VALUES(@t,@u,@p)",
                new Dictionary<string, object>() { { "t", "Small" }, { "u", "UCsmall" }, { "p", DateTime.Now.AddYears(-4) } });
            int id = ChannelManager.GetChannelIDFromDatabase(conn, "UCsmall");
            // Four years old 15, 60 videos 5, 200 views a video over 50 videos -15, 12,000 views 0,
            // no stored uploads 0; 50 subscribers -15, 2,000 subscribers 0.
            var rank = new ChannelManager.Rank() { TotalVideos = 60, Views = 12000, Subscribers = 50 };
            // With 50 subscribers the bands sum to 15 + 5 - 15 + 0 + 0 - 15 = -10.
            Assert.Equal(-10, new AuthorityAlgorithmManager(conn, id, rank).GetChannelAuthority());
            // Only the subscriber band changes: its -15 becomes 0, so the total becomes 5.
            rank.Subscribers = 2000;
            Assert.Equal(5, new AuthorityAlgorithmManager(conn, id, rank).GetChannelAuthority());
        }

        [Fact]
        public void PublishTimesAreStoredInLocalTimeUnderAnyZoneAndCulture()
        {
            // TZ and the thread culture are process-wide, so they are saved here and put back in
            // finally.
            string zone = Environment.GetEnvironmentVariable("TZ");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // A zone a whole number of hours off UTC where it is now morning, and a culture with
            // no AM/PM designators.
            int offset = ((9 - DateTime.UtcNow.Hour) % 24 + 24) % 24;
            // Zero becomes 1 so the zone always differs from UTC. Values over 11 wrap to
            // negatives, so 19 becomes -5 and the offset stays between -12 and 11.
            offset = offset == 0 ? 1 : offset > 11 ? offset - 24 : offset;
            var plain = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            // With empty AM and PM designators, any text formatted with a tt pattern loses whether
            // the time was before or after noon.
            plain.DateTimeFormat.AMDesignator = plain.DateTimeFormat.PMDesignator = "";
            try
            {
                // Etc/GMT names invert the sign, so a zone that is offset hours ahead of UTC is
                // written Etc/GMT-offset.
                Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
                // TimeZoneInfo caches the local zone; clearing the cache makes the new TZ take
                // effect.
                TimeZoneInfo.ClearCachedData();
                Thread.CurrentThread.CurrentCulture = plain;
                string conn = TestDb.Open();
                using (var form = new AddChannel())
                {
                    Assert.True(form.AddChannelAddress("https://www.youtube.com/channel/UCmiaKitchen01"));
                }
                int videoId;
                using (var form = new AddVideo())
                {
                    // AddVideoById stores the video and returns its row; that row's ID is used to
                    // read the video back below.
                    videoId = form.AddVideoById("vidPasta002").ID;
                }
                var channel = ChannelManager.GetChannels(conn, "id", "desc", 1, Globals.PageLimit).Single();
                var upload = LatestVideoManager.GetLatestVideoFromDatabase(conn, false, channel.ID, 1, Globals.PageLimit).Single(x => x.Video.URL == "vidPasta001");

                // Mia's Kitchen started 2100 days ago; vidPasta001 is 2 days old and vidPasta002 12.
                Assert.InRange(ChannelManager.GetChannel(conn, channel.ID).PublishAt, DateTime.Now.AddDays(-2100).AddMinutes(-5), DateTime.Now.AddDays(-2100));
                // Each window ends at the expected instant and opens five minutes earlier, which
                // leaves room for the time that has passed.
                Assert.InRange(upload.Video.PublishAt, DateTime.Now.AddDays(-2).AddMinutes(-5), DateTime.Now.AddDays(-2));
                Assert.InRange(VideoManager.GetVideo(conn, videoId).PublishAt, DateTime.Now.AddDays(-12).AddMinutes(-5), DateTime.Now.AddDays(-12));
            }
            finally
            {
                // The zone cache is cleared again after TZ is restored, so later tests see the
                // original local zone.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void GetRelatedChannelStopsAtTheLimitAndReusesStoredOnes()
        {
            string conn = TestDb.Open();
            // Mia's page lists Bakery Ben and Grill Gus; Bakery Ben's page lists Mia again.
            var first = RelatedChannelManager.GetRelatedChannel(conn, "UCmiaKitchen01", 3).Select(x => x.Channel.URL).ToList();
            // With a limit of 3, the walk takes both channels listed for the first channel, then
            // the first channel again from the next list, and stops there.
            Assert.Equal(new[] { "UCbakeryBen02", "UCgrillGus03", "UCmiaKitchen01" }, first.ToArray());

            // A second call returns the same channels, order aside. It adds no rows, so the table
            // still holds only the three from the first call.
            var second = RelatedChannelManager.GetRelatedChannel(conn, "UCmiaKitchen01", 3).Select(x => x.Channel.URL).ToList();
            Assert.Equal(first.OrderBy(x => x), second.OrderBy(x => x));
            Assert.Equal(3, System.Convert.ToInt32(DBManager.ExecuteScalar(conn, "SELECT COUNT(ID) FROM relatedchannel")));
        }
    }
}
