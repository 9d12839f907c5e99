/*
 * Tracks videos and their daily statistics in an OleDb database whose queries use Access SQL
 * functions (Int, Date, Now), and fetches fresh figures from the YouTube Data API. Videos are
 * stored once per URL through AddVideo. Each call to AddVideoStats leaves one vidstats row per
 * video per calendar day. The newest dated snapshots are combined to produce totals, day-over-day
 * changes, sorted pages, activity outliers and CSV exports. Each method opens its own connection,
 * directly or through DBManager, so there is no shared state between calls.
 */
using CsvHelper;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data.OleDb;

namespace ChannelAuthorityBuilder
{
    public class VideoManager
    {
        /// <summary>
        /// Adds a video unless its trimmed URL is already stored. If it is, only the ID is copied
        /// onto the passed struct and the stored title and date are left as they are. Because Video
        /// is a struct, callers must use the returned copy to see the assigned ID.
        /// </summary>
        public static Video AddVideo(string connectionstring, Video video)
        {
            // IsVideoExist returns 0 for "not found", so this test treats any positive ID as an
            // existing row.
            int exist = IsVideoExist(connectionstring, video);

            if (exist > 0)
            {
                video.ID = exist;
                return video;
            }

            string qry = @"INSERT INTO video(title,url,publishAt) VALUES(@title,@url,@date)";

            // PublishAt is written as text in invariant culture with a 12-hour clock (hh) plus an
            // AM/PM marker (tt). The database has to parse that string back into a date.
            int result = DBManager.ExecuteNonQuery(connectionstring, qry, new Dictionary<string, object>()
            {
                {"title",video.Title.Trim()},
                {"url",video.URL.Trim()},
                {"date",video.PublishAt.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)}
            });

            // The insert does not return the new key, so the row is read back by title and URL,
            // taking the highest ID. If the insert affects no rows or the lookup returns nothing,
            // video.ID keeps whatever value the caller passed in.
            if (result > 0)
            {
                qry = "SELECT top 1 id from video where title = @title and url  =@url ORDER BY id DESC";

                object id = DBManager.ExecuteScalar(connectionstring, qry, new Dictionary<string, object>()
                {
                    {"title",video.Title.Trim()},
                    {"url",video.URL.Trim()}
                });

                if (id != null && id != DBNull.Value)
                {
                    video.ID = Convert.ToInt32(id);
                }

            }

            return video;
        }

