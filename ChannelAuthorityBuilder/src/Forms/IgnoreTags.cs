/*
 * Edits the list of ignored tags stored through VideoTagManager. Each add or remove writes the
 * change at once, and LoadTags then rereads the whole list into the box. The changed flag becomes
 * DialogResult.OK when the form closes, so the caller can tell whether anything was edited.
 */
using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class IgnoreTags : Form
    {
        /// <summary>
        /// Set by every add and every remove, and read only in the closing handler.
        /// </summary>
        bool changed = false;

        public IgnoreTags()
        {
            InitializeComponent();
            LoadTags();
        }

        /// <summary>
        /// Clearing first keeps the box from showing rows twice when it is reloaded after an edit.
        /// </summary>
        private void LoadTags()
        {
            lstTags.Items.Clear();
            foreach (string tag in VideoTagManager.GetIgnoredTags(Globals.WatchDog.ConnectionString))
            {
                lstTags.Items.Add(tag);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (AddTag(txtTag.Text))
            {
                txtTag.Text = "";
            }
        }

        /// <summary>
        /// Adds the tag to the ignored ones and lists it. Returns false after telling the user
        /// when the box is empty.
        /// </summary>
        internal bool AddTag(string tag)
        {
            // Text made only of spaces counts as empty. The trimmed text is what gets stored.
            if (string.IsNullOrEmpty(tag.Trim()))
            {
                MessageBox.Show(this, "Please type a tag to ignore.", "Ignored Tags", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            VideoTagManager.AddIgnoreTag(Globals.WatchDog.ConnectionString, tag.Trim());
            changed = true;
            LoadTags();
            return true;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // A click with no tag selected does nothing.
            if (lstTags.SelectedItem == null)
            {
                return;
            }
            VideoTagManager.RemoveIgnoreTags(Globals.WatchDog.ConnectionString, lstTags.SelectedItem.ToString());
            changed = true;
            LoadTags();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                VideoTagManager.ExportIgnoredTags(Globals.WatchDog.ConnectionString, dlgSave.FileName);
            }
        }

        private void IgnoreTags_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When nothing changed, the result left by the Close button, Cancel, stands.
            if (changed)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
