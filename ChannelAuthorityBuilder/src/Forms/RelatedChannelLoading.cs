/*
 * Window that searches for channels related to one channel on a BackgroundWorker and lists them as
 * they arrive. Start clears the list and passes the limit spinner's value to the worker. DoWork
 * enumerates GetRelatedChannel and hands each result to the window's thread through BeginInvoke,
 * where AddRelated appends it to found and to the list view. Stop and closing the window only
 * request cancellation, which DoWork sees between results. RunWorkerCompleted restores the
 * buttons, and Export writes whatever found holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class RelatedChannelLoading : Form
    {
        /// <summary>
        /// Its URL is what GetRelatedChannel searches from, and its Title goes into the caption.
        /// </summary>
        ChannelManager.Channel channel;
        /// <summary>
        /// Channels of the current run in arrival order, touched only on the window's thread; it
        /// feeds the count label and Export.
        /// </summary>
        List<RelatedChannelManager.Channel> found = new List<RelatedChannelManager.Channel>();

        public RelatedChannelLoading(ChannelManager.Channel channel)
        {
            this.channel = channel;
            InitializeComponent();
            this.Text = "Related Channels - " + channel.Title;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            found.Clear();
            lvChannels.Items.Clear();
            lblCount.Text = "Found : 0";
            btnStart.Enabled = false;
            btnStop.Enabled = true;
            // The limit travels as the worker's argument, so DoWork never reads the spinner from
            // its own thread.
            worker.RunWorkerAsync((int)numLimit.Value);
        }

        /// <summary>
        /// Runs off the window's thread. The channels stored on an earlier run come first, then
        /// each new one as its page is read.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (var related in RelatedChannelManager.GetRelatedChannel(Globals.WatchDog.ConnectionString, channel.URL, (int)e.Argument))
            {
                // Checked only between results, so a page already being read finishes before the
                // loop stops.
                if (worker.CancellationPending)
                    break;
                // Controls may only be changed on their own thread; BeginInvoke queues AddRelated
                // there without waiting for it.
                this.BeginInvoke(new Action(() => AddRelated(related)));
            }
        }

        private void AddRelated(RelatedChannelManager.RelatedData related)
        {
            found.Add(related.Channel);
            ListViewItem item = new ListViewItem(related.Channel.Title);
            item.SubItems.Add(related.Channel.URL);
            // N0 adds group separators and drops decimals, e.g. 1234567 becomes 1,234,567 in an
            // English culture.
            item.SubItems.Add(related.Channel.ViewCount.ToString("N0"));
            item.SubItems.Add(related.Channel.SubscriberCount.ToString("N0"));
            item.SubItems.Add(related.Channel.TotalYoutubeVideos.ToString("N0"));
            item.SubItems.Add(related.Channel.CommentCount.ToString("N0"));
            item.SubItems.Add(related.Title);
            lvChannels.Items.Add(item);
            lblCount.Text = "Found : " + found.Count;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnStart.Enabled = true;
            btnStop.Enabled = false;
            // Visible is false once the window is closing, so no error box is shown over a closed
            // form.
            if (e.Error != null && Visible)
            {
                MessageBox.Show(this, e.Error.Message, "Related Channels", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            worker.CancelAsync();
            // Start stays disabled until RunWorkerCompleted, so a new run cannot begin before this
            // one ends.
            btnStop.Enabled = false;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                RelatedChannelManager.ExportChannels(found, dlgSave.FileName);
            }
        }

        private void RelatedChannelLoading_FormClosing(object sender, FormClosingEventArgs e)
        {
            worker.CancelAsync();
        }
    }
}
