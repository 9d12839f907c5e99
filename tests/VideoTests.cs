/*
 * Adds videos through the AddVideo form, which fetches their details from the server VideoStub
 * starts and stores them in a fresh database copy. The tests check stored counts, repeated
 * addresses, unknown ids and the per-day CSV export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class VideoTests
    {
        /// <summary>
        /// Reduces the address to its video id with Globals.GetVideoIdFromURL and disposes the form
        /// once the video is returned.
        /// </summary>
        static VideoManager.Video Add(string address)
        {
            using (var form = new AddVideo())
            {
                return form.AddVideoById(Globals.GetVideoIdFromURL(address));
            }
        }

        [Fact]
        public void AddedVideoShowsWithTheServicesCounts()
        {
            string conn = TestDb.Open();
            // Start only sets the service addresses on its first call, so calling it after opening
            // the database is enough.
            VideoStub.Start();

            Add("https://www.youtube.com/watch?v=vidBread004");

            var video = Assert.Single(VideoManager.GetVideos(conn, "id", "desc", 1, Globals.PageLimit));
            Assert.Equal("No Knead Bread", video.Title);
            Assert.Equal("vidBread004", video.URL);
            Assert.Equal(210000, video.Views);
            Assert.Equal(9100, video.Likes);
            Assert.Equal(130, video.Dislikes);
            Assert.Equal(720, video.Comments);
        }

        [Fact]
        public void AddingTheSameAddressTwiceKeepsOneVideo()
        {
            string conn = TestDb.Open();
            VideoStub.Start();

            int id = Add("https://www.youtube.com/watch?v=vidCake0006").ID;
            // A second add of the same id returns the stored video's ID instead of creating a row.
            Assert.Equal(id, Add("https://www.youtube.com/watch?v=vidCake0006").ID);

            Assert.Equal(1, VideoManager.GetVideosCount(conn));
            // Nor does it add a second stats row for the same day.
            Assert.Single(VideoManager.GetVideoData(conn, id));
        }

        [Fact]
        public void UnknownVideoIsNotStored()
        {
            string conn = TestDb.Open();
            VideoStub.Start();

            // An ID of 0 marks a video the service does not know, and nothing is written.
            Assert.Equal(0, Add("https://www.youtube.com/watch?v=noSuchVideo").ID);
            Assert.Equal(0, VideoManager.GetVideosCount(conn));
        }

        [Fact]
        public void ExportVideoTableWritesOneRowPerStoredDayNewestFirst()
        {
            string conn = TestDb.Open();
            VideoStub.Start();
            int id = Add("https://www.youtube.com/watch?v=vidGrill007").ID;
            DateTime yesterday = DateTime.Now.AddDays(-1);
            // An extra row for yesterday, with lower counts than today's, gives the export two
            // days to write.
            DBManager.ExecuteNonQuery(conn, "INSERT INTO vidstats(videoid,`datetime`,views,likes,dislikes,comments) VALUES(@videoId,@date,@views,@likes,@dislikes,@comments)",
                new Dictionary<string, object>() { { "videoId", id }, { "date", yesterday }, { "views", 60000 }, { "likes", 2400 }, { "dislikes", 65 }, { "comments", 140 } });
            string file = Path.GetTempFileName();

            VideoManager.ExportVideoTable(conn, file, id);

            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // Dates are written as MM-dd-yyyy, newest first; today's row carries the counts stored
            // when the video was added.
            Assert.Equal(new[] {
                "Datetime,Views,Likes,Dislikes,Comments",
                DateTime.Now.ToString("MM-dd-yyyy") + ",64000,2500,70,150",
                yesterday.ToString("MM-dd-yyyy") + ",60000,2400,65,140" }, lines);
        }
    }
}
