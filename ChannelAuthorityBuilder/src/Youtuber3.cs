/*
 * Searches YouTube for videos that match a keyword and fills each result with statistics from a
 * second request. GetVideosForKeywordAsync stores its arguments in fields and starts a thread.
 * StartFunc reads those fields, runs the same search that GetVideosForKeyword runs, and raises
 * GetVideosForKeywordCompleted. The search step builds Video objects from the search results.
 * GetVideosStats then requests those IDs from the videos endpoint and writes description, counts,
 * category and channel into the same objects in place.
 */
using Newtonsoft.Json;
using static ChannelAuthorityBuilder.SearchVideoJSON;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using RestSharp;

namespace ChannelAuthorityBuilder
{
    public class Youtuber3
    {
        /// <summary>
        /// Raised on the worker thread, with the caller's userState passed as sender.
        /// </summary>
        public event GetVideosForKeywordHandler GetVideosForKeywordCompleted;
        public delegate void GetVideosForKeywordHandler(object sender, List<Video> videos);

        public class Video
        {
            public string Title;
            public string URL;
            public long ViewCount;
            public long CommentCount;
            public long FavoriteCount;
            public double Rating;
            public DateTime Published;
            public string Keywords;
            public string Category;
            public string Description;
            public string ChannelID;
            public string ChannelTitle;
            public long NumLikes;
            public long NumDislikes;
            public string Thumbnail;
            public string VideoID;
        }
        /// <summary>
        /// These fields pass arguments from GetVideosForKeywordAsync to the worker thread. The
        /// thread reads them only when it runs, so a second call made before then replaces them.
        /// </summary>
        private string _keyword;
        private object _userState;
        private int _vidNums;
        public void GetVideosForKeywordAsync(string keyword,
            object userState, int vidnum)
        {
            _keyword = keyword;
            _userState = userState;
            _vidNums = vidnum;
            System.Threading.Thread t1 =
                new System.Threading.Thread(new System.Threading.ThreadStart(StartFunc));

            t1.Start();
        }
        private void StartFunc()
        {
            List<Video> video_options = GetVideosForKeyword(_keyword, _vidNums);
            if (GetVideosForKeywordCompleted != null)
            {
                GetVideosForKeywordCompleted(_userState, video_options);
            }
        }
        /// <summary>
        /// Maps numeric category IDs to display names. GetVideosStats looks up categoryId here, and
        /// an ID not in the table throws KeyNotFoundException.
        /// </summary>
        public readonly Dictionary<int, string> YT_CATEGORIES = new Dictionary<int, string>(){
            { 1, "Film & Animation" },
        { 2, "Autos & Vehicles" },
        { 10, "Music" },
        { 15, "Pets & Animals" },
        { 17, "Sports" },
        { 18, "Short Movies" },
        { 19, "Travel & Events" },
        { 20, "Gaming" },
        { 21, "Videoblogging" },
        { 22, "People & Blogs" },
        { 23, "Comedy" },
        { 24, "Entertainment" },
        { 25, "News & Politics" },
        { 26, "Howto & Style" },
        { 27, "Education" },
        { 28, "Science & Technology" },
        { 29, "Nonprofits & Activism" },
        { 30, "Movies" },
        { 31, "Anime/Animation" },
        { 32, "Action/Adventure" },
        { 33, "Classics" },
        { 34, "Comedy" },
        { 35, "Documentary" },
        { 36, "Drama" },
        { 37, "Family" },
        { 38, "Foreign" },
        { 39, "Horror" },
        { 40, "Sci-Fi/Fantasy" },
        { 41, "Thriller" },
        { 42, "Shorts" },
        { 43, "Shows" },
        { 44, "Trailers" }
        };
        /// <summary>
        /// Gets a list of videos that 
        /// match the specified keyword
        /// </summary>
        public List<Video> GetVideosForKeyword(string keyword, int qty)
        {
            // The keyword is sent as the search query parameter "q".
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            parameters.Add("q", keyword);

            return GetVideosForKeyword("search", parameters, qty);
        }

