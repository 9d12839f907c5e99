/*
 * Classes shaped like the JSON of YouTube Data API channel responses, with lowercase property
 * names equal to the JSON keys so a deserializer can fill them by name. ChannelJSON covers each
 * item's snippet, thumbnails and statistics, plus nextPageToken for paging. ChannelIDCheck keeps
 * only the identifiers and page counts.
 */
using RestSharp;
using System.Collections.Generic;

namespace ChannelAuthorityBuilder
{
    public class ChannelJSON
    {
        public class PageInfo
        {
            /// <summary>
            /// totalResults counts matches across all pages, while resultsPerPage counts those in
            /// one response.
            /// </summary>
            public int totalResults { get; set; }
            public int resultsPerPage { get; set; }
        }

        public class Default
        {
            public string url { get; set; }
        }

        public class Medium
        {
            public string url { get; set; }
        }

        public class High
        {
            public string url { get; set; }
        }

        public class Thumbnails
        {
            /// <summary>
            /// The @ lets the property use the C# keyword default as its name, so it matches the
            /// JSON key.
            /// </summary>
            public Default @default { get; set; }
            public Medium medium { get; set; }
            public High high { get; set; }
        }

        public class Localized
        {
            public string title { get; set; }
            public string description { get; set; }
        }

        public class Snippet
        {
            public string title { get; set; }
            public string description { get; set; }
            public string publishedAt { get; set; }
            public Thumbnails thumbnails { get; set; }
            public Localized localized { get; set; }
            public string country { get; set; }
            public string channelId { get; set; }
        }

        public class Statistics
        {
            /// <summary>
            /// Counts are held as strings, so callers must parse them before doing arithmetic.
            /// </summary>
            public string viewCount { get; set; }
            public string commentCount { get; set; }
            public string subscriberCount { get; set; }
            public bool hiddenSubscriberCount { get; set; }
            public string videoCount { get; set; }
        }

        public class Item
        {
            public string kind { get; set; }
            public string etag { get; set; }
            public string id { get; set; }
            public Snippet snippet { get; set; }
            public Statistics statistics { get; set; }
        }

        public class RootObject
        {
            public string kind { get; set; }
            public string etag { get; set; }
            public PageInfo pageInfo { get; set; }
            /// <summary>
            /// Token for requesting the next page of results; it stays null when the response
            /// carries none.
            /// </summary>
            public string nextPageToken { get; set; }
            public List<Item> items { get; set; }
        }
    }

    /// <summary>
    /// Reduced response shape holding only ids and page counts, enough to tell from items whether
    /// any channel came back.
    /// </summary>
    public class ChannelIDCheck
    {
        public class PageInfo
        {
            public int totalResults { get; set; }
            public int resultsPerPage { get; set; }
        }

        public class Item
        {
            public string kind { get; set; }
            public string etag { get; set; }
            public string id { get; set; }
        }

        public class RootObject
        {
            public string kind { get; set; }
            public string etag { get; set; }
            public PageInfo pageInfo { get; set; }
            public List<Item> items { get; set; }
        }
    }
}
