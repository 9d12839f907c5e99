namespace ChannelAuthorityBuilder
{
    partial class Main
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
            this.components = new System.ComponentModel.Container();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIgnoredTags = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabOverview = new System.Windows.Forms.TabPage();
            this.lvActivity = new System.Windows.Forms.ListView();
            this.colActivityKind = new System.Windows.Forms.ColumnHeader();
            this.colActivityName = new System.Windows.Forms.ColumnHeader();
            this.colActivityDetail = new System.Windows.Forms.ColumnHeader();
            this.lblLastChannel = new System.Windows.Forms.Label();
            this.lblCounts = new System.Windows.Forms.Label();
            this.tabKeywords = new System.Windows.Forms.TabPage();
            this.lvKeywords = new System.Windows.Forms.ListView();
            this.colKeyword = new System.Windows.Forms.ColumnHeader();
            this.colKeywordVideo = new System.Windows.Forms.ColumnHeader();
            this.colKeywordOwner = new System.Windows.Forms.ColumnHeader();
            this.colKeywordRank = new System.Windows.Forms.ColumnHeader();
            this.colKeywordChange = new System.Windows.Forms.ColumnHeader();
            this.flpKeywords = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddKeyword = new System.Windows.Forms.Button();
            this.btnDeleteKeyword = new System.Windows.Forms.Button();
            this.btnKeywordChart = new System.Windows.Forms.Button();
            this.btnExportKeywords = new System.Windows.Forms.Button();
            this.btnRefreshKeywords = new System.Windows.Forms.Button();
            this.tabVideos = new System.Windows.Forms.TabPage();
            this.lvVideos = new System.Windows.Forms.ListView();
            this.colVideoTitle = new System.Windows.Forms.ColumnHeader();
            this.colVideoViews = new System.Windows.Forms.ColumnHeader();
            this.colVideoTodayViews = new System.Windows.Forms.ColumnHeader();
            this.colVideoLikes = new System.Windows.Forms.ColumnHeader();
            this.colVideoTodayLikes = new System.Windows.Forms.ColumnHeader();
            this.colVideoDislikes = new System.Windows.Forms.ColumnHeader();
            this.colVideoTodayDislikes = new System.Windows.Forms.ColumnHeader();
            this.colVideoComments = new System.Windows.Forms.ColumnHeader();
            this.colVideoTodayComments = new System.Windows.Forms.ColumnHeader();
            this.flpVideos = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddVideo = new System.Windows.Forms.Button();
            this.btnDeleteVideo = new System.Windows.Forms.Button();
            this.btnVideoTable = new System.Windows.Forms.Button();
            this.btnExportVideos = new System.Windows.Forms.Button();
            this.btnRefreshVideos = new System.Windows.Forms.Button();
            this.tabChannels = new System.Windows.Forms.TabPage();
            this.lvChannels = new System.Windows.Forms.ListView();
            this.colChannelTitle = new System.Windows.Forms.ColumnHeader();
            this.colChannelViews = new System.Windows.Forms.ColumnHeader();
            this.colChannelTodayViews = new System.Windows.Forms.ColumnHeader();
            this.colChannelSubscribers = new System.Windows.Forms.ColumnHeader();
            this.colChannelTodaySubscribers = new System.Windows.Forms.ColumnHeader();
            this.colChannelVideos = new System.Windows.Forms.ColumnHeader();
            this.colChannelAuthority = new System.Windows.Forms.ColumnHeader();
            this.flpChannels = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddChannel = new System.Windows.Forms.Button();
            this.btnDeleteChannel = new System.Windows.Forms.Button();
            this.btnChannelTable = new System.Windows.Forms.Button();
            this.btnChannelChart = new System.Windows.Forms.Button();
            this.btnRelatedChannels = new System.Windows.Forms.Button();
            this.btnExportChannels = new System.Windows.Forms.Button();
            this.btnRefreshChannels = new System.Windows.Forms.Button();
            this.tabSidebars = new System.Windows.Forms.TabPage();
            this.lvSidebars = new System.Windows.Forms.ListView();
            this.colSidebarVideo = new System.Windows.Forms.ColumnHeader();
            this.colSidebarBeside = new System.Windows.Forms.ColumnHeader();
            this.colSidebarRank = new System.Windows.Forms.ColumnHeader();
            this.colSidebarChange = new System.Windows.Forms.ColumnHeader();
            this.flpSidebars = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddSidebar = new System.Windows.Forms.Button();
            this.btnDeleteSidebar = new System.Windows.Forms.Button();
            this.btnExportSidebars = new System.Windows.Forms.Button();
            this.btnRefreshSidebars = new System.Windows.Forms.Button();
            this.tabLatest = new System.Windows.Forms.TabPage();
            this.lvLatest = new System.Windows.Forms.ListView();
            this.colLatestTitle = new System.Windows.Forms.ColumnHeader();
            this.colLatestChannel = new System.Windows.Forms.ColumnHeader();
            this.colLatestPublished = new System.Windows.Forms.ColumnHeader();
            this.colLatestViews = new System.Windows.Forms.ColumnHeader();
            this.colLatestLikes = new System.Windows.Forms.ColumnHeader();
            this.colLatestDislikes = new System.Windows.Forms.ColumnHeader();
            this.colLatestComments = new System.Windows.Forms.ColumnHeader();
            this.flpLatest = new System.Windows.Forms.FlowLayoutPanel();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.btnExportLatest = new System.Windows.Forms.Button();
            this.tabPopular = new System.Windows.Forms.TabPage();
            this.lvPopular = new System.Windows.Forms.ListView();
            this.colPopularTitle = new System.Windows.Forms.ColumnHeader();
            this.colPopularChannel = new System.Windows.Forms.ColumnHeader();
            this.colPopularPublished = new System.Windows.Forms.ColumnHeader();
            this.colPopularViews = new System.Windows.Forms.ColumnHeader();
            this.colPopularLikes = new System.Windows.Forms.ColumnHeader();
            this.colPopularDislikes = new System.Windows.Forms.ColumnHeader();
            this.colPopularComments = new System.Windows.Forms.ColumnHeader();
            this.flpPopular = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPopularDays = new System.Windows.Forms.Label();
            this.numPopularDays = new System.Windows.Forms.NumericUpDown();
            this.btnExportPopular = new System.Windows.Forms.Button();
            this.tabTags = new System.Windows.Forms.TabPage();
            this.lvTags = new System.Windows.Forms.ListView();
            this.colTag = new System.Windows.Forms.ColumnHeader();
            this.colTagCount = new System.Windows.Forms.ColumnHeader();
            this.flpTags = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTagDays = new System.Windows.Forms.Label();
            this.numTagDays = new System.Windows.Forms.NumericUpDown();
            this.btnIgnoreTag = new System.Windows.Forms.Button();
            this.btnIgnoredTags = new System.Windows.Forms.Button();
            this.btnExportTags = new System.Windows.Forms.Button();
            this.flpPager = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.dlgExport = new System.Windows.Forms.SaveFileDialog();
            this.menuMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabOverview.SuspendLayout();
            this.tabKeywords.SuspendLayout();
            this.flpKeywords.SuspendLayout();
            this.tabVideos.SuspendLayout();
            this.flpVideos.SuspendLayout();
            this.tabChannels.SuspendLayout();
            this.flpChannels.SuspendLayout();
            this.tabSidebars.SuspendLayout();
            this.flpSidebars.SuspendLayout();
            this.tabLatest.SuspendLayout();
            this.flpLatest.SuspendLayout();
            this.tabPopular.SuspendLayout();
            this.flpPopular.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPopularDays)).BeginInit();
            this.tabTags.SuspendLayout();
            this.flpTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTagDays)).BeginInit();
            this.flpPager.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuTools,
            this.mnuHelp});
            this.menuMain.Name = "menuMain";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuOpen.Text = "&Open…";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAccount,
            this.mnuSettings,
            this.mnuIgnoredTags,
            this.mnuCheckUpdates});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Text = "&Tools";
            // 
            // mnuAccount
            // 
            this.mnuAccount.Name = "mnuAccount";
            this.mnuAccount.Text = "&Account…";
            this.mnuAccount.Click += new System.EventHandler(this.mnuAccount_Click);
            // 
            // mnuSettings
            // 
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Text = "&Settings…";
            this.mnuSettings.Click += new System.EventHandler(this.mnuSettings_Click);
            // 
            // mnuIgnoredTags
            // 
            this.mnuIgnoredTags.Name = "mnuIgnoredTags";
            this.mnuIgnoredTags.Text = "&Ignored tags…";
            this.mnuIgnoredTags.Click += new System.EventHandler(this.mnuIgnoredTags_Click);
            // 
            // mnuCheckUpdates
            // 
            this.mnuCheckUpdates.Name = "mnuCheckUpdates";
            this.mnuCheckUpdates.Text = "&Check for updates";
            this.mnuCheckUpdates.Click += new System.EventHandler(this.mnuCheckUpdates_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "&Help";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Text = "&About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabOverview);
            this.tabMain.Controls.Add(this.tabKeywords);
            this.tabMain.Controls.Add(this.tabVideos);
            this.tabMain.Controls.Add(this.tabChannels);
            this.tabMain.Controls.Add(this.tabSidebars);
            this.tabMain.Controls.Add(this.tabLatest);
            this.tabMain.Controls.Add(this.tabPopular);
            this.tabMain.Controls.Add(this.tabTags);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabOverview
            // 
            this.tabOverview.Controls.Add(this.lvActivity);
            this.tabOverview.Controls.Add(this.lblLastChannel);
            this.tabOverview.Controls.Add(this.lblCounts);
            this.tabOverview.Name = "tabOverview";
            this.tabOverview.Padding = new System.Windows.Forms.Padding(3);
            this.tabOverview.Text = "Overview";
            this.tabOverview.UseVisualStyleBackColor = true;
            // 
            // lvActivity
            // 
            this.lvActivity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colActivityKind,
            this.colActivityName,
            this.colActivityDetail});
            this.lvActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvActivity.FullRowSelect = true;
            this.lvActivity.HideSelection = false;
            this.lvActivity.MultiSelect = false;
            this.lvActivity.Name = "lvActivity";
            this.lvActivity.View = System.Windows.Forms.View.Details;
            // 
            // colActivityKind
            // 
            this.colActivityKind.Text = "Kind";
            this.colActivityKind.Width = 70;
            // 
            // colActivityName
            // 
            this.colActivityName.Text = "Name";
            this.colActivityName.Width = 300;
            // 
            // colActivityDetail
            // 
            this.colActivityDetail.Text = "Activity";
            this.colActivityDetail.Width = 580;
            // 
            // lblLastChannel
            // 
            this.lblLastChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLastChannel.Name = "lblLastChannel";
            this.lblLastChannel.Size = new System.Drawing.Size(970, 24);
            this.lblLastChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCounts
            // 
            this.lblCounts.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCounts.Name = "lblCounts";
            this.lblCounts.Size = new System.Drawing.Size(970, 24);
            this.lblCounts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabKeywords
            // 
            this.tabKeywords.Controls.Add(this.lvKeywords);
            this.tabKeywords.Controls.Add(this.flpKeywords);
            this.tabKeywords.Name = "tabKeywords";
            this.tabKeywords.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeywords.Text = "Keywords";
            this.tabKeywords.UseVisualStyleBackColor = true;
            // 
            // lvKeywords
            // 
            this.lvKeywords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKeyword,
            this.colKeywordVideo,
            this.colKeywordOwner,
            this.colKeywordRank,
            this.colKeywordChange});
            this.lvKeywords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKeywords.FullRowSelect = true;
            this.lvKeywords.HideSelection = false;
            this.lvKeywords.MultiSelect = false;
            this.lvKeywords.Name = "lvKeywords";
            this.lvKeywords.View = System.Windows.Forms.View.Details;
            this.lvKeywords.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
            // 
            // colKeyword
            // 
            this.colKeyword.Text = "Keyword";
            this.colKeyword.Width = 180;
            // 
            // colKeywordVideo
            // 
            this.colKeywordVideo.Text = "Video";
            this.colKeywordVideo.Width = 300;
            // 
            // colKeywordOwner
            // 
            this.colKeywordOwner.Text = "Owner";
            this.colKeywordOwner.Width = 90;
            // 
            // colKeywordRank
            // 
            this.colKeywordRank.Text = "Rank";
            this.colKeywordRank.Width = 70;
            // 
            // colKeywordChange
            // 
            this.colKeywordChange.Text = "Change";
            this.colKeywordChange.Width = 70;
            // 
            // flpKeywords
            // 
            this.flpKeywords.Controls.Add(this.btnAddKeyword);
            this.flpKeywords.Controls.Add(this.btnDeleteKeyword);
            this.flpKeywords.Controls.Add(this.btnKeywordChart);
            this.flpKeywords.Controls.Add(this.btnExportKeywords);
            this.flpKeywords.Controls.Add(this.btnRefreshKeywords);
            this.flpKeywords.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpKeywords.Name = "flpKeywords";
            this.flpKeywords.Size = new System.Drawing.Size(970, 33);
            // 
            // btnAddKeyword
            // 
            this.btnAddKeyword.Name = "btnAddKeyword";
            this.btnAddKeyword.Size = new System.Drawing.Size(81, 23);
            this.btnAddKeyword.Text = "&Add…";
            this.btnAddKeyword.UseVisualStyleBackColor = true;
            this.btnAddKeyword.Click += new System.EventHandler(this.btnAddKeyword_Click);
            // 
            // btnDeleteKeyword
            // 
            this.btnDeleteKeyword.Name = "btnDeleteKeyword";
            this.btnDeleteKeyword.Size = new System.Drawing.Size(81, 23);
            this.btnDeleteKeyword.Text = "&Delete";
            this.btnDeleteKeyword.UseVisualStyleBackColor = true;
            this.btnDeleteKeyword.Click += new System.EventHandler(this.btnDeleteKeyword_Click);
            // 
            // btnKeywordChart
            // 
            this.btnKeywordChart.Name = "btnKeywordChart";
            this.btnKeywordChart.Size = new System.Drawing.Size(81, 23);
            this.btnKeywordChart.Text = "&Chart…";
            this.btnKeywordChart.UseVisualStyleBackColor = true;
            this.btnKeywordChart.Click += new System.EventHandler(this.btnKeywordChart_Click);
            // 
            // btnExportKeywords
            // 
            this.btnExportKeywords.Name = "btnExportKeywords";
            this.btnExportKeywords.Size = new System.Drawing.Size(81, 23);
            this.btnExportKeywords.Text = "&Export…";
            this.btnExportKeywords.UseVisualStyleBackColor = true;
            this.btnExportKeywords.Click += new System.EventHandler(this.btnExportKeywords_Click);
            // 
            // btnRefreshKeywords
            // 
            this.btnRefreshKeywords.Name = "btnRefreshKeywords";
            this.btnRefreshKeywords.Size = new System.Drawing.Size(81, 23);
            this.btnRefreshKeywords.Text = "&Refresh";
            this.btnRefreshKeywords.UseVisualStyleBackColor = true;
            this.btnRefreshKeywords.Click += new System.EventHandler(this.btnRefreshKeywords_Click);
            // 
            // tabVideos
            // 
            this.tabVideos.Controls.Add(this.lvVideos);
            this.tabVideos.Controls.Add(this.flpVideos);
            this.tabVideos.Name = "tabVideos";
            this.tabVideos.Padding = new System.Windows.Forms.Padding(3);
            this.tabVideos.Text = "Videos";
            this.tabVideos.UseVisualStyleBackColor = true;
            // 
            // lvVideos
            // 
            this.lvVideos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colVideoTitle,
            this.colVideoViews,
            this.colVideoTodayViews,
            this.colVideoLikes,
            this.colVideoTodayLikes,
            this.colVideoDislikes,
            this.colVideoTodayDislikes,
            this.colVideoComments,
            this.colVideoTodayComments});
            this.lvVideos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvVideos.FullRowSelect = true;
            this.lvVideos.HideSelection = false;
            this.lvVideos.MultiSelect = false;
            this.lvVideos.Name = "lvVideos";
            this.lvVideos.View = System.Windows.Forms.View.Details;
            this.lvVideos.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
            // 
            // colVideoTitle
            // 
            this.colVideoTitle.Text = "Title";
            this.colVideoTitle.Width = 260;
            // 
            // colVideoViews
            // 
            this.colVideoViews.Text = "Views";
            this.colVideoViews.Width = 85;
            // 
            // colVideoTodayViews
            // 
            this.colVideoTodayViews.Text = "Today";
            this.colVideoTodayViews.Width = 70;
            // 
            // colVideoLikes
            // 
            this.colVideoLikes.Text = "Likes";
            this.colVideoLikes.Width = 75;
            // 
            // colVideoTodayLikes
            // 
            this.colVideoTodayLikes.Text = "Today";
            this.colVideoTodayLikes.Width = 65;
            // 
            // colVideoDislikes
            // 
            this.colVideoDislikes.Text = "Dislikes";
            this.colVideoDislikes.Width = 75;
            // 
            // colVideoTodayDislikes
            // 
            this.colVideoTodayDislikes.Text = "Today";
            this.colVideoTodayDislikes.Width = 65;
            // 
            // colVideoComments
            // 
            this.colVideoComments.Text = "Comments";
            this.colVideoComments.Width = 80;
            // 
            // colVideoTodayComments
            // 
            this.colVideoTodayComments.Text = "Today";
            this.colVideoTodayComments.Width = 65;
            // 
            // flpVideos
            // 
            this.flpVideos.Controls.Add(this.btnAddVideo);
            this.flpVideos.Controls.Add(this.btnDeleteVideo);
            this.flpVideos.Controls.Add(this.btnVideoTable);
            this.flpVideos.Controls.Add(this.btnExportVideos);
            this.flpVideos.Controls.Add(this.btnRefreshVideos);
            this.flpVideos.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpVideos.Name = "flpVideos";
            this.flpVideos.Size = new System.Drawing.Size(970, 33);
            // 
            // btnAddVideo
            // 
            this.btnAddVideo.Name = "btnAddVideo";
            this.btnAddVideo.Size = new System.Drawing.Size(81, 23);
            this.btnAddVideo.Text = "&Add…";
            this.btnAddVideo.UseVisualStyleBackColor = true;
            this.btnAddVideo.Click += new System.EventHandler(this.btnAddVideo_Click);
            // 
            // btnDeleteVideo
            // 
            this.btnDeleteVideo.Name = "btnDeleteVideo";
            this.btnDeleteVideo.Size = new System.Drawing.Size(81, 23);
            this.btnDeleteVideo.Text = "&Delete";
            this.btnDeleteVideo.UseVisualStyleBackColor = true;
            this.btnDeleteVideo.Click += new System.EventHandler(this.btnDeleteVideo_Click);
            // 
            // btnVideoTable
            // 
            this.btnVideoTable.Name = "btnVideoTable";
            this.btnVideoTable.Size = new System.Drawing.Size(81, 23);
            this.btnVideoTable.Text = "&Table…";
            this.btnVideoTable.UseVisualStyleBackColor = true;
            this.btnVideoTable.Click += new System.EventHandler(this.btnVideoTable_Click);
            // 
            // btnExportVideos
            // 
            this.btnExportVideos.Name = "btnExportVideos";
            this.btnExportVideos.Size = new System.Drawing.Size(81, 23);
            this.btnExportVideos.Text = "&Export…";
            this.btnExportVideos.UseVisualStyleBackColor = true;
            this.btnExportVideos.Click += new System.EventHandler(this.btnExportVideos_Click);
            // 
            // btnRefreshVideos
            // 
            this.btnRefreshVideos.Name = "btnRefreshVideos";
            this.btnRefreshVideos.Size = new System.Drawing.Size(81, 23);
            this.btnRefreshVideos.Text = "&Refresh";
            this.btnRefreshVideos.UseVisualStyleBackColor = true;
            this.btnRefreshVideos.Click += new System.EventHandler(this.btnRefreshVideos_Click);
            // 
            // tabChannels
            // 
            this.tabChannels.Controls.Add(this.lvChannels);
            this.tabChannels.Controls.Add(this.flpChannels);
            this.tabChannels.Name = "tabChannels";
            this.tabChannels.Padding = new System.Windows.Forms.Padding(3);
            this.tabChannels.Text = "Channels";
            this.tabChannels.UseVisualStyleBackColor = true;
            // 
            // lvChannels
            // 
            this.lvChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colChannelTitle,
            this.colChannelViews,
            this.colChannelTodayViews,
            this.colChannelSubscribers,
            this.colChannelTodaySubscribers,
            this.colChannelVideos,
            this.colChannelAuthority});
            this.lvChannels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvChannels.FullRowSelect = true;
            this.lvChannels.HideSelection = false;
            this.lvChannels.MultiSelect = false;
            this.lvChannels.Name = "lvChannels";
            this.lvChannels.View = System.Windows.Forms.View.Details;
            this.lvChannels.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
            // 
            // colChannelTitle
            // 
            this.colChannelTitle.Text = "Title";
            this.colChannelTitle.Width = 260;
            // 
            // colChannelViews
            // 
            this.colChannelViews.Text = "Views";
            this.colChannelViews.Width = 100;
            // 
            // colChannelTodayViews
            // 
            this.colChannelTodayViews.Text = "Today";
            this.colChannelTodayViews.Width = 80;
            // 
            // colChannelSubscribers
            // 
            this.colChannelSubscribers.Text = "Subscribers";
            this.colChannelSubscribers.Width = 90;
            // 
            // colChannelTodaySubscribers
            // 
            this.colChannelTodaySubscribers.Text = "Today";
            this.colChannelTodaySubscribers.Width = 70;
            // 
            // colChannelVideos
            // 
            this.colChannelVideos.Text = "Videos";
            this.colChannelVideos.Width = 70;
            // 
            // colChannelAuthority
            // 
            this.colChannelAuthority.Text = "Authority";
            this.colChannelAuthority.Width = 75;
            // 
            // flpChannels
            // 
            this.flpChannels.Controls.Add(this.btnAddChannel);
            this.flpChannels.Controls.Add(this.btnDeleteChannel);
            this.flpChannels.Controls.Add(this.btnChannelTable);
            this.flpChannels.Controls.Add(this.btnChannelChart);
            this.flpChannels.Controls.Add(this.btnRelatedChannels);
            this.flpChannels.Controls.Add(this.btnExportChannels);
            this.flpChannels.Controls.Add(this.btnRefreshChannels);
            this.flpChannels.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpChannels.Name = "flpChannels";
            this.flpChannels.Size = new System.Drawing.Size(970, 33);
            // 
            // btnAddChannel
            // 
            this.btnAddChannel.Name = "btnAddChannel";
            this.btnAddChannel.Size = new System.Drawing.Size(81, 23);
            this.btnAddChannel.Text = "&Add…";
            this.btnAddChannel.UseVisualStyleBackColor = true;
            this.btnAddChannel.Click += new System.EventHandler(this.btnAddChannel_Click);
            // 
            // btnDeleteChannel
            // 
            this.btnDeleteChannel.Name = "btnDeleteChannel";
            this.btnDeleteChannel.Size = new System.Drawing.Size(81, 23);
            this.btnDeleteChannel.Text = "&Delete";
            this.btnDeleteChannel.UseVisualStyleBackColor = true;
            this.btnDeleteChannel.Click += new System.EventHandler(this.btnDeleteChannel_Click);
            // 
            // btnChannelTable
            // 
            this.btnChannelTable.Name = "btnChannelTable";
            this.btnChannelTable.Size = new System.Drawing.Size(81, 23);
            this.btnChannelTable.Text = "&Table…";
            this.btnChannelTable.UseVisualStyleBackColor = true;
            this.btnChannelTable.Click += new System.EventHandler(this.btnChannelTable_Click);
            // 
            // btnChannelChart
            // 
            this.btnChannelChart.Name = "btnChannelChart";
            this.btnChannelChart.Size = new System.Drawing.Size(81, 23);
            this.btnChannelChart.Text = "&Chart…";
            this.btnChannelChart.UseVisualStyleBackColor = true;
            this.btnChannelChart.Click += new System.EventHandler(this.btnChannelChart_Click);
            // 
            // btnRelatedChannels
            // 
            this.btnRelatedChannels.Name = "btnRelatedChannels";
            this.btnRelatedChannels.Size = new System.Drawing.Size(81, 23);
            this.btnRelatedChannels.Text = "Re&lated…";
            this.btnRelatedChannels.UseVisualStyleBackColor = true;
            this.btnRelatedChannels.Click += new System.EventHandler(this.btnRelatedChannels_Click);
            // 
            // btnExportChannels
            // 
            this.btnExportChannels.Name = "btnExportChannels";
            this.btnExportChannels.Size = new System.Drawing.Size(81, 23);
            this.btnExportChannels.Text = "&Export…";
            this.btnExportChannels.UseVisualStyleBackColor = true;
            this.btnExportChannels.Click += new System.EventHandler(this.btnExportChannels_Click);
            // 
            // btnRefreshChannels
            // 
            this.btnRefreshChannels.Name = "btnRefreshChannels";
            this.btnRefreshChannels.Size = new System.Drawing.Size(81, 23);
            this.btnRefreshChannels.Text = "&Refresh";
            this.btnRefreshChannels.UseVisualStyleBackColor = true;
            this.btnRefreshChannels.Click += new System.EventHandler(this.btnRefreshChannels_Click);
            // 
            // tabSidebars
            // 
            this.tabSidebars.Controls.Add(this.lvSidebars);
            this.tabSidebars.Controls.Add(this.flpSidebars);
            this.tabSidebars.Name = "tabSidebars";
            this.tabSidebars.Padding = new System.Windows.Forms.Padding(3);
            this.tabSidebars.Text = "Sidebars";
            this.tabSidebars.UseVisualStyleBackColor = true;
            // 
            // lvSidebars
            // 
            this.lvSidebars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSidebarVideo,
            this.colSidebarBeside,
            this.colSidebarRank,
            this.colSidebarChange});
            this.lvSidebars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSidebars.FullRowSelect = true;
            this.lvSidebars.HideSelection = false;
            this.lvSidebars.MultiSelect = false;
            this.lvSidebars.Name = "lvSidebars";
            this.lvSidebars.View = System.Windows.Forms.View.Details;
            this.lvSidebars.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
            // 
            // colSidebarVideo
            // 
            this.colSidebarVideo.Text = "Video";
            this.colSidebarVideo.Width = 300;
            // 
            // colSidebarBeside
            // 
            this.colSidebarBeside.Text = "Sidebar video";
            this.colSidebarBeside.Width = 300;
            // 
            // colSidebarRank
            // 
            this.colSidebarRank.Text = "Rank";
            this.colSidebarRank.Width = 70;
            // 
            // colSidebarChange
            // 
            this.colSidebarChange.Text = "Change";
            this.colSidebarChange.Width = 70;
            // 
            // flpSidebars
            // 
            this.flpSidebars.Controls.Add(this.btnAddSidebar);
            this.flpSidebars.Controls.Add(this.btnDeleteSidebar);
            this.flpSidebars.Controls.Add(this.btnExportSidebars);
            this.flpSidebars.Controls.Add(this.btnRefreshSidebars);
            this.flpSidebars.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSidebars.Name = "flpSidebars";
            this.flpSidebars.Size = new System.Drawing.Size(970, 33);
            // 
            // btnAddSidebar
            // 
            this.btnAddSidebar.Name = "btnAddSidebar";
            this.btnAddSidebar.Size = new System.Drawing.Size(81, 23);
            this.btnAddSidebar.Text = "&Add…";
            this.btnAddSidebar.UseVisualStyleBackColor = true;
            this.btnAddSidebar.Click += new System.EventHandler(this.btnAddSidebar_Click);
            // 
            // btnDeleteSidebar
            // 
            this.btnDeleteSidebar.Name = "btnDeleteSidebar";
            this.btnDeleteSidebar.Size = new System.Drawing.Size(81, 23);
            this.btnDeleteSidebar.Text = "&Delete";
            this.btnDeleteSidebar.UseVisualStyleBackColor = true;
            this.btnDeleteSidebar.Click += new System.EventHandler(this.btnDeleteSidebar_Click);
            // 
            // btnExportSidebars
            // 
            this.btnExportSidebars.Name = "btnExportSidebars";
            this.btnExportSidebars.Size = new System.Drawing.Size(81, 23);
            this.btnExportSidebars.Text = "&Export…";
            this.btnExportSidebars.UseVisualStyleBackColor = true;
            this.btnExportSidebars.Click += new System.EventHandler(this.btnExportSidebars_Click);
            // 
            // btnRefreshSidebars
            // 
            this.btnRefreshSidebars.Name = "btnRefreshSidebars";
            this.btnRefreshSidebars.Size = new System.Drawing.Size(81, 23);
            this.btnRefreshSidebars.Text = "&Refresh";
            this.btnRefreshSidebars.UseVisualStyleBackColor = true;
            this.btnRefreshSidebars.Click += new System.EventHandler(this.btnRefreshSidebars_Click);
            // 
            // tabLatest
            // 
            this.tabLatest.Controls.Add(this.lvLatest);
            this.tabLatest.Controls.Add(this.flpLatest);
            this.tabLatest.Name = "tabLatest";
            this.tabLatest.Padding = new System.Windows.Forms.Padding(3);
            this.tabLatest.Text = "Latest videos";
            this.tabLatest.UseVisualStyleBackColor = true;
            // 
            // lvLatest
            // 
            this.lvLatest.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLatestTitle,
            this.colLatestChannel,
            this.colLatestPublished,
            this.colLatestViews,
            this.colLatestLikes,
            this.colLatestDislikes,
            this.colLatestComments});
            this.lvLatest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLatest.FullRowSelect = true;
            this.lvLatest.HideSelection = false;
            this.lvLatest.MultiSelect = false;
            this.lvLatest.Name = "lvLatest";
            this.lvLatest.View = System.Windows.Forms.View.Details;
            // 
            // colLatestTitle
            // 
            this.colLatestTitle.Text = "Title";
            this.colLatestTitle.Width = 280;
            // 
            // colLatestChannel
            // 
            this.colLatestChannel.Text = "Channel";
            this.colLatestChannel.Width = 170;
            // 
            // colLatestPublished
            // 
            this.colLatestPublished.Text = "Published";
            this.colLatestPublished.Width = 85;
            // 
            // colLatestViews
            // 
            this.colLatestViews.Text = "Views";
            this.colLatestViews.Width = 85;
            // 
            // colLatestLikes
            // 
            this.colLatestLikes.Text = "Likes";
            this.colLatestLikes.Width = 70;
            // 
            // colLatestDislikes
            // 
            this.colLatestDislikes.Text = "Dislikes";
            this.colLatestDislikes.Width = 70;
            // 
            // colLatestComments
            // 
            this.colLatestComments.Text = "Comments";
            this.colLatestComments.Width = 75;
            // 
            // flpLatest
            // 
            this.flpLatest.Controls.Add(this.lblChannel);
            this.flpLatest.Controls.Add(this.cmbChannel);
            this.flpLatest.Controls.Add(this.btnExportLatest);
            this.flpLatest.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpLatest.Name = "flpLatest";
            this.flpLatest.Size = new System.Drawing.Size(970, 33);
            // 
            // lblChannel
            // 
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(55, 23);
            this.lblChannel.Text = "Channel :";
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbChannel
            // 
            this.cmbChannel.DisplayMember = "Value";
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(250, 21);
            this.cmbChannel.SelectionChangeCommitted += new System.EventHandler(this.cmbChannel_SelectionChangeCommitted);
            // 
            // btnExportLatest
            // 
            this.btnExportLatest.Name = "btnExportLatest";
            this.btnExportLatest.Size = new System.Drawing.Size(81, 23);
            this.btnExportLatest.Text = "&Export…";
            this.btnExportLatest.UseVisualStyleBackColor = true;
            this.btnExportLatest.Click += new System.EventHandler(this.btnExportLatest_Click);
            // 
            // tabPopular
            // 
            this.tabPopular.Controls.Add(this.lvPopular);
            this.tabPopular.Controls.Add(this.flpPopular);
            this.tabPopular.Name = "tabPopular";
            this.tabPopular.Padding = new System.Windows.Forms.Padding(3);
            this.tabPopular.Text = "Popular videos";
            this.tabPopular.UseVisualStyleBackColor = true;
            // 
            // lvPopular
            // 
            this.lvPopular.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPopularTitle,
            this.colPopularChannel,
            this.colPopularPublished,
            this.colPopularViews,
            this.colPopularLikes,
            this.colPopularDislikes,
            this.colPopularComments});
            this.lvPopular.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPopular.FullRowSelect = true;
            this.lvPopular.HideSelection = false;
            this.lvPopular.MultiSelect = false;
            this.lvPopular.Name = "lvPopular";
            this.lvPopular.View = System.Windows.Forms.View.Details;
            // 
            // colPopularTitle
            // 
            this.colPopularTitle.Text = "Title";
            this.colPopularTitle.Width = 280;
            // 
            // colPopularChannel
            // 
            this.colPopularChannel.Text = "Channel";
            this.colPopularChannel.Width = 170;
            // 
            // colPopularPublished
            // 
            this.colPopularPublished.Text = "Published";
            this.colPopularPublished.Width = 85;
            // 
            // colPopularViews
            // 
            this.colPopularViews.Text = "Views";
            this.colPopularViews.Width = 85;
            // 
            // colPopularLikes
            // 
            this.colPopularLikes.Text = "Likes";
            this.colPopularLikes.Width = 70;
            // 
            // colPopularDislikes
            // 
            this.colPopularDislikes.Text = "Dislikes";
            this.colPopularDislikes.Width = 70;
            // 
            // colPopularComments
            // 
            this.colPopularComments.Text = "Comments";
            this.colPopularComments.Width = 75;
            // 
            // flpPopular
            // 
            this.flpPopular.Controls.Add(this.lblPopularDays);
            this.flpPopular.Controls.Add(this.numPopularDays);
            this.flpPopular.Controls.Add(this.btnExportPopular);
            this.flpPopular.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpPopular.Name = "flpPopular";
            this.flpPopular.Size = new System.Drawing.Size(970, 33);
            // 
            // lblPopularDays
            // 
            this.lblPopularDays.Name = "lblPopularDays";
            this.lblPopularDays.Size = new System.Drawing.Size(55, 23);
            this.lblPopularDays.Text = "Days :";
            this.lblPopularDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numPopularDays
            // 
            this.numPopularDays.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.numPopularDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numPopularDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPopularDays.Name = "numPopularDays";
            this.numPopularDays.Size = new System.Drawing.Size(60, 20);
            this.numPopularDays.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numPopularDays.ValueChanged += new System.EventHandler(this.numPopularDays_ValueChanged);
            // 
            // btnExportPopular
            // 
            this.btnExportPopular.Name = "btnExportPopular";
            this.btnExportPopular.Size = new System.Drawing.Size(81, 23);
            this.btnExportPopular.Text = "&Export…";
            this.btnExportPopular.UseVisualStyleBackColor = true;
            this.btnExportPopular.Click += new System.EventHandler(this.btnExportPopular_Click);
            // 
            // tabTags
            // 
            this.tabTags.Controls.Add(this.lvTags);
            this.tabTags.Controls.Add(this.flpTags);
            this.tabTags.Name = "tabTags";
            this.tabTags.Padding = new System.Windows.Forms.Padding(3);
            this.tabTags.Text = "Trending tags";
            this.tabTags.UseVisualStyleBackColor = true;
            // 
            // lvTags
            // 
            this.lvTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTag,
            this.colTagCount});
            this.lvTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTags.FullRowSelect = true;
            this.lvTags.HideSelection = false;
            this.lvTags.MultiSelect = false;
            this.lvTags.Name = "lvTags";
            this.lvTags.View = System.Windows.Forms.View.Details;
            // 
            // colTag
            // 
            this.colTag.Text = "Tag";
            this.colTag.Width = 300;
            // 
            // colTagCount
            // 
            this.colTagCount.Text = "Videos";
            this.colTagCount.Width = 80;
            // 
            // flpTags
            // 
            this.flpTags.Controls.Add(this.lblTagDays);
            this.flpTags.Controls.Add(this.numTagDays);
            this.flpTags.Controls.Add(this.btnIgnoreTag);
            this.flpTags.Controls.Add(this.btnIgnoredTags);
            this.flpTags.Controls.Add(this.btnExportTags);
            this.flpTags.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTags.Name = "flpTags";
            this.flpTags.Size = new System.Drawing.Size(970, 33);
            // 
            // lblTagDays
            // 
            this.lblTagDays.Name = "lblTagDays";
            this.lblTagDays.Size = new System.Drawing.Size(55, 23);
            this.lblTagDays.Text = "Days :";
            this.lblTagDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numTagDays
            // 
            this.numTagDays.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.numTagDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numTagDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTagDays.Name = "numTagDays";
            this.numTagDays.Size = new System.Drawing.Size(60, 20);
            this.numTagDays.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numTagDays.ValueChanged += new System.EventHandler(this.numTagDays_ValueChanged);
            // 
            // btnIgnoreTag
            // 
            this.btnIgnoreTag.Name = "btnIgnoreTag";
            this.btnIgnoreTag.Size = new System.Drawing.Size(81, 23);
            this.btnIgnoreTag.Text = "&Ignore";
            this.btnIgnoreTag.UseVisualStyleBackColor = true;
            this.btnIgnoreTag.Click += new System.EventHandler(this.btnIgnoreTag_Click);
            // 
            // btnIgnoredTags
            // 
            this.btnIgnoredTags.Name = "btnIgnoredTags";
            this.btnIgnoredTags.Size = new System.Drawing.Size(108, 23);
            this.btnIgnoredTags.Text = "I&gnored tags…";
            this.btnIgnoredTags.UseVisualStyleBackColor = true;
            this.btnIgnoredTags.Click += new System.EventHandler(this.mnuIgnoredTags_Click);
            // 
            // btnExportTags
            // 
            this.btnExportTags.Name = "btnExportTags";
            this.btnExportTags.Size = new System.Drawing.Size(81, 23);
            this.btnExportTags.Text = "&Export…";
            this.btnExportTags.UseVisualStyleBackColor = true;
            this.btnExportTags.Click += new System.EventHandler(this.btnExportTags_Click);
            // 
            // flpPager
            // 
            this.flpPager.Controls.Add(this.btnPrev);
            this.flpPager.Controls.Add(this.lblPage);
            this.flpPager.Controls.Add(this.btnNext);
            this.flpPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpPager.Name = "flpPager";
            this.flpPager.Size = new System.Drawing.Size(984, 33);
            // 
            // btnPrev
            // 
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(87, 23);
            this.btnPrev.Text = "< &Previous";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lblPage
            // 
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(120, 23);
            this.lblPage.Text = "page 1 of 1";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(81, 23);
            this.btnNext.Text = "&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // dlgExport
            // 
            this.dlgExport.DefaultExt = "csv";
            this.dlgExport.Filter = "CSV files (*.csv)|*.csv";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.flpPager);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Channel Authority Builder";
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabOverview.ResumeLayout(false);
            this.tabKeywords.ResumeLayout(false);
            this.flpKeywords.ResumeLayout(false);
            this.tabVideos.ResumeLayout(false);
            this.flpVideos.ResumeLayout(false);
            this.tabChannels.ResumeLayout(false);
            this.flpChannels.ResumeLayout(false);
            this.tabSidebars.ResumeLayout(false);
            this.flpSidebars.ResumeLayout(false);
            this.tabLatest.ResumeLayout(false);
            this.flpLatest.ResumeLayout(false);
            this.tabPopular.ResumeLayout(false);
            this.flpPopular.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPopularDays)).EndInit();
            this.tabTags.ResumeLayout(false);
            this.flpTags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTagDays)).EndInit();
            this.flpPager.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuAccount;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuIgnoredTags;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckUpdates;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        internal System.Windows.Forms.TabControl tabMain;
        internal System.Windows.Forms.TabPage tabOverview;
        internal System.Windows.Forms.ListView lvActivity;
        private System.Windows.Forms.ColumnHeader colActivityKind;
        private System.Windows.Forms.ColumnHeader colActivityName;
        private System.Windows.Forms.ColumnHeader colActivityDetail;
        internal System.Windows.Forms.Label lblLastChannel;
        internal System.Windows.Forms.Label lblCounts;
        internal System.Windows.Forms.TabPage tabKeywords;
        internal System.Windows.Forms.ListView lvKeywords;
        private System.Windows.Forms.ColumnHeader colKeyword;
        private System.Windows.Forms.ColumnHeader colKeywordVideo;
        private System.Windows.Forms.ColumnHeader colKeywordOwner;
        private System.Windows.Forms.ColumnHeader colKeywordRank;
        private System.Windows.Forms.ColumnHeader colKeywordChange;
        private System.Windows.Forms.FlowLayoutPanel flpKeywords;
        private System.Windows.Forms.Button btnAddKeyword;
        private System.Windows.Forms.Button btnDeleteKeyword;
        private System.Windows.Forms.Button btnKeywordChart;
        private System.Windows.Forms.Button btnExportKeywords;
        private System.Windows.Forms.Button btnRefreshKeywords;
        internal System.Windows.Forms.TabPage tabVideos;
        internal System.Windows.Forms.ListView lvVideos;
        private System.Windows.Forms.ColumnHeader colVideoTitle;
        private System.Windows.Forms.ColumnHeader colVideoViews;
        private System.Windows.Forms.ColumnHeader colVideoTodayViews;
        private System.Windows.Forms.ColumnHeader colVideoLikes;
        private System.Windows.Forms.ColumnHeader colVideoTodayLikes;
        private System.Windows.Forms.ColumnHeader colVideoDislikes;
        private System.Windows.Forms.ColumnHeader colVideoTodayDislikes;
        private System.Windows.Forms.ColumnHeader colVideoComments;
        private System.Windows.Forms.ColumnHeader colVideoTodayComments;
        private System.Windows.Forms.FlowLayoutPanel flpVideos;
        private System.Windows.Forms.Button btnAddVideo;
        private System.Windows.Forms.Button btnDeleteVideo;
        private System.Windows.Forms.Button btnVideoTable;
        private System.Windows.Forms.Button btnExportVideos;
        private System.Windows.Forms.Button btnRefreshVideos;
        internal System.Windows.Forms.TabPage tabChannels;
        internal System.Windows.Forms.ListView lvChannels;
        private System.Windows.Forms.ColumnHeader colChannelTitle;
        private System.Windows.Forms.ColumnHeader colChannelViews;
        private System.Windows.Forms.ColumnHeader colChannelTodayViews;
        private System.Windows.Forms.ColumnHeader colChannelSubscribers;
        private System.Windows.Forms.ColumnHeader colChannelTodaySubscribers;
        private System.Windows.Forms.ColumnHeader colChannelVideos;
        private System.Windows.Forms.ColumnHeader colChannelAuthority;
        private System.Windows.Forms.FlowLayoutPanel flpChannels;
        private System.Windows.Forms.Button btnAddChannel;
        private System.Windows.Forms.Button btnDeleteChannel;
        private System.Windows.Forms.Button btnChannelTable;
        private System.Windows.Forms.Button btnChannelChart;
        private System.Windows.Forms.Button btnRelatedChannels;
        private System.Windows.Forms.Button btnExportChannels;
        private System.Windows.Forms.Button btnRefreshChannels;
        internal System.Windows.Forms.TabPage tabSidebars;
        internal System.Windows.Forms.ListView lvSidebars;
        private System.Windows.Forms.ColumnHeader colSidebarVideo;
        private System.Windows.Forms.ColumnHeader colSidebarBeside;
        private System.Windows.Forms.ColumnHeader colSidebarRank;
        private System.Windows.Forms.ColumnHeader colSidebarChange;
        private System.Windows.Forms.FlowLayoutPanel flpSidebars;
        private System.Windows.Forms.Button btnAddSidebar;
        private System.Windows.Forms.Button btnDeleteSidebar;
        private System.Windows.Forms.Button btnExportSidebars;
        private System.Windows.Forms.Button btnRefreshSidebars;
        internal System.Windows.Forms.TabPage tabLatest;
        internal System.Windows.Forms.ListView lvLatest;
        private System.Windows.Forms.ColumnHeader colLatestTitle;
        private System.Windows.Forms.ColumnHeader colLatestChannel;
        private System.Windows.Forms.ColumnHeader colLatestPublished;
        private System.Windows.Forms.ColumnHeader colLatestViews;
        private System.Windows.Forms.ColumnHeader colLatestLikes;
        private System.Windows.Forms.ColumnHeader colLatestDislikes;
        private System.Windows.Forms.ColumnHeader colLatestComments;
        private System.Windows.Forms.FlowLayoutPanel flpLatest;
        private System.Windows.Forms.Label lblChannel;
        internal System.Windows.Forms.ComboBox cmbChannel;
        private System.Windows.Forms.Button btnExportLatest;
        internal System.Windows.Forms.TabPage tabPopular;
        internal System.Windows.Forms.ListView lvPopular;
        private System.Windows.Forms.ColumnHeader colPopularTitle;
        private System.Windows.Forms.ColumnHeader colPopularChannel;
        private System.Windows.Forms.ColumnHeader colPopularPublished;
        private System.Windows.Forms.ColumnHeader colPopularViews;
        private System.Windows.Forms.ColumnHeader colPopularLikes;
        private System.Windows.Forms.ColumnHeader colPopularDislikes;
        private System.Windows.Forms.ColumnHeader colPopularComments;
        private System.Windows.Forms.FlowLayoutPanel flpPopular;
        private System.Windows.Forms.Label lblPopularDays;
        internal System.Windows.Forms.NumericUpDown numPopularDays;
        private System.Windows.Forms.Button btnExportPopular;
        internal System.Windows.Forms.TabPage tabTags;
        internal System.Windows.Forms.ListView lvTags;
        private System.Windows.Forms.ColumnHeader colTag;
        private System.Windows.Forms.ColumnHeader colTagCount;
        private System.Windows.Forms.FlowLayoutPanel flpTags;
        private System.Windows.Forms.Label lblTagDays;
        internal System.Windows.Forms.NumericUpDown numTagDays;
        private System.Windows.Forms.Button btnIgnoreTag;
        private System.Windows.Forms.Button btnIgnoredTags;
        private System.Windows.Forms.Button btnExportTags;
        private System.Windows.Forms.FlowLayoutPanel flpPager;
        private System.Windows.Forms.Button btnPrev;
        internal System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.SaveFileDialog dlgExport;
    }
}
