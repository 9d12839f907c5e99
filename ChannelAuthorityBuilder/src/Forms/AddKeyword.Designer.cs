namespace ChannelAuthorityBuilder
{
    partial class AddKeyword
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
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lvVideos = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colChannel = new System.Windows.Forms.ColumnHeader();
            this.colViews = new System.Windows.Forms.ColumnHeader();
            this.lblOwner = new System.Windows.Forms.Label();
            this.rdoSelf = new System.Windows.Forms.RadioButton();
            this.rdoCompetition = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKeyword
            // 
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new System.Drawing.Point(12, 15);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(54, 13);
            this.lblKeyword.TabIndex = 0;
            this.lblKeyword.Text = "&Keyword :";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(72, 12);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(409, 20);
            this.txtKeyword.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(487, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lvVideos
            // 
            this.lvVideos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colChannel,
            this.colViews});
            this.lvVideos.FullRowSelect = true;
            this.lvVideos.HideSelection = false;
            this.lvVideos.Location = new System.Drawing.Point(12, 42);
            this.lvVideos.MultiSelect = false;
            this.lvVideos.Name = "lvVideos";
            this.lvVideos.Size = new System.Drawing.Size(556, 250);
            this.lvVideos.TabIndex = 3;
            this.lvVideos.UseCompatibleStateImageBehavior = false;
            this.lvVideos.View = System.Windows.Forms.View.Details;
            // 
            // colTitle
            // 
            this.colTitle.Text = "Title";
            this.colTitle.Width = 300;
            // 
            // colChannel
            // 
            this.colChannel.Text = "Channel";
            this.colChannel.Width = 150;
            // 
            // colViews
            // 
            this.colViews.Text = "Views";
            this.colViews.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colViews.Width = 80;
            // 
            // lblOwner
            // 
            this.lblOwner.AutoSize = true;
            this.lblOwner.Location = new System.Drawing.Point(12, 305);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(44, 13);
            this.lblOwner.TabIndex = 4;
            this.lblOwner.Text = "Owner :";
            // 
            // rdoSelf
            // 
            this.rdoSelf.AutoSize = true;
            this.rdoSelf.Checked = true;
            this.rdoSelf.Location = new System.Drawing.Point(72, 303);
            this.rdoSelf.Name = "rdoSelf";
            this.rdoSelf.Size = new System.Drawing.Size(90, 17);
            this.rdoSelf.TabIndex = 5;
            this.rdoSelf.TabStop = true;
            this.rdoSelf.Text = "My &own video";
            this.rdoSelf.UseVisualStyleBackColor = true;
            // 
            // rdoCompetition
            // 
            this.rdoCompetition.AutoSize = true;
            this.rdoCompetition.Location = new System.Drawing.Point(180, 303);
            this.rdoCompetition.Name = "rdoCompetition";
            this.rdoCompetition.Size = new System.Drawing.Size(110, 17);
            this.rdoCompetition.TabIndex = 6;
            this.rdoCompetition.Text = "&Competitor's video";
            this.rdoCompetition.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(400, 298);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(81, 27);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(487, 298);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(81, 27);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AddKeyword
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 335);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.rdoCompetition);
            this.Controls.Add(this.rdoSelf);
            this.Controls.Add(this.lblOwner);
            this.Controls.Add(this.lvVideos);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.lblKeyword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddKeyword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Keyword";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListView lvVideos;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colChannel;
        private System.Windows.Forms.ColumnHeader colViews;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.RadioButton rdoSelf;
        private System.Windows.Forms.RadioButton rdoCompetition;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
    }
}
