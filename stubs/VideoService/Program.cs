// Stands in for the video platform ChannelAuthorityBuilder talks to: its data API (search, videos
// and channels under /youtube/v3/) and the site pages the program scrapes (results, watch, channel,
// user). Every answer is computed from data.json, which is read again on each request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace VideoService
{
    public class Program
    {
        /// <summary>
        /// Usage: VideoService.exe [port] [data file]; the port defaults to the one the shipped
        /// ChannelAuthorityBuilder.exe.config names, the data file to stubs/VideoService/data.json.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8741;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "VideoService", "data.json");
            new VideoServer(data).Start(port);
            Console.WriteLine("Video service stand-in on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public class VideoServer
    {
        class Data
        {
            public int resultsPerPage;
            public List<Channel> channels;
            public List<Video> videos;
        }

        class Channel
        {
            public string id, user, title;
            public int daysAgo;
            public long views, subscribers, videos, comments;
            public List<string> related;
        }

        class Video
        {
            public string id, channel, title, description;
            public int daysAgo, category;
            public List<string> tags, related;
            public long views, likes, dislikes, favorites, comments;
        }

        readonly string dataFile;
        HttpListener listener;

        public VideoServer(string dataFile)
        {
            this.dataFile = dataFile;
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch
                {
                    return;
                }
                try
                {
                    int status = 200;
                    string body = Answer(ctx.Request, ref status);
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentType = body.StartsWith("<") ? "text/html; charset=utf-8" : "application/json; charset=utf-8";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                catch
                {
                    ctx.Response.Abort();
                }
            }
        }

        string Answer(HttpListenerRequest req, ref int status)
        {
            var d = JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataFile));
            var q = req.QueryString;
            string path = req.Url.AbsolutePath;
            string site = "http://" + req.Url.Authority + "/";
            // A missing part is read as empty, so items carry only kind and id, where the real API
            // rejects a request that has no part.
            string part = q["part"] ?? "";
            string[] ids = (q["id"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (path.StartsWith("/youtube/v3/") && string.IsNullOrEmpty(q["key"]))
            {
                status = 403;
                return Json(new { error = new { code = 403, message = "The request is missing a valid API key." } });
            }
            switch (path)
            {
                case "/youtube/v3/search":
                    {
                        int max = int.Parse(q["maxResults"] ?? "5");
                        // The page token is a plain decimal offset that nextPageToken hands back
                        // as start + max; the real API issues opaque token strings, and a
                        // non-numeric one makes int.Parse throw here, so the connection is
                        // aborted. With max 5 and 12 matches, the tokens go from none to "5" to
                        // "10", and then to null, since 15 is not below 12.
                        int start = int.Parse(q["pageToken"] ?? "0");
                        // Only videos are returned, and a query matches by substring of title or
                        // tag, ranked by views, unlike the real search, which also returns
                        // channels and playlists unless type=video is asked for.
                        var all = q["channelId"] != null
                            ? d.videos.Where(v => v.channel == q["channelId"]).OrderBy(v => v.daysAgo).ToList()
                            : Matches(d, q["q"]);
                        return Json(new
                        {
                            kind = "youtube#searchListResponse",
                            nextPageToken = start + max < all.Count ? (start + max).ToString() : null,
                            pageInfo = new { totalResults = all.Count, resultsPerPage = max },
                            items = all.Skip(start).Take(max).Select(v => new
                            {
                                kind = "youtube#searchResult",
                                id = new { kind = "youtube#video", videoId = v.id },
                                snippet = new
                                {
                                    publishedAt = Date(v.daysAgo),
                                    channelId = v.channel,
                                    title = v.title,
                                    description = v.description,
                                    thumbnails = new { @default = new { url = site + "vi/" + v.id + "/default.jpg" } },
                                    channelTitle = d.channels.Where(c => c.id == v.channel).Select(c => c.title).FirstOrDefault(),
                                    liveBroadcastContent = "none"
                                }
                            })
                        });
                    }
                case "/youtube/v3/videos":
                    return Json(new
                    {
                        kind = "youtube#videoListResponse",
                        items = ids.Select(i => d.videos.Find(v => v.id == i)).Where(v => v != null).Select(v => new
                        {
                            kind = "youtube#video",
                            id = v.id,
                            snippet = !part.Contains("snippet") ? null : new
                            {
                                publishedAt = Date(v.daysAgo),
                                channelId = v.channel,
                                title = v.title,
                                description = v.description,
                                channelTitle = d.channels.Where(c => c.id == v.channel).Select(c => c.title).FirstOrDefault(),
                                categoryId = v.category.ToString(),
                                tags = v.tags,
                                localized = new { title = v.title, description = v.description }
                            },
                            statistics = !part.Contains("statistics") ? null : new
                            {
                                viewCount = v.views.ToString(),
                                likeCount = v.likes.ToString(),
                                dislikeCount = v.dislikes.ToString(),
                                favoriteCount = v.favorites.ToString(),
                                commentCount = v.comments.ToString()
                            }
                        })
                    });
                case "/youtube/v3/channels":
                    var channels = q["forUsername"] != null
                        ? d.channels.Where(c => string.Equals(c.user, q["forUsername"], StringComparison.OrdinalIgnoreCase))
                        : ids.Select(i => d.channels.Find(c => c.id == i)).Where(c => c != null);
                    // Channel snippets carry an empty description, where the real API returns the
                    // channel's own text.
                    return Json(new
                    {
                        kind = "youtube#channelListResponse",
                        items = channels.Select(c => new
                        {
                            kind = "youtube#channel",
                            id = c.id,
                            snippet = !part.Contains("snippet") ? null : new
                            {
                                title = c.title,
                                description = "",
                                publishedAt = Date(c.daysAgo),
                                localized = new { title = c.title, description = "" }
                            },
                            statistics = !part.Contains("statistics") ? null : new
                            {
                                viewCount = c.views.ToString(),
                                commentCount = c.comments.ToString(),
                                subscriberCount = c.subscribers.ToString(),
                                hiddenSubscriberCount = false,
                                videoCount = c.videos.ToString()
                            }
                        })
                    });
                case "/results":
                    {
                        // Page N holds the Nth block of matches, so counting across pages gives the
                        // position.
                        int page = int.Parse(q["page"] ?? "0");
                        return Page(Matches(d, q["search_query"]).Skip(page * d.resultsPerPage).Take(d.resultsPerPage).Select(v =>
                            "<div class=\"yt-lockup-thumbnail\"><a href=\"/watch?v=" + v.id + "\">" + Html(v.title) + "</a></div>"));
                    }
                case "/watch":
                    {
                        var video = d.videos.Find(v => v.id == q["v"]);
                        // A related id that names no video is listed as a playlist.
                        return Page((video == null ? new List<string>() : video.related).Select(r => d.videos.Find(v => v.id == r) is Video related
                            ? "<li class=\"related-list-item\"><a href=\"/watch?v=" + related.id + "\"><span class=\"title\">" + Html(related.title) + "</span></a></li>"
                            : "<li class=\"related-list-item\"><a href=\"/playlist?list=" + r + "\"><span class=\"title\">" + Html(r) + "</span></a></li>"));
                    }
            }
            string[] seg = path.Trim('/').Split('/');
            if (seg.Length == 2 && (seg[0] == "channel" || seg[0] == "user"))
            {
                var channel = d.channels.Find(c => seg[0] == "channel" ? c.id == seg[1] : string.Equals(c.user, seg[1], StringComparison.OrdinalIgnoreCase));
                var related = (channel == null ? new List<string>() : channel.related).Select(r => d.channels.Find(c => c.id == r)).Where(c => c != null).ToList();
                if (related.Count == 0)
                    return Page(new string[0]);
                return Page(new[] { "<div class=\"branded-page-related-channels\"><h2 class=\"branded-page-module-title\">Related channels</h2><ul>" }
                    .Concat(related.Select(c => "<li><a class=\"yt-uix-tile-link\" href=\"/channel/" + c.id + "\">" + Html(c.title) + "</a></li>"))
                    .Concat(new[] { "</ul></div>" }));
            }
            status = 404;
            return Page(new[] { "Not Found" });
        }

        /// <summary>
        /// Videos whose title or a tag holds the words, most viewed first.
        /// </summary>
        static List<Video> Matches(Data d, string words)
        {
            words = words ?? "";
            return d.videos.Where(v => v.title.IndexOf(words, StringComparison.OrdinalIgnoreCase) >= 0
                || v.tags.Any(t => t.IndexOf(words, StringComparison.OrdinalIgnoreCase) >= 0))
                .OrderByDescending(v => v.views).ToList();
        }

        static string Date(int daysAgo)
        {
            // Dates are counted back from the current time, so the same record gets a later
            // publishedAt on each request, unlike the fixed dates of the real API.
            return DateTime.UtcNow.AddDays(-daysAgo).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        }

        static string Json(object o)
        {
            return JsonConvert.SerializeObject(o, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        static string Html(string s)
        {
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        static string Page(IEnumerable<string> lines)
        {
            return "<!DOCTYPE html>\n<html><body>\n" + string.Join("\n", lines) + "\n</body></html>\n";
        }
    }
}
