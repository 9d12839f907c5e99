/*
 * Window listing the stored daily statistics of one video, one row per day, with the video's title
 * in the caption. Export writes the same video's table to a CSV file through VideoManager.
 */
using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class VideoTable : Form
    {
        /// <summary>
        /// Key of the video whose rows are read on Load and exported.
        /// </summary>
        int videoId;

        public VideoTable(int videoId)
        {
            this.videoId = videoId;
            InitializeComponent();
        }

        private void VideoTable_Load(object sender, EventArgs e)
        {
            this.Text = "Video Table - " + VideoManager.GetVideo(Globals.WatchDog.ConnectionString, videoId).Title;
            // GetVideoData gives the stored days newest first.
            foreach (VideoManager.Rank data in VideoManager.GetVideoData(Globals.WatchDog.ConnectionString, videoId))
            {
                // The date shows as month, day and four-digit year, each part zero-padded.
                ListViewItem item = new ListViewItem(data.Date.ToString("MM-dd-yyyy"));
                item.SubItems.Add(data.Views.ToString("N0"));
                item.SubItems.Add(data.Likes.ToString("N0"));
                item.SubItems.Add(data.Dislikes.ToString("N0"));
                item.SubItems.Add(data.Comments.ToString("N0"));
                lvStats.Items.Add(item);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Export reads from the database by videoId, not from the rows shown in the list.
                VideoManager.ExportVideoTable(Globals.WatchDog.ConnectionString, saveFileDialog.FileName, videoId);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
