/*
 * Lets the user paste a video's watch address, turns it into an id, fetches the video and stores
 * it with its first set of figures. The Add click checks the address, calls AddVideoById under a
 * wait cursor, and closes with DialogResult.OK only when a video with a nonzero ID comes back. On
 * any other outcome a message is shown and the dialog stays open.
 */
using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class AddVideo : Form
    {
        public AddVideo()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The pasted text is trimmed before the id is taken from it. A null or empty id ends
            // the click here, before any fetch is made.
            string videoId = Globals.GetVideoIdFromURL(txtURL.Text.Trim());
            if (string.IsNullOrEmpty(videoId))
            {
                MessageBox.Show(this, "Please paste the video's watch address, such as http://www.youtube.com/watch?v=VIDEOID.", "Add Video", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            VideoManager.Video video = AddVideoById(videoId);
            this.Cursor = Cursors.Default;
            // AddVideoById returns ID 0 when the service gave no data, so the user can correct the
            // address and try again.
            if (video.ID == 0)
            {
                MessageBox.Show(this, "The video could not be found. Please check the address.", "Add Video", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Fetches the video and stores it with today's figures. Returns a Video with ID 0 when the
        /// service does not know the id.
        /// </summary>
        internal VideoManager.Video AddVideoById(string videoId)
        {
            VideoManager.Video video = new VideoManager.Video();
            var data = VideoManager.GetVideoData(videoId);
            if (data.Count == 0)
                return video;
            video.Title = data[0].Title;
            video.URL = data[0].URL;
            video.PublishAt = data[0].PublishAt;
            // The Video returned by AddVideo replaces the local one, and that returned object is
            // passed to AddVideoStats and handed back to the caller.
            video = VideoManager.AddVideo(Globals.WatchDog.ConnectionString, video);
            VideoManager.AddVideoStats(Globals.WatchDog.ConnectionString, video, data[0]);
            return video;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
