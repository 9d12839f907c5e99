using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class Settings : Form
    {
        public Settings()
        {
            InitializeComponent();
            numInterval.Value = Globals.Account.Value.IntervalMinutes;
        }

        /// <summary>
        /// Stores the refresh interval in minutes (0 for none) and sets Main's timer from it.
        /// </summary>
        internal void SaveInterval(int minutes)
        {
            Globals.Account = AccountManager.SetAccountTime(Globals.WatchDog.ConnectionString, Globals.Account.Value, minutes);
            if (Globals.Main != null)
                Globals.Main.ApplyAccount();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveInterval((int)numInterval.Value);
            this.DialogResult = DialogResult.OK;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Delete all keywords, videos, channels, sidebars and the account in this file? This cannot be undone.",
                "Delete all data", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            Utils.FlushData(Globals.WatchDog.ConnectionString);
            // The account went with the data, so a new one is asked for; without one Main ends the program.
            this.DialogResult = ModifyAccount.EnsureAccount(this) ? DialogResult.OK : DialogResult.Abort;
        }
    }
}
