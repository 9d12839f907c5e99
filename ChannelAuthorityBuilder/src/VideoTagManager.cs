/*
 * Fetches tags for videos from the YouTube Data API, and keeps trending and ignored tags in an
 * OleDb database. GetVideoTags sends one request for all distinct video URLs and maps each
 * returned item back to its Video. GetLatestVideoTags counts tags of recently published videos,
 * drops any listed by GetIgnoredTags, and pages the rest. AddIgnoreTag and RemoveIgnoreTags edit
 * that ignore list. The two export methods write the ranked tags or the ignore list to a
 * one-column CSV file.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using VideoJSON;

namespace ChannelAuthorityBuilder
{
    using Video = LatestVideoManager.Video;

    public class VideoTagManager
    {
        /// <summary>
        /// Returns an empty dictionary when the list is empty or when any step of the request or
        /// parsing throws. Only items whose snippet carries tags get an entry.
        /// </summary>
        public static Dictionary<Video, List<string>> GetVideoTags(List<Video> videos)
        {
            Dictionary<Video, List<string>> keywords = new Dictionary<Video, List<string>>();
            if (videos.Count == 0)
            {
                return new Dictionary<Video, List<string>>();
            }
            // The URL values are sent as the comma-separated "id" parameter, and duplicates are
            // removed first. Results are later matched back by comparing each item's id with
            // Video.URL.
            string ids = string.Join(",", videos.Select(x => x.URL).Distinct().ToArray());

            RestSharp.RestClient client = new RestSharp.RestClient(Globals.YT_BASE_URL + "videos");
            RestSharp.RestRequest request = new RestSharp.RestRequest();
            request.AddParameter("id", ids);
            request.AddParameter("key", Globals.APIKEY_YOUTUBE);
            request.AddParameter("part", "snippet");

            request.Method = RestSharp.Method.GET;

            try
            {
                var result = client.Execute(request).Content;
                byte[] buffer = Encoding.UTF8.GetBytes(result);

                JsonTextReader reader = new JsonTextReader(new StreamReader(new MemoryStream(buffer)));
                var jser = new JsonSerializer();
                VideoJSON.RootObject videoInfo = jser.Deserialize<VideoJSON.RootObject>(reader);

                if (videoInfo != null && videoInfo.items != null && videoInfo.items.Count > 0)
                {
                    foreach (var curitem in videoInfo.items)
                    {
                        // If no video has this URL, vid is null.
                        Video vid = videos.FirstOrDefault(x => x.URL == curitem.id.ToString());
                        List<string> tagslist = new List<string>();

                        // Videos without tags get no key at all, not an empty list.
                        if (curitem.snippet.tags != null)
                        {
                            for (int x = 0; x < curitem.snippet.tags.Count; x++)
                            {
                                tagslist.Add(curitem.snippet.tags[x].ToString());
                            }

                            keywords.Add(vid, tagslist);
                        }
                    }
                }

                return keywords;
            }
            catch
            {
                return new Dictionary<Video, List<string>>();
            }
        }

        public static string GetWebPageData(string strURL)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(strURL);

                req.Method = "GET";

                StreamReader sr = new StreamReader(req.GetResponse().GetResponseStream());

                string html = sr.ReadToEnd().Trim();
                sr.Close();

                return html;
            }
            catch
            {
                return "";
            }
        }



        /// <summary>
        /// Returns one page of tags that occur more than once among videos published within the
        /// last days days, most frequent first. With days below zero it returns an empty list and
        /// sets tagCount to 0 without touching the database.
        /// </summary>
        public static List<Tag> GetLatestVideoTags(string connectionstring, int days, int page, int limit, out int tagCount)
        {
            if (days < 0)
            {
                tagCount = 0;
                return new List<Tag>();
            }
            List<Tag> ret = new List<Tag>();
            // days is an int concatenated into the query, so Date() - days counts back that many
            // days from today. The outer WHERE keeps only tags whose row count is above 1.
            string query = "SELECT `tag` AS tname, cnt AS totaltag FROM(SELECT tag, COUNT(ID) as cnt FROM latestvideotags WHERE  videoId IN (SELECT latestvideo.id FROM latestvideo WHERE publishat BETWEEN  Date() - " + days + " and NOW()) GROUP by tag)  AS[%$##@_Alias] WHERE((([cnt]) > 1)) ORDER BY cnt DESC;";

            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand dbcomm = conn.CreateCommand();
                dbcomm.CommandText = query;
                using (OleDbDataReader oledbReader = dbcomm.ExecuteReader())
                {
                    while (oledbReader.Read())
                    {
                        var tag = new Tag();
                        // Text is HTML-encoded here, so callers that need the raw tag must decode
                        // it.
                        tag.Text = HttpUtility.HtmlEncode(oledbReader["tname"].ToString());
                        tag.Count = Convert.ToInt32(oledbReader["totaltag"]);
                        ret.Add(tag);
                    }
                }
            }

            // Each ignored tag removes every matching entry, and both sides are trimmed before
            // comparing.
            foreach (var itag in GetIgnoredTags(connectionstring))
            {
                ret.RemoveAll(x => x.Text.Trim() == itag.Trim());
            }

            // page is 1-based: page 1 with limit 10 skips 0, and page 3 with limit 10 skips 20.
            int skip = (page * limit) - limit;
            // tagCount is taken after ignored tags are removed but before paging, so it is the
            // total across all pages.
            tagCount = ret.Count;
            ret = ret.Skip(skip).Take(limit).ToList();
            return ret;
        }

        public struct Tag
        {
            public string Text;
            public int Count;
        }

        /// <summary>
        /// Reads every row of ignoretags in table order, untrimmed, and opens its own connection.
        /// </summary>
        public static List<string> GetIgnoredTags(string connectionstring)
        {
            List<string> strIgnoreTags = new List<string>();
            string query = "SELECT tag FROM ignoretags";
            using (OleDbConnection conn = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand dbcomm = conn.CreateCommand();
                dbcomm.CommandText = query;
                using (OleDbDataReader oledbReader = dbcomm.ExecuteReader())
                {
                    while (oledbReader.Read())
                    {
                        string strTag = oledbReader["tag"].ToString();
                        strIgnoreTags.Add(strTag);
                    }
                }


            }
            return strIgnoreTags;
        }
        /// <summary>
        /// Inserts the tag only when the lookup yields no ID. An ID of 0 means the tag is not
        /// stored yet, which keeps repeated calls from adding duplicates.
        /// </summary>
        public static void AddIgnoreTag(string connectionstring, string text)
        {
            string strCmd = "SELECT TOP 1 ID FROM ignoretags WHERE tag = @tag";

            int ID = Convert.ToInt32(DBManager.ExecuteScalar(connectionstring, strCmd, new Dictionary<string, object>
            {
                {
                    "tag",text
                }
            }));

            if (ID == 0)
            {
                strCmd = "INSERT INTO ignoretags(tag) VALUES(@tag)";

                DBManager.ExecuteNonQuery(connectionstring, strCmd, new Dictionary<string, object>
                {
                    {
                        "tag",text
                    }
                });
            }
        }
        /// <summary>
        /// Deletes every row whose tag equals text exactly, and does nothing if none match.
        /// </summary>
        public static void RemoveIgnoreTags(string connectionstring, string text)
        {
            string strCmd = "DELETE FROM ignoretags WHERE tag  =@tag";

            DBManager.ExecuteNonQuery(connectionstring, strCmd, new Dictionary<string, object>
            {
                {
                    "tag",text
                }
            });
        }

        /// <summary>
        /// Exports all trending tags for the window as one column under a header row.
        /// </summary>
        public static void ExportTrendingTags(string connectionstring, string filepath, int days)
        {
            int tagCount;
            // Page 1 with limit int.MaxValue gives skip = int.MaxValue - int.MaxValue = 0, and
            // Take then keeps every tag.
            var tags = GetLatestVideoTags(connectionstring, days, 1, int.MaxValue, out tagCount);
            using (StreamWriter sw = new StreamWriter(filepath))
            {
                CsvHelper.CsvWriter csv = new CsvHelper.CsvWriter(sw);
                csv.Configuration.HasHeaderRecord = true;
                csv.WriteField("Trending Tag");
                csv.NextRecord();
                foreach (var data in tags)
                {
                    // Text comes HTML-encoded from GetLatestVideoTags, so it is decoded for the file.
                    csv.WriteField(HttpUtility.HtmlDecode(data.Text).ToTitleCase());
                    csv.NextRecord();
                }
                csv.Dispose();
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// Writes the ignore list as stored, one tag per row under a header row, with no decoding
        /// or casing change.
        /// </summary>
        public static void ExportIgnoredTags(string connectionstring, string filepath)
        {
            var ignoredtags = GetIgnoredTags(connectionstring);
            using (StreamWriter sw = new StreamWriter(filepath))
            {
                CsvHelper.CsvWriter csv = new CsvHelper.CsvWriter(sw);
                csv.Configuration.HasHeaderRecord = true;
                csv.WriteField("Ignored Tag");
                csv.NextRecord();
                foreach (string data in ignoredtags)
                {
                    csv.WriteField(data);
                    csv.NextRecord();
                }
                csv.Dispose();
                sw.Close();
                sw.Dispose();
            }
        }
    }
}
