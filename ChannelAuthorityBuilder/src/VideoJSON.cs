using System.Collections.Generic;

namespace VideoJSON
{
    /// <summary>
    /// Shape of the video data service's videos response as the callers read it. Property names
    /// mirror the JSON keys so Newtonsoft.Json can bind them without attributes.
    /// </summary>
    public class Localized
    {
        public string title { get; set; }
    }

    public class Snippet
    {
        /// <summary>
        /// Kept as a string, so no date parsing happens during deserialization.
        /// </summary>
        public string publishedAt { get; set; }
        public string channelId { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string channelTitle { get; set; }
        public string categoryId { get; set; }
        public List<string> tags { get; set; }
        public Localized localized { get; set; }
    }

    public class Statistics
    {
        /// <summary>
        /// The service sends its counts as strings.
        /// </summary>
        public string viewCount { get; set; }
        public string likeCount { get; set; }
        public string dislikeCount { get; set; }
        public string favoriteCount { get; set; }
        public string commentCount { get; set; }
    }

    public class Item
    {
        public string id { get; set; }
        public Snippet snippet { get; set; }
        public Statistics statistics { get; set; }
    }

    public class RootObject
    {
        public List<Item> items { get; set; }
    }
}
