using System.IO;
using System.Linq;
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
            Assert.Equal(5, row.Rank);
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
            File.Delete(file);
            Assert.Equal(new[] {
                "Keyword,Video Title,Video URL,Rank,Change",
                "bread,Sourdough Starter,http://www.youtube.com/watch?v=vidBread005,2,0",
                "pasta,Pasta Dough by Hand,http://www.youtube.com/watch?v=vidPasta002,2,0" }, lines);
        }
    }
}