        /// <summary>
        /// Looks a video up by its trimmed URL and returns its ID, or 0 when no row matches or the
        /// column is DBNull. If several rows share the URL, the scalar query yields only the first
        /// one the database returns.
        /// </summary>
        public static int IsVideoExist(string connectionstring, Video video)
        {
            string qry = @"SELECT ID FROM video WHERE url = @url";

            object exist = DBManager.ExecuteScalar(connectionstring, qry, new Dictionary<string, object>()
            {
                {"url",video.URL.Trim()},
            });

            if (exist == null || exist == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt32(exist);
        }

        /// <summary>
        /// Upserts today's statistics row for a video. Int([datetime]) drops the time portion so it
        /// can be compared with Date(). A video checked several times on the same day therefore
        /// keeps one vidstats row, whose counts and timestamp are overwritten by the latest call.
        /// Returns true when the insert or update affected at least one row.
        /// </summary>
        public static bool AddVideoStats(string connectionstring, Video video, VideoData stats)
        {
            string qry = @"SELECT COUNT(ID) FROM vidstats WHERE videoid =@videoId AND Int([datetime]) = Date()";

            // The COUNT result decides between inserting a first row for today and updating the
            // existing one.
            if (Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, qry, new Dictionary<string, object>()
               {
                {"videoId",video.ID}
            })) == 0)
            {
                qry = @"INSERT INTO vidstats(videoid,`datetime`,views,likes,dislikes,comments) VALUES(@videoId,Now(),@views,@likes,@dislikes,@comments)";

                // The dictionary entries are listed in the same order as the placeholders appear
                // in the INSERT statement.
                return DBManager.ExecuteNonQuery(connectionstring, qry, new Dictionary<string, object>()
                {
                    {"videoId",video.ID},
                    {"views",stats.Views},
                    {"likes",stats.Likes},
                    {"dislikes",stats.DisLikes},
                    {"comments",stats.CommentCount},
                }) > 0;
            }
            else
            {
                qry = @"UPDATE vidstats SET views = @views, likes = @likes, dislikes = @dislikes,comments =@comments, `datetime` = Now() WHERE videoid = @videoid AND Int([datetime]) = Date()";

                // Here videoid comes last in the dictionary because its placeholder comes last in
                // the UPDATE statement. Keep the two orders aligned if either is edited.
                return DBManager.ExecuteNonQuery(connectionstring, qry, new Dictionary<string, object>()
                {
                    {"views",stats.Views},
                    {"likes",stats.Likes},
                    {"dislikes",stats.DisLikes},
                    {"comments",stats.CommentCount},
                    {"videoid",video.ID}
                }) > 0;

            }
        }

        /// <summary>
        /// Reads a single video row by ID. When no row matches, the returned struct is the default
        /// Video, with ID 0, a null Title and a DateTime.MinValue PublishAt. Statistic fields are
        /// never filled here.
        /// </summary>
        public static Video GetVideo(string connectionstring, int Id)
        {
            string qry = @"SELECT  * FROM video WHERE ID = @chid";
            Video video = new Video();

            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand com = conn.CreateCommand();
                com.CommandText = qry;
                // OleDb binds parameters by position rather than by name, so the single
                // placeholder takes this value whatever it is called.
                com.Parameters.AddWithValue("chid", Id);

                OleDbDataReader reader = com.ExecuteReader();

                while (reader.Read())
                {
                    video.ID = Convert.ToInt32(reader["ID"]);
                    video.Title = reader["title"].ToString();
                    video.URL = reader["url"].ToString();
                    video.PublishAt = Convert.ToDateTime(reader["publishAt"]);

                }
            }

            return video;
        }

        /// <summary>
        /// Builds one page of videos with their latest totals and day-over-day changes. It loads
        /// every video, then every vidstats row for those videos, and merges them in memory. It
        /// sorts by the requested column and finally skips and takes the page. Sorting and paging
        /// happen after the full load, so cost grows with the whole table rather than with the page
        /// size.
        /// </summary>
        public static List<Video> GetVideos(string connectionstring, string column, string mode, int page, int limit)
        {
            List<Video> vids = new List<Video>();

            string qry = @"SELECT * FROM video";

            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand com = conn.CreateCommand();
                com.CommandText = qry;

                using (OleDbDataReader reader = com.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Video video = new Video();
                        video.ID = Convert.ToInt32(reader["ID"]);
                        video.Title = reader["title"].ToString();
                        video.URL = reader["url"].ToString();
                        video.PublishAt = Convert.ToDateTime(reader["publishAt"]);

                        vids.Add(video);
                    }
                }
            }

            // Pages are 1-based. With limit 10, page 1 skips 0 and page 3 skips 20. For
            // ExportVideos (page 1, limit int.MaxValue) this gives int.MaxValue minus
            // int.MaxValue, which is 0.
            int skip = (page * limit) - limit;

            // Returning here avoids building an IN () clause with no IDs.
            if (vids.Count == 0)
            {
                return vids;
            }

            // The IN list is made from the integer IDs just read, so it contains only digits and
            // commas.
            qry = "SELECT * FROM vidstats WHERE videoid IN (" + string.Join(",", vids.Select(x => x.ID.ToString()).ToArray()) + ")";

            List<Rank> analytics = new List<Rank>();

            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand com = conn.CreateCommand();
                com.CommandText = qry;

                using (OleDbDataReader reader = com.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Rank analytic = new Rank();
                        analytic.Id = Convert.ToInt32(reader["ID"]);
                        analytic.VideoID = Convert.ToInt32(reader["videoid"]);
                        analytic.Date = Convert.ToDateTime(reader["datetime"]);
                        // long.TryParse sets the field to 0 when a value is DBNull or not numeric,
                        // so missing counts read as zero.
                        long.TryParse(reader["views"].ToString(), out analytic.Views);
                        long.TryParse(reader["likes"].ToString(), out analytic.Likes);
                        long.TryParse(reader["dislikes"].ToString(), out analytic.Dislikes);
                        long.TryParse(reader["comments"].ToString(), out analytic.Comments);

                        analytics.Add(analytic);
                    }
                }
            }

            List<Video> videos = new List<Video>();

            foreach (Video vid in vids)
            {
                IEnumerable<Rank> stats = analytics.Where(x => x.VideoID == vid.ID);

                // Video is a struct, so FindLast returns a copy of the list entry. The totals are
                // set on that copy and added to the new list, and vids itself is left unchanged.
                Video video = vids.FindLast(x => x.ID == vid.ID);

                if (stats.Any())
                {
                    // Snapshots are ordered newest first. The first one supplies the totals and
                    // the second one, when present, is the baseline for the changes.
                    IOrderedEnumerable<Rank> available = stats.OrderByDescending(x => x.Date);

                    Rank today = available.FirstOrDefault();

                    video.Views = today.Views;
                    video.Likes = today.Likes;
                    video.Dislikes = today.Dislikes;
                    video.Comments = today.Comments;

                    // With only one snapshot the Change fields and LastChecked keep their defaults
                    // (0 and DateTime.MinValue). For sorting, such videos therefore count as
                    // having no change.
                    if (stats.Count() > 1)
                    {
                        Rank yesterday = available.ElementAtOrDefault(1);

                        // Example: newest views 1500 and previous views 1200 give ChangeViews 300.
                        // A drop between snapshots gives a negative value.
                        video.ChangeViews = today.Views - yesterday.Views;
                        video.ChangeLikes = today.Likes - yesterday.Likes;
                        video.ChangeDislikes = today.Dislikes - yesterday.Dislikes;
                        video.ChangeComments = today.Comments - yesterday.Comments;
                        video.LastChecked = today.Date;

                    }

                }

                videos.Add(video);
            }

            // Column names are matched exactly and case-sensitively. Any mode other than "asc"
            // sorts descending. An unrecognised column leaves the videos in the order the database
            // returned them.
            if (column == "id")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.ID).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.ID).ToList();
                }
            }
            else if (column == "title")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.Title).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.Title).ToList();
                }
            }
            else if (column == "totalview")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.Views).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.Views).ToList();
                }
            }
            else if (column == "todayview")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.ChangeViews).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.ChangeViews).ToList();
                }
            }
            else if (column == "totallike")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.Likes).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.Likes).ToList();
                }
            }
            else if (column == "todaylike")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.ChangeLikes).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.ChangeLikes).ToList();
                }
            }
            else if (column == "totaldislike")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.Dislikes).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.Dislikes).ToList();
                }
            }
            else if (column == "todaydislike")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.ChangeDislikes).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.ChangeDislikes).ToList();
                }
            }
            else if (column == "totalcomment")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.Comments).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.Comments).ToList();
                }
            }
            else if (column == "todaycomment")
            {
                if (mode == "asc")
                {
                    videos = videos.OrderBy(x => x.ChangeComments).ToList();
                }
                else
                {
                    videos = videos.OrderByDescending(x => x.ChangeComments).ToList();
                }
            }

            // Skip past the end of the list yields an empty page rather than an error.
            videos = videos.Skip(skip).Take(limit).ToList();

            return videos;
        }

        /// <summary>
        /// Stats rows are deleted before the video row, so no vidstats rows are left pointing at a
        /// removed video. The two deletes run as separate statements.
        /// </summary>
        public static void DeleteVideo(string connectionstring, int videoId)
        {
            string delqry = @"DELETE FROM vidstats WHERE videoid =@videoId";
            DBManager.ExecuteNonQuery(connectionstring, delqry, new Dictionary<string, object>()
            {
                {"videoId",videoId},
            });

            delqry = @"DELETE FROM video WHERE ID = @videoId";
            DBManager.ExecuteNonQuery(connectionstring, delqry, new Dictionary<string, object>()
            {
                {"videoId",videoId},
            });
        }

        /// <summary>
        /// Finds videos whose most recent daily change falls outside a ±10% band around their
        /// average change. Only the 15 newest snapshots per video are considered, and at least 3
        /// are required. Each flagged video is returned as an Average carrying the video, its
        /// averages and the percentage gaps. Videos without enough history are silently left out.
        /// </summary>
        public static List<Average> GetVideosActivity(string connectionstring)
        {
            List<Average> videos = new List<Average>();

            List<Video> vids = new List<Video>();

            string qry = @"SELECT * FROM video";

            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand com = conn.CreateCommand();
                com.CommandText = qry;

                using (OleDbDataReader reader = com.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Video video = new Video();
                        video.ID = Convert.ToInt32(reader["ID"]);
                        video.Title = reader["title"].ToString();
                        video.URL = reader["url"].ToString();
                        video.PublishAt = Convert.ToDateTime(reader["publishAt"]);

                        vids.Add(video);
                    }
                }
            }

            // With no videos, an empty list is returned before any IN () query is built.
            if (vids.Count() == 0)
            {
                return new List<Average>();
            }

            qry = "SELECT * FROM vidstats WHERE videoid IN (" + string.Join(",", vids.Select(x => x.ID.ToString()).ToArray()) + ")";

            List<Rank> analytics = new List<Rank>();

            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand com = conn.CreateCommand();
                com.CommandText = qry;

                using (OleDbDataReader reader = com.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Rank analytic = new Rank();
                        analytic.Id = Convert.ToInt32(reader["ID"]);
                        analytic.VideoID = Convert.ToInt32(reader["videoid"]);
                        analytic.Date = Convert.ToDateTime(reader["datetime"]);
                        long.TryParse(reader["views"].ToString(), out analytic.Views);
                        long.TryParse(reader["likes"].ToString(), out analytic.Likes);
                        long.TryParse(reader["dislikes"].ToString(), out analytic.Dislikes);
                        long.TryParse(reader["comments"].ToString(), out analytic.Comments);

                        analytics.Add(analytic);
                    }
                }
            }

            // vids[i] is a struct copy, so the totals and changes set below end up only in
            // record.Video. They are not written back into vids.
            for (int i = 0; i < vids.Count; i++)
            {
                Video vid = vids[i];

                // Keeps the 15 newest snapshots. Index 0 is treated as today, 1 as yesterday and 2
                // as the day before.
                IEnumerable<Rank> stats = analytics.FindAll(x => x.VideoID == vid.ID).OrderByDescending(x => x.Date).Take(15);

                if (stats.Count() > 2)
                {
                    Rank today = stats.ElementAtOrDefault(0);
                    Rank yesterday = stats.ElementAtOrDefault(1);
                    Rank dbyesterday = stats.ElementAtOrDefault(2);

                    // The change tested is yesterday minus the day before, not today minus
                    // yesterday. This compares a completed interval, unlike GetVideos, which uses
                    // the newest pair.
                    vid.ChangeViews = yesterday.Views - dbyesterday.Views;
                    vid.ChangeLikes = yesterday.Likes - dbyesterday.Likes;
                    vid.ChangeDislikes = yesterday.Dislikes - dbyesterday.Dislikes;
                    vid.ChangeComments = yesterday.Comments - dbyesterday.Comments;

                    // The averages are taken over the snapshots after the newest one, so up to 14
                    // dated values. Globals.CalculateDiffAverage receives the dates and counts in
                    // newest-first order.
                    var viewstats = stats.Skip(1).ToList();

                    double viewsdiff = Globals.CalculateDiffAverage(viewstats.Select(x => x.Date).ToList(), viewstats.Select(x => x.Views).ToList());
                    // The band is the average ±10%. Example: an average of 200 gives limits 180
                    // and 220. A ChangeViews of 250 is above 220, so the video is flagged.
                    double viewmaxlimit = viewsdiff + (viewsdiff * 10 / 100);
                    double viewminlimit = viewsdiff - (viewsdiff * 10 / 100);

                    var likestats = stats.Skip(1).ToList();

                    double likediff = Globals.CalculateDiffAverage(likestats.Select(x => x.Date).ToList(), likestats.Select(x => x.Likes).ToList());
                    double likemaxlimit = likediff + (likediff * 10 / 100);
                    double likeminlimit = likediff - (likediff * 10 / 100);

                    double dislikediff = Globals.CalculateDiffAverage(likestats.Select(x => x.Date).ToList(), stats.Skip(1).Select(x => x.Dislikes).ToList());
                    double dislikemaxlimit = dislikediff + (dislikediff * 10 / 100);
                    double dislikeminlimit = dislikediff - (dislikediff * 10 / 100);

                    double commentdiff = Globals.CalculateDiffAverage(likestats.Select(x => x.Date).ToList(), stats.Skip(1).Select(x => x.Comments).ToList());
                    double commentmaxlimit = commentdiff + (commentdiff * 10 / 100);
                    double commentminlimit = commentdiff - (commentdiff * 10 / 100);

                    vid.Views = today.Views;
                    vid.Likes = today.Likes;
                    vid.Dislikes = today.Dislikes;
                    vid.Comments = today.Comments;

                    // A video is flagged when any one of the four metrics falls outside its own
                    // band.
                    if ((vid.ChangeViews > viewmaxlimit || vid.ChangeViews < viewminlimit) || (vid.ChangeLikes > likemaxlimit || vid.ChangeLikes < likeminlimit) || (vid.ChangeDislikes > dislikemaxlimit || vid.ChangeDislikes < dislikeminlimit) || (vid.ChangeComments > commentmaxlimit || vid.ChangeComments < commentminlimit))
                    {
                        Average record = new Average();
                        record.Video = vid;
                        record.AverageViews = viewsdiff;
                        record.AverageLikes = likediff;
                        record.AverageDislikes = dislikediff;
                        record.AverageComments = commentdiff;

                        // Globals.CalculateChange receives the average first and the observed
                        // change second, and its result is stored as the variance percentage.
                        record.ViewsVariancePercentage = Globals.CalculateChange(viewsdiff, vid.ChangeViews);
                        record.LikesVariancePercentage = Globals.CalculateChange(likediff, vid.ChangeLikes);
                        record.DislikesVariancePercentage = Globals.CalculateChange(dislikediff, vid.ChangeDislikes);
                        record.CommentsVariancePercentage = Globals.CalculateChange(commentdiff, vid.ChangeComments);

                        videos.Add(record);
                    }
                }
            }

            return videos;
        }

        /// <summary>
        /// Requests snippet and statistics for one video ID from the YouTube Data API videos
        /// endpoint. Each returned item is mapped into a VideoData. An empty or null ID returns an
        /// empty list without sending a request. A response without items also yields an empty
        /// list.
        /// </summary>
        public static List<VideoData> GetVideoData(string videoID)
        {
            if (string.IsNullOrEmpty(videoID))
            {
                return new List<VideoData>();
            }

            List<VideoData> data = new List<VideoData>();

            var client = new RestClient(Globals.YT_BASE_URL + "videos");
            var request = new RestRequest();

            request.AddParameter("id", videoID);
            // The API key is sent as a query parameter on every request.
            request.AddParameter("key", Globals.APIKEY_YOUTUBE);
            request.AddParameter("part", "snippet,statistics");
            request.AddParameter("maxResults", 1);
            request.Method = Method.GET;

            var resp = client.Execute(request);
            string json = resp.Content;

            // The response content is wrapped in a UTF-8 memory stream so the Json.NET serializer
            // can read it through a JsonTextReader.
            using (JsonTextReader reader = new JsonTextReader(new System.IO.StreamReader(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(json)))))
            {
                JsonSerializer deserializer = new JsonSerializer();

                VideoJSON.RootObject c = deserializer.Deserialize<VideoJSON.RootObject>(reader);

                if (c != null && c.items != null && c.items.Count > 0)
                {
                    foreach (var item in c.items)
                    {
                        VideoData record = new VideoData();
                        record.ID = item.id;
                        record.Views = Convert.ToInt64(item.statistics.viewCount);
                        record.Likes = Convert.ToInt64(item.statistics.likeCount);
                        record.DisLikes = Convert.ToInt64(item.statistics.dislikeCount);
                        record.Title = item.snippet.localized.title;
                        record.CommentCount = Convert.ToInt64(item.statistics.commentCount);
                        // URL receives the bare video ID, not a full address.
                        record.URL = item.id.ToString();

                        DateTime parsedate = DateTime.MinValue;
                        // publishedAt is parsed as UTC, marked explicitly as Utc, and then
                        // converted to the machine's local time zone. If parsing fails, PublishAt
                        // falls back to DateTime.MinValue.
                        if (DateTime.TryParse(item.snippet.publishedAt, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out parsedate))
                        {
                            parsedate = DateTime.SpecifyKind(parsedate, DateTimeKind.Utc);
                            record.PublishAt = parsedate.ToLocalTime();
                        }
                        else
                        {
                            record.PublishAt = DateTime.MinValue;
                        }

                        data.Add(record);
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Returns the number of rows in video. The empty dictionary means the query has no
        /// parameters.
        /// </summary>
        public static int GetVideosCount(string connectionstring)
        {
            string qry = @"SELECT COUNT(ID) FROM video";

            return Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, qry, new Dictionary<string, object>()
                {

                }));
        }

        /// <summary>
        /// Overload that reads one video's stored vidstats rows, newest first, for the table
        /// export. Like GetVideos, it reads unparsable counts as 0.
        /// </summary>
        public static List<Rank> GetVideoData(string connectionstring, int videoid)
        {
            List<Rank> analytics = new List<Rank>();

            string qry = "SELECT * FROM vidstats where videoid = @vidId ORDER BY `datetime` DESC";

            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand com = conn.CreateCommand();
                com.CommandText = qry;
                com.Parameters.AddWithValue("vidId", videoid);

                using (OleDbDataReader reader = com.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Rank analytic = new Rank();
                        analytic.Id = Convert.ToInt32(reader["ID"]);
                        analytic.VideoID = Convert.ToInt32(reader["videoid"]);
                        analytic.Date = Convert.ToDateTime(reader["datetime"]);
                        long.TryParse(reader["views"].ToString(), out analytic.Views);
                        long.TryParse(reader["likes"].ToString(), out analytic.Likes);
                        long.TryParse(reader["dislikes"].ToString(), out analytic.Dislikes);
                        long.TryParse(reader["comments"].ToString(), out analytic.Comments);

                        analytics.Add(analytic);
                    }
                }
            }

            return analytics;
        }

        /// <summary>
        /// Writes every video with its totals and changes to a CSV file. It uses GetVideos with
        /// page 1 and limit int.MaxValue, so the skip is 0 and nothing is cut off. Rows are ordered
        /// by descending ID.
        /// </summary>
        public static void ExportVideos(string connectionstring, string filepath)
        {
            List<Video> videos = GetVideos(connectionstring, "id", "desc", 1, int.MaxValue);

            using (var writer = new System.IO.StreamWriter(filepath))
            using (var csv = new CsvWriter(writer))
            {
                // The header row is written explicitly below, field by field, followed by
                // NextRecord.
                csv.Configuration.HasHeaderRecord = true;

                csv.WriteField("Video Title");
                csv.WriteField("Video URL");
                csv.WriteField("Total Views");
                csv.WriteField("Today Views");
                csv.WriteField("Total Likes");
                csv.WriteField("Today Likes");
                csv.WriteField("Total Dislikes");
                csv.WriteField("Today Dislikes");
                csv.WriteField("Total Comments");
                csv.WriteField("Today Comments");
                csv.NextRecord();

                foreach (Video vid in videos)
                {
                    csv.WriteField(vid.Title);
                    // The stored url value is prefixed with a watch-page address to make a
                    // clickable link in the export.
                    csv.WriteField("http://www.youtube.com/watch?v=" + vid.URL);
                    csv.WriteField(vid.Views);
                    // The "Today" columns hold the Change fields, meaning the difference between
                    // the two newest snapshots, or 0 when only one snapshot exists.
                    csv.WriteField(vid.ChangeViews);
                    csv.WriteField(vid.Likes);
                    csv.WriteField(vid.ChangeLikes);
                    csv.WriteField(vid.Dislikes);
                    csv.WriteField(vid.ChangeDislikes);
                    csv.WriteField(vid.Comments);
                    csv.WriteField(vid.ChangeComments);
                    csv.NextRecord();
                }

                csv.Dispose();
                writer.Close();
                writer.Dispose();

            }
        }

        /// <summary>
        /// Exports one video's stored snapshots to CSV, newest first. There is one row per vidstats
        /// record.
        /// </summary>
        public static void ExportVideoTable(string connectionstring, string filepath, int videoId)
        {
            List<Rank> analytics = GetVideoData(connectionstring, videoId);

            using (var writer = new System.IO.StreamWriter(filepath))
            using (var csv = new CsvWriter(writer))
            {
                csv.Configuration.HasHeaderRecord = true;

                csv.WriteField("Datetime");
                csv.WriteField("Views");
                csv.WriteField("Likes");
                csv.WriteField("Dislikes");
                csv.WriteField("Comments");

                csv.NextRecord();

                foreach (Rank data in analytics)
                {
                    // Only the date part is written, as month-day-year. Since AddVideoStats keeps
                    // one row per day, each date normally appears once.
                    csv.WriteField(data.Date.ToString("MM-dd-yyyy"));
                    csv.WriteField(data.Views);
                    csv.WriteField(data.Likes);
                    csv.WriteField(data.Dislikes);
                    csv.WriteField(data.Comments);
                    csv.NextRecord();
                }

                csv.Dispose();
                writer.Close();
                writer.Dispose();

            }
        }

        /// <summary>
        /// A stored video plus the statistics derived from its snapshots. Totals come from the
        /// newest snapshot and the Change fields from differences between snapshots. Being a
        /// struct, it is copied on every assignment and list read.
        /// </summary>
        public struct Video
        {
            public int ID;
            public string Title;
            public string URL;
            public DateTime PublishAt;
            public long Views;
            public long Likes;
            public long Dislikes;
            public long Comments;
            public long ChangeViews;
            public long ChangeLikes;
            public long ChangeDislikes;
            public long ChangeComments;
            /// <summary>
            /// Set only by GetVideos, and only when at least two snapshots exist. It holds the
            /// timestamp of the newest one.
            /// </summary>
            public DateTime LastChecked;
        }

        /// <summary>
        /// One vidstats row: a timestamped snapshot of a video's counts.
        /// </summary>
        public struct Rank
        {
            public int Id;
            public int VideoID;
            public DateTime Date;
            public long Views;
            public long Likes;
            public long Dislikes;
            public long Comments;
        }

        /// <summary>
        /// One item from the YouTube API response, holding raw totals before they are stored as a
        /// vidstats row.
        /// </summary>
        public struct VideoData
        {
            public string ID;
            public long Views;
            public long Likes;
            public long DisLikes;
            public string Title;
            public long CommentCount;
            public DateTime PublishAt;
            public string URL;
        }

        /// <summary>
        /// A video flagged by GetVideosActivity. It carries the average change per metric and the
        /// percentage gap between the observed change and that average.
        /// </summary>
        public struct Average
        {
            public Video Video;
            public double AverageViews;
            public double AverageLikes;
            public double AverageDislikes;
            public double AverageComments;

            public double ViewsVariancePercentage;
            public double LikesVariancePercentage;
            public double DislikesVariancePercentage;
            public double CommentsVariancePercentage;
        }
    }
}
