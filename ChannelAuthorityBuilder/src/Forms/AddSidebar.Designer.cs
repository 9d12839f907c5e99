namespace ChannelAuthorityBuilder
{
    partial class AddSidebar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblVideo = new System.Windows.Forms.Label();
            this.txtVideo = new System.Windows.Forms.TextBox();
            this.lblSidebarVideo = new System.Windows.Forms.Label();
            this.txtSidebarVideo = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVideo
            // 
            this.lblVideo.AutoSize = true;
            this.lblVideo.Location = new System.Drawing.Point(12, 15);
            this.lblVideo.Name = "lblVideo";
            this.lblVideo.Size = new System.Drawing.Size(63, 13);
            this.lblVideo.TabIndex = 0;
            this.lblVideo.Text = "&Your video :";
            // 
            // txtVideo
            // 
            this.txtVideo.Location = new System.Drawing.Point(130, 12);
            this.txtVideo.Name = "txtVideo";
            this.txtVideo.Size = new System.Drawing.Size(338, 20);
            this.txtVideo.TabIndex = 1;
            // 
            // lblSidebarVideo
            // 
            this.lblSidebarVideo.AutoSize = true;
            this.lblSidebarVideo.Location = new System.Drawing.Point(12, 41);
            this.lblSidebarVideo.Name = "lblSidebarVideo";
            this.lblSidebarVideo.Size = new System.Drawing.Size(112, 13);
            this.lblSidebarVideo.TabIndex = 2;
            this.lblSidebarVideo.Text = "&Show it beside video :";
            // 
            // txtSidebarVideo
            // 
            this.txtSidebarVideo.Location = new System.Drawing.Point(130, 38);
            this.txtSidebarVideo.Name = "txtSidebarVideo";
            this.txtSidebarVideo.Size = new System.Drawing.Size(338, 20);
            this.txtSidebarVideo.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(300, 70);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(81, 27);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(387, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // AddSidebar
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 109);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtSidebarVideo);
            this.Controls.Add(this.lblSidebarVideo);
            this.Controls.Add(this.txtVideo);
            this.Controls.Add(this.lblVideo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddSidebar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Sidebar";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblVideo;
        private System.Windows.Forms.TextBox txtVideo;
        private System.Windows.Forms.Label lblSidebarVideo;
        private System.Windows.Forms.TextBox txtSidebarVideo;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
    }
}
