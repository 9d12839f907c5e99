/*
 * Turns a pasted channel or user address into a tracked channel. It resolves a channel id and
 * refuses addresses that are not channels or are already tracked. It then inserts the channel and
 * checks that the database gave it an id, and only after that fetches its newest uploads.
 * DialogResult is set to OK only on success, so on any refusal the dialog stays open for another
 * try.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class AddChannel : Form
    {
        public AddChannel()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            bool added = AddChannelAddress(txtChannel.Text);
            this.Cursor = Cursors.Default;
            if (added)
            {
                // Setting DialogResult closes a dialog opened with ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Stores the channel named by a channel or user address with today's figures and its
        /// newest uploads. Returns false after telling the user why nothing was stored.
        /// </summary>
        internal bool AddChannelAddress(string address)
        {
            // An empty id means the address did not name a channel, which the message puts down to
            // a video address.
            string channelId = Globals.GetChannelString(address.Trim());
            if (string.IsNullOrEmpty(channelId))
            {
                ShowMessage("Please paste the address of a channel, not of a video.");
                return false;
            }
            // Channel ids start with "UC", anything else is a user name.
            if (!channelId.StartsWith("UC"))
            {
                // A user name is turned into a channel id; an empty string back means no channel
                // was found.
                channelId = ChannelManager.GetChannelIdFromUserName(channelId);
                if (channelId == "")
                {
                    ShowMessage("No channel could be found for this address.");
                    return false;
                }
            }
            // The same connection string is used by every database call below.
            string conn = Globals.WatchDog.ConnectionString;
            if (ChannelManager.IsChannelExist(conn, channelId))
            {
                ShowMessage("This channel is already being tracked.");
                return false;
            }
            var channel = new ChannelManager.Channel() { URL = channelId };
            ChannelManager.InsertorUpdateChannel(conn, new List<ChannelManager.Channel>() { channel });
            // An id of 0 after the insert means the channel was not stored, which is reported as
            // not found.
            if (ChannelManager.GetChannelIDFromDatabase(conn, channelId) == 0)
            {
                ShowMessage("No channel could be found for this address.");
                return false;
            }
            // The channel object from the insert is passed on, so the fetch uses the resolved
            // channel id.
            LatestVideoManager.InsertLatestVideoFromApiToDatabase(conn, channel, Globals.LATESTVIDEOFIRSTFETCH);
            return true;
        }

        private void ShowMessage(string text)
        {
            MessageBox.Show(this, text, "Add Channel", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
