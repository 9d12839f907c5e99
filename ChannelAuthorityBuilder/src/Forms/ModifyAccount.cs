using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class ModifyAccount : Form
    {
        public ModifyAccount()
        {
            InitializeComponent();
            if (Globals.Account.HasValue && Globals.Account.Value.Id != 0)
                txtName.Text = Globals.Account.Value.Name;
        }

        /// <summary>
        /// Loads the open file's account into Globals.Account and, when there is none, asks for a
        /// name. Returns whether an account now exists.
        /// </summary>
        public static bool EnsureAccount(IWin32Window owner)
        {
            Globals.Account = AccountManager.GetAccountSettings(Globals.WatchDog.ConnectionString);
            if (Globals.Account.Value.Id == 0)
            {
                Globals.ModifyAccount = new ModifyAccount();
                Globals.ModifyAccount.ShowDialog(owner);
                // Mono finalizes an undisposed dialog at exit and lays out its owner then, which fails.
                Globals.ModifyAccount.Dispose();
            }
            return Globals.Account.Value.Id != 0;
        }

        /// <summary>
        /// Makes the account with this name when the file has none, otherwise renames it. An empty
        /// name is refused with a message.
        /// </summary>
        internal bool SaveAccount(string name)
        {
            if (name.IsNullOrEmptyOrWhiteSpace())
            {
                MessageBox.Show(this, "Please type a name for the account.", "Account", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!Globals.Account.HasValue || Globals.Account.Value.Id == 0)
                Globals.Account = AccountManager.InsertAccountName(Globals.WatchDog.ConnectionString, name);
            else
                Globals.Account = AccountManager.SetAccountName(Globals.WatchDog.ConnectionString, Globals.Account.Value, name);
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveAccount(txtName.Text.Trim()))
                this.DialogResult = DialogResult.OK;
        }
    }
}
