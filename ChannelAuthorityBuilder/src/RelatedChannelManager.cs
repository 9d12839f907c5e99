/*
 * Finds channels related to a starting channel by scraping channel pages and stores the results in
 * the routechannel and relatedchannel tables. GetRelatedChannel first looks up or creates the
 * routechannel row for the starting channel and yields the related rows already stored under it.
 * It then scrapes the starting page and the page of each collected channel in list order, yielding
 * and inserting each new channel until the list holds limit entries. GetChannelsFromURL does the
 * scraping and fills in statistics through ChannelManager, while ExportChannels writes a channel
 * list to CSV.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Data.OleDb;
using HtmlAgilityPack;
using CsvHelper;
using System.IO;
namespace ChannelAuthorityBuilder
{
    public class RelatedChannelManager
    {
        /// <summary>
        /// A row of routechannel; a default value with ID 0 is how the lookups signal that no row
        /// was found, and Target holds the limit last requested for that channel.
        /// </summary>
        public struct RouteChannel
        {
            public int ID;
            public string Title;
            public string URL;
            public int Target;
        }
        /// <summary>
        /// A found channel paired with the URL and Title of the channel whose page it came from;
        /// stored rows are paired with the starting channel.
        /// </summary>
        public class RelatedData
        {
            public string URL;
            public string Title;
            public Channel Channel;
        }
        /// <summary>
        /// Being an iterator, nothing runs until the caller enumerates, and the database writes
        /// happen as items are pulled, so stopping enumeration early also stops scraping and
        /// inserting; limit caps stored and scraped channels together.
        /// </summary>
        public static IEnumerable<RelatedData> GetRelatedChannel(string connectionstring, string channelID, int limit)
        {
            RouteChannel rc = GetRouteChannel(connectionstring, channelID);
            Dictionary<string, int> dicts = new Dictionary<string, int>();
            // ID 0 means no routechannel row exists yet, so a new one is built with the channel ID
            // as URL and the title from the first ChannelManager result.
            if (rc.ID == 0)
            {
                rc = new RouteChannel() { Target = limit, Title = ChannelManager.GetChannel(channelID).FirstOrDefault().Title, URL = channelID };
            }
            else if (rc.Target != limit)
            {
                rc.Target = limit;
            }
            // The routechannel ID must be known before reading stored related rows, because
            // relatedchannel rows are keyed by it.
            rc.ID = InsertOrUpdateRouteChannel(connectionstring, rc);
            // Both the SQL TOP and Take cap stored rows at limit; for example limit 10 with 4
            // stored rows leaves room for 6 scraped ones.
            List<Channel> channels = GetChannel(connectionstring, rc.ID, limit).Take(limit).ToList();
            rc.ID = InsertOrUpdateRouteChannel(connectionstring, rc);
            
            foreach (Channel r in channels)
            {
                yield return new RelatedData() { Channel=r, URL=rc.URL, Title=rc.Title };
            }
            List<string> alreadyScanned = new List<string>();
            // The break is checked before each result, so once stored plus new channels reach
            // limit no further rows are added.
            foreach (Channel result in GetChannelsFromURL(rc.URL))
            {
                if (channels.Count >= limit)
                    break;

                alreadyScanned.Add(rc.URL);
                // Matching by URL against every collected channel, stored ones included, keeps a
                // channel from being inserted or yielded twice.
                if (!channels.Exists(x => x.URL == result.URL))
                {
                    channels.Add(result);
                    InsertRelatedChannel(connectionstring, result, rc.ID);
                    yield return new RelatedData() { Channel = result, URL=rc.URL, Title=rc.Title };
                }
            }
            // An index loop is used because channels grows while it runs: channels added here are
            // appended and scanned later, giving a breadth-first order from the starting channel
            // outward.
            for (int i = 0; i < channels.Count; i++)
            {
                Channel ch = channels[i];
                foreach (Channel result in GetChannelsFromURL(ch.URL))
                {
                    if (channels.Count >= limit)
                        break;

                    alreadyScanned.Add(ch.URL);
                    if (!channels.Exists(x => x.URL == result.URL))
                    {
                        channels.Add(result);
                        InsertRelatedChannel(connectionstring, result, rc.ID);
                        // Here the source reported is the channel whose page was scanned, not the
                        // starting channel.
                        yield return new RelatedData() { Channel = result, URL = ch.URL, Title = ch.Title };
                    }

                }
            }
        }
        /// <summary>
        /// Returns an empty list for empty input or on any exception, whether from the request, the
        /// parsing or the statistics lookup, so one bad page never stops the caller's crawl.
        /// </summary>
        private static List<Channel> GetChannelsFromURL(string url)
        {
            if (String.IsNullOrEmpty(url))
                return new List<Channel>();
            List<Channel> channels = new List<Channel>();
            try
            {
                string finalURL = "";
                if (String.IsNullOrEmpty(url) || url.Trim().Length == 0)
                {
                    return channels;
                }
                else if (url.Trim().StartsWith("UC"))
                {
                    finalURL = Globals.YT_SITE_URL + "channel/" + url;
                }
                else
                {
                    finalURL = Globals.YT_SITE_URL + "user/" + url;
                }
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(finalURL);
                req.CookieContainer = new CookieContainer();
                // The hl=en part of the cookie asks for English text, which the header comparison
                // below depends on.
                req.CookieContainer.Add(new Cookie() { Domain = ".youtube.com", Path = "/", Name = "PREF", Value = "hl=en&f5=30&f1=50000000" });
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
                // The page is read as UTF-8 whatever charset the response declares; the response
                // can be closed right after because the document is then held in memory.
                doc.Load(response.GetResponseStream(), Encoding.UTF8);
                response.Close();
                // Contains matches a substring of the whole class attribute, so elements with
                // several classes still match.
                var branded = doc.DocumentNode.Descendants("div").Where(d =>
                                       d.Attributes.Contains("class")
                                       && d.Attributes["class"].Value.Contains("branded-page-related-channels"));
                foreach (var b in branded)
                {
                    var h2 = b.Descendants("h2").Where(d =>
                                       d.Attributes.Contains("class")
                                       && d.Attributes["class"].Value.Contains("branded-page-module-title"));
                    // A section with no matching h2 gives an empty header and is skipped by the
                    // check below.
                    string header = h2.FirstOrDefault()?.InnerText ?? "";
                    if (header.Trim() == "Related channels" || header.Trim() == "Popular channels")
                    {
                        var links = b.Descendants().Where(d =>
                                      d.Attributes.Contains("class")
                                      && d.Attributes["class"].Value.Contains("yt-uix-tile-link"));
                        foreach (var link in links)
                        {
                            string name = link.InnerText;
                            // A tile link without an href throws here, which the catch turns into
                            // an empty result for the whole page.
                            string href = link.Attributes["href"].Value;
                            string channellink = Globals.GetChannelString(href);
                            // User links are resolved to channel IDs so every URL stored is a
                            // channel ID, which ExportChannels relies on when it builds channel
                            // links.
                            if (href.Contains("/user/"))
                            {
                                channellink = ChannelManager.GetChannelIdFromUserName(channellink);
                            }
                            // Duplicates within one page, such as a channel listed under both
                            // headers, are added only once.
                            if (!channels.Any(x => x.URL == channellink))
                            {
                                ChannelManager.Channel ch = ChannelManager.GetChannel(channellink).FirstOrDefault();
                                channels.Add(new Channel() { Title = name, URL = channellink, TotalYoutubeVideos = ch.TotalVideo, ViewCount = ch.Views, CommentCount = ch.TotalComments, SubscriberCount = ch.Subscriber });
                            }
                        }
                    }

                }
                return channels;
            }
            catch (Exception ex)
            {
                return new List<Channel>();
            }
        }
        /// <summary>
        /// ID is the relatedchannel row ID, ChannelID the owning routechannel ID, and URL the
        /// channel ID string.
        /// </summary>
        public struct Channel
        {
            public int ID;
            public int ChannelID;
            public string Title;
            public string URL;
            public bool Checked;
            public long TotalYoutubeVideos;
            public long ViewCount;
            public long CommentCount;
            public long SubscriberCount;
        }
        /// <summary>
        /// totalFetch is an int appended into the SQL text, since TOP takes a literal count, while
        /// the routechannel ID is passed as a parameter.
        /// </summary>
        private static List<Channel> GetChannel(string connectionstring, int routeChannelID, int totalFetch)
        {
            var query = "SELECT TOP " + totalFetch + " * FROM relatedchannel WHERE channelID = @routechannelId";
            List<Channel> channels = new List<Channel>();
            using (OleDbConnection db = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand cmd = db.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("routechannelId", routeChannelID);
                using (OleDbDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        Channel ch = new Channel();
                        ch.ID = Convert.ToInt32(r["ID"]);
                        ch.ChannelID = Convert.ToInt32(r["channelID"]);
                        ch.Title = r["title"].ToString();
                        ch.URL = Convert.ToString(r["url"]);
                        ch.Checked = Convert.ToBoolean(r["checked"]);
                        // TryParse leaves the count at 0 when the column is null or not numeric,
                        // so missing statistics read as zero.
                        Int64.TryParse(r["views"].ToString(), out ch.ViewCount);
                        Int64.TryParse(r["subscriber"].ToString(), out ch.SubscriberCount);
                        Int64.TryParse(r["video"].ToString(), out ch.TotalYoutubeVideos);
                        Int64.TryParse(r["comment"].ToString(), out ch.CommentCount);
                        channels.Add(ch);
                    }
                }
            }
            return channels;
        }
        /// <summary>
        /// Select-then-insert keyed on routechannel ID and URL, so the same channel found for two
        /// starting channels gets a row under each; Convert.ToInt32 turns a null scalar into 0,
        /// which means not found.
        /// </summary>
        private static int InsertRelatedChannel(string connectionstring, Channel channel, int routechannelID)
        {
            string q = "SELECT ID FROM relatedchannel WHERE channelID =@chid AND url = @url";
            int channelID = Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, q, new Dictionary<string, object>()
            { { "chid", routechannelID }, { "url", channel.URL } }));
            if (channelID == 0)
            {
                q = "INSERT INTO relatedchannel(channelID,title,url,checked,views,comment,video,subscriber) VALUES(@channelID,@title,@url,@checked,@views,@comment,@video,@subscriber)";
                DBManager.ExecuteNonQuery(connectionstring, q, new Dictionary<string, object>()
            {   { "channelID",routechannelID},
                { "title",channel.Title},
                { "url",channel.URL},
                { "checked",channel.Checked},
                { "views",channel.ViewCount},
                { "comment",channel.CommentCount},
                { "video",channel.TotalYoutubeVideos},
                { "subscriber",channel.SubscriberCount}
            });
                // The row is selected again after the insert to obtain its generated ID.
                q = "SELECT ID FROM relatedchannel WHERE channelID =@chid AND url = @url";
                return Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, q, new Dictionary<string, object>()
            { { "chid", routechannelID }, { "url", channel.URL } }));
            }
            else
            {
                return channelID;
            }
        }
        /// <summary>
        /// Keyed by URL: a missing row is inserted and its new ID read back, an existing row only
        /// has its target updated when it differs, and the title is never changed.
        /// </summary>
        private static int InsertOrUpdateRouteChannel(string connectionstring, RouteChannel channel)
        {
            RouteChannel r = GetRouteChannel(connectionstring, channel.URL);
            if (r.ID == 0)
            {
                string q = "INSERT INTO routechannel(title,URL,target)VALUES(@title,@url, @target)";
                DBManager.ExecuteNonQuery(connectionstring, q, new Dictionary<string, object>()
                {
                    {"title",channel.Title },
                    {"url",channel.URL },
                    {"target", channel.Target}
                });
                q = "SELECT ID FROM routechannel WHERE URL = @url";
                return Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, q, new Dictionary<string, object>()
                {
                    {"url",channel.URL }
                }));
            }
            else if (r.Target != channel.Target)
            {
                string q = "UPDATE routechannel SET target =@target WHERE ID=@id";
                DBManager.ExecuteNonQuery(connectionstring, q, new Dictionary<string, object>()
                {
                    {"target",channel.Target },
                    {"id",r.ID }
                });
            }
            return r.ID;
        }
        /// <summary>
        /// An empty URL returns the default value without querying; if several rows share the URL,
        /// the last one read wins, and no match leaves ID 0.
        /// </summary>
        private static RouteChannel GetRouteChannel(string connectionstring, string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return new RouteChannel();
            }
            RouteChannel channel = new RouteChannel();
            string query = "SELECT * FROM routechannel WHERE URL = @url";
            using (OleDbConnection db = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand cmd = db.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("url", url);
                OleDbDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    channel.ID = Convert.ToInt32(r["ID"]);
                    channel.Title = r["title"].ToString();
                    channel.URL = r["URL"].ToString();
                    channel.Target = Convert.ToInt32(r["target"]);
                }
            }
            return channel;
        }
        /// <summary>
        /// Writes a header row and then one row per channel in list order, building each link from
        /// the stored channel ID.
        /// </summary>
        public static void ExportChannels(List<Channel> channels, string filepath)
        {
            using (StreamWriter sl = new StreamWriter(filepath))
            {
                CsvWriter w = new CsvWriter(sl);
                w.Configuration.HasHeaderRecord = true;
                w.WriteField("Channel Title");
                w.WriteField("Channel URL");
                w.WriteField("Views");
                w.WriteField("Subscribers");
                w.WriteField("Total Videos");
                w.WriteField("Comments");
                w.NextRecord();
                foreach (var r in channels)
                {
                    w.WriteField(r.Title);
                    w.WriteField("http://www.youtube.com/channel/" + r.URL);
                    w.WriteField(r.ViewCount);
                    w.WriteField(r.SubscriberCount);
                    w.WriteField(r.TotalYoutubeVideos);
                    w.WriteField(r.CommentCount);
                    w.NextRecord();
                }
                w.Dispose();
                sl.Close();
                sl.Dispose();
            }
        }
    }
}
