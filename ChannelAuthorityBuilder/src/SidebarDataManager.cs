/*
 * Keeps a database record of which videos appear in a YouTube watch page's related-videos list,
 * and where a tracked video ranks in it. InsertSidebar or IsSidebarExist set up a sidebar row that
 * pairs a tracked video id with the id of the page to scan. InsertSidebarAndGetRankFromYoutube
 * scrapes that page, upserts each listed video into sidebarvideos and reports the tracked video's
 * position, which InsertSidebarRank can store as one row per sidebar per day. GetSidebars joins
 * sidebars with their rank history to compute rank and change for paging, sorting and CSV export.
 * GetSideActivity uses the dateadded and datelastchecked stamps to report videos that recently
 * appeared or dropped out.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace ChannelAuthorityBuilder
{
    public class SidebarDataManager
    {
        /// <summary>
        /// One row of the sidebar table. VideoURL and SidebarVideoURL hold bare video ids: one is
        /// compared with scraped ids and the other is appended after watch?v=. Rank, Change and
        /// LastChecked are not columns; GetSidebars fills them from sidebarrank.
        /// </summary>
        public struct Sidebar
        {
            public int ID;
            public string VideoTitle;
            public string VideoURL;
            public string SidebarVideoTitle;
            public string SidebarVideoURL;
            /// <summary>
            /// 1-based position of the tracked video in the related list, taken by GetSidebars from
            /// the newest sidebarrank row.
            /// </summary>
            public int Rank;
            /// <summary>
            /// Newest stored rank minus the one before it, so 4 after 7 gives -3. It stays 0 when
            /// fewer than two rank rows exist.
            /// </summary>
            public int Change;
            /// <summary>
            /// Date of the newest rank row. It is set only when at least two rank rows exist and
            /// otherwise stays default(DateTime).
            /// </summary>
            public DateTime LastChecked;
        }

        /// <summary>
        /// One row of sidebarvideos, a video seen in a sidebar's related list, with SidebarID
        /// pointing at Sidebar.ID. DateAdded is stamped at the first sighting and LastChecked at
        /// every later one, and GetSideActivity reads both.
        /// </summary>
        public struct SideVideo
        {
            public int Id;
            public int SidebarID;
            public DateTime DateAdded;
            public DateTime LastChecked;
            public string VideoID;
            public string VideoTitle;
        }

        /// <summary>
        /// Result of GetSideActivity for one sidebar: at most five recently added videos and five
        /// stale ones.
        /// </summary>
        public struct Activity
        {
            public Sidebar Sidebar;
            public List<SideVideo> Added;
            public List<SideVideo> Removed;
        }

        /// <summary>
        /// One sidebarrank row. SidebarVideoId holds sidebbar_videoid, which InsertSidebarRank
        /// fills with Sidebar.ID, so it links to a sidebar and not to a SideVideo.
        /// </summary>
        public struct Rank
        {
            public int Id;
            public int SidebarVideoId;
            public DateTime Date;
            public int CurrentRank;
        }

        /// <summary>
        /// Downloads the watch page of sidebar.SidebarVideoURL, walks its related-list items in
        /// page order, upserts each video into sidebarvideos under sidebar.ID and returns them.
        /// rank receives the 1-based position of sidebar.VideoURL among the items, or 0 if it is
        /// absent. sidebar.ID must already be set, as by InsertSidebar, since it keys every row
        /// written.
        /// </summary>
        public static List<SideVideo> InsertSidebarAndGetRankFromYoutube(string connectionstring, Sidebar sidebar, out int rank)
        {
            // Counts every related item, including ones skipped below, so rank matches the
            // position on the page.
            int index = 0;
            rank = 0;
            List<SideVideo> sidevideos = new List<SideVideo>();
            var _request = (HttpWebRequest)WebRequest.Create(string.Format(Globals.YT_SITE_URL + "watch?v={0}", sidebar.SidebarVideoURL));
            var _httpWebResponse = (HttpWebResponse)_request.GetResponse();
            HtmlDocument htmlDocument = new HtmlDocument();
            // The whole stream is parsed into the document before the response is closed.
            htmlDocument.Load(_httpWebResponse.GetResponseStream(), Encoding.UTF8);
            _httpWebResponse.Close();
            // Takes only li elements whose class attribute contains related-list-item; the
            // substring match also accepts longer class strings that include it.
            foreach (HtmlNode node in htmlDocument.DocumentNode.Descendants("li").Where(d => d.Attributes.Contains("class") && d.Attributes["class"].Value.Contains("related-list-item")))
            {
                // The first link's href is split on v=. For /watch?v=abc the pieces are /watch?
                // and abc, so element 1 is the id, and an href without v= yields null.
                string vid = node.Descendants("a").FirstOrDefault().Attributes["href"].Value.Split(new string[] { "v=" }, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1);
                // The title comes from the first span under that same link whose class contains
                // title.
                string title = node.Descendants("a").FirstOrDefault().Descendants("span").Where(d => d.Attributes.Contains("class") && d.Attributes["class"].Value.Contains("title")).FirstOrDefault().InnerText.Trim();
                index++;
                // A link without a video id, such as a playlist, keeps its place but is not stored.
                if (vid == null)
                    continue;
                SideVideo side = new SideVideo();
                side.SidebarID = sidebar.ID;
                side.DateAdded = DateTime.Now;
                side.LastChecked = DateTime.Now;
                side.VideoID = vid;
                side.VideoTitle = title;
                sidevideos.Add(side);
                // Looks for an existing row for this sidebar and video to choose between insert
                // and refresh.
                string query = "SELECT TOP 1 ID FROM sidebarvideos WHERE sidebarID = @sidebarid AND videoid = @videoid";
                var scalar = DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>()
                {
                    {"sidebarid",side.SidebarID },
                    {"videoid",side.VideoID }
                });
                int id = 0;
                if (scalar != DBNull.Value || scalar != null)
                {
                    id = Convert.ToInt32(scalar);
                }
                if (id == 0)
                {
                    // A new video gets dateadded and datelastchecked both set to now, so
                    // GetSideActivity can count it as added.
                    query = "INSERT INTO sidebarvideos(sidebarID,`dateadded`,datelastchecked,videoid,videotitle)VALUES(@sidebarid,NOW(),NOW(),@videoid,@videotitle);";
                    DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
                    {
                        {"sidebarid",sidebar.ID },
                        {"videoid",side.VideoID },
                        {"videotitle",side.VideoTitle }
                    });
                }
                else
                {
                    // A video seen again moves only datelastchecked forward, keeping dateadded at
                    // the first sighting. A video that stops appearing keeps an old stamp and
                    // later shows as removed.
                    query = "UPDATE sidebarvideos SET `datelastchecked` = Now() WHERE sidebarID = @sidebarid AND videoid = @videoid";
                    DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
                    {
                        {"sidebarid",side.SidebarID },
                        {"videoid",side.VideoID }
                    });
                }
                // Later matches overwrite earlier ones, so a video listed twice reports its last
                // position.
                if (sidebar.VideoURL.Trim() == side.VideoID.Trim())
                {
                    rank = index;
                }
            }
            return sidevideos;
        }

        /// <summary>
        /// True when a sidebar row with this video id and page id pair exists. Unlike
        /// InsertSidebar, the title is not part of the match.
        /// </summary>
        public static bool IsSidebarExist(string connectionstring, Sidebar sidebar)
        {
            string query = "SELECT TOP 1 ID FROM sidebar WHERE videourl = @videourl AND sidebar_video_url = @sidebarvideourl ORDER BY ID DESC";
            var scalar = DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>()
            {
                {"videourl",sidebar.VideoURL },
                {"sidebarvideourl",sidebar.SidebarVideoURL }
            });
            int id = 0;
            if (scalar != DBNull.Value || scalar != null)
            {
                id = Convert.ToInt32(scalar);
            }
            return id > 0;
        }

        /// <summary>
        /// Returns the sidebar with ID taken from an existing row that matches title, video id and
        /// page id. Otherwise it inserts a row and reads the ID back; if the insert changes no row,
        /// ID keeps the caller's value.
        /// </summary>
        public static Sidebar InsertSidebar(string connectionstring, Sidebar sidebar)
        {
            string query = "SELECT TOP 1 ID FROM sidebar WHERE videotitle = @videotitle AND videourl = @videourl AND sidebar_video_url = @sidebarvideourl ORDER BY ID DESC";
            // Convert.ToInt32 turns a null result into 0, which falls through to the insert.
            int id = Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>()
            {
                {"videotitle",sidebar.VideoTitle },
                {"videourl",sidebar.VideoURL },
                {"sidebarvideourl",sidebar.SidebarVideoURL }
            }));
            if (id > 0)
            {
                sidebar.ID = id;
                return sidebar;
            }
            query = "INSERT INTO sidebar(videotitle,videourl,sidebar_video_url,sidebar_title) VALUES(@videotitle,@videourl,@sidebarvideourl,@sidetitle);";
            var rows = DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
            {
                {"videotitle",sidebar.VideoTitle },
                {"videourl",sidebar.VideoURL },
                {"sidebarvideourl",sidebar.SidebarVideoURL },
                {"sidetitle",sidebar.SidebarVideoTitle }
            });
            if (rows > 0)
            {
                // The new ID is looked up again by the same three values, because the insert call
                // returns only a row count.
                query = "SELECT ID FROM sidebar WHERE videotitle= @videotitle AND videourl = @videourl AND sidebar_video_url = @sidebarvideourl";
                var scalar = DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>()
                {
                    {"videotitle",sidebar.VideoTitle },
                    {"videourl",sidebar.VideoURL },
                    {"sidebarvideourl",sidebar.SidebarVideoURL }
                });
                if (scalar != null && scalar != DBNull.Value)
                {
                    sidebar.ID = Convert.ToInt32(scalar);
                }
            }
            return sidebar;
        }

        /// <summary>
        /// Keeps one sidebarrank row per sidebar per calendar day: the first call of a day inserts,
        /// and later calls overwrite that day's rank and time. Returns whether a row was written.
        /// </summary>
        public static bool InsertSidebarRank(string connectionstring, Sidebar sidebar)
        {
            // Int([datetime]) drops the time of day, so a row stored at any hour today matches
            // Date().
            string query = "SELECT COUNT(ID) FROM sidebarrank WHERE sidebbar_videoid =@sidebarvideoId AND Int([datetime]) = Date()";
            int rows = Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>()
            {
                {"sidebarvideoId",sidebar.ID }
            }));
            if (rows == 0)
            {
                query = "INSERT INTO sidebarrank(sidebbar_videoid,`datetime`,rank)VALUES(@sidebarvideoid,NOW(),@rank);";
                rows = DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
                {
                    {"sidebarvideoid",sidebar.ID },
                    {"rank",sidebar.Rank }
                });
            }
            else
            {
                query = "UPDATE sidebarrank SET rank = @rank, `datetime` = @datenow WHERE sidebbar_videoid = @sidebarid AND Int([datetime]) = Date()";
                rows = DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
                {
                    {"rank",sidebar.Rank },
                    {"datenow",DateTime.Now },
                    {"sidebarid",sidebar.ID }
                });
            }
            return rows > 0;
        }

        /// <summary>
        /// Loads every sidebar, keeps one page of them, attaches rank and change from sidebarrank,
        /// then sorts that page by column and mode. Sidebars on the page with no rank rows are
        /// dropped, so a page can hold fewer than limit entries.
        /// </summary>
        public static List<Sidebar> GetSidebars(string connectionstring, string column, string mode, int page, int limit)
        {
            List<Sidebar> sidebarvideos = new List<Sidebar>();
            string query = "SELECT * FROM sidebar";            
            using (OleDbConnection connection = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = query;
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Sidebar side = new Sidebar();
                        side.ID = Convert.ToInt32(reader["ID"]);
                        side.VideoTitle = reader["videotitle"].ToString();
                        side.VideoURL = reader["videourl"].ToString();
                        side.SidebarVideoTitle = reader["sidebar_title"].ToString();
                        side.SidebarVideoURL = reader["sidebar_video_url"].ToString();
                        sidebarvideos.Add(side);
                    }
                }
            }
            // Returns before an IN list would be built from no ids.
            if (sidebarvideos.Count == 0)
            {
                return sidebarvideos;
            }
            // Pages are 1-based: page 3 with limit 10 skips 20 and keeps rows 21 to 30. Page 1
            // with limit int.MaxValue gives a skip of 0 without overflow.
            int skip = (page * limit) - limit;
            sidebarvideos = sidebarvideos.Skip(skip).Take(limit).ToList();
            // Fetches the full rank history for just the sidebars on this page.
            query = "SELECT * FROM sidebarrank WHERE sidebbar_videoid IN (" + string.Join(",", sidebarvideos.Select(x => x.ID.ToString()).ToArray()) + ");";
            List<Rank> ranks = new List<Rank>();
            using (OleDbConnection connection = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = query;
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Rank rank = new Rank();
                        rank.Id = Convert.ToInt32(reader["ID"]);
                        rank.SidebarVideoId = Convert.ToInt32(reader["sidebbar_videoid"]);
                        rank.Date = Convert.ToDateTime(reader["datetime"]);
                        rank.CurrentRank = Convert.ToInt32(reader["rank"]);
                        ranks.Add(rank);
                    }
                }
            }
            List<Sidebar> data = new List<Sidebar>();
            foreach (var sb in sidebarvideos)
            {
                // This sidebar's ranks: the newest by date gives Rank and the next newest gives
                // Change.
                var rank = ranks.Where(x => x.SidebarVideoId == sb.ID);
                if (rank.Any())
                {
                    // Find returns a copy of the struct, so the fields set below change only the
                    // entry added to data.
                    Sidebar side = sidebarvideos.Find(x => x.ID == rank.FirstOrDefault().SidebarVideoId);
                    List<Rank> ranking = rank.OrderByDescending(x => x.Date).ToList();
                    side.Rank = ranking.FirstOrDefault().CurrentRank;
                    if (ranking.Count() > 1)
                    {
                        // Newest 2 with previous 5 gives -3, so a negative change means a move
                        // toward the top of the list.
                        side.Change = ranking[0].CurrentRank - ranking[1].CurrentRank;
                        side.LastChecked = ranking.FirstOrDefault().Date;
                    }
                    data.Add(side);
                }
            }
            // Sorting covers only this page. An unknown column keeps page order, and any mode
            // other than asc sorts descending.
            if (column == "id")
            {
                if (mode == "asc")
                {
                    return data.OrderBy(x => x.ID).ToList();
                }
                else
                {
                    return data.OrderByDescending(x => x.ID).ToList();
                }
            }
            else if (column == "video")
            {
                if (mode == "asc")
                {
                    return data.OrderBy(x => x.VideoTitle).ToList();
                }
                else
                {
                    return data.OrderByDescending(x => x.VideoTitle).ToList();
                }
            }
            else if (column == "sidebarvideo")
            {
                if (mode == "asc")
                {
                    return data.OrderBy(x => x.SidebarVideoTitle).ToList();
                }
                else
                {
                    return data.OrderByDescending(x => x.SidebarVideoTitle).ToList();
                }
            }
            else if (column == "rank")
            {
                if (mode == "asc")
                {
                    return data.OrderBy(x => x.Rank).ToList();
                }
                else
                {
                    return data.OrderByDescending(x => x.Rank).ToList();
                }
            }
            else if (column == "change")
            {
                if (mode == "asc")
                {
                    return data.OrderBy(x => x.Change).ToList();
                }
                else
                {
                    return data.OrderByDescending(x => x.Change).ToList();
                }
            }
            return data;
        }

        /// <summary>
        /// Counts all sidebar rows, including ones GetSidebars drops for having no rank.
        /// </summary>
        public static int GetSidebarCount(string connectionstring)
        {
            string query = "SELECT COUNT(ID) FROM sidebar";
            return Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, query));
        }

        /// <summary>
        /// Removes a sidebar's rank rows and related-video rows first, then the sidebar row itself.
        /// </summary>
        public static void DeleteSidebar(string connectionstring, int sidebarId)
        {
            string query = "DELETE FROM sidebarrank  where sidebbar_videoid = @sidebarId";
            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
            {
                {"sidebarId",sidebarId }
            });
            query = "DELETE  FROM sidebarvideos WHERE sidebarID = @sidebarId";
            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
            {
                {"sidebarId",sidebarId }
            });
            query = "DELETE FROM sidebar where id = @sidebarId";
            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
            {
                {"sidebarId",sidebarId }
            });
        }

        /// <summary>
        /// Loads sidebar rows by ID without rank data. An empty list returns at once, because IN ()
        /// is not valid SQL.
        /// </summary>
        public static List<Sidebar> GetSidebars(string connectionstring, List<int> sidebarIds)
        {
            if (sidebarIds.Count() == 0)
            {
                return new List<Sidebar>();
            }
            string ids = string.Join(",", sidebarIds.ConvertAll(i => i.ToString()).ToArray());
            string query = "SELECT * FROM sidebar where ID IN (" + ids + ")";
            List<Sidebar> sidebars = new List<Sidebar>();
            using (OleDbConnection connection = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = query;
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Sidebar side = new Sidebar();
                        side.ID = Convert.ToInt32(reader["ID"]);
                        side.VideoTitle = reader["videotitle"].ToString();
                        side.VideoURL = reader["videourl"].ToString();
                        side.SidebarVideoTitle = reader["sidebar_title"].ToString();
                        side.SidebarVideoURL = reader["sidebar_video_url"].ToString();
                        sidebars.Add(side);
                    }
                }
            }
            return sidebars;
        }

        /// <summary>
        /// Builds recent changes per sidebar from the sidebarvideos stamps. Added holds up to five
        /// videos first seen today and Removed up to five not seen for over a day, newest first.
        /// Sidebars with neither are left out.
        /// </summary>
        public static List<Activity> GetSideActivity(string connectionstring)
        {
            List<SideVideo> sidevideos = new List<SideVideo>();
            using (OleDbConnection connection = DBManager.GetConnection(connectionstring))
            {
                using (OleDbCommand command = connection.CreateCommand())
                {
                    // The subquery skips video rows whose sidebar no longer exists.
                    command.CommandText = "SELECT * FROM sidebarvideos where sidebarID IN (SELECT ID FROM sidebar)";
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            SideVideo video = new SideVideo();
                            video.Id = Convert.ToInt32(reader["ID"]);
                            video.SidebarID = Convert.ToInt32(reader["sidebarID"]);
                            video.DateAdded = Convert.ToDateTime(reader["dateadded"]);
                            video.LastChecked = Convert.ToDateTime(reader["datelastchecked"]);
                            video.VideoID = reader["videoid"].ToString();
                            video.VideoTitle = reader["videotitle"].ToString();
                            sidevideos.Add(video);
                        }
                    }
                }
            }
            List<Sidebar> sidebars = GetSidebars(connectionstring, sidevideos.Select(x => x.SidebarID).Distinct().ToList());
            List<Activity> activities = new List<Activity>();
            foreach (var sidebar in sidebars)
            {
                var sgroup = sidevideos.Where(x => x.SidebarID == sidebar.ID);
                if (sgroup.Any())
                {
                    Activity side = new Activity();
                    DateTime lastday = DateTime.Now.AddDays(-1);                    
                    // DateAdded.Date is midnight. With lastday at yesterday 15:00, only videos
                    // added today pass, while a video added yesterday at 18:00 becomes yesterday
                    // 00:00 and fails.
                    side.Added = sgroup.Where(x => x.DateAdded.Date > lastday).OrderByDescending(y => y.DateAdded).Take(5).ToList();
                    // A video stays in Removed until a scrape refreshes its datelastchecked.
                    side.Removed = sgroup.Where(x => x.LastChecked < lastday).ToList().OrderByDescending(y => y.LastChecked).Take(5).ToList();
                    side.Sidebar = sidebars.Where(x => x.ID == sgroup.FirstOrDefault().SidebarID).FirstOrDefault();
                    if (side.Added.Count != 0 || side.Removed.Count != 0)
                    {
                        activities.Add(side);
                    }
                }
            }
            return activities;
        }

        /// <summary>
        /// Writes every ranked sidebar to a CSV file, newest ID first, by asking GetSidebars for
        /// page 1 with no practical limit. Sidebars without rank rows are not exported.
        /// </summary>
        public static void ExportSidebars(string connectionstring, string filepath)
        {
            List<Sidebar> sidebars = GetSidebars(connectionstring, "id", "desc", 1, int.MaxValue);
            using (StreamWriter writer = new StreamWriter(filepath))
            {
                CsvHelper.CsvWriter csv = new CsvHelper.CsvWriter(writer);
                // The header row itself is written field by field just below.
                csv.Configuration.HasHeaderRecord = true;
                csv.WriteField("Video Title");
                csv.WriteField("Video URL");
                csv.WriteField("Sidebar Video Title");
                csv.WriteField("Sidebar Video URL");
                csv.WriteField("Rank");
                csv.WriteField("Change");
                csv.NextRecord();
                foreach (var sidebar in sidebars)
                {
                    csv.WriteField(sidebar.VideoTitle);
                    csv.WriteField(sidebar.VideoURL);
                    csv.WriteField(sidebar.SidebarVideoTitle);
                    // SidebarVideoURL holds only the video id, so the full watch link is built
                    // here.
                    csv.WriteField("http://www.youtube.com/watch?v=" + sidebar.SidebarVideoURL);
                    csv.WriteField(sidebar.Rank);
                    csv.WriteField(sidebar.Change);
                    csv.NextRecord();
                }
                csv.Dispose();
                writer.Close();
                writer.Dispose();
            }
        }
    }
}
