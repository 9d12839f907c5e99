/*
 * Stores search keywords for videos in an OleDb database, each with a daily rank history. It reads
 * them back for paged, sorted display, scrapes search result pages to find a video's position, and
 * exports the latest ranks to CSV. Keyword rows hold the search term, owner, video title and video
 * ID, and keywordrank rows hold one rank per keyword per day. InsertKeyWordVideo first finds or
 * creates the keyword row to get its ID, then records that day's rank under it. GetKeywordRank
 * matches the two tables in memory to pair each keyword with its newest rank and the change from
 * the rank before. Every database call goes through DBManager.
 */
using HtmlAgilityPack;
using ChannelAuthorityBuilder;

using System.Net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using CsvHelper;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;

namespace ChannelAuthorityBuilder
{
    public class KeywordManager
    {

        /// <summary>
        /// Stored in the owner column as its name text and read back with Enum.Parse, so the column
        /// text must match a member name or reading throws.
        /// </summary>
        public enum Owner {Self,Competition}

        /// <summary>
        /// A keyword with its newest rank and that rank's date. Change is the newest rank minus the
        /// one before it, or 0 when there is only one.
        /// </summary>
        public struct KeyWordRank
        {
            public Keyword Keyword;
            public DateTime DateTime;
            public int Rank;
            public int Change;
        }

        public struct Keyword
        {
            public int ID;
            public string Name;
            public Owner Owner;
            public string VideoTitle;
            public string VideoURL;
        }

        /// <summary>
        /// One row of the keywordrank table.
        /// </summary>
        public struct Rank
        {
            public int Id;
            public int KeywordId;
            public DateTime Date;
            public int CurrentRank;
        }

        /// <summary>
        /// Looks up or inserts the keyword and copies its ID into the returned struct. Only when
        /// the ID is positive does it write today's rank and commit. The keyword and rank
        /// statements open their own connections from cnn.ConnectionString rather than running
        /// under Transaction. When the ID stays 0, nothing is committed and the returned struct
        /// carries ID 0.
        /// </summary>
        public static KeyWordRank InsertKeyWordVideo(string connectionstring, 
            KeyWordRank keywordRank)
        {
            using (OleDbConnection cnn = DBManager.GetConnection(connectionstring))
            {
                var Transaction = cnn.BeginTransaction();

                keywordRank.Keyword = InsertKeyword(cnn,Transaction,keywordRank.Keyword);

                if (keywordRank.Keyword.ID > 0)
                {
                    InsertKeywordVideoRank(cnn.ConnectionString, keywordRank);
                    Transaction.Commit();
                }
            }

            return keywordRank;
        }

        public static bool InsertKeywordVideoRank(string connectionstring,KeyWordRank 
            keywordrank)
        {
            // Int([rankdate]) drops the time part of the stored date, so this counts this
            // keyword's rows dated today.
            String query = "SELECT COUNT(ID)  FROM keywordrank WHERE keywordid =@keywordId " +
                "AND Int([rankdate]) = Date()";

            var count =Convert.ToInt32(DBManager.ExecuteScalar(connectionstring,query,
            new Dictionary<string, object>() { { "keywordId", keywordrank.Keyword.ID } }));
            
            int result = 0;

            // Keeps one row per keyword per day: the first call of the day inserts, and later
            // calls that day overwrite the rank and time. Returns true when the statement affected
            // at least one row.
            if (count == 0)
            {
                query = "INSERT INTO keywordrank(keywordid,`rankdate`,rank)VALUES(@keywordid,NOW(),@rank)";

                result = DBManager.ExecuteNonQuery(connectionstring, query,
                new Dictionary<string, object>() {
                    { "keywordid", keywordrank.Keyword.ID },
                    { "rank", keywordrank.Rank } });
            }
            else{

                query = "UPDATE keywordrank SET rank = @rank, `rankdate` = Now()" +
                    "  WHERE keywordid = @keywordid AND Int([rankdate]) = Date()  ";

                // Entries follow the placeholder order, rank then keywordid, because OleDb binds
                // by position.
                result = DBManager.ExecuteNonQuery(connectionstring, query,
                new Dictionary<string, object>() {
                    { "rank", keywordrank.Rank },
                    { "keywordid", keywordrank.Keyword.ID } });
            }

            if (result != 0)
                return true;

            return false;
        }

