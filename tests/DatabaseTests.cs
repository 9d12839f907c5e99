/*
 * Tests database rules, each on a fresh TestDb.Open() connection. KeywordManager must keep one
 * rank per keyword per day and report the change from the earlier day. Utils.FlushData must empty
 * every listed table and restart ids at 1. The latest-video count must be limited to the last
 * seven days, depending on its second argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Stores the same keyword and video on each call, so repeated calls reuse one keyword row
        /// and differ only in rank.
        /// </summary>
        static KeywordManager.KeyWordRank Check(string cs, int rank)
        {
            var keyword = new KeywordManager.Keyword() { Name = "guitar", Owner = KeywordManager.Owner.Self, VideoTitle = "Lesson", VideoURL = "abc" };
            return KeywordManager.InsertKeyWordVideo(cs, new KeywordManager.KeyWordRank() { Keyword = keyword, Rank = rank });
        }

        [Fact]
        public void KeywordKeepsOneRankADayAndGivesTheChange()
        {
            string cs = TestDb.Open();
            Check(cs, 7);
            // Moving the first rank to yesterday makes the next call add a second day's row.
            DBManager.ExecuteNonQuery(cs, "UPDATE keywordrank SET rankdate = @d", new Dictionary<string, object>() { { "d", DateTime.Now.AddDays(-1) } });
            Check(cs, 9);
            // This call falls on the same day as the 9, so it replaces that rank instead of adding
            // a row, and the keyword keeps id 1.
            Assert.Equal(1, Check(cs, 4).Keyword.ID);

            Assert.Equal(2, Convert.ToInt32(DBManager.ExecuteScalar(cs, "SELECT COUNT(ID) FROM keywordrank")));
            var row = KeywordManager.GetKeywordRank(cs, "id", "asc", 1, 25).Single();
            Assert.Equal("guitar", row.Keyword.Name);
            Assert.Equal(4, row.Rank);
            // The change of -3 is today's 4 minus yesterday's 7.
            Assert.Equal(-3, row.Change);
        }

        [Fact]
        public void FlushDataEmptiesEveryTableAndRestartsNumbering()
        {
            string cs = TestDb.Open();
            AccountManager.InsertAccountName(cs, "me");
            Check(cs, 3);
            var video = new VideoManager.Video() { Title = "Lesson", URL = "abc", PublishAt = new DateTime(2020, 3, 5, 14, 7, 9) };
            VideoManager.AddVideo(cs, video);
            VideoTagManager.AddIgnoreTag(cs, "music");

            Utils.FlushData(cs);

            foreach (string table in new[] { "account", "keyword", "keywordrank", "video", "vidstats", "channel", "channelstats", "latestvideo",
                "latestvideotags", "sidebar", "sidebarrank", "sidebarvideos", "routechannel", "relatedchannel", "ignoretags" })
                Assert.Equal(0, Convert.ToInt32(DBManager.ExecuteScalar(cs, "SELECT COUNT(ID) FROM " + table)));
            // Ids start again at 1 after the flush, so the numbering is reset along with the rows.
            Assert.Equal(1, AccountManager.InsertAccountName(cs, "me").Id);
            Assert.Equal(1, VideoManager.AddVideo(cs, video).ID);
            // The stored time comes back exact to the second.
            Assert.Equal(new DateTime(2020, 3, 5, 14, 7, 9), VideoManager.GetVideo(cs, 1).PublishAt);
        }

        [Fact]
        public void LatestVideoCountTakesOnlyTheLastSevenDays()
        {
            string cs = TestDb.Open();
            // Rows are one, six and eight days old; each publish date is written as 12-hour text
            // with a tt designator.
            foreach (int days in new[] { 1, 6, 8 })
                DBManager.ExecuteNonQuery(cs, "INSERT INTO latestvideo(channelid,videoid,videotitle,publishat,views) VALUES(@ch,@id,@title,@date,@views)",
                    new Dictionary<string, object>() { { "ch", 1 }, { "id", "v" + days }, { "title", "t" }, { "date", DateTime.Now.AddDays(-days).ToString("yyyy-MM-dd hh:mm:ss tt") }, { "views", 10 } });

            // With 0, only the two rows within seven days are counted; with 1, all three are.
            Assert.Equal(2, LatestVideoManager.GetLatestVideoFromDatabaseCount(cs, 0));
            Assert.Equal(3, LatestVideoManager.GetLatestVideoFromDatabaseCount(cs, 1));
        }
    }
}
