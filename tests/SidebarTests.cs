/*
 * Checks the sidebar flow from watch page to stored row. The AddSidebar form reads two watch pages
 * from the service that VideoStub starts and stores the pair with the video's position in the
 * other page's related list. SidebarDataManager then reads those rows, and the changes since the
 * last check, back from a fresh database copy.
 */
using System.Linq;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class SidebarTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one; Start returns
        /// at once after the first call, so one server serves them all.
        /// </summary>
        public SidebarTests()
        {
            VideoStub.Start();
        }

        [Fact]
        public void AddSidebarStoresTheRankFromTheWatchPage()
        {
            string conn = TestDb.Open();
            using (var form = new AddSidebar())
            {
                // vidPasta001's related list is vidPasta002, vidPasta003, vidVegan011 and a playlist.
                Assert.True(form.AddSidebarVideos("https://www.youtube.com/watch?v=vidPasta003", "https://www.youtube.com/watch?v=vidPasta001"));
                // vidBread004 is not in that related list, yet the call still succeeds and stores
                // rank 0.
                Assert.True(form.AddSidebarVideos("https://www.youtube.com/watch?v=vidBread004", "https://www.youtube.com/watch?v=vidPasta001"));
            }
            // The first argument becomes VideoURL, stored as the bare id, and the watch page
            // becomes the sidebar video; ordering by id ascending gives insert order.
            var sidebars = SidebarDataManager.GetSidebars(conn, "id", "asc", 1, Globals.PageLimit);
            Assert.Equal(2, sidebars.Count);
            Assert.Equal("Creamy Mushroom Sauce", sidebars[0].VideoTitle);
            Assert.Equal("Easy Pasta Carbonara", sidebars[0].SidebarVideoTitle);
            // vidPasta003 is second in the related list, so 2 means positions count from one.
            Assert.Equal(2, sidebars[0].Rank);
            Assert.Equal("vidBread004", sidebars[1].VideoURL);
            Assert.Equal(0, sidebars[1].Rank);
        }

        [Fact]
        public void GetSideActivityListsTodaysNewcomersAsAdded()
        {
            string conn = TestDb.Open();
            using (var form = new AddSidebar())
            {
                Assert.True(form.AddSidebarVideos("https://www.youtube.com/watch?v=vidGrill007", "https://www.youtube.com/watch?v=vidVegan010"));
            }
            // With no earlier check of this pair, the related videos seen today come back as Added
            // and nothing as Removed.
            var activity = SidebarDataManager.GetSideActivity(conn).Single();
            Assert.Equal("vidGrill007", activity.Sidebar.VideoURL);
            Assert.Equal(new[] { "vidPasta001", "vidVegan011" }, activity.Added.Select(x => x.VideoID).OrderBy(x => x).ToArray());
            Assert.Empty(activity.Removed);
        }
    }
}