        /// <summary>
        /// Returns one page of keywords paired with their latest rank, sorted by column and mode.
        /// Keywords with no rank rows are left out.
        /// </summary>
        public static List<KeyWordRank> GetKeywordRank(string connectionstring, string column, string mode, int pagenum, int limit)
        {
            List<KeyWordRank> res = new List<KeyWordRank>();

            List<Keyword> keywords = new List<Keyword>();

            String query = "SELECT  * FROM keyword";

            using (var cnn = DBManager.GetConnection(connectionstring))
            {
                var comm = cnn.CreateCommand();
                comm.CommandText = query;

                var reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    Keyword keyword = new Keyword();
                    keyword.ID = Convert.ToInt32(reader["ID"]);
                    keyword.Name = reader["keyword"].ToString();
                    keyword.Owner = (Owner)Enum.Parse(typeof(Owner), reader["owner"].ToString());
                    keyword.VideoTitle = reader["videotitle"].ToString();
                    keyword.VideoURL = reader["videourl"].ToString();
                    keywords.Add(keyword);
                    
                }
            }

            // pagenum is 1-based, so page 3 with limit 10 skips 20. ExportKeywords passes 1 and
            // int.MaxValue, which gives a skip of 0.
            int skipper = (pagenum * limit) - limit;

            // With no keywords the IN list would be empty, so the method returns before building
            // it.
            if (keywords.Count == 0)
                return res;

            // The IDs are integers read from the table and joined into the IN list, e.g. IN
            // (4,7,9).
            query = "SELECT * FROM keywordrank WHERE keywordrank.keywordid IN (" + 
                String.Join(",", keywords.Select(x => x.ID.ToString()).ToArray()) + ") " + 
                "ORDER BY `rankdate`";

            var keywordRanks = new List<Rank>();

            using (var cnn = DBManager.GetConnection(connectionstring))
            {
                var comm = cnn.CreateCommand();
                comm.CommandText = query;

                using (var reader = comm.ExecuteReader())
                while (reader.Read())
                {
                    Rank rank = new Rank();
                    rank.Id = Convert.ToInt32(reader["ID"]);
                    rank.KeywordId = Convert.ToInt32(reader["keywordid"]);
                    rank.Date = Convert.ToDateTime(reader["rankdate"]);
                    rank.CurrentRank = Convert.ToInt32(reader["rank"]);
                    keywordRanks.Add(rank);
                }
            }

            var keywordranks = new List<KeyWordRank>();

            foreach(var keyword in keywords)
            {
                var ranks = keywordRanks.FindAll(x => x.KeywordId == keyword.ID).ToList();

                if (ranks.Any())
                {

                    // Newest first, so index 0 is the latest rank and index 1 the one before it.
                    var kranks = ranks.OrderByDescending(x=>x.Date).ToList();

                    // Finds the same keyword again by the ID of its newest rank.
                    var k = keywords.Find(x => x.ID == kranks.FirstOrDefault().KeywordId);

                    KeyWordRank krank = new KeyWordRank()
                    {
                        Keyword = k,
                        Rank = kranks.FirstOrDefault().CurrentRank,
                        Change = 0,
                        DateTime = kranks.FirstOrDefault().Date
                    };

                    if (kranks.Count() > 1)
                    {
                        // A newest rank of 5 and a previous rank of 8 give a Change of -3.
                        krank.Change = kranks[0].CurrentRank - kranks[1].CurrentRank;
                    }

                    keywordranks.Add(krank);
                }
            }

            // An unknown column keeps the keyword table's read order. Any mode other than "asc"
            // sorts descending.
            if (column == "id")
            {
                if (mode == "asc")
                    keywordranks = keywordranks.OrderBy(x => x.Keyword.ID).ToList();
                else
                    keywordranks = keywordranks.OrderByDescending(x => x.Keyword.ID).ToList();
            }
            else if (column == "keyword")
            {
                if (mode == "asc")
                    keywordranks = keywordranks.OrderBy(x => x.Keyword.Name).ToList();
                else
                    keywordranks = keywordranks.OrderByDescending(x => x.Keyword.Name).ToList();
            }
            else if (column == "videotitle")
            {
                if (mode == "asc")
                    keywordranks = keywordranks.OrderBy(x => x.Keyword.VideoTitle).ToList();
                else
                    keywordranks = keywordranks.OrderByDescending(x => x.Keyword.VideoTitle).ToList();
            }
            else if (column == "rank")
            {
                if (mode == "asc")
                    keywordranks = keywordranks.OrderBy(x => x.Rank).ToList();
                else
                    keywordranks = keywordranks.OrderByDescending(x => x.Rank).ToList();
            }
            else if (column == "change")
            {
                if (mode == "asc")
                    keywordranks = keywordranks.OrderBy(x => x.Change).ToList();
                else
                    keywordranks = keywordranks.OrderByDescending(x => x.Change).ToList();
            }



            return keywordranks.Skip(skipper).Take(limit).ToList();
        }