        /// <summary>
        /// Adds each extra parameter after the fixed key, part, maxResults and type values. A
        /// parameter with the same name as a fixed one is added as well, not replaced.
        /// </summary>
        private List<Video> GetVideosForKeyword(string resource, Dictionary<string, string> parameters, int qty)
        {
            List<Video> videos = new List<Video>();
            RestSharp.RestClient client = new RestSharp.RestClient(Globals.YT_BASE_URL + resource);
            RestSharp.RestRequest request = new RestSharp.RestRequest();

            request.AddParameter("key", Globals.APIKEY_YOUTUBE);
            request.AddParameter("part", "snippet");
            request.AddParameter("maxResults", qty);
            request.AddParameter("type", "videos");

            foreach (KeyValuePair<string, string> kvp in parameters)
            {
                request.AddParameter(kvp.Key, kvp.Value);
            }

            var result = client.Execute(request).Content;

            byte[] buffer = Encoding.UTF8.GetBytes(result);

            JsonTextReader reader = new JsonTextReader(new StreamReader(new MemoryStream(buffer)));

            var jser = new JsonSerializer();

            RootObject searchInfo = jser.Deserialize<RootObject>(reader);

            if (searchInfo != null && searchInfo.items != null && searchInfo.items.Count > 0)
            {
                foreach (Item item in searchInfo.items)
                {
                    Video video = new Video();
                    video.VideoID = item.id.videoId;
                    // publishedAt is parsed with the current culture's rules.
                    video.Published = Convert.ToDateTime(item.snippet.publishedAt);
                    video.Title = item.snippet.title;
                    video.Thumbnail = item.snippet.thumbnails.@default.url;
                    video.URL = "http://www.youtube.com/watch?v=" + video.VideoID;
                    // Search items without a video ID are not added, but they were still read.
                    if (!string.IsNullOrEmpty(video.VideoID))
                    {
                        videos.Add(video);
                    }
                    // Stops once qty videos have been collected, even if the response holds more
                    // items.
                    if (videos.Count >= qty)
                    {
                        break;
                    }
                }
            }

            // Its return value is not needed, because the Video objects in the list are changed in
            // place.
            GetVideosStats(videos);

            return videos;
        }

        /// <summary>
        /// Updates the Video objects in the given list and returns the same list.
        /// </summary>
        private List<Video> GetVideosStats(List<Video> videos)
        {
            // All IDs go into a single request, with maxResults set to the number of videos.
            string ids = string.Join(",", videos.Select(x => x.VideoID).ToArray());

            RestSharp.RestClient client = new RestSharp.RestClient(Globals.YT_BASE_URL + "videos");
            RestSharp.RestRequest request = new RestSharp.RestRequest();

            request.AddParameter("key", Globals.APIKEY_YOUTUBE);
            request.AddParameter("part", "snippet,statistics");
            request.AddParameter("maxResults", videos.Count);
            request.AddParameter("id", ids);

            request.Method = RestSharp.Method.GET;

            var result = client.Execute(request).Content;

            byte[] buffer = Encoding.UTF8.GetBytes(result);

            JsonTextReader reader = new JsonTextReader(new StreamReader(new MemoryStream(buffer)));

            var jser = new JsonSerializer();

            VideoJSON.RootObject videoInfo = jser.Deserialize<VideoJSON.RootObject>(reader);

            if (videoInfo != null && videoInfo.items != null && videoInfo.items.Count > 0)
            {
                foreach (var item in videoInfo.items)
                {
                    string ytvid = item.id;
                    // Each returned item is matched to its search result by video ID. If nothing
                    // matches, the index is -1.
                    int vidIndex = videos.FindIndex(x => x.VideoID == ytvid);
                    videos[vidIndex].Description = item.snippet.description;
                    // TryParse sets the field to 0 when a statistic is missing or not numeric, so
                    // 0 can mean either zero or unknown.
                    long.TryParse(item.statistics.viewCount, out videos[vidIndex].ViewCount);
                    long.TryParse(item.statistics.likeCount, out videos[vidIndex].NumLikes);
                    long.TryParse(item.statistics.dislikeCount, out videos[vidIndex].NumDislikes);
                    long.TryParse(item.statistics.favoriteCount, out videos[vidIndex].FavoriteCount);
                    long.TryParse(item.statistics.commentCount, out videos[vidIndex].CommentCount);
                    videos[vidIndex].Category = YT_CATEGORIES[Convert.ToInt32(item.snippet.categoryId)];
                    videos[vidIndex].ChannelID = item.snippet.channelId;
                    videos[vidIndex].ChannelTitle = item.snippet.channelTitle;
                }
            }

            return videos;
        }
    }
}
