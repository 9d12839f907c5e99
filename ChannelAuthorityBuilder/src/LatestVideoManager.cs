/*
 * Pulls a channel's newest videos from the YouTube search endpoint, adds statistics to each, and
 * keeps them in the latestvideo table through OleDb. It then reads that table back for paging,
 * popularity ranking, counting and CSV export. The write path runs
 * InsertLatestVideoFromApiToDatabase, then GetLatestVideos (recursing once per 50-item page), then
 * an insert or an update for each video, then tag collection for new videos under 30 days old
 * through InsertTags. The read methods load rows into Video structs, page them in memory with
 * Skip/Take, and pair each one with its ChannelManager.Channel as a LatestVideo. Both exports call
 * the read methods with page 1 and int.MaxValue so that every row is written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using Newtonsoft.Json;
using RestSharp;

namespace ChannelAuthorityBuilder
{
    public class LatestVideoManager
    {
        /// <summary>
        /// Requests up to totalvideos search results in date order, at most 50 per call. When more
        /// than 50 are wanted and the response has a next page token, it calls itself with
        /// totalvideos reduced by 50 and appends what that returns. For example, totalvideos 120
        /// gives calls with maxResults 50, 50 and 20. Any exception ends the method and returns
        /// whatever was collected so far, so callers can get fewer videos than they asked for and
        /// see no error.
        /// </summary>
        static List<Video> GetLatestVideos(ChannelManager.Channel channel, int totalvideos, string nextpageToken)
        {
            List<Video> listResult = new List<Video>();

            var client = new RestClient(Globals.YT_BASE_URL + "search");
            var request = new RestRequest();
            
            // channel.URL is sent as the channelId parameter, so it holds the bare channel id, not
            // a full link.
            request.AddParameter("channelId", channel.URL);
            request.AddParameter("key", Globals.APIKEY_YOUTUBE);
            request.AddParameter("part", "snippet");
            request.AddParameter("order", "date");
            // 50 is the page size used for each request; any remainder above it is fetched by the
            // recursive call below.
            if (totalvideos > 50)
            {
                request.AddParameter("maxResults", 50);
            }
            else
            {
                request.AddParameter("maxResults", totalvideos);
            }

            request.AddParameter("type", "video");

            request.Method = Method.GET;
            // An empty token, as passed by InsertLatestVideoFromApiToDatabase, asks for the first
            // page.
            if (!string.IsNullOrEmpty(nextpageToken))
            {
                request.AddParameter("pageToken", nextpageToken);
            }

            try
            {
                string responseContent = client.Execute(request).Content;


                JsonTextReader reader =
                    new JsonTextReader(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(responseContent))));
                JsonSerializer serializer = new JsonSerializer();
                SearchVideoJSON.RootObject result = serializer.Deserialize<SearchVideoJSON.RootObject>(reader);

                if (result != null && result.items != null && result.items.Count > 0)
                {
                    // Items are walked from last to first, so each page's videos are added oldest
                    // first. Older pages from the recursive call are appended after them, so the
                    // whole list is not in a single time order.
                    for (int i = result.items.Count - 1; i >= 0; i--)
                    {
                        var item = result.items[i];
                        DateTime publish_at = DateTime.MinValue;

                        Video video = new Video();
                        if (DateTime.TryParse(item.snippet.publishedAt, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out publish_at))
                        {
                            // The published time is read as UTC and converted once, so the stored
                            // value is local time. An unparsable time leaves PublishAt at
                            // MinValue, which later keeps the video out of tag collection.
                            publish_at = DateTime.SpecifyKind(publish_at, DateTimeKind.Utc);
                            video.PublishAt = publish_at.ToLocalTime();
                        }
                        else
                        {
                            video.PublishAt = DateTime.MinValue;
                        }
                        video.ChannelId = channel.ID;
                        video.Title = item.snippet.title;
                        video.URL = item.id.videoId;

                        // This makes one extra statistics request per video, so fetching 120
                        // videos costs 120 of these calls plus three search calls.
                        var viewdata = VideoManager.GetVideoData(video.URL).FirstOrDefault();
                        video.Views = viewdata.Views;
                        video.Comments = viewdata.CommentCount;
                        video.Likes = viewdata.Likes;
                        video.Dislikes = viewdata.DisLikes;

                        video.ChannelId = channel.ID;

                        listResult.Add(video);


                    }

                    // The token check stops recursion when the channel has no further pages, even
                    // if totalvideos is still above 50.
                    if (totalvideos > 50 && (result.nextPageToken != null))
                    {
                        listResult.AddRange(GetLatestVideos(channel, totalvideos - 50, result.nextPageToken));
                    }
                }
            }
            catch
            {

            }
            return listResult;

        }

    
        /// <summary>
        /// Resolves the channel's database ID from its URL and fetches totalcount latest videos.
        /// For each video with no latestvideo row matching both videoid and channelid, it inserts a
        /// row and reads back its ID; for an existing row it refreshes the counters. Afterwards it
        /// stamps the channel's lastvideocheckDate and stores tags for the recent videos it just
        /// inserted.
        /// </summary>
        public static void InsertLatestVideoFromApiToDatabase(string connectionstring, ChannelManager.Channel channel,int totalcount)
        {
            // The ID has to be set before GetLatestVideos runs, because that method copies
            // channel.ID into each Video.ChannelId.
            channel.ID = ChannelManager.GetChannelIDFromDatabase(connectionstring, channel.URL);
            List<Video> listResult = GetLatestVideos(channel,totalcount,"");

            List<Video> listVideos = new List<Video>();

            string sql = String.Empty;
            for (int i = 0; i < listResult.Count; i++)
            {
                var video = listResult[i];

                sql = "SELECT ID FROM latestvideo WHERE videoid = @videoid AND channelid = @channelid ";
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("videoid", video.URL.Trim());
                dict.Add("channelid", channel.ID);

                // The lookup uses the trimmed video id together with the channel, so the same
                // video id under a different channel counts as new and gets its own row.
                object res = DBManager.ExecuteScalar(connectionstring, sql, dict);
                if (res == null || res == DBNull.Value)
                {

                    sql =
                        "INSERT INTO latestvideo(channelid,videoid,videotitle,publishat,views,comments,likes,dislikes)" +
                        "values(@channelId,@videoId,@title,@date,@views,@comment,@likes,@dislikes);";

                    Dictionary<string, object> dictInsert = new Dictionary<string, object>();
                    dictInsert.Add("channelId", channel.ID);
                    dictInsert.Add("videoId", video.URL.Trim());
                    dictInsert.Add("title", video.Title.Trim());
                    // The time is stored as text in 12-hour form with an AM/PM marker. For
                    // example, 14:05:09 is written as 02:05:09 PM after the date part, and the tt
                    // field keeps afternoon times apart from morning ones.
                    dictInsert.Add("date", video.PublishAt.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture));
                    dictInsert.Add("views", video.Views);
                    dictInsert.Add("comment", video.Comments);
                    dictInsert.Add("likes", video.Likes);
                    dictInsert.Add("dislikes", video.Dislikes);

                    DBManager.ExecuteNonQuery(connectionstring, sql, dictInsert);


                    // The highest ID for this channel and video is taken as the row just inserted.
                    // Convert.ToInt32 turns a null result into 0, which the check below treats as
                    // no row.
                    sql =
                      "SELECT  TOP 1 ID FROM latestvideo WHERE channelid = @channelid AND  videoid = @videoid  ORDER BY ID DESC";

                    int videodbid =
                        Convert.ToInt32(
                            DBManager.ExecuteScalar(connectionstring, sql,
                                new Dictionary<string, object>() { { "channelid", channel.ID }, { "videoid", video.URL.Trim() } }));

                    // Only new videos with a parsed publish time and less than 30 days old qualify
                    // for tags. Age is measured against the local clock, since PublishAt holds
                    // local time, so a video 29.5 days old qualifies and one 30 days old does not.
                    // Rows that already existed never get tags on this path.
                    if (videodbid > 0 && video.PublishAt != DateTime.MinValue)
                    {
                        if (DateTime.Now.Subtract(video.PublishAt).TotalDays < 30)
                        {
                            video.ID = videodbid;
                            listVideos.Add(video);
                        }
                    }
                }
                else
                {
                    // An existing row only gets its counters refreshed; its title and publish time
                    // stay as first stored. The WHERE clause matches rows on the video id alone.
                    sql =
                        "UPDATE latestvideo SET views = @views , comments = @comments, likes = @likes, dislikes = @dislikes WHERE videoid  = @videoid";

                    DBManager.ExecuteNonQuery(connectionstring, sql,
                        new Dictionary<string, object>()
                        {
                            { "views", video.Views },
                            { "comments", video.Comments },
                            { "likes", video.Likes },
                            { "dislikes", video.Dislikes },
                            { "videoid", video.URL }
                        });
                }

            }

            // This runs after the loop, so the check date is stamped even when the fetch returned
            // no videos.
            sql = "UPDATE channel SET lastvideocheckDate =NOW() WHERE channel.ID = @chid";
            DBManager.ExecuteScalar(connectionstring, sql, new Dictionary<string, object>() { { "chid", channel.ID } });


            // GetVideoTags receives only the new, recent videos, each carrying its latestvideo ID.
            // It returns each video paired with its list of tags.
            var tags = VideoTagManager.GetVideoTags(listVideos);
            foreach (var kv in tags)
            {
                InsertTags(connectionstring, kv.Key, kv.Value);
            }
        }

        /// <summary>
        /// Trims each tag and inserts a latestvideotags row keyed by video.ID, unless a row with
        /// that ID and trimmed tag already exists. Repeated tags in the list, or a second run, add
        /// nothing. video.ID must be the latestvideo row ID set in the insert path.
        /// </summary>
        private static void InsertTags(string connectionstring, Video video, List<string> tags)
        {
            foreach (var tag in tags)
            {
                string sql = "SELECT COUNT(videoId) FROM latestvideotags WHERE videoId =@videoId and tag = @text";
                if (Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, sql,
                        new Dictionary<string, object>() { { "videoId", video.ID }, { "text", tag.Trim() } })) <= 0)
                {
                    sql =
                        "INSERT INTO latestvideotags(videoId,tag)VALUES(@videoid,@tag);";
                    DBManager.ExecuteNonQuery(connectionstring, sql,
                        new Dictionary<string, object>() { { "videoid", video.ID }, { "tag", tag.Trim() } });


                }
            }
        }


        /// <summary>
        /// Returns up to count of one channel's rows, newest first. count is put straight into the
        /// SQL text as the TOP value.
        /// </summary>
        public static List<Video> GetLatestVideoFromDatabaseForChannel(string connectionstring, int channelID,
            int count)
        {
            List<Video> listVideo = new List<Video>();

            string sql = "SELECT TOP " + count +
                         " * FROM latestvideo WHERE channelid = @chid ORDER BY publishat DESC";
            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // OleDb binds parameters by position, so the name "chid" only labels the single
                // placeholder in the query.
                cmd.Parameters.AddWithValue("chid", channelID);

                using (OleDbDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Video video = new Video();
                        video.ID = Convert.ToInt32(dataReader["ID"]);
                        video.ChannelId = Convert.ToInt32(dataReader["channelid"]);
                        video.URL = dataReader["videoid"].ToString();
                        video.Title = dataReader["videotitle"].ToString();

                        video.PublishAt = Convert.ToDateTime(dataReader["publishat"]);

                        // TryParse leaves a counter at 0 when the column is null (which converts
                        // to an empty string) or is not numeric.
                        long.TryParse(dataReader["views"].ToString(), out video.Views);
                        long.TryParse(dataReader["likes"].ToString(), out video.Likes);
                        long.TryParse(dataReader["dislikes"].ToString(), out video.Dislikes);
                        long.TryParse(dataReader["comments"].ToString(), out video.Comments);

                        listVideo.Add(video);
                    }
                }
            }

            return listVideo;
        }

        /// <summary>
        /// Picks one of three queries, each newest first: every row when showall is set, rows from
        /// the last seven days when channelId is 0, and otherwise one channel's rows. It loads
        /// every matching row and pages the result in memory.
        /// </summary>
        public static List<LatestVideo> GetLatestVideoFromDatabase(string connectionstring, bool showall, int channelId,
            int page, int limit)
        {
            List<Video> listVideo = new List<Video>();
            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand cmd = conn.CreateCommand();
                string sql = String.Empty;
                if (showall)
                {
                    sql =
                        "SELECT * FROM latestvideo ORDER BY `publishat` DESC";
                }
                else
                {
                    if (channelId == 0)
                    {
                        // The seven-day window is computed by the database from its own clock, not
                        // from DateTime.Now.
                        sql =
                            "SELECT * FROM latestvideo WHERE `publishat` BETWEEN  Date()-7 and NOW() ORDER BY `publishat` DESC";
                    }
                    else
                    {
                        sql =
                            "SELECT * FROM latestvideo WHERE channelid = @chid ORDER BY `publishat` DESC";
                    }

                    cmd.Parameters.AddWithValue("chid", channelId);
                }


                cmd.CommandText = sql;

                using (OleDbDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Video video = new Video();
                        video.ID = Convert.ToInt32(dataReader["ID"]);
                        video.ChannelId = Convert.ToInt32(dataReader["channelid"]);
                        video.URL = dataReader["videoid"].ToString();
                        video.Title = dataReader["videotitle"].ToString();

                        video.PublishAt = Convert.ToDateTime(dataReader["publishat"]);

                        long.TryParse(dataReader["views"].ToString(), out video.Views);
                        long.TryParse(dataReader["likes"].ToString(), out video.Likes);
                        long.TryParse(dataReader["dislikes"].ToString(), out video.Dislikes);
                        long.TryParse(dataReader["comments"].ToString(), out video.Comments);

                        listVideo.Add(video);
                    }
                }
            }

            // page is 1-based. For example, page 3 with limit 20 skips 40 rows and takes rows 41
            // to 60; page 1 skips nothing.
            int dataSkip = (page * limit) - limit;
            listVideo = listVideo.Skip(dataSkip).Take(limit).ToList();


            // Channels are looked up once for the IDs on this page. FindLast takes the last match,
            // and a video whose channel is not returned gets the default Channel value.
            var channels = ChannelManager.GetChannelsFromId(connectionstring,
                listVideo.Select(x => x.ChannelId).ToList(), false);

            var lvideos = new List<LatestVideo>();
            listVideo.ForEach(x =>
            {
                var channel = channels.FindLast(y => y.ID == x.ChannelId);

                LatestVideo lv = new LatestVideo();
                lv.Channel = channel;
                lv.Video = x;
                lvideos.Add(lv);
            });
            return lvideos;
        }


        /// <summary>
        /// Counts rows under the same choice of filter as GetLatestVideoFromDatabase without
        /// showall, for working out page totals. With channelId 0 it counts rows newer than seven
        /// days with no upper bound on the date.
        /// </summary>
        public static int GetLatestVideoFromDatabaseCount(string connectionstring, int channelId)
        {
            string sql;
            var dict = new Dictionary<string, object>();
            if (channelId == 0)
            {
                sql =
                    "SELECT  COUNT(ID)  FROM latestvideo WHERE publishAt > Date() - 7";
            }
            else
            {
                sql =
                    "SELECT  COUNT(ID)  FROM latestvideo WHERE channelid = @chid";
                dict.Add("chid", channelId);
            }

            return Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, sql, dict));
        }

        /// <summary>
        /// Returns videos published within the last days days that have non-zero views, highest
        /// views first. It attaches channels, pages in memory, and reports the full matching total
        /// through videoCounts from a second COUNT query. A days or page value of 0 returns an
        /// empty list and a count of 0 without touching the database.
        /// </summary>
        public static List<LatestVideo> GetLatstPopularVideos(string connectionstring, int days, int page, int limit,
            out int videoCounts)
        {
            List<Video> listVideo = new List<Video>();

            if (days == 0 || page == 0)
            {
                videoCounts = 0;
                return new List<LatestVideo>();
            }

            string sql = "";

            // days is concatenated as an integer, so 7 produces Date()-7 in the query text.
            sql = "SELECT * FROM latestvideo WHERE  `publishat`  BETWEEN  Date()-" + days.ToString() +
                  " AND  NOW() AND views <> 0 ORDER BY views DESC";

            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand cmd = conn.CreateCommand();

                cmd.CommandText = sql;

                using (OleDbDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        Video video = new Video();
                        video.ID = Convert.ToInt32(dataReader["ID"]);
                        video.ChannelId = Convert.ToInt32(dataReader["channelid"]);
                        video.URL = dataReader["videoid"].ToString();
                        video.Title = dataReader["videotitle"].ToString();

                        video.PublishAt = Convert.ToDateTime(dataReader["publishat"]);

                        long.TryParse(dataReader["views"].ToString(), out video.Views);
                        long.TryParse(dataReader["likes"].ToString(), out video.Likes);
                        long.TryParse(dataReader["dislikes"].ToString(), out video.Dislikes);
                        long.TryParse(dataReader["comments"].ToString(), out video.Comments);

                        listVideo.Add(video);
                    }
                }
            }

            var channels = ChannelManager.GetChannelsFromId(connectionstring,
                listVideo.Select(x => x.ChannelId).ToList(), false);

            var lvideos = new List<LatestVideo>();
            listVideo.ForEach(x =>
            {
                var channel = channels.FindLast(y => y.ID == x.ChannelId);

                LatestVideo lv = new LatestVideo();
                lv.Channel = channel;
                lv.Video = x;
                lvideos.Add(lv);
            });
            // Paging happens after channels are attached; page 2 with limit 10 skips 10 and takes
            // the next 10.
            int dataSkip = (page * limit) - limit;
            lvideos = lvideos.Skip(dataSkip).Take(limit).ToList();


            // The count uses the same window and views filter as the list, so it matches the
            // number of rows before paging.
            sql = "SELECT COUNT(id) FROM latestvideo WHERE  `publishat`  BETWEEN  Date()-" + days.ToString() +
                  " AND  NOW() AND views <> 0";

            videoCounts = Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, sql, new Dictionary<string, object>() { }));

            return lvideos;
        }


        /// <summary>
        /// Writes every latestvideo row, newest first, to a CSV file at filepath. The file has one
        /// header row, then one row per video with watch and channel links built from the stored
        /// ids and the publish date as month-day-year.
        /// </summary>
        public static void ExportLatestVideos(string connectionstring, string filepath)
        {
            // showall makes channelId irrelevant. With page 1 and limit int.MaxValue, the skip is
            // 1 * MaxValue - MaxValue = 0, so every row is written.
            var videos = GetLatestVideoFromDatabase(connectionstring, true, 0, 1, int.MaxValue);

            using (StreamWriter sw = new StreamWriter(filepath))
            {
                CsvWriter cw = new CsvWriter(sw);
                cw.Configuration.HasHeaderRecord = true;
                cw.WriteField("Video Title");
                cw.WriteField("Video URL");
                cw.WriteField("Channel Name");
                cw.WriteField("Channel URL");
                cw.WriteField("Publish");
                cw.WriteField("Views");
                cw.WriteField("Likes");
                cw.WriteField("Dislikes");
                cw.WriteField("Comments");
                cw.NextRecord();

                foreach (var lv in videos)
                {
                    cw.WriteField(lv.Video.Title);
                    // The stored URL is only the video id, so the full watch link is built here;
                    // the channel link is built the same way from the channel's id.
                    cw.WriteField("http://www.youtube.com/watch?v=" + lv.Video.URL);
                    cw.WriteField(lv.Channel.Title);
                    cw.WriteField("https://www.youtube.com/channel/" + lv.Channel.URL);
                    cw.WriteField(lv.Video.PublishAt.ToString("MM-dd-yyyy"));
                    cw.WriteField(lv.Video.Views);
                    cw.WriteField(lv.Video.Likes);
                    cw.WriteField(lv.Video.Dislikes);
                    cw.WriteField(lv.Video.Comments);
                    cw.NextRecord();
                }

                cw.Dispose();
                sw.Close();
                sw.Dispose();
            }
        }


        /// <summary>
        /// Writes the same CSV layout as ExportLatestVideos for the popular videos of the last days
        /// days. days 0 writes only the header row.
        /// </summary>
        public static void ExportLatestPopularVideos(string connectionstring, string filepath, int days)
        {
            var videos = new List<LatestVideo>();

            if (days == 0)
            {
                videos = new List<LatestVideo>();
            }
            else
            {
                int count = 0;
                // Page 1 avoids the page-zero early return, and int.MaxValue again gives a skip of
                // 0. The total count comes back through count and is not used.
                videos = GetLatstPopularVideos(connectionstring, days, 1, int.MaxValue, out count);
            }
            using (StreamWriter sw = new StreamWriter(filepath))
            {
                CsvWriter cw = new CsvWriter(sw);
                cw.Configuration.HasHeaderRecord = true;
                cw.WriteField("Video Title");
                cw.WriteField("Video URL");
                cw.WriteField("Channel Name");
                cw.WriteField("Channel URL");
                cw.WriteField("Publish");
                cw.WriteField("Views");
                cw.WriteField("Likes");
                cw.WriteField("Dislikes");
                cw.WriteField("Comments");
                cw.NextRecord();

                foreach (var lv in videos)
                {
                    cw.WriteField(lv.Video.Title);
                    cw.WriteField("http://www.youtube.com/watch?v=" + lv.Video.URL);
                    cw.WriteField(lv.Channel.Title);
                    cw.WriteField("https://www.youtube.com/channel/" + lv.Channel.URL);
                    cw.WriteField(lv.Video.PublishAt.ToString("MM-dd-yyyy"));
                    cw.WriteField(lv.Video.Views);
                    cw.WriteField(lv.Video.Likes);
                    cw.WriteField(lv.Video.Dislikes);
                    cw.WriteField(lv.Video.Comments);
                    cw.NextRecord();
                }

                cw.Dispose();
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// Pairs a stored video with its channel for display and export.
        /// </summary>
        public struct LatestVideo
        {
            public Video Video;
            public ChannelManager.Channel Channel;
        }

        /// <summary>
        /// ID is the latestvideo row ID and is 0 until the row is stored. URL holds the bare video
        /// id, and each counter stays 0 when statistics are missing. The counters are fields, not
        /// properties, so long.TryParse can write to them through out.
        /// </summary>
        public struct Video
        {
            public int ID;
            public int ChannelId;
            public string Title;
            public string URL;
            public DateTime PublishAt;
            public long Views;
            public long Comments;
            public long Likes;
            public long Dislikes;
        }
    }
}
