/*
 * Lists a channel's per-day figures, one row per entry from ChannelManager.GetChannelRank, and
 * lets the user export them to a chosen CSV file. channelId is kept from the constructor because
 * the export runs later, on a click.
 */
using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class ChannelTable : Form
    {
        int channelId;

        public ChannelTable(int channelId)
        {
            this.channelId = channelId;
            InitializeComponent();
            this.Text = "Channel Table - " + ChannelManager.GetChannel(Globals.WatchDog.ConnectionString, channelId).Title;
            // GetChannelRank gives the days newest first.
            foreach (var rank in ChannelManager.GetChannelRank(Globals.WatchDog.ConnectionString, channelId))
            {
                ListViewItem item = new ListViewItem(rank.Date.ToShortDateString());
                item.SubItems.Add(rank.Views.ToString("N0"));
                item.SubItems.Add(rank.Subscribers.ToString("N0"));
                item.SubItems.Add(rank.Comments.ToString("N0"));
                item.SubItems.Add(rank.TotalVideos.ToString("N0"));
                lvTable.Items.Add(item);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                // ChannelManager builds the file from the database and channelId, not from the
                // rows shown in the list.
                ChannelManager.ExportChannelTable(Globals.WatchDog.ConnectionString, dlgSave.FileName, channelId);
            }
        }
    }
}
