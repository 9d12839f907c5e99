/*
 * Tests adding, refreshing and exporting keyword ranks, with VideoStub.Start() run before the
 * keyword calls. Add finds a video among Youtuber3's results for a keyword and stores it through
 * the AddKeyword form, after which KeywordManager reports its rank. The refresh test seeds
 * yesterday's ranks and runs the keyword task through Tasker with a live Main window. It then
 * pumps messages until the window signals completion. The export test checks the CSV lines that
 * ExportKeywords writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class KeywordTests
    {
        // In stubs/VideoService/data.json "pasta" matches five videos, most viewed first, three to
        // a results page: vidVegan010 is fifth, on the second page.
        static KeywordManager.KeyWordRank Add(string keyword, string videoId, KeywordManager.Owner owner)
        {
            // First throws if the video is not among the first 25 results for the keyword.
            Youtuber3.Video video = new Youtuber3().GetVideosForKeyword(keyword, 25).First(x => x.VideoID == videoId);
            using (var form = new AddKeyword())
            {
                return form.AddKeywordVideo(keyword, video, owner);
            }
        }

        [Fact]
        public void AddedKeywordGetsItsRankFromTheResultsPages()
        {
            string conn = TestDb.Open();
            VideoStub.Start();

            Add("pasta", "vidVegan010", KeywordManager.Owner.Competition);

            var row = Assert.Single(KeywordManager.GetKeywordRank(conn, "id", "desc", 1, Globals.PageLimit));
            Assert.Equal("pasta", row.Keyword.Name);
            Assert.Equal("Vegan Pasta Bake", row.Keyword.VideoTitle);
            Assert.Equal("vidVegan010", row.Keyword.VideoURL);
            Assert.Equal(KeywordManager.Owner.Competition, row.Keyword.Owner);
            // Rank 5 is the fifth place noted above, reached on the second results page.
            Assert.Equal(5, row.Rank);
        }

        [Fact]
        public void RefreshTellsTheWindowOnceTheNewRanksAreStored()
        {
            string conn = TestDb.Open();
            VideoStub.Start();
            // Yesterday's ranks of three keywords; the two videos not found take all six pages.
            string[,] keywords = { { "pasta", "vidVegan010" }, { "bread", "noSuchVideo" }, { "curry", "noSuchVideo" } };
            // In the fresh database, keyword ids 1 to 3 follow insertion order, which the
            // keywordid of each rank row relies on.
            for (int i = 0; i < 3; i++)
            {
                DBManager.ExecuteNonQuery(conn, "INSERT INTO keyword(keyword,owner,videotitle,videourl) VALUES(@k,@o,@t,@u)",
                    new Dictionary<string, object>() { { "k", keywords[i, 0] }, { "o", "Competition" }, { "t", keywords[i, 1] }, { "u", keywords[i, 1] } });
                DBManager.ExecuteNonQuery(conn, "INSERT INTO keywordrank(keywordid,rankdate,rank) VALUES(@i,@d,@r)",
                    new Dictionary<string, object>() { { "i", i + 1 }, { "d", DateTime.Now.AddDays(-1) }, { "r", 0 } });
            }
            Globals.Account = new AccountManager.Account() { Name = "Mine", IntervalMinutes = 30 };
            try
            {
                using (Globals.Main = new Main())
                {
                    // Reading Handle forces the window's handle to be created before the refresh
                    // starts.
                    IntPtr handle = Globals.Main.Handle;
                    Tasker.RunAll(new List<Tasker.Runer>() { Tasker.Runer.Keyword });
                    // The window's refresh timer is turned back on when the refresh completes.
                    DateTime end = DateTime.Now.AddSeconds(60);
                    // DoEvents pumps the window's messages while waiting, for up to 60 seconds,
                    // for TimerEnabled to become true.
                    while (!Globals.Main.TimerEnabled && DateTime.Now < end)
                        Application.DoEvents();

                    // Each keyword gains one new row next to yesterday's, the two videos never
                    // found included, making six.
                    Assert.Equal(6, Convert.ToInt32(DBManager.ExecuteScalar(conn, "SELECT COUNT(ID) FROM keywordrank")));
                    // The refreshed rank for pasta is 5 again.
                    Assert.Equal(5, KeywordManager.GetKeywordRank(conn, "id", "desc", 1, Globals.PageLimit).Single(x => x.Keyword.Name == "pasta").Rank);
                }
            }
            finally
            {
                // Globals.Main is static, so it is cleared to keep later tests from reaching the
                // disposed window.
                Globals.Main = null;
            }
        }

        [Fact]
        public void ExportKeywordsWritesHeaderAndOneRowPerRankedKeyword()
        {
            string conn = TestDb.Open();
            VideoStub.Start();
            Add("pasta", "vidPasta002", KeywordManager.Owner.Self);
            Add("bread", "vidBread005", KeywordManager.Owner.Competition);
            string file = Path.GetTempFileName();

            KeywordManager.ExportKeywords(conn, file);

            string[] lines = File.ReadAllLines(file);
            // The file is removed before the asserts, so a failing assert leaves nothing behind.
            File.Delete(file);
            // Rows come sorted by keyword, with each video id turned into a watch address. Both
            // ranks are 2, and with no earlier rank the change is 0.
            Assert.Equal(new[] {
                "Keyword,Video Title,Video URL,Rank,Change",
                "bread,Sourdough Starter,http://www.youtube.com/watch?v=vidBread005,2,0",
                "pasta,Pasta Dough by Hand,http://www.youtube.com/watch?v=vidPasta002,2,0" }, lines);
        }
    }
}
