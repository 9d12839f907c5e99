/*
 * Shows seven paged list tabs and an overview panel over the data the manager classes read through
 * the connection string in Globals.WatchDog. Each list tab is registered in the constructor as a
 * Pager keyed by its TabPage. LoadPager clears the tab's list and calls that tab's loader with the
 * pager's page, sort column and mode, then uses the total count it returns to work out the page
 * count. ReloadLists redraws the title, overview, channel picker and every pager, and is called
 * after dialogs, deletes, account changes and completed refresh runs. The refresh timer queues all
 * four refresh jobs at the account's interval, and TimerEnabled and ProgressCompleted move calls
 * from other threads onto the window's thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class Main : Form
    {
        /// <summary>
        /// The page and sort of one list tab. Load fills the list with the current page and returns
        /// the number of rows over all pages. SortNames gives, per column, the name the manager
        /// sorts by (null for a column it cannot sort).
        /// </summary>
        private class Pager
        {
            /// <summary>
            /// SortBy finds a pager by comparing this reference with the list whose column was
            /// clicked.
            /// </summary>
            public ListView List;
            /// <summary>
            /// Indexed by column number; a null entry, or a column past the end of the array,
            /// leaves that column unsortable.
            /// </summary>
            public string[] SortNames;
            public Func<Pager, int> Load;
            /// <summary>
            /// One-based; LoadPager pulls it back to the last page whenever it runs past Pages.
            /// </summary>
            public int Page = 1;
            public int Pages = 1;
            /// <summary>
            /// Before any header click, each tab is sorted by "id" descending, which is handed to
            /// the manager as given.
            /// </summary>
            public string Column = "id";
            public string Mode = "desc";
        }

        /// <summary>
        /// Keyed by tab so ShowPage and TurnPage can find the pager of the open tab; a tab with no
        /// entry hides the page bar.
        /// </summary>
        private Dictionary<TabPage, Pager> pagers = new Dictionary<TabPage, Pager>();

        public Main()
        {
            InitializeComponent();
            // Sort names line up with the row cells by index: the keyword row's third cell is the
            // owner, and its null entry makes that column unsortable.
            AddPager(tabKeywords, lvKeywords, LoadKeywords, "keyword", "videotitle", null, "rank", "change");
            AddPager(tabVideos, lvVideos, LoadVideos, "title", "totalview", "todayview", "totallike", "todaylike",
                "totaldislike", "todaydislike", "totalcomment", "todaycomment");
            // The last channel column shows authority, and its null entry makes it unsortable.
            AddPager(tabChannels, lvChannels, LoadChannels, "title", "totalview", "todayview", "totalsubscriber",
                "todaysubscriber", "totalvideos", null);
            AddPager(tabSidebars, lvSidebars, LoadSidebars, "video", "sidebarvideo", "rank", "change");
            // Latest, Popular and Tags get no sort names, so header clicks on them do nothing and
            // their loaders ignore Column and Mode.
            AddPager(tabLatest, lvLatest, LoadLatest);
            AddPager(tabPopular, lvPopular, LoadPopular);
            AddPager(tabTags, lvTags, LoadTags);
        }

        private static string Conn
        {
            get { return Globals.WatchDog.ConnectionString; }
        }

        private static int RefreshMinutes
        {
            // With no account the interval is 0, which keeps the timer off.
            get { return Globals.Account.HasValue ? Globals.Account.Value.IntervalMinutes : 0; }
        }

        /// <summary>
        /// Tasker sets this from its worker thread, so the change is made on the window's thread.
        /// The timer stays off while the account's interval is 0.
        /// </summary>
        public bool TimerEnabled
        {
            get { return tmrRefresh.Enabled; }
            set
            {
                if (InvokeRequired)
                {
                    // Invoke waits until the window's thread has run the setter again, and there
                    // it takes the direct path below.
                    Invoke(new Action(() => TimerEnabled = value));
                    return;
                }
                tmrRefresh.Enabled = value && RefreshMinutes > 0;
            }
        }

        /// <summary>
        /// Reloads every list and then turns the timer back on; callers on another thread are moved
        /// to the window's thread first.
        /// </summary>
        public void ProgressCompleted()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(ProgressCompleted));
                return;
            }
            ReloadLists();
            // Goes through TimerEnabled, so a zero interval still keeps the timer off.
            TimerEnabled = true;
        }

        public void ApplyAccount()
        {
            SetTitle();
            // Switching the timer off before setting the interval restarts the countdown with the
            // new value. The interval is in milliseconds, so 15 minutes gives 900000.
            tmrRefresh.Enabled = false;
            if (RefreshMinutes > 0)
            {
                tmrRefresh.Interval = RefreshMinutes * 60000;
                tmrRefresh.Enabled = true;
            }
        }

        public void ReloadLists()
        {
            SetTitle();
            LoadOverview();
            // The picker is reloaded before the pagers because LoadLatest reads its selection. A
            // deleted channel therefore falls back to "All channels" before the latest list is
            // filtered.
            LoadChannelPicker();
            foreach (Pager pager in pagers.Values)
            {
                LoadPager(pager);
            }
        }

        private void SetTitle()
        {
            string conn = Conn;
            // Takes everything after the last "Data Source=" as the shown file; "Data
            // Source=C:\db\a.sqlite" gives "C:\db\a.sqlite".
            string file = conn.Substring(conn.LastIndexOf("Data Source=") + "Data Source=".Length);
            // Without an account the title starts with " - ".
            this.Text = (Globals.Account.HasValue ? Globals.Account.Value.Name : "") + " - " + file;
        }

        #region Lists

        private void AddPager(TabPage tab, ListView list, Func<Pager, int> load, params string[] sortNames)
        {
            // Dictionary.Add throws on a duplicate tab, so each tab can be registered only once.
            pagers.Add(tab, new Pager() { List = list, Load = load, SortNames = sortNames });
        }

        private void LoadPager(Pager pager)
        {
            // BeginUpdate and EndUpdate keep the list from redrawing for each row the loader adds.
            pager.List.BeginUpdate();
            pager.List.Items.Clear();
            int count = pager.Load(pager);
            pager.List.EndUpdate();
            // Ceiling division of the total count: 45 rows with a limit of 20 gives (45 + 19) / 20
            // = 3 pages. Max keeps an empty table at 1 page.
            pager.Pages = Math.Max(1, (count + Globals.PageLimit - 1) / Globals.PageLimit);
            // A delete can leave the last page empty, so the list steps back to the new last page.
            if (pager.Page > pager.Pages)
            {
                pager.Page = pager.Pages;
                // Runs the loader again for the clamped page.
                LoadPager(pager);
                return;
            }
            // ShowPage reads the open tab, so reloading a pager that is not on screen still leaves
            // the bar showing the open tab's page.
            ShowPage();
        }

        private void ShowPage()
        {
            Pager pager;
            // A tab without a pager hides the page bar and skips the label and button updates.
            flpPager.Visible = pagers.TryGetValue(tabMain.SelectedTab, out pager);
            if (!flpPager.Visible)
                return;
            lblPage.Text = "page " + pager.Page + " of " + pager.Pages;
            // Each button is enabled only when there is a page in its direction; on page 1 of 1
            // both are off.
            btnPrev.Enabled = pager.Page > 1;
            btnNext.Enabled = pager.Page < pager.Pages;
        }

        /// <summary>
        /// Moves the list of the open tab by step pages, within its first and last page.
        /// </summary>
        internal void TurnPage(int step)
        {
            // The indexer throws when the open tab has no pager.
            Pager pager = pagers[tabMain.SelectedTab];
            // Clamped to the range 1 to Pages: on page 3 of 3 a step of +1 gives Min(3, 4) = 3.
            pager.Page = Math.Min(pager.Pages, Math.Max(1, pager.Page + step));
            LoadPager(pager);
        }

        /// <summary>
        /// A column sorts ascending on its first click and flips between descending and ascending
        /// on the next ones; the list goes back to its first page.
        /// </summary>
        internal void SortBy(ListView list, int column)
        {
            // First throws when the list belongs to no pager.
            Pager pager = pagers.Values.First(x => x.List == list);
            // ElementAtOrDefault gives null past the end of the array, so a column beyond the
            // names is treated like a null entry.
            string name = pager.SortNames.ElementAtOrDefault(column);
            if (name == null)
                return;
            // Worked case: first click on "title" while the column is "id" gives asc; a second
            // click on title gives desc, and a third gives asc. Moving to another column always
            // starts at asc.
            pager.Mode = (pager.Column == name && pager.Mode == "asc") ? "desc" : "asc";
            pager.Column = name;
            pager.Page = 1;
            LoadPager(pager);
        }

        private static void AddRow(ListView list, object row, params object[] cells)
        {
            // Whole numbers get group separators through N0, so 1234567 shows as "1,234,567" in an
            // English culture. Other values go through Convert.ToString, which turns null into an
            // empty string.
            ListViewItem item = new ListViewItem(cells.Select(x => (x is long || x is int)
                ? string.Format("{0:N0}", x) : Convert.ToString(x)).ToArray());
            // The row object is kept in Tag, and the button handlers cast it back to the type the
            // loader stored.
            item.Tag = row;
            list.Items.Add(item);
        }

        private int LoadKeywords(Pager pager)
        {
            // The manager returns one page of ranks in the pager's order.
            foreach (var rank in KeywordManager.GetKeywordRank(Conn, pager.Column, pager.Mode, pager.Page, Globals.PageLimit))
            {
                AddRow(pager.List, rank, rank.Keyword.Name, rank.Keyword.VideoTitle, rank.Keyword.Owner, rank.Rank, rank.Change);
            }
            // Returns the total over all pages, not this page's row count; LoadPager needs it to
            // count pages.
            return KeywordManager.GetKeywordCount(Conn);
        }

        private int LoadVideos(Pager pager)
        {
            foreach (var video in VideoManager.GetVideos(Conn, pager.Column, pager.Mode, pager.Page, Globals.PageLimit))
            {
                AddRow(pager.List, video, video.Title, video.Views, video.ChangeViews, video.Likes, video.ChangeLikes,
                    video.Dislikes, video.ChangeDislikes, video.Comments, video.ChangeComments);
            }
            return VideoManager.GetVideosCount(Conn);
        }

        private int LoadChannels(Pager pager)
        {
            foreach (var channel in ChannelManager.GetChannels(Conn, pager.Column, pager.Mode, pager.Page, Globals.PageLimit))
            {
                AddRow(pager.List, channel, channel.Title, channel.Views, channel.ChangeViews, channel.Subscriber,
                    channel.ChangeSubscriber, channel.TotalVideo, channel.Authority.ToString("0.00"));
            }
            return ChannelManager.GetChannelCount(Conn);
        }

        private int LoadSidebars(Pager pager)
        {
            foreach (var sidebar in SidebarDataManager.GetSidebars(Conn, pager.Column, pager.Mode, pager.Page, Globals.PageLimit))
            {
                AddRow(pager.List, sidebar, sidebar.VideoTitle, sidebar.SidebarVideoTitle, sidebar.Rank, sidebar.Change);
            }
            return SidebarDataManager.GetSidebarCount(Conn);
        }

        private int LoadLatest(Pager pager)
        {
            // 0 means all channels, and the count uses the same filter so the page count matches
            // the rows.
            int channelId = SelectedChannelId();
            AddVideoRows(pager.List, LatestVideoManager.GetLatestVideoFromDatabase(Conn, false, channelId, pager.Page, Globals.PageLimit));
            return LatestVideoManager.GetLatestVideoFromDatabaseCount(Conn, channelId);
        }

        private int LoadPopular(Pager pager)
        {
            int count;
            // The total comes back through the out parameter, for the same day window as the rows.
            AddVideoRows(pager.List, LatestVideoManager.GetLatstPopularVideos(Conn, (int)numPopularDays.Value, pager.Page,
                Globals.PageLimit, out count));
            return count;
        }

        private int LoadTags(Pager pager)
        {
            int tagCount;
            // The day count is taken from the numeric box, with the decimal cut to an int.
            foreach (var tag in VideoTagManager.GetLatestVideoTags(Conn, (int)numTagDays.Value, pager.Page, Globals.PageLimit, out tagCount))
            {
                // The tag's text comes HTML-encoded; it is kept so in the row for AddIgnoreTag.
                AddRow(pager.List, tag, HttpUtility.HtmlDecode(tag.Text), tag.Count);
            }
            return tagCount;
        }

        /// <summary>
        /// Latest and Popular share this, so both lists have the same cell order: title, channel,
        /// publish date, views, likes, dislikes, comments.
        /// </summary>
        private static void AddVideoRows(ListView list, List<LatestVideoManager.LatestVideo> videos)
        {
            foreach (var video in videos)
            {
                AddRow(list, video, video.Video.Title, video.Channel.Title, video.Video.PublishAt.ToShortDateString(),
                    video.Video.Views, video.Video.Likes, video.Video.Dislikes, video.Video.Comments);
            }
        }

        /// <summary>
        /// "All channels" is channel id 0; the picker keeps the chosen channel while it still exists.
        /// </summary>
        private void LoadChannelPicker()
        {
            // Read before Clear, since clearing the items also drops the selection.
            int selected = SelectedChannelId();
            cmbChannel.BeginUpdate();
            cmbChannel.Items.Clear();
            // The "All channels" item always comes first, at index 0.
            cmbChannel.Items.Add(new KeyValuePair<int, string>(0, "All channels"));
            foreach (var channel in ChannelManager.GetChannels(Conn, "title", "asc"))
            {
                cmbChannel.Items.Add(new KeyValuePair<int, string>(channel.ID, channel.Title));
            }
            // KeyValuePair is a struct, so when the id is gone FirstOrDefault yields a default
            // pair that matches no item. After Clear, that leaves nothing selected and the next
            // line falls back to index 0.
            cmbChannel.SelectedItem = cmbChannel.Items.Cast<KeyValuePair<int, string>>()
                .FirstOrDefault(x => x.Key == selected);
            if (cmbChannel.SelectedIndex < 0)
                cmbChannel.SelectedIndex = 0;
            cmbChannel.EndUpdate();
        }

        private int SelectedChannelId()
        {
            // Before the picker is first filled nothing is selected, which counts as all channels.
            if (cmbChannel.SelectedItem == null)
                return 0;
            return ((KeyValuePair<int, string>)cmbChannel.SelectedItem).Key;
        }

        private void LoadOverview()
        {
            string conn = Conn;
            // These totals come from the same count methods the pagers use.
            lblCounts.Text = string.Format("Keywords: {0}     Videos: {1}     Channels: {2}     Sidebars: {3}",
                KeywordManager.GetKeywordCount(conn), VideoManager.GetVideosCount(conn),
                ChannelManager.GetChannelCount(conn), SidebarDataManager.GetSidebarCount(conn));

            ChannelManager.Channel last = ChannelManager.GetLastChannel(conn);
            // The code takes a channel ID of 0 to mean that no channel is stored yet.
            if (last.ID == 0)
                lblLastChannel.Text = "Last added channel: none yet";
            else
                lblLastChannel.Text = string.Format("Last added channel: {0}     views {1:N0}, subscribers {2:N0}, " +
                    "videos {3:N0}, comments {4:N0}, authority {5:0.00}", last.Title, last.Views, last.Subscriber,
                    last.TotalVideo, last.TotalComments, last.Authority);

            lvActivity.BeginUpdate();
            lvActivity.Items.Clear();
            // Each activity row is tagged with its activity object. Video and channel rows join
            // per-measure change texts into one cell.
            foreach (var average in VideoManager.GetVideosActivity(conn))
            {
                AddRow(lvActivity, average, "Video", average.Video.Title, string.Join(", ",
                    Change("views", average.Video.ChangeViews, average.AverageViews, average.ViewsVariancePercentage),
                    Change("likes", average.Video.ChangeLikes, average.AverageLikes, average.LikesVariancePercentage),
                    Change("dislikes", average.Video.ChangeDislikes, average.AverageDislikes, average.DislikesVariancePercentage),
                    Change("comments", average.Video.ChangeComments, average.AverageComments, average.CommentsVariancePercentage)));
            }
            foreach (var average in ChannelManager.GetChannelsActivity(conn))
            {
                AddRow(lvActivity, average, "Channel", average.Channel.Title, string.Join(", ",
                    Change("views", average.Channel.ChangeViews, average.AverageViews, average.ViewVariancePercentage),
                    Change("subscribers", average.Channel.ChangeSubscriber, average.AverageSubscriber, average.SubscriberVariancePercentage),
                    Change("comments", average.Channel.ChangeComments, average.AverageComments, average.CommentsVariancePercentage)));
            }
            foreach (var activity in SidebarDataManager.GetSideActivity(conn))
            {
                string name = activity.Sidebar.VideoTitle + " beside " + activity.Sidebar.SidebarVideoTitle;
                // A sidebar pair adds one row per added video and one per removed video, both
                // under the same name.
                activity.Added.ForEach(x => AddRow(lvActivity, activity, "Sidebar", name, "added: " + x.VideoTitle));
                activity.Removed.ForEach(x => AddRow(lvActivity, activity, "Sidebar", name, "removed: " + x.VideoTitle));
            }
            lvActivity.EndUpdate();
        }

        /// <summary>
        /// Builds one measure's change text: ("views", 1500, 1200.4, 12.6) gives "views 1,500 a day
        /// (average 1,200, +13%)". The three-section format prints a sign on positive and negative
        /// percentages and a bare 0 for zero.
        /// </summary>
        private static string Change(string name, long change, double average, double variance)
        {
            return string.Format("{0} {1:N0} a day (average {2:N0}, {3:+0;-0;0}%)", name, change, average, variance);
        }

        private void lvList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // sender is the clicked ListView and e.Column its column index, which SortBy maps to a
            // sort name.
            SortBy((ListView)sender, e.Column);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            TurnPage(-1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            TurnPage(1);
        }

        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs only updates the page bar; the lists keep the rows they already
            // loaded.
            ShowPage();
        }

        /// <summary>
        /// SelectionChangeCommitted fires on a user's choice, not on LoadChannelPicker setting the
        /// selection in code.
        /// </summary>
        private void cmbChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A new filter starts the latest list on its first page.
            pagers[tabLatest].Page = 1;
            LoadPager(pagers[tabLatest]);
        }

        private void numPopularDays_ValueChanged(object sender, EventArgs e)
        {
            // A new day window starts the popular list on its first page.
            pagers[tabPopular].Page = 1;
            LoadPager(pagers[tabPopular]);
        }

        private void numTagDays_ValueChanged(object sender, EventArgs e)
        {
            pagers[tabTags].Page = 1;
            LoadPager(pagers[tabTags]);
        }

        #endregion

        #region Buttons

        private object SelectedRow(ListView list)
        {
            // With nothing selected the user is told so and callers get null and do nothing.
            if (list.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Please select a row in the list first.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // Only the first selected row is used.
            return list.SelectedItems[0].Tag;
        }

        private bool ConfirmDelete(ListView list)
        {
            // Names the row by its first cell. Callers check SelectedRow first, so
            // SelectedItems[0] exists.
            return MessageBox.Show(this, "Delete \"" + list.SelectedItems[0].Text + "\" and everything stored for it?",
                "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Asks where to save, then lets export write the file there.
        /// </summary>
        private void Export(string name, Action<string> export)
        {
            // Suggests "name.csv"; the export runs only when the user confirms with OK.
            dlgExport.FileName = name + ".csv";
            if (dlgExport.ShowDialog(this) == DialogResult.OK)
            {
                export(dlgExport.FileName);
            }
        }

        private DialogResult ShowAndDispose(Form dialog)
        {
            DialogResult result = dialog.ShowDialog(this);
            // Mono finalizes an undisposed dialog at exit and lays out its owner then, which fails.
            dialog.Dispose();
            // The result is returned so callers can branch on OK or Abort.
            return result;
        }

        /// <summary>
        /// The lists reload after the dialog closes, whatever the user chose.
        /// </summary>
        private void ShowAndReload(Form dialog)
        {
            ShowAndDispose(dialog);
            ReloadLists();
        }

        /// <summary>
        /// Hands a single refresh job to Tasker; this method does not reload the lists.
        /// </summary>
        private static void RunRefresh(Tasker.Runer runer)
        {
            Tasker.RunAll(new List<Tasker.Runer>() { runer });
        }

        private void btnAddKeyword_Click(object sender, EventArgs e)
        {
            // The dialog is stored in Globals before it is shown, and ShowAndReload disposes it
            // after it closes.
            Globals.AddKeyword = new AddKeyword();
            ShowAndReload(Globals.AddKeyword);
        }

        private void btnDeleteKeyword_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvKeywords);
            if (row != null && ConfirmDelete(lvKeywords))
            {
                // LoadKeywords tags each row with a KeyWordRank, so the cast holds. A full reload
                // refreshes the overview counts and pulls the page back if the last page emptied.
                KeywordManager.DeleteKeyword(Conn, ((KeywordManager.KeyWordRank)row).Keyword.ID);
                ReloadLists();
            }
        }

        private void btnKeywordChart_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvKeywords);
            if (row != null)
            {
                // The chart is opened for the keyword's ID taken from the tagged rank.
                Globals.KeywordChart = new KeywordChart(((KeywordManager.KeyWordRank)row).Keyword.ID);
                ShowAndReload(Globals.KeywordChart);
            }
        }

        private void btnExportKeywords_Click(object sender, EventArgs e)
        {
            Export("keywords", file => KeywordManager.ExportKeywords(Conn, file));
        }

        private void btnRefreshKeywords_Click(object sender, EventArgs e)
        {
            RunRefresh(Tasker.Runer.Keyword);
        }

        private void btnAddVideo_Click(object sender, EventArgs e)
        {
            Globals.AddVideo = new AddVideo();
            ShowAndReload(Globals.AddVideo);
        }

        private void btnDeleteVideo_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvVideos);
            if (row != null && ConfirmDelete(lvVideos))
            {
                // The video is deleted by the ID of the VideoManager.Video stored in the row's
                // Tag.
                VideoManager.DeleteVideo(Conn, ((VideoManager.Video)row).ID);
                ReloadLists();
            }
        }

        private void btnVideoTable_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvVideos);
            if (row != null)
            {
                // The table is opened for the ID of the selected video row.
                Globals.VideoTable = new VideoTable(((VideoManager.Video)row).ID);
                ShowAndReload(Globals.VideoTable);
            }
        }

        private void btnExportVideos_Click(object sender, EventArgs e)
        {
            Export("videos", file => VideoManager.ExportVideos(Conn, file));
        }

        private void btnRefreshVideos_Click(object sender, EventArgs e)
        {
            RunRefresh(Tasker.Runer.Video);
        }

        private void btnAddChannel_Click(object sender, EventArgs e)
        {
            Globals.AddChannel = new AddChannel();
            ShowAndReload(Globals.AddChannel);
        }

        private void btnDeleteChannel_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvChannels);
            if (row != null && ConfirmDelete(lvChannels))
            {
                // The channel is deleted by the ID of the ChannelManager.Channel stored in the
                // row's Tag.
                ChannelManager.DeleteChannel(Conn, ((ChannelManager.Channel)row).ID);
                ReloadLists();
            }
        }

        private void btnChannelTable_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvChannels);
            if (row != null)
            {
                // The table is opened for the ID of the selected channel row.
                Globals.ChannelTable = new ChannelTable(((ChannelManager.Channel)row).ID);
                ShowAndReload(Globals.ChannelTable);
            }
        }

        private void btnChannelChart_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvChannels);
            if (row != null)
            {
                // The chart is opened for the ID of the selected channel row.
                Globals.ChannelChart = new ChannelChart(((ChannelManager.Channel)row).ID);
                ShowAndReload(Globals.ChannelChart);
            }
        }

        private void btnRelatedChannels_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvChannels);
            if (row != null)
            {
                // This dialog gets the whole channel row rather than its ID.
                Globals.RelatedChannelLoading = new RelatedChannelLoading((ChannelManager.Channel)row);
                ShowAndReload(Globals.RelatedChannelLoading);
            }
        }

        private void btnExportChannels_Click(object sender, EventArgs e)
        {
            Export("channels", file => ChannelManager.ExportChannel(Conn, file));
        }

        private void btnRefreshChannels_Click(object sender, EventArgs e)
        {
            RunRefresh(Tasker.Runer.Channel);
        }

        private void btnAddSidebar_Click(object sender, EventArgs e)
        {
            Globals.AddSidebar = new AddSidebar();
            ShowAndReload(Globals.AddSidebar);
        }

        private void btnDeleteSidebar_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvSidebars);
            if (row != null && ConfirmDelete(lvSidebars))
            {
                // The sidebar is deleted by the ID of the SidebarDataManager.Sidebar stored in the
                // row's Tag.
                SidebarDataManager.DeleteSidebar(Conn, ((SidebarDataManager.Sidebar)row).ID);
                ReloadLists();
            }
        }

        private void btnExportSidebars_Click(object sender, EventArgs e)
        {
            Export("sidebars", file => SidebarDataManager.ExportSidebars(Conn, file));
        }

        private void btnRefreshSidebars_Click(object sender, EventArgs e)
        {
            RunRefresh(Tasker.Runer.Sidebar);
        }

        private void btnExportLatest_Click(object sender, EventArgs e)
        {
            Export("latestvideos", file => LatestVideoManager.ExportLatestVideos(Conn, file));
        }

        private void btnExportPopular_Click(object sender, EventArgs e)
        {
            // The export uses the same day window as the popular list shown.
            Export("popularvideos", file => LatestVideoManager.ExportLatestPopularVideos(Conn, file, (int)numPopularDays.Value));
        }

        private void btnIgnoreTag_Click(object sender, EventArgs e)
        {
            object row = SelectedRow(lvTags);
            if (row != null)
            {
                // Only the tags list is reloaded after the tag is added to the ignore list.
                VideoTagManager.AddIgnoreTag(Conn, ((VideoTagManager.Tag)row).Text);
                LoadPager(pagers[tabTags]);
            }
        }

        private void btnExportTags_Click(object sender, EventArgs e)
        {
            // The export uses the same day window as the tags list shown.
            Export("trendingtags", file => VideoTagManager.ExportTrendingTags(Conn, file, (int)numTagDays.Value));
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // Queues all four refresh jobs in the order keyword, video, channel, sidebar.
            Tasker.RunAll(new List<Tasker.Runer>() { Tasker.Runer.Keyword, Tasker.Runer.Video,
                Tasker.Runer.Channel, Tasker.Runer.Sidebar });
        }

        #endregion

        #region Menu

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            Globals.Start = new Start();
            // Nothing changes unless the Start dialog closes with OK.
            if (ShowAndDispose(Globals.Start) == DialogResult.OK)
            {
                // Without an account the program ends, as it does at the start.
                if (!ModifyAccount.EnsureAccount(this))
                {
                    Close();
                    return;
                }
                // The account settings are applied before the reload, so the title and timer
                // follow the newly opened data.
                ApplyAccount();
                ReloadLists();
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuAccount_Click(object sender, EventArgs e)
        {
            Globals.ModifyAccount = new ModifyAccount();
            ShowAndDispose(Globals.ModifyAccount);
            // Runs whatever the dialog returned, so the title and timer follow any account change;
            // the lists are not reloaded.
            ApplyAccount();
        }

        private void mnuSettings_Click(object sender, EventArgs e)
        {
            Globals.Settings = new Settings();
            // Abort from the settings dialog closes the main window.
            if (ShowAndDispose(Globals.Settings) == DialogResult.Abort)
            {
                Close();
                return;
            }
            ApplyAccount();
            ReloadLists();
        }

        private void mnuIgnoredTags_Click(object sender, EventArgs e)
        {
            Globals.IgnoreTags = new IgnoreTags();
            ShowAndReload(Globals.IgnoreTags);
        }

        private void mnuCheckUpdates_Click(object sender, EventArgs e)
        {
            // The updater is given the program's path from Globals.GetAppPath.
            new Updater(Globals.GetAppPath()).CheckUpdate();
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            Globals.About = new About();
            ShowAndDispose(Globals.About);
        }

        #endregion
    }
}
