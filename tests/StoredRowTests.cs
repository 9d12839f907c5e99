/*
 * Writes rows straight into a fresh database copy through DBManager, then checks what
 * ChannelManager, SidebarDataManager and VideoManager do with them. The cases are deleting a
 * channel with its upload tags, re-ranking a sidebar on one day, CSV export, the activity filter
 * for videos and the authority score shown for a channel. No service call is made, so these tests
 * do not start VideoStub.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Checks on rows stored through the program's own SQL helpers.
    /// </summary>
    public class StoredRowTests
    {
        /// <summary>
        /// Parameter keys are written without the @ that the query uses.
        /// </summary>
        static void Sql(string cs, string query, Dictionary<string, object> param)
        {
            DBManager.ExecuteNonQuery(cs, query, param);
        }

        static int AddChannel(string cs, string url)
        {
            // The title is set to the url and the channel is dated four years back; the id is
            // looked up by url, so each url must be unique within a test.
            Sql(cs, "INSERT INTO channel(title,url,publishAt) VALUES(@t,@u,@p)", new Dictionary<string, object>() { { "t", url }, { "u", url }, { "p", DateTime.Now.AddYears(-4) } });
            return ChannelManager.GetChannelIDFromDatabase(cs, url);
        }

        static void AddStats(string cs, int channelId, DateTime date, long views, long videos)
        {
            // Subscribers are derived as views / 100, for example 50,000,000 views give 500,000,
            // and comments are always 0.
            Sql(cs, "INSERT INTO channelstats(channelid,[datetime],views,subscribers,videos,comments) VALUES(@c,@d,@v,@s,@n,@m)",
                new Dictionary<string, object>() { { "c", channelId }, { "d", date }, { "v", views }, { "s", views / 100 }, { "n", videos }, { "m", 0 } });
        }

        [Fact]
        public void DeleteChannelDeletesTheTagsOfItsOwnUploads()
        {
            string cs = TestDb.Open();
            int first = AddChannel(cs, "UCfirst");
            int second = AddChannel(cs, "UCsecond");
            // The second channel's upload is inserted first, so it gets latestvideo id 1 and the
            // first channel's gets id 2, and the tag ids cannot match channel ids by chance.
            Sql(cs, "INSERT INTO latestvideo(channelid,videoid,videotitle,publishat) VALUES(@c,@v,@t,@p)", new Dictionary<string, object>() { { "c", second }, { "v", "b" }, { "t", "b" }, { "p", DateTime.Now } });
            Sql(cs, "INSERT INTO latestvideo(channelid,videoid,videotitle,publishat) VALUES(@c,@v,@t,@p)", new Dictionary<string, object>() { { "c", first }, { "v", "a" }, { "t", "a" }, { "p", DateTime.Now } });
            // Tag row 1 belongs to the first channel's upload (latestvideo 2), tag row 2 to the second's.
            Sql(cs, "INSERT INTO latestvideotags(videoId,tag) VALUES(@v,@t)", new Dictionary<string, object>() { { "v", 2 }, { "t", "gone" } });
            Sql(cs, "INSERT INTO latestvideotags(videoId,tag) VALUES(@v,@t)", new Dictionary<string, object>() { { "v", 1 }, { "t", "kept" } });

            ChannelManager.DeleteChannel(cs, first);

            // Only the tag on the deleted channel's upload goes; the other channel's tag must
            // remain.
            Assert.Equal(1, Convert.ToInt32(DBManager.ExecuteScalar(cs, "SELECT COUNT(ID) FROM latestvideotags WHERE tag = 'kept'")));
            Assert.Equal(0, Convert.ToInt32(DBManager.ExecuteScalar(cs, "SELECT COUNT(ID) FROM latestvideotags WHERE tag = 'gone'")));
        }

        static SidebarDataManager.Sidebar AddSidebar(string cs)
        {
            var sidebar = new SidebarDataManager.Sidebar() { VideoTitle = "Mine", VideoURL = "mine01", SidebarVideoTitle = "Beside", SidebarVideoURL = "beside01" };
            // The returned Sidebar is what callers pass on to InsertSidebarRank.
            return SidebarDataManager.InsertSidebar(cs, sidebar);
        }

        [Fact]
        public void InsertSidebarRankTwiceOnOneDayKeepsTheLastRank()
        {
            string cs = TestDb.Open();
            var sidebar = AddSidebar(cs);
            sidebar.Rank = 3;
            // The first result is not checked; the second call on the same day must replace rank
            // 3, so one sidebar with rank 5 remains.
            SidebarDataManager.InsertSidebarRank(cs, sidebar);
            sidebar.Rank = 5;
            Assert.True(SidebarDataManager.InsertSidebarRank(cs, sidebar));

            // int.MaxValue as the page size returns every row on page 1.
            Assert.Equal(5, SidebarDataManager.GetSidebars(cs, "id", "desc", 1, int.MaxValue).Single().Rank);
        }

        [Fact]
        public void ExportSidebarsWritesEachValueUnderItsHeader()
        {
            string cs = TestDb.Open();
            var sidebar = AddSidebar(cs);
            sidebar.Rank = 2;
            SidebarDataManager.InsertSidebarRank(cs, sidebar);
            string file = Path.GetTempFileName();

            SidebarDataManager.ExportSidebars(cs, file);

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Video Title,Video URL,Sidebar Video Title,Sidebar Video URL,Rank,Change", lines[0]);
            // The sidebar URL is written as a full watch address, while the video URL is written
            // as stored; the Change value is not checked.
            Assert.StartsWith("Mine,mine01,Beside,http://www.youtube.com/watch?v=beside01,2,", lines[1]);
        }

        static void AddVideoStats(string cs, int videoId, DateTime date, long total)
        {
            // All four counts get the same total, so one number traces every column.
            Sql(cs, "INSERT INTO vidstats(videoid,[datetime],views,likes,dislikes,comments) VALUES(@v,@d,@a,@b,@c,@e)",
                new Dictionary<string, object>() { { "v", videoId }, { "d", date }, { "a", total }, { "b", total }, { "c", total }, { "e", total } });
        }

        [Fact]
        public void GetVideosActivityLeavesOutAVideoGrowingAtItsAverage()
        {
            string cs = TestDb.Open();
            var video = VideoManager.AddVideo(cs, new VideoManager.Video() { Title = "Steady", URL = "steady01", PublishAt = DateTime.Now.AddDays(-30) });
            // The second grows ten a day, checked at a later time of day each day back.
            var slow = VideoManager.AddVideo(cs, new VideoManager.Video() { Title = "Slow", URL = "slow01", PublishAt = DateTime.Now.AddDays(-30) });
            // Days 3 to 0 give Steady 1000, 1240, 1480, 1720 at midnight and Slow 1000, 1010,
            // 1020, 1030 at 09:00, 06:00, 03:00 and 00:00. Each video grows by the same step every
            // time, and the gaps for Slow are 21 hours rather than 24, yet neither video may be
            // listed.
            for (int day = 3; day >= 0; day--)
            {
                AddVideoStats(cs, video.ID, DateTime.Today.AddDays(-day), 1000 + (3 - day) * 240);
                AddVideoStats(cs, slow.ID, DateTime.Today.AddDays(-day).AddHours(day * 3), 1000 + (3 - day) * 10);
            }

            Assert.Empty(VideoManager.GetVideosActivity(cs));
        }

        [Fact]
        public void GetChannelsScoresTheNewestSnapshot()
        {
            string cs = TestDb.Open();
            int id = AddChannel(cs, "UCgrown");
            AddStats(cs, id, DateTime.Now.AddDays(-1), 1000, 10);
            // The newer snapshot is far larger, so scoring the older one would give a different
            // authority.
            AddStats(cs, id, DateTime.Now, 50000000, 2000);

            // First() is taken to be the newest snapshot, the one GetChannels must score.
            var newest = ChannelManager.GetChannelRank(cs, id).First();
            double expected = new AuthorityAlgorithmManager(cs, id, newest).GetChannelAuthority();

            Assert.Equal(expected, ChannelManager.GetChannels(cs, "id", "desc", 1, int.MaxValue).Single().Authority);
        }
    }
}
