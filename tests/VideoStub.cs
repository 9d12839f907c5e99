using System.IO;
using System.Net;
using System.Net.Sockets;
using ChannelAuthorityBuilder;

namespace Tests
{
    /// <summary>
    /// Starts the stand-in video service once, in-process on a free loopback port, and points the
    /// program's addresses at it. Ids in stubs/VideoService/data.json are what tests use.
    /// </summary>
    public static class VideoStub
    {
        static VideoService.VideoServer server;

        public static void Start()
        {
            lock (typeof(VideoStub))
            {
                if (server != null)
                    return;
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                string dir = Path.GetDirectoryName(typeof(VideoStub).Assembly.Location);
                server = new VideoService.VideoServer(Path.Combine(dir, "..", "..", "stubs", "VideoService", "data.json"));
                server.Start(port);
                System.AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Stop();
                Globals.YT_BASE_URL = "http://127.0.0.1:" + port + "/youtube/v3/";
                Globals.YT_SITE_URL = "http://127.0.0.1:" + port + "/";
                Globals.APIKEY_YOUTUBE = "test-key";
            }
        }
    }
}
