/*
 * Pairs the user's video with a second video beside which it should show, and stores the pair with
 * its current rank. Both watch addresses must give video ids, and both videos must be found
 * through VideoManager. A pair that is already tracked is refused. The pair is inserted first, its
 * rank is then fetched and stored as a separate record. DialogResult is set to OK only on success.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class AddSidebar : Form
    {
        public AddSidebar()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            bool added = AddSidebarVideos(txtVideo.Text, txtSidebarVideo.Text);
            this.Cursor = Cursors.Default;
            if (added)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Stores the pair of watch addresses as a sidebar with today's rank of the video in the
        /// sidebar video's related list. Returns false after telling the user why nothing was
        /// stored.
        /// </summary>
        internal bool AddSidebarVideos(string videoAddress, string sidebarAddress)
        {
            // Each address is trimmed first, and an empty id means the address was not a watch
            // address.
            string videoId = Globals.GetVideoIdFromURL(videoAddress.Trim());
            string sidebarId = Globals.GetVideoIdFromURL(sidebarAddress.Trim());
            if (videoId == "" || sidebarId == "")
            {
                ShowMessage("Please paste the watch addresses of both videos.");
                return false;
            }
            var video = VideoManager.GetVideoData(videoId).FirstOrDefault();
            var sidebarVideo = VideoManager.GetVideoData(sidebarId).FirstOrDefault();
            // A video that could not be found is detected by a null ID.
            if (video.ID == null || sidebarVideo.ID == null)
            {
                ShowMessage("One of the videos could not be found.");
                return false;
            }
            string conn = Globals.WatchDog.ConnectionString;
            var sidebar = new SidebarDataManager.Sidebar()
            {
                VideoURL = videoId,
                VideoTitle = video.Title,
                SidebarVideoURL = sidebarId,
                SidebarVideoTitle = sidebarVideo.Title
            };
            // The duplicate check runs before any insert, so a refused pair writes nothing.
            if (SidebarDataManager.IsSidebarExist(conn, sidebar))
            {
                ShowMessage("This pair of videos is already being tracked.");
                return false;
            }
            // The object returned by the insert replaces the local one and is the one passed to
            // the rank calls.
            sidebar = SidebarDataManager.InsertSidebar(conn, sidebar);
            int rank;
            // The rank comes back through the out parameter and is copied onto the sidebar before
            // InsertSidebarRank stores it.
            SidebarDataManager.InsertSidebarAndGetRankFromYoutube(conn, sidebar, out rank);
            sidebar.Rank = rank;
            SidebarDataManager.InsertSidebarRank(conn, sidebar);
            return true;
        }

        private void ShowMessage(string text)
        {
            MessageBox.Show(this, text, "Add Sidebar", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
