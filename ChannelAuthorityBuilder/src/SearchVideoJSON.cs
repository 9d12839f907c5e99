/*
 * Nested plain classes mirror the shape of a JSON search response so that a deserializer can fill
 * them by matching property names. RootObject holds the paging counts, a token for the next page
 * and a list of Items. Each Item has an Id and a Snippet, and the Snippet carries text fields plus
 * three thumbnail URLs. The property names are lowercase so that they match the JSON keys exactly.
 */
using System.Collections.Generic;

namespace ChannelAuthorityBuilder
{
    public class SearchVideoJSON
    {
        public class PageInfo
        {
            public int totalResults { get; set; }
            public int resultsPerPage { get; set; }
        }

        public class Id
        {
            public string kind { get; set; }
            public string videoId { get; set; }
            public string playlistId { get; set; }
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
            /// The @ lets the C# keyword default be used as a name; the property is still called
            /// default, so it binds to the "default" key.
            /// </summary>
            public Default @default { get; set; }
            public Medium medium { get; set; }
            public High high { get; set; }
        }

        public class Snippet
        {
            /// <summary>
            /// The timestamp is kept as the raw string rather than parsed, so callers that need a
            /// date must convert it themselves.
            /// </summary>
            public string publishedAt { get; set; }
            public string channelId { get; set; }
            public string title { get; set; }
            public string description { get; set; }
            public Thumbnails thumbnails { get; set; }
            public string channelTitle { get; set; }
            public string liveBroadcastContent { get; set; }
        }

        public class Item
        {
            public string kind { get; set; }
            public string etag { get; set; }
            public Id id { get; set; }
            public Snippet snippet { get; set; }
        }

        public class RootObject
        {
            public string kind { get; set; }
            public string etag { get; set; }
            /// <summary>
            /// Holds the token that a caller passes back to request the following page of items.
            /// </summary>
            public string nextPageToken { get; set; }
            public PageInfo pageInfo { get; set; }
            public List<Item> items { get; set; }
        }

    }


}
