/*
 * Searches videos by keyword through Youtuber3 without blocking the window, lists the results, and
 * stores the keyword against one picked video with its owner and current rank. A search disables
 * the Search button and shows the wait cursor until the completed event fills the list on the
 * window's thread. Add checks the keyword and the selection, stores the keyword and closes with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class AddKeyword : Form
    {
        /// <summary>
        /// One Youtuber3 lives for the life of the form, and its completed event is subscribed once
        /// in the constructor.
        /// </summary>
        Youtuber3 youtuber = new Youtuber3();

        public AddKeyword()
        {
            InitializeComponent();
            youtuber.GetVideosForKeywordCompleted += youtuber_GetVideosForKeywordCompleted;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtKeyword.Text.Trim()))
            {
                MessageBox.Show(this, "Please type a keyword.", "Add Keyword", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            btnSearch.Enabled = false;
            lvVideos.Items.Clear();
            // Nothing is returned here; the results arrive later through
            // GetVideosForKeywordCompleted.
            youtuber.GetVideosForKeywordAsync(txtKeyword.Text.Trim(), this, 25);
        }

        /// <summary>
        /// Raised on Youtuber3's worker thread, so the list is filled back on the window's thread.
        /// </summary>
        private void youtuber_GetVideosForKeywordCompleted(object sender, List<Youtuber3.Video> videos)
        {
            // BeginInvoke needs a window handle, so results that arrive without one are dropped.
            if (!this.IsHandleCreated)
                return;
            this.BeginInvoke(new Action(() => ShowVideos(videos)));
        }

        /// <summary>
        /// The button and cursor are restored here, not in btnSearch_Click, so they stay locked
        /// until results are shown.
        /// </summary>
        private void ShowVideos(List<Youtuber3.Video> videos)
        {
            foreach (var video in videos)
            {
                ListViewItem item = new ListViewItem(video.Title);
                item.SubItems.Add(video.ChannelTitle);
                // "N0" adds group separators and no decimals, so 1234567 shows as "1,234,567" in
                // an English culture.
                item.SubItems.Add(video.ViewCount.ToString("N0"));
                // The Tag keeps the whole video so btnAdd_Click can read it back from the selected
                // row.
                item.Tag = video;
                lvVideos.Items.Add(item);
            }
            btnSearch.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The keyword is checked again because the box may have been changed after the search,
            // and the stored keyword is the box's current text.
            if (string.IsNullOrEmpty(txtKeyword.Text.Trim()))
            {
                MessageBox.Show(this, "Please type a keyword.", "Add Keyword", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (lvVideos.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Please search and pick a video from the list.", "Add Keyword", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // rdoSelf starts checked, so Self is the owner unless the competitor option is picked.
            AddKeywordVideo(txtKeyword.Text.Trim(), (Youtuber3.Video)lvVideos.SelectedItems[0].Tag,
                rdoSelf.Checked ? KeywordManager.Owner.Self : KeywordManager.Owner.Competition);
            this.Cursor = Cursors.Default;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Stores the keyword for the video with today's rank in the search results.
        /// </summary>
        internal KeywordManager.KeyWordRank AddKeywordVideo(string keyword, Youtuber3.Video video, KeywordManager.Owner owner)
        {
            // The rank is fetched at the moment of adding, and the time is local DateTime.Now.
            KeywordManager.KeyWordRank keywordRank = new KeywordManager.KeyWordRank();
            keywordRank.Keyword.Name = keyword;
            keywordRank.Keyword.Owner = owner;
            keywordRank.Keyword.VideoTitle = video.Title;
            keywordRank.Keyword.VideoURL = video.VideoID;
            keywordRank.Rank = KeywordManager.GetRank(video.VideoID, keyword);
            keywordRank.DateTime = DateTime.Now;
            return KeywordManager.InsertKeyWordVideo(Globals.WatchDog.ConnectionString, keywordRank);
        }

        /// <summary>
        /// Closing a modal form this way leaves DialogResult as Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
