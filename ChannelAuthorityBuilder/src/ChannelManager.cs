/*
 * Keeps a local database of YouTube channels and their daily statistic snapshots, fed by the
 * YouTube Data API through RestSharp and Newtonsoft.Json, and exports them to CSV through
 * CsvHelper. API lookups turn channel ids into Channel values, and InsertorUpdateChannel stores
 * each one as a channel row plus at most one channelstats row per calendar day, through
 * InsertChannelRank. The read methods load channel rows first, then their snapshot rows as Rank
 * values, and take current totals from the newest snapshot and changes from the difference to the
 * one before it. Authority scores come from AuthorityAlgorithmManager, which gets the newest
 * snapshot. Every call opens its own connection through DBManager, and no state is kept between
 * calls.
 */
using CsvHelper;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    /// <summary>
    /// All members are static and share no fields, so calls can be made in any order. The only
    /// ordering needs are between database rows: a channel row must exist before its snapshots are
    /// written, and DeleteChannel removes child rows before the channel row.
    /// </summary>
    public class ChannelManager
    {
        /// <summary>
        /// Asks the channels endpoint for the id of a legacy user name, requesting only the id
        /// part. It returns the first item's id, or an empty string when the response has no items,
        /// cannot be deserialized, or the request throws, because the whole exchange sits inside an
        /// empty catch.
        /// </summary>
        public static string GetChannelIdFromUserName(string name)
        {
            var client = new RestClient(Globals.YT_BASE_URL + "channels");
            var request = new RestRequest();
            request.AddParameter("key", Globals.APIKEY_YOUTUBE);
            request.AddParameter("part", "id");
            request.AddParameter("forUsername", name);
            request.Method = Method.GET;
            try
            {
                var response = client.Execute(request);

                // The response text is turned back into a UTF-8 stream for the serializer. Empty
                // content can give a null result, and null content makes GetBytes throw into the
                // catch below, so c is checked before use.
                var c = new Newtonsoft.Json.JsonSerializer().Deserialize<ChannelIDCheck.RootObject>(
                    new JsonTextReader(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(response.Content)))));

                if (c != null && c.items != null && c.items.Count > 0)
                {
                    return c.items[0].id;
                }
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Writes one CSV row per stored channel, ordered by local ID from highest to lowest, with
        /// no paging because page 1 with limit int.MaxValue gives an offset of 0. Totals and
        /// today's changes come from GetChannels. The authority score is computed again for each
        /// row from a Rank built out of those totals.
        /// </summary>
        public static void ExportChannel(string connectionstring, string filepath)
        {
            var channels = GetChannels(connectionstring, "id", "desc", 1, int.MaxValue);
            using (var textWriter = new StreamWriter(filepath))
            {
                var csv = new CsvWriter(textWriter);

                // The header row is written field by field and ended with NextRecord. The nine
                // header names must stay in the same order as the nine data fields written in the
                // loop.
                csv.Configuration.HasHeaderRecord = true;
                csv.WriteField("Title");
                csv.WriteField("Channel URL");
                csv.WriteField("Total Views");
                csv.WriteField("Today Views");
                csv.WriteField("Total Subscribers");
                csv.WriteField("Today Subscribers");
                csv.WriteField("Total Videos");
                csv.WriteField("Comments");
                csv.WriteField("Authority");
                csv.NextRecord();

                foreach (var c in channels)
                {
                    // The Rank holds the channel's current totals. Its Date is LastChecked, which
                    // GetChannels fills only when the channel has two or more snapshots, so for a
                    // channel with one snapshot it is DateTime.MinValue. ID is the constant 1, not
                    // a database row id.
                    var rank = new Rank
                    {
                        ChannelID = c.ID,
                        Comments = c.TotalComments,
                        Date = c.LastChecked,
                        ID = 1,
                        Subscribers = c.Subscriber,
                        TotalVideos = c.TotalVideo,
                        Views = c.Views,
                    };
                    var m = new AuthorityAlgorithmManager(connectionstring, c.ID, rank);
                    csv.WriteField(c.Title);
                    // URL stores the YouTube channel id, taken from the API item id in GetChannel,
                    // so adding the channel path prefix gives a browsable link.
                    csv.WriteField("https://www.youtube.com/channel/" + c.URL);
                    csv.WriteField(c.Views);
                    csv.WriteField(c.ChangeViews);
                    csv.WriteField(c.Subscriber);
                    csv.WriteField(c.ChangeSubscriber);
                    csv.WriteField(c.TotalVideo);
                    csv.WriteField(c.TotalComments);
                    csv.WriteField(m.GetChannelAuthority());
                    csv.NextRecord();
                }
                // The CSV writer is disposed first, then the stream writer is closed. The Dispose
                // that the using block performs afterwards has no further effect on a StreamWriter
                // that is already closed.
                csv.Dispose();
                textWriter.Close();
                textWriter.Dispose();
            }
        }
        /// <summary>
        /// Exports every snapshot of one local channel, one row per channelstats record. Rows are
        /// newest first because GetChannelRank sorts by datetime descending. An unknown ID writes
        /// only the header.
        /// </summary>
        public static void ExportChannelTable(string connectionstring, string filepath,int channelID)
        {
            var channelstats = GetChannelRank(connectionstring, channelID);
            using (var textWriter = new StreamWriter(filepath))
            {
                var csv = new CsvWriter(textWriter);

                csv.Configuration.HasHeaderRecord = true;
                csv.WriteField("Date");
                csv.WriteField("Views");
                csv.WriteField("Subscribers");
                csv.WriteField("Comments");
                csv.WriteField("Total Videos");

                csv.NextRecord();
                foreach (var s in channelstats)
                {
                    // The custom format puts month before day with literal hyphens, so the 2nd of
                    // March is written as 03-02 followed by the four-digit year, whatever the
                    // current culture.
                    csv.WriteField(s.Date.ToString("MM-dd-yyyy"));
                    csv.WriteField(s.Views);
                    csv.WriteField(s.Subscribers);
                    csv.WriteField(s.Comments);
                    csv.WriteField(s.TotalVideos);
                    csv.NextRecord();
                }
                csv.Dispose();
                textWriter.Close();
                textWriter.Dispose();
            }
        }
        /// <summary>
        /// Maps a YouTube channel id, stored in the url column, to the local integer ID. It returns
        /// 0 when no row matches, whether the scalar comes back as null or as DBNull.
        /// </summary>
        public static int GetChannelIDFromDatabase(string connectionstring, string channelID)
        {
            var query = "SELECT ID FROM channel WHERE url = @channelID";
            var val = DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>() {
                {"channelID",channelID}
            });
            if (val == DBNull.Value || val == null)
            {
                return 0;
            }
            return Convert.ToInt32(val);
        }
        /// <summary>
        /// Fetches title, publish time and statistics for one id, or for several ids joined with
        /// commas as InsertorUpdateChannel passes them, and builds one Channel per returned item
        /// with ID left at 0. If anything throws partway, the channels built so far are still
        /// returned, so a caller can get a partial list without any error.
        /// </summary>
        public static List<Channel> GetChannel(string channelID)
        {
            var channels = new List<Channel>();
            var client = new RestClient(Globals.YT_BASE_URL + "channels");
            var request = new RestRequest();
            request.AddParameter("id", channelID);
            request.AddParameter("key", Globals.APIKEY_YOUTUBE);
            request.AddParameter("part", "snippet,statistics");
            request.AddParameter("maxResults", 50);
            request.Method = Method.GET;
            try
            {
                var response = client.Execute(request);

                var c = new Newtonsoft.Json.JsonSerializer().Deserialize<ChannelJSON.RootObject>(
                    new JsonTextReader(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(response.Content)))));

                if (c != null && c.items != null && c.items.Count > 0)
                {
                    foreach (var i in c.items)
                    {
                        var ch = new Channel();
                        ch.Title = i.snippet.title;
                        ch.URL = i.id;
                        var t = DateTime.MinValue;
                        // AssumeUniversal treats a time with no offset as UTC, and
                        // AdjustToUniversal converts one that has an offset. The value is then
                        // marked Utc so that ToLocalTime shifts it: a time of 10:00Z becomes 12:00
                        // on a machine at UTC+2. A string that fails to parse stores
                        // DateTime.MinValue.
                        if (DateTime.TryParse(i.snippet.publishedAt, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out t))
                        {
                            t = DateTime.SpecifyKind(t, DateTimeKind.Utc);
                            ch.PublishAt = t.ToLocalTime();
                        }
                        else
                            ch.PublishAt = DateTime.MinValue;
                        // The counts are parsed from their string form straight into the struct
                        // fields. A value that does not parse as a long leaves the field at 0. A
                        // null statistic throws when ToString is called, and the catch below then
                        // returns what was built so far.
                        long.TryParse(i.statistics.viewCount.ToString(), out ch.Views);
                        long.TryParse(i.statistics.subscriberCount.ToString(), out ch.Subscriber);
                        long.TryParse(i.statistics.videoCount.ToString(), out ch.TotalVideo);
                        long.TryParse(i.statistics.commentCount.ToString(), out ch.TotalComments);
                        channels.Add(ch);
                    }
                }
            }
            catch
            {
                // Returns the items added before the failure, which may be none.
                return channels;
            }
            return channels;
        }

        /// <summary>
        /// Trims the id and returns true only when a channel row with that url exists and its ID is
        /// positive. A missing row gives null or DBNull, and both count as false.
        /// </summary>
        public static bool IsChannelExist(string connectionstring, string channelID)
        {
            var query = "SELECT ID FROM channel WHERE url =@url";
            var val = DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>() {
                {"url",channelID.Trim() }
            });
            return val != DBNull.Value && val != null && Convert.ToInt32(val) > 0;
        }
        /// <summary>
        /// Only the URL of each input channel is used. Fresh data for all of them is fetched in one
        /// API call, and each returned channel is then inserted if new and given today's snapshot.
        /// Channels the API does not return are skipped without any notice.
        /// </summary>
        public static void InsertorUpdateChannel(string connectionstring, List<Channel> channels)
        {
            var channeldata = GetChannel(string.Join(",", channels.Select(x => x.URL).ToArray()));
            foreach (var data in channeldata)
            {
                // Channel is a struct, so stochannel is a copy of the first element with this URL.
                // Setting its ID below changes only this copy, not the element in channeldata.
                var stochannel = channeldata.FirstOrDefault(x => x.URL == data.URL);
                var query = "SELECT ID FROM channel WHERE url =@url";
                var val = DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>() {
                    {"url",data.URL.Trim() }
                });
                // When a row already exists its ID is adopted. Otherwise ID stays 0, the value
                // GetChannel leaves, and that 0 is what triggers the insert.
                if (val != DBNull.Value && val != null)
                {
                    stochannel.ID = Convert.ToInt32(val);
                }
                if (stochannel.ID == 0)
                {
                    // The publish time is sent as invariant text in 12-hour form with an AM/PM
                    // marker, so 15:30 becomes "03:30:00 PM" after the date.
                    query = "INSERT INTO channel(title,url,publishAt)VALUES(@title,@url,@publish);";
                    DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
                    {
                        {"title",stochannel.Title.Trim()},
                        {"url",stochannel.URL.Trim()},
                        {"publish",stochannel.PublishAt.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)}
                    });

                    // The new ID is read back by matching both title and url, because the insert
                    // does not return the generated key.
                    query = "SELECT ID FROM channel WHERE title = @title AND url =@url";
                    stochannel.ID = Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>() {
                        { "title",stochannel.Title.Trim() },
                        { "url",stochannel.URL.Trim() }
                    }));
                }
                // Runs for new and existing channels alike, so every successful refresh records or
                // overwrites today's snapshot.
                InsertChannelRank(connectionstring, stochannel);
            }
        }

        /// <summary>
        /// Keeps at most one channelstats row per channel per calendar day. Int([datetime]) drops
        /// the time part and is compared with Date(), today's date. With no row for today it
        /// inserts one stamped NOW() and returns whether a row was written. Otherwise it overwrites
        /// today's counts and returns false, so true means only that a new day's row was created.
        /// </summary>
        private static Boolean InsertChannelRank(string connectionstring, Channel channel)
        {
            var query = "SELECT COUNT(ID) FROM channelstats WHERE channelid =@channelId AND Int([datetime]) = Date()";
            if (Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>() {
            {"channelId",channel.ID }
            })) == 0)
            {
                // The dictionary entries are listed in the same order as the placeholders in the
                // statement. The update below keeps that same matching order.
                query = "INSERT INTO channelstats(channelid,`datetime`,views,subscribers,videos,comments)VALUES(@channelId,NOW(),@views,@subscribers,@videos,@comment)";
                var r = DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>
                {
                    {"channelId",channel.ID },
                    { "views",channel.Views},
                    { "subscribers",channel.Subscriber},
                    { "videos",channel.TotalVideo },
                    {"comment",channel.TotalComments }
                });
                return r > 0;
            }
            query = "UPDATE channelstats SET views = @views, subscribers = @subscribers, videos = @video ,comments = @comment WHERE  channelid = @channelId AND Int([datetime]) = Date()";
            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>(){
                { "views",channel.Views},
                { "subscribers",channel.Subscriber},
                { "video",channel.TotalVideo },
                {"comment",channel.TotalComments},
                { "channelId",channel.ID }
            });
            return false;
        }
        /// <summary>
        /// Returns channels with current totals, changes and authority, sorted by column and mode,
        /// then paged. Paging happens after sorting, so a page reflects the whole sorted set. Every
        /// channel row and every one of their snapshots is loaded into memory on each call.
        /// </summary>
        public static List<Channel> GetChannels(string connectionstring,string column="",string mode="",int page = 1, int limit = int.MaxValue)
        {
            var channels = new List<Channel>();
            var query = "SELECT  * FROM channel";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var od = cmd.ExecuteReader())
                {
                    while (od.Read())
                    {
                        var c = new Channel();
                        c.ID = Convert.ToInt32(od["ID"]);
                        c.Title = od["title"].ToString();
                        c.URL = od["url"].ToString();
                        c.PublishAt = Convert.ToDateTime(od["publishAt"]);
                        // Totals and changes are reset here and filled later from snapshots. A
                        // channel with no snapshots keeps zeros.
                        c.Subscriber = 0;
                        c.ChangeSubscriber = 0;
                        c.TotalVideo = 0;
                        c.Views = 0;
                        c.ChangeViews = 0;
                        c.TotalComments = 0;
                        c.ChangeComments = 0;
                        // The last video check date is optional. DBNull or an unparsable value
                        // leaves DateTime.MinValue.
                        var lastVid = od["lastvideocheckDate"];
                        if (lastVid != null && lastVid != DBNull.Value)
                        {
                            c.LatestVideoCheckDate = DateTime.MinValue;
                            DateTime.TryParse(lastVid.ToString(), out c.LatestVideoCheckDate);
                        }
                        channels.Add(c);
                    }
                }
            }
            // The row offset is (page - 1) * limit: page 3 with limit 20 gives 40, so rows 41 to
            // 60 are returned. The defaults, page 1 and limit int.MaxValue, give 0. Page 0 or
            // below gives a negative offset, which Skip treats as 0.
            var i = page * limit - limit;
            // The early return keeps the IN list below from being empty, which would make the
            // statement invalid.
            if (channels.Count == 0)
            {
                return channels;
            }
            var ranks = new List<Rank>();
            // The IN list is built from integer IDs just read from the database, so it holds only
            // digits and commas.
            query = "SELECT * FROM channelstats WHERE channelid IN (" + string.Join(",", channels.Select(x => x.ID.ToString()).ToArray()) + ") ";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var od = cmd.ExecuteReader())
                {
                    while (od.Read())
                    {
                        var r = new Rank();
                        r.ID = Convert.ToInt32(od["ID"].ToString());
                        r.ChannelID = Convert.ToInt32(od["channelid"]);
                        r.Date = Convert.ToDateTime(od["datetime"]);
                        long.TryParse(od["views"].ToString(), out r.Views);
                        long.TryParse(od["subscribers"].ToString(), out r.Subscribers);
                        long.TryParse(od["videos"].ToString(), out r.TotalVideos);
                        long.TryParse(od["comments"].ToString(), out r.Comments);
                        ranks.Add(r);
                    }
                }
            }
            var newchannels = new List<ChannelManager.Channel>();
            foreach (var ch in channels)
            {
                // Find returns a copy of the struct with this ID. The updated copy goes into
                // newchannels, and the channels list itself stays unchanged.
                var stochannel = channels.Find(x => x.ID == ch.ID);
                var rank = ranks.Where(x => x.ChannelID == ch.ID);
                if (rank.Any())
                {
                    // rankg is a lazy query, so each ElementAtOrDefault call sorts the snapshots
                    // again. Element 0 is the newest snapshot and element 1 the one before it.
                    var rankg = rank.OrderByDescending(x => x.Date);
                    stochannel.Subscriber = rankg.ElementAtOrDefault(0).Subscribers;
                    stochannel.Views = rankg.ElementAtOrDefault(0).Views;
                    stochannel.TotalVideo = rankg.ElementAtOrDefault(0).TotalVideos;
                    stochannel.TotalComments = rankg.ElementAtOrDefault(0).Comments;
                    if (rank.Count() > 1)
                    {
                        // Changes are the newest snapshot minus the previous one: 1,500 views
                        // against 1,200 gives ChangeViews 300. With a single snapshot the changes
                        // stay 0 and LastChecked stays DateTime.MinValue.
                        stochannel.ChangeSubscriber = rankg.ElementAtOrDefault(0).Subscribers - rankg.ElementAtOrDefault(1).Subscribers;
                        stochannel.ChangeViews = rankg.ElementAtOrDefault(0).Views - rankg.ElementAtOrDefault(1).Views;
                        stochannel.ChangeComments = rankg.ElementAtOrDefault(0).Comments - rankg.ElementAtOrDefault(1).Comments;
                        stochannel.LastChecked = rankg.ElementAtOrDefault(0).Date;
                    }

                }
                // Passes the newest snapshot. With no snapshots it passes a default Rank.
                var algo = new AuthorityAlgorithmManager(connectionstring, stochannel.ID, rank.OrderByDescending(x => x.Date).FirstOrDefault());
                // The score is computed for every channel, including those with no snapshots,
                // which pass a default Rank.
                stochannel.Authority = algo.GetChannelAuthority();
                newchannels.Add(stochannel);
            }

            //sorting 
            if (column == "id")
            {
                // Only the mode "asc" sorts ascending. Any other mode, including the default empty
                // string, sorts descending. An unlisted column, including the default, keeps the
                // order in which the database returned the rows.
                if (mode == "asc")
                {
                    newchannels = newchannels.OrderBy(x => x.ID).ToList();
                }
                else
                {
                    newchannels = newchannels.OrderByDescending(x => x.ID).ToList();
                }
            }
            else if (column == "title")
            {
                if (mode == "asc")
                {
                    newchannels = newchannels.OrderBy(x => x.Title).ToList();
                }
                else
                {
                    newchannels = newchannels.OrderByDescending(x => x.Title).ToList();
                }

            }
            else if (column == "totalview")
            {
                if (mode == "asc")
                {
                    newchannels = newchannels.OrderBy(x => x.Views).ToList();
                }
                else
                {
                    newchannels = newchannels.OrderByDescending(x => x.Views).ToList();
                }

            }
            else if (column == "todayview")
            {
                if (mode == "asc")
                {
                    // "todayview" sorts by ChangeViews, the difference between the two newest
                    // snapshots, not by views added on the current date.
                    newchannels = newchannels.OrderBy(x => x.ChangeViews).ToList();
                }
                else
                {
                    newchannels = newchannels.OrderByDescending(x => x.ChangeViews).ToList();
                }

            }
            else if (column == "totalsubscriber")
            {
                if (mode == "asc")
                {
                    newchannels = newchannels.OrderBy(x => x.Subscriber).ToList();
                }
                else
                {
                    newchannels = newchannels.OrderByDescending(x => x.Subscriber).ToList();
                }

            }
            else if (column == "todaysubscriber")
            {
                if (mode == "asc")
                {
                    newchannels = newchannels.OrderBy(x => x.ChangeSubscriber).ToList();
                }
                else
                {
                    newchannels = newchannels.OrderByDescending(x => x.ChangeSubscriber).ToList();
                }

            }
            else if (column == "totalvideos")
            {
                if (mode == "asc")
                {
                    newchannels = newchannels.OrderBy(x => x.TotalVideo).ToList();
                }
                else
                {
                    newchannels = newchannels.OrderByDescending(x => x.TotalVideo).ToList();
                }

            }
            // The offset i was computed before the snapshots were loaded and is applied here,
            // after sorting.
            newchannels = newchannels.Skip(i).Take(limit).ToList();
            return newchannels;
        }

        /// <summary>
        /// Returns every snapshot of one local channel, newest first. An ID with no snapshots gives
        /// an empty list.
        /// </summary>
        public static List<Rank> GetChannelRank(string connectionstring, int channelId)
        {
            var ranks = new List<Rank>();
            var query = "SELECT * FROM channelstats WHERE channelid =@channelid ORDER BY datetime DESC";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("channelId", channelId);
                var od = cmd.ExecuteReader();
                while (od.Read())
                {
                    var r = new Rank();
                    r.ID = Convert.ToInt32(od["ID"].ToString());
                    r.ChannelID = Convert.ToInt32(od["channelid"]);
                    r.Date = Convert.ToDateTime(od["datetime"]);
                    long.TryParse(od["views"].ToString(), out r.Views);
                    long.TryParse(od["subscribers"].ToString(), out r.Subscribers);
                    long.TryParse(od["videos"].ToString(), out r.TotalVideos);
                    long.TryParse(od["comments"].ToString(), out r.Comments);
                    ranks.Add(r);
                }
            }
            return ranks;
        }

        /// <summary>
        /// Returns the newest snapshot of a channel. Each row read overwrites lat, so with no rows
        /// the result is a default Rank: ID 0, every count 0 and Date DateTime.MinValue.
        /// </summary>
        public static Rank GetChannelLastRank(string connectionstring, int channelId)
        {
            var lat = new Rank();
            var query = "SELECT TOP 1 * FROM channelstats WHERE channelid =@channelid ORDER BY datetime DESC";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("channelId", channelId);
                var od = cmd.ExecuteReader();
                while (od.Read())
                {
                    lat.ID = Convert.ToInt32(od["ID"].ToString());
                    lat.ChannelID = Convert.ToInt32(od["channelid"]);
                    lat.Date = Convert.ToDateTime(od["datetime"]);
                    long.TryParse(od["views"].ToString(), out lat.Views);
                    long.TryParse(od["subscribers"].ToString(), out lat.Subscribers);
                    long.TryParse(od["videos"].ToString(), out lat.TotalVideos);
                    long.TryParse(od["comments"].ToString(), out lat.Comments);
                }
            }
            return lat;
        }

        /// <summary>
        /// Loads one channel row by local ID, with no statistics, so all counts stay 0. An unknown
        /// ID returns a default Channel with ID 0 and a null Title.
        /// </summary>
        public static Channel GetChannel(string connectionstring, int channelId)
        {
            var channel = new Channel();
            var query = "SELECT TOP 1  * FROM channel WHERE ID = @channelId";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("channelId", channelId);
                var od = cmd.ExecuteReader();
                while (od.Read())
                {
                    channel.ID = Convert.ToInt32(od["ID"]);
                    channel.Title = od["title"].ToString();
                    channel.URL = od["url"].ToString();
                    channel.PublishAt = Convert.ToDateTime(od["publishAt"]);
                    var lastVid = od["lastvideocheckDate"];
                    if (lastVid != null && lastVid != DBNull.Value)
                    {
                        channel.LatestVideoCheckDate = DateTime.MinValue;
                        DateTime.TryParse(lastVid.ToString(), out channel.LatestVideoCheckDate);
                    }
                }
            }
            return channel;
        }

        /// <summary>
        /// Loads the given local channels. With withRank false the rows come back without
        /// statistics and without PublishAt, which is not read here. With withRank true only
        /// channels that have at least one snapshot are returned, and only subscriber and view
        /// totals and changes are filled. Comments and video counts stay 0.
        /// </summary>
        public static List<Channel> GetChannelsFromId(string connectionstring, List<int> channelIds, bool withRank = true)
        {
            // An empty ID list returns at once, because the IN clauses below would be invalid with
            // no values.
            if (channelIds.Count == 0)
            {
                return new List<Channel>();
            }
            // The list is built from int values, so it contains only digits, commas and minus
            // signs.
            var str = string.Join(",", channelIds.ConvertAll(i => i.ToString()).ToArray());
            var channels = new List<Channel>();
            var query = "SELECT  * FROM channel WHERE ID IN (" + str + ")";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var od = cmd.ExecuteReader())
                {
                    while (od.Read())
                    {
                        var c = new Channel();
                        c.ID = Convert.ToInt32(od["ID"]);
                        c.Title = od["title"].ToString();
                        c.URL = od["url"].ToString();
                        var lastVid = od["lastvideocheckDate"];
                        if (lastVid != null && lastVid != DBNull.Value)
                        {
                            c.LatestVideoCheckDate = DateTime.MinValue;
                            DateTime.TryParse(lastVid.ToString(), out c.LatestVideoCheckDate);
                        }
                        channels.Add(c);
                    }
                }
            }
            if (!withRank)
            {
                return channels;
            }
            var ranks = new List<Rank>();
            query = "SELECT * FROM channelstats WHERE channelid IN (" + str + ")";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var od = cmd.ExecuteReader())
                {
                    while (od.Read())
                    {
                        var ru = new Rank();
                        ru.ID = Convert.ToInt32(od["ID"].ToString());
                        ru.ChannelID = Convert.ToInt32(od["channelid"]);
                        ru.Date = Convert.ToDateTime(od["datetime"]);
                        long.TryParse(od["views"].ToString(), out ru.Views);
                        long.TryParse(od["subscribers"].ToString(), out ru.Subscribers);
                        long.TryParse(od["videos"].ToString(), out ru.TotalVideos);
                        long.TryParse(od["comments"].ToString(), out ru.Comments);
                        ranks.Add(ru);
                    }
                }
            }
            var newchannels = new List<ChannelManager.Channel>();
            foreach (var ch in channels)
            {
                var rank = ranks.Where(x => x.ChannelID == ch.ID);
                if (rank.Any())
                {
                    var rankg = rank.OrderByDescending(x => x.Date);
                    // rank is already filtered to ch.ID, so this Find yields a copy of ch, the
                    // channel that owns these snapshots.
                    var t = channels.Find(x => x.ID == rank.FirstOrDefault().ChannelID);
                    t.Subscriber = rankg.ElementAtOrDefault(0).Subscribers;
                    t.Views = rankg.ElementAtOrDefault(0).Views;
                    if (rank.Count() > 1)
                    {
                        t.ChangeSubscriber = rankg.ElementAtOrDefault(0).Subscribers - rankg.ElementAtOrDefault(1).Subscribers;
                        t.ChangeViews = rankg.ElementAtOrDefault(0).Views - rankg.ElementAtOrDefault(1).Views;
                    }
                    newchannels.Add(t);
                }
            }
            return newchannels;
        }

        /// <summary>
        /// Removes a channel and all rows that hang off it, in this order: snapshots, video tags,
        /// videos, then the channel row. Each statement runs as its own DBManager call.
        /// </summary>
        public static void DeleteChannel(string connectionstring, int ChannelId)
        {
            var query = "DELETE FROM channelstats WHERE channelstats.channelid = @chId";
            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
            {
                {"chId",ChannelId }
            });
            // Tags go before latestvideo rows because their videos are found through latestvideo.
            query = "DELETE FROM latestvideotags  WHERE ID IN (SELECT ID FROM latestvideotags WHERE videoId IN ( SELECT ID FROM latestvideo where channelid = @chId));";
            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
            {
                {"chId",ChannelId }
            });
            query = "DELETE FROM latestvideo WHERE channelid = @chId";
            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
            {
                {"chId",ChannelId }
            });
            // The channel row goes last, after every row that refers to it by channelid.
            query = "DELETE FROM channel WHERE channel.ID = @chId";
            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>()
            {
                {"chId",ChannelId }
            });
        }
        /// <summary>
        /// Flags channels whose recent daily rate of views, subscribers or comments lies more than
        /// 10% away from the historical average. Only channels with at least three snapshots are
        /// examined. The rate compared is taken from the second and third newest snapshots, and the
        /// average from every snapshot except the newest. Each flagged channel comes back as an
        /// Average, and a channel is flagged if any one of the three metrics falls outside its
        /// band.
        /// </summary>
        public static List<Average> GetChannelsActivity(string connectionstring)
        {
            var averages = new List<Average>();
            var channels = new List<Channel>();
            var query = "SELECT  * FROM channel";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var od = cmd.ExecuteReader())
                {
                    while (od.Read())
                    {
                        var c = new Channel();
                        c.ID = Convert.ToInt32(od["ID"]);
                        c.Title = od["title"].ToString();
                        c.URL = od["url"].ToString();
                        c.PublishAt = Convert.ToDateTime(od["publishAt"]);
                        channels.Add(c);
                    }
                }
            }
            // With no channel rows there is nothing to compare, so an empty list is returned and
            // the statistics query is skipped.
            if (channels.Count == 0)
            {
                return new List<Average>();
            }
            var ranks = new List<Rank>();
            // Loads the snapshots of every stored channel in one query. Each channel's snapshots
            // are then picked out in memory below.
            query = "SELECT * FROM channelstats WHERE channelid IN (SELECT ID FROM channel)";
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var od = cmd.ExecuteReader())
                {
                    while (od.Read())
                    {
                        var r = new Rank();
                        r.ID = Convert.ToInt32(od["ID"].ToString());
                        r.ChannelID = Convert.ToInt32(od["channelid"]);
                        r.Date = Convert.ToDateTime(od["datetime"]);
                        long.TryParse(od["views"].ToString(), out r.Views);
                        long.TryParse(od["subscribers"].ToString(), out r.Subscribers);
                        long.TryParse(od["videos"].ToString(), out r.TotalVideos);
                        long.TryParse(od["comments"].ToString(), out r.Comments);
                        ranks.Add(r);
                    }
                }
            }
            for (int i = 0; i < channels.Count; i++)
            {
                var channel = channels[i];
                var chRanks = ranks.FindAll(x => x.ChannelID == channel.ID).OrderByDescending(x => x.Date).ToList();
                // More than two means at least three snapshots, so rank1, rank2 and rank3 all
                // exist.
                if (chRanks.Count > 2)
                {
                    var rank1 = chRanks.ElementAtOrDefault(0);
                    var rank2 = chRanks.ElementAtOrDefault(1);
                    var rank3 = chRanks.ElementAtOrDefault(2);
                    channel.ChangeViews = rank2.Views - rank3.Views;
                    channel.ChangeSubscriber = rank2.Subscribers - rank3.Subscribers;
                    channel.ChangeComments = rank2.Comments - rank3.Comments;
                    // Skipping the newest snapshot leaves rank2 and everything older, which is the
                    // span handed to Globals.CalculateDiffAverage.
                    var skipped = chRanks.Skip(1);
                    var viewAverage = Globals.CalculateDiffAverage(skipped.Select(y => y.Date).ToList(), skipped.Select(x => x.Views).ToList());
                    // The band is the average plus or minus 10%: an average of 500 gives 550 and
                    // 450.
                    var viewPlus = viewAverage + (viewAverage * 10 / 100);
                    var viewMin = viewAverage - (viewAverage * 10 / 100);
                    var subAverage = Globals.CalculateDiffAverage(skipped.Select(y => y.Date).ToList(), skipped.Select(x => x.Subscribers).ToList());
                    var subPlus = subAverage + (subAverage * 10 / 100);
                    var subMin = subAverage - (subAverage * 10 / 100);
                    var commentAverage = Globals.CalculateDiffAverage(skipped.Select(y => y.Date).ToList(), skipped.Select(x => x.Comments).ToList());
                    var commentPlus = commentAverage + (commentAverage * 10 / 100);
                    var commentMin = commentAverage - (commentAverage * 10 / 100);

                    channel.Subscriber = rank1.Subscribers;
                    channel.Views = rank1.Views;
                    channel.TotalVideo = rank1.TotalVideos;
                    channel.TotalComments = rank1.Comments;
                    // Hours between the second and third newest snapshots, used to turn the
                    // difference into a per-day rate.
                    var dateDiff = rank2.Date.Subtract(rank3.Date).TotalHours;
                    // The per-hour rate is cut to a whole number before multiplying by 24. For
                    // example, 1,000 views over 48 hours gives 20.83, which becomes 20, so the
                    // rate is 480 rather than 500. With the 500 average above, 480 lies inside the
                    // band and does not by itself flag the channel.
                    channel.ChangeViews = ((long)((rank2.Views - rank3.Views) / dateDiff)) * 24;
                    channel.ChangeSubscriber = ((long)((rank2.Subscribers - rank3.Subscribers) / dateDiff)) * 24;
                    channel.ChangeComments = ((long)((rank2.Comments - rank3.Comments) / dateDiff)) * 24;
                    if (channel.ChangeViews > viewPlus || channel.ChangeViews < viewMin || channel.ChangeSubscriber > subPlus || channel.ChangeSubscriber < subMin || channel.ChangeComments > commentPlus || channel.ChangeComments < commentMin)
                    {
                        var av = new Average();
                        av.AverageComments = commentAverage;
                        av.AverageSubscriber = subAverage;
                        av.AverageViews = viewAverage;
                        // The variance percentages come from Globals.CalculateChange, comparing
                        // each average with the computed daily rate.
                        av.ViewVariancePercentage = Globals.CalculateChange(viewAverage, channel.ChangeViews);
                        av.SubscriberVariancePercentage = Globals.CalculateChange(subAverage, channel.ChangeSubscriber);
                        av.CommentsVariancePercentage = Globals.CalculateChange(commentAverage, channel.ChangeComments);
                        av.Channel = channel;
                        averages.Add(av);
                    }
                }
            }
            return averages;
        }

        /// <summary>
        /// Builds chart series from the newest count snapshots of one channel. A count or channel
        /// ID of 0 returns a default Chart whose lists are null, not empty.
        /// </summary>
        public static Chart GetChartData(string connectionstring, int channelId, int count)
        {
            if (count == 0 || channelId == 0)
            {
                return new Chart();
            }
            // count is an int, so only a number is concatenated into the TOP clause.
            var query = "SELECT TOP " + (count) + " * FROM channelstats where channelid = @chid ORDER BY [datetime] DESC ";
            var ranks = new List<Rank>();
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("chid", channelId);
                using (var od = cmd.ExecuteReader())
                {
                    while (od.Read())
                    {
                        var r = new Rank();
                        r.ID = Convert.ToInt32(od["ID"].ToString());
                        r.ChannelID = Convert.ToInt32(od["channelid"]);
                        r.Date = Convert.ToDateTime(od["datetime"]);
                        long.TryParse(od["views"].ToString(), out r.Views);
                        long.TryParse(od["subscribers"].ToString(), out r.Subscribers);
                        long.TryParse(od["videos"].ToString(), out r.TotalVideos);
                        long.TryParse(od["comments"].ToString(), out r.Comments);
                        ranks.Add(r);
                    }
                }
            }
            var charts = new Chart();
            charts.Dates = new List<DateTime>();
            charts.Views = new List<long>();
            charts.Subscribers = new List<long>();
            // The three lists are filled in the same pass, newest first, so the same index in each
            // list refers to the same snapshot.
            foreach (var rank in ranks.OrderByDescending(x => x.Date))
            {
                charts.Dates.Add(rank.Date);
                charts.Views.Add(rank.Views);
                charts.Subscribers.Add(rank.Subscribers);
            }
            return charts;
        }

        /// <summary>
        /// Counts every stored channel row, whether or not it has snapshots.
        /// </summary>
        public static int GetChannelCount(string connectionstring)
        {
            var query = "SELECT COUNT(ID) FROM channel";
            return Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>()));
        }

        /// <summary>
        /// Returns the channel with the highest local ID, with totals and authority taken from its
        /// newest snapshot in a window that starts at midnight two days back and ends now. With no
        /// channel rows, chan keeps ID 0 and that 0 goes into the snapshot query.
        /// </summary>
        public static Channel GetLastChannel(string connectionstring)
        {
            var query = "SELECT TOP 1 * FROM channel ORDER BY id DESC";
            var chan = new Channel();
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                var od = cmd.ExecuteReader();
                while (od.Read())
                {
                    chan.ID = Convert.ToInt32(od["ID"]);
                    chan.Title = od["title"].ToString();
                    chan.URL = od["url"].ToString();
                    chan.PublishAt = Convert.ToDateTime(od["publishAt"]);
                }
            }
            // DATE()-2 is the start of the day two days back, so up to three calendar days of
            // snapshots qualify.
            query = "SELECT * FROM channelstats WHERE channelid IN (" + chan.ID + ") AND `datetime` BETWEEN DATE()-2 AND NOW() ORDER BY `datetime`";
            var rank = new Rank();
            var hasTaken = false;
            using (var conn = DBManager.GetConnection(connectionstring))
            {
                var cmd = conn.CreateCommand();
                cmd.CommandText = query;
                using (var od = cmd.ExecuteReader())
                {
                    // Each row overwrites rank, so the row read last, the newest by the ORDER BY,
                    // is kept.
                    while (od.Read())
                    {
                        hasTaken = true;
                        rank.ID = Convert.ToInt32(od["ID"].ToString());
                        rank.ChannelID = Convert.ToInt32(od["channelid"]);
                        rank.Date = Convert.ToDateTime(od["datetime"]);
                        long.TryParse(od["views"].ToString(), out rank.Views);
                        long.TryParse(od["subscribers"].ToString(), out rank.Subscribers);
                        long.TryParse(od["videos"].ToString(), out rank.TotalVideos);
                        long.TryParse(od["comments"].ToString(), out rank.Comments);
                    }
                }
            }
            // Totals and authority are filled only when a snapshot fell inside the window.
            // Otherwise they stay 0.
            if (hasTaken)
            {
                chan.Views = rank.Views;
                chan.Subscriber = rank.Subscribers;
                chan.TotalVideo = rank.TotalVideos;
                chan.TotalComments = rank.Comments;
                var algormgr = new AuthorityAlgorithmManager(connectionstring, chan.ID, rank);
                chan.Authority = algormgr.GetChannelAuthority();
            }
            return chan;
        }
        /// <summary>
        /// A value type, so every assignment, Find and FirstOrDefault in this class hands out a
        /// copy, and an update only reaches callers through the copy that is returned or added to a
        /// list.
        /// </summary>
        public struct Channel
        {
            public int ID;
            public string Title;
            /// <summary>
            /// Holds the YouTube channel id, not a full URL; ExportChannel adds the link prefix.
            /// </summary>
            public string URL;
            public long TotalVideo;
            public long Subscriber;
            /// <summary>
            /// The Change fields hold either the difference between the two newest snapshots, as
            /// set in GetChannels, or a whole-number per-day rate, as set in GetChannelsActivity.
            /// </summary>
            public long ChangeSubscriber;
            public long Views;
            public long ChangeViews;
            public long TotalComments;
            public long ChangeComments;
            public DateTime PublishAt;
            /// <summary>
            /// Authority is the score from AuthorityAlgorithmManager. It stays 0 where no method
            /// computes it.
            /// </summary>
            public double Authority;
            /// <summary>
            /// The date of the newest snapshot. GetChannels sets it only when a channel has at
            /// least two snapshots.
            /// </summary>
            public DateTime LastChecked;
            /// <summary>
            /// The stored last video check time, or DateTime.MinValue when it is absent or cannot
            /// be parsed.
            /// </summary>
            public DateTime LatestVideoCheckDate;
        }
        /// <summary>
        /// One channelstats row, a snapshot of a channel's cumulative counts at the time it was
        /// recorded. At most one exists per channel per day.
        /// </summary>
        public struct Rank
        {
            public int ID;
            /// <summary>
            /// The local integer channel ID, not the YouTube channel id.
            /// </summary>
            public int ChannelID;
            public DateTime Date;
            public long Views;
            public long Subscribers;
            public long TotalVideos;
            public long Comments;
        }

        /// <summary>
        /// One flagged channel from GetChannelsActivity, holding its historical averages and the
        /// variance percentages that Globals.CalculateChange computes against them.
        /// </summary>
        public struct Average
        {
            /// <summary>
            /// A copy of the channel whose Change fields hold the per-day rates that were compared.
            /// </summary>
            public Channel Channel;
            public double AverageViews;
            public double ViewVariancePercentage;
            public double AverageSubscriber;
            public double SubscriberVariancePercentage;
            public double AverageComments;
            public double CommentsVariancePercentage;
        }

        /// <summary>
        /// Parallel series for one channel, newest first. All three lists are null when
        /// GetChartData returns early.
        /// </summary>
        public struct Chart
        {
            public List<DateTime> Dates;
            public List<long> Views;
            public List<long> Subscribers;
        }
    }
}
