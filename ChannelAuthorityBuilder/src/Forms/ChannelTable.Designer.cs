namespace ChannelAuthorityBuilder
{
    partial class ChannelTable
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
            this.lvTable = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colViews = new System.Windows.Forms.ColumnHeader();
            this.colSubscribers = new System.Windows.Forms.ColumnHeader();
            this.colComments = new System.Windows.Forms.ColumnHeader();
            this.colVideos = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lvTable
            // 
            this.lvTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colViews,
            this.colSubscribers,
            this.colComments,
            this.colVideos});
            this.lvTable.FullRowSelect = true;
            this.lvTable.Location = new System.Drawing.Point(12, 12);
            this.lvTable.Name = "lvTable";
            this.lvTable.Size = new System.Drawing.Size(496, 300);
            this.lvTable.TabIndex = 0;
            this.lvTable.UseCompatibleStateImageBehavior = false;
            this.lvTable.View = System.Windows.Forms.View.Details;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 100;
            // 
            // colViews
            // 
            this.colViews.Text = "Views";
            this.colViews.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colViews.Width = 100;
            // 
            // colSubscribers
            // 
            this.colSubscribers.Text = "Subscribers";
            this.colSubscribers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colSubscribers.Width = 95;
            // 
            // colComments
            // 
            this.colComments.Text = "Comments";
            this.colComments.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colComments.Width = 85;
            // 
            // colVideos
            // 
            this.colVideos.Text = "Total Videos";
            this.colVideos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colVideos.Width = 85;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(340, 320);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(81, 27);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "&Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(427, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(81, 27);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "csv";
            this.dlgSave.FileName = "channeltable.csv";
            this.dlgSave.Filter = "CSV files (*.csv)|*.csv";
            // 
            // ChannelTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 359);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lvTable);
            this.MinimizeBox = false;
            this.Name = "ChannelTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Channel Table";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvTable;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colViews;
        private System.Windows.Forms.ColumnHeader colSubscribers;
        private System.Windows.Forms.ColumnHeader colComments;
        private System.Windows.Forms.ColumnHeader colVideos;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SaveFileDialog dlgSave;
    }
}