        /// <summary>
        /// Returns the ID of a keyword row matching the name, owner text and video, or 0 when none
        /// matches. The title is not compared.
        /// </summary>
        public static int IsKeywordExist(string connectionstring, Keyword keyword)
        {
            string query = "select keyword.ID from keyword where keyword.keyword = @keyword and owner =@owner AND videourl = @url";

            object val = DBManager.ExecuteScalar(connectionstring, query, new Dictionary<string, object>() {
                    { "keyword", keyword.Name },
                { "owner", keyword.Owner.ToString() },
                { "url",keyword.VideoURL } });

            if (val == null || val == DBNull.Value)
                return 0;
            
            return Convert.ToInt32(val);
            
        }

        /// <summary>
        /// Returns the existing row's ID when the name, owner and video match. Otherwise it inserts
        /// the row and reads the ID back by all four fields, taking the highest match. If that read
        /// finds nothing, the ID stays as passed in.
        /// </summary>
        public static Keyword InsertKeyword(OleDbConnection cnn, OleDbTransaction trans, Keyword keyword)
        {
            
            // IsKeywordExist opens its own connection, so this lookup runs outside trans.
            int id = IsKeywordExist(cnn.ConnectionString, keyword);

            if (id > 0)
            {
                keyword.ID = id;

                return keyword;
            }

            string query = "INSERT INTO keyword(keyword, owner,videotitle,videourl)" +
                "VALUES(@keyword,@owner,@title,@url)";

            DBManager.ExecuteNonQuery(cnn.ConnectionString, query, new Dictionary<string, object>() {
                    { "keyword", keyword.Name },
                { "owner", keyword.Owner.ToString() },
                { "title", keyword.VideoTitle },
                { "url",keyword.VideoURL } });

            query = "SELECT TOP 1 keyword.id FROM keyword WHERE keyword = @keyword AND owner = @owner" +
                " AND videotitle = @title AND videourl =@videourl ORDER BY keyword.id DESC";

            var iD = DBManager.ExecuteScalar(cnn.ConnectionString, query, new Dictionary<string, object>() {
                    { "keyword", keyword.Name },
                { "owner", keyword.Owner.ToString() },
                { "title", keyword.VideoTitle },
                { "videourl",keyword.VideoURL } });

            if (iD != null && iD != DBNull.Value)
            {
                keyword.ID = Convert.ToInt32(iD);
            }

            return keyword;
        }

        /// <summary>
        /// Deletes the keyword's rank rows before the keyword row itself. The two statements run on
        /// separate connections with no transaction.
        /// </summary>
        public static void DeleteKeyword(string connectionstring, int keywordId)
        {
            string query = "DELETE FROM keywordrank where keywordid = @keywordId";

            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>() {
                    { "keywordId", keywordId } });

            query = "DELETE FROM keyword where id = @keywordId";

