namespace ChannelAuthorityBuilder
{
    partial class VideoTable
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
            this.lvStats = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colViews = new System.Windows.Forms.ColumnHeader();
            this.colLikes = new System.Windows.Forms.ColumnHeader();
            this.colDislikes = new System.Windows.Forms.ColumnHeader();
            this.colComments = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lvStats
            // 
            this.lvStats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colViews,
            this.colLikes,
            this.colDislikes,
            this.colComments});
            this.lvStats.FullRowSelect = true;
            this.lvStats.Location = new System.Drawing.Point(12, 12);
            this.lvStats.Name = "lvStats";
            this.lvStats.Size = new System.Drawing.Size(476, 300);
            this.lvStats.TabIndex = 0;
            this.lvStats.UseCompatibleStateImageBehavior = false;
            this.lvStats.View = System.Windows.Forms.View.Details;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 90;
            // 
            // colViews
            // 
            this.colViews.Text = "Views";
            this.colViews.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colViews.Width = 100;
            // 
            // colLikes
            // 
            this.colLikes.Text = "Likes";
            this.colLikes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colLikes.Width = 90;
            // 
            // colDislikes
            // 
            this.colDislikes.Text = "Dislikes";
            this.colDislikes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colDislikes.Width = 80;
            // 
            // colComments
            // 
            this.colComments.Text = "Comments";
            this.colComments.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colComments.Width = 90;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(320, 320);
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
            this.btnClose.Location = new System.Drawing.Point(407, 320);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(81, 27);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.FileName = "videotable.csv";
            this.saveFileDialog.Filter = "CSV files (*.csv)|*.csv";
            this.saveFileDialog.Title = "Export Video Table";
            // 
            // VideoTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(500, 357);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.lvStats);
            this.MinimizeBox = false;
            this.Name = "VideoTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Video Table";
            this.Load += new System.EventHandler(this.VideoTable_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvStats;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colViews;
        private System.Windows.Forms.ColumnHeader colLikes;
        private System.Windows.Forms.ColumnHeader colDislikes;
        private System.Windows.Forms.ColumnHeader colComments;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
