/*
 * Dialog that picks the database file the program works on: a recent file, any file on disk, or a
 * new copy of the template. Each of these paths ends in OpenFile, which makes a WatchDog for the
 * file, records it in the MRU and closes the dialog with OK. Cancel closes it without reaching
 * OpenFile, so Globals.WatchDog is not set from here.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class Start : Form
    {
        /// <summary>
        /// Shared by the open and new dialogs; it is made of description and pattern pairs
        /// separated by bars.
        /// </summary>
        private const string FILE_FILTER = "Authority files (*.authoritydb)|*.authoritydb|All files (*.*)|*.*";

        public Start()
        {
            InitializeComponent();
            LoadRecentFiles();
        }

        /// <summary>
        /// Lists the recent files, newest first. A listed file that no longer exists is taken out
        /// of the MRU.
        /// </summary>
        internal void LoadRecentFiles()
        {
            lstRecent.Items.Clear();
            foreach (var file in MRU.GetMRUFiles())
            {
                // Inserting at index 0 reverses the MRU's order in the list; a missing file is
                // dropped from the MRU instead of being listed.
                if (File.Exists(file))
                    lstRecent.Items.Insert(0, file);
                else
                    MRU.RemoveFromMRUs(file);
            }
            // With no files nothing is selected and Open is disabled, which leaves Open file and
            // New.
            if (lstRecent.Items.Count > 0)
                lstRecent.SelectedIndex = 0;
            btnOpen.Enabled = lstRecent.Items.Count > 0;
        }

        internal void OpenFile(string file)
        {
            Globals.WatchDog = new WatchDog(file);
            MRU.AddToMRU(file);
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies the template beside the exe to file, then opens it.
        /// </summary>
        internal void NewFile(string file)
        {
            // Overwrite is true, so an existing file at that path is replaced by the template.
            File.Copy(Path.Combine(Globals.GetAppPath(), Globals.FILE_TEMPLATE), file, true);
            OpenFile(file);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // If nothing is selected nothing happens; a double-click goes through this same check.
            if (lstRecent.SelectedItem != null)
                OpenFile(lstRecent.SelectedItem.ToString());
        }

        private void lstRecent_DoubleClick(object sender, EventArgs e)
        {
            btnOpen_Click(sender, e);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FILE_FILTER;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenFile(dialog.FileName);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = FILE_FILTER;
                dialog.DefaultExt = "authoritydb";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    NewFile(dialog.FileName);
            }
        }
    }
}