            DBManager.ExecuteNonQuery(connectionstring, query, new Dictionary<string, object>() {
                    { "keywordId", keywordId } });

        }

        /// <summary>
        /// Scans up to six result pages (page 0 to 5) of a video-filtered search. It returns the
        /// video's 1-based position across the pages counted so far, or 0 if the video is not
        /// found. A page whose request or parse throws is skipped, and its results are not counted.
        /// </summary>
        public static int GetRank(string videoID, string keyword)
        {
            string link = string.Format(
                   Globals.YT_SITE_URL + "results?filters=video&lclk=video&search_query={0}",
                       keyword.URLEncode());

            int counter = 0;

            for (int page = 0; page <= 5; ++page)
            {
                try
                {
                    string url = link + string.Format("&page={0}", page);

                    HttpWebResponse response = (HttpWebResponse)WebRequest.Create(url).GetResponse();

                    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();

                    doc.Load(response.GetResponseStream());
                    response.Close();

                    // Each result thumbnail is matched by its class. counter runs on across pages,
                    // so the third thumbnail on page 1, after 20 on page 0, gives 23.
                    var divNodes = doc.DocumentNode.Descendants().
                        Where(d =>
                        d.Attributes.Contains("class")
                        && d.Attributes["class"].Value.Contains("yt-lockup-thumbnail"));
                    
                        foreach (var node in divNodes)
                        {
                            counter++;

                            string foundlink = node.Descendants("a").
                                FirstOrDefault()?.GetAttributeValue("href", null);

                            if (!String.IsNullOrEmpty(foundlink))
                            {
                                // Splitting "/watch?v=abc" on "v=" gives ["/watch?", "abc"], so
                                // index 1 is the video ID. A link without "v=" splits into one
                                // element and gives null.
                                string id = foundlink.Split(new string[] { "v=" }, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault(1);

                                if (id != null && videoID.Trim() == id.Trim())
                                {
                                    return counter;
                                }
                            }
                        }
                }
                catch (Exception)
                {

                }

            }

            return 0;
        }

        /// <summary>
        /// Counts keyword rows only. The empty dictionary adds no parameters.
        /// </summary>
        public static int GetKeywordCount(string connectionstring)
        {
            string query = "SELECT COUNT(ID) FROM keyword";

            return Convert.ToInt32(DBManager.ExecuteScalar(connectionstring,query, 
                new Dictionary<string, object>()));
        }

        /// <summary>
        /// Returns up to 15 rank rows for the keyword, newest first.
        /// </summary>
        public static List<Rank> GetKeywordRank(string connectionstring, Keyword keyword)
        {
            var ranklist = new List<Rank>();
            
            string query = "SELECT TOP 15 * FROM keywordrank WHERE keywordid = @keyordid"+
                " ORDER BY `rankdate` DESC";
        

            using (var cnn = DBManager.GetConnection(connectionstring))
            {
                var comm = cnn.CreateCommand();
                comm.CommandText = query;

                comm.Parameters.AddWithValue("keyordid", keyword.ID);

                var reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    Rank rank = new Rank();
                    rank.Id = Convert.ToInt32(reader["ID"]);
                    rank.KeywordId = Convert.ToInt32(reader["keywordid"]);
                    rank.Date = Convert.ToDateTime(reader["rankdate"]);
                    rank.CurrentRank = Convert.ToInt32(reader["rank"]);
                    ranklist.Add(rank);

                }
            }

            return ranklist;
        }

        /// <summary>
        /// Returns a default Keyword (ID 0, null strings, Owner Self) when no row has this ID. If
        /// several rows matched, the last one read would win.
        /// </summary>
        public static Keyword GetKeyword(string connectionstring, int keywordId)
        {
            string query = "SELECT * FROM keyword WHERE ID  =@id";

            var word = new Keyword();

            using (var cnn = DBManager.GetConnection(connectionstring))
            {
                var comm = cnn.CreateCommand();
                comm.CommandText = query;
                comm.Parameters.AddWithValue("id", keywordId);



                var reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    
                    word.ID = Convert.ToInt32(reader["ID"]);
                    word.Name = reader["keyword"].ToString();
                    word.Owner = (Owner)Enum.Parse(typeof(Owner), reader["owner"].ToString());
                    word.VideoTitle = reader["videotitle"].ToString();
                    word.VideoURL = reader["videourl"].ToString();
                }
            }

            return word;
        }

        /// <summary>
        /// Returns up to 45 rank rows for the keyword, newest first.
        /// </summary>
        public static List<Rank> GetKeywordRankOnly(string connectionstring, int keywordId, int count)
        {
            var ranklist = new List<Rank>();

            string query = "SELECT TOP 45 * FROM keywordrank WHERE keywordid = @keywordid" +
                " ORDER BY `rankdate` DESC";


            using (var cnn = DBManager.GetConnection(connectionstring))
            {
                var comm = cnn.CreateCommand();
                comm.CommandText = query;

                comm.Parameters.AddWithValue("keywordid", keywordId);

                var reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    Rank rank = new Rank();
                    rank.Id = Convert.ToInt32(reader["ID"]);
                    rank.KeywordId = Convert.ToInt32(reader["keywordid"]);
                    rank.Date = Convert.ToDateTime(reader["rankdate"]);
                    rank.CurrentRank = Convert.ToInt32(reader["rank"]);
                    ranklist.Add(rank);

                }
            }

            return ranklist;
        }

        /// <summary>
        /// Writes every keyword's latest rank as CSV, highest keyword ID first, under a header row
        /// written by hand. VideoURL holds the video ID, so it is appended to the watch link.
        /// </summary>
        public static void ExportKeywords(string connectionstring, string filepath)
        {
           var keywords = GetKeywordRank(connectionstring,"id","desc",1,int.MaxValue);

            using (var textWriter = new StreamWriter(filepath))
            {
                var writer = new CsvHelper.CsvWriter(textWriter);

                writer.Configuration.HasHeaderRecord = true;

                writer.WriteField("Keyword");
                writer.WriteField("Video Title");
                writer.WriteField("Video URL");
                writer.WriteField("Rank");
                writer.WriteField("Change");

                writer.NextRecord();

                foreach (var keyword in keywords)
                {
                    writer.WriteField(keyword.Keyword.Name);
                    writer.WriteField(keyword.Keyword.VideoTitle);
                    writer.WriteField("http://www.youtube.com/watch?v="+keyword.Keyword.VideoURL);
                    writer.WriteField(keyword.Rank);
                    writer.WriteField(keyword.Change);
                    writer.NextRecord();
                }

                writer.Dispose();
                
                textWriter.Close();
                textWriter.Dispose();
            }

        }

    }
}
