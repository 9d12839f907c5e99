using System;
using System.IO;
using ChannelAuthorityBuilder;

namespace Tests
{
    /// <summary>
    /// Gives each test its own copy of the template database, opened as the program opens a file.
    /// </summary>
    public static class TestDb
    {
        public static string Open()
        {
            string dir = Path.GetDirectoryName(typeof(TestDb).Assembly.Location);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".authoritydb");
            File.Copy(Path.Combine(dir, "..", "..", "bin", Globals.FILE_TEMPLATE), path);
            AppDomain.CurrentDomain.DomainUnload += (s, e) => File.Delete(path);
            Globals.WatchDog = new WatchDog(path);
            return Globals.WatchDog.ConnectionString;
        }
    }
}
