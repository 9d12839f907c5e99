/*
 * Covers opening a database file and the recent-files list. A WatchDog is built on a fresh
 * template copy, and the MRU list is kept in a settings file under a temporary config home. The
 * account name and refresh interval are saved through the ModifyAccount and Settings forms into
 * Globals.Account.
 */
using System;
using System.IO;
using System.Linq;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void NewFileFromTemplateIsUpgradedAndOpensTwice()
        {
            string conn = TestDb.Open();
            // Takes the file path that follows "Data Source=" in the connection string TestDb.Open
            // built, so a second WatchDog opens the same file.
            string file = conn.Substring(conn.IndexOf("Data Source=") + "Data Source=".Length);
            Globals.WatchDog = new WatchDog(file);

            Assert.Equal(conn, Globals.WatchDog.ConnectionString);
            // The query only runs if the channel table has a lastvideocheckDate column; COUNT of a
            // column skips NULLs, so zero means no row has a check date yet.
            Assert.Equal(0, Convert.ToInt32(DBManager.ExecuteScalar(conn, "SELECT COUNT(lastvideocheckDate) FROM channel")));
        }

        [Fact]
        public void RecentFilesKeepFiveNewestAndDropMissingFile()
        {
            // Kept so the finally block can restore it and later tests find the settings in their
            // usual place.
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                // The settings file lives under the user's application data; a fresh folder
                // stands in for it, with the settings.xml the program ships.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
                Globals.CreateAppDataPath();
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", Globals.FILE_SETTINGS), Globals.GetSettingsFile());
                // The & in each name must pass through the XML settings file and come back
                // unchanged for the comparisons below to hold.
                var files = Enumerable.Range(0, 6).Select(i => Path.Combine(dir, "file&" + i + ".authoritydb")).ToList();
                foreach (var file in files)
                {
                    File.WriteAllText(file, "");
                    MRU.AddToMRU(file);
                }
                // Six adds keep five: the first file added is dropped, and the rest come back in
                // the order they were added.
                Assert.Equal(files.Skip(1), MRU.GetMRUFiles());

                File.Delete(files[3]);
                // Building and disposing the Start form removes the deleted files[3] from the
                // list; the others keep their order.
                using (new Start())
                {
                }
                Assert.Equal(new[] { files[1], files[2], files[4], files[5] }, MRU.GetMRUFiles());
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AccountSetUpGivesNameThenInterval()
        {
            string conn = TestDb.Open();
            Globals.Account = AccountManager.GetAccountSettings(conn);
            using (var form = new ModifyAccount())
            {
                // The name is saved before any interval exists, and the rename after SaveInterval
                // must leave the interval of 30 in place.
                Assert.True(form.SaveAccount("My channel"));
            }
            using (var form = new Settings())
            {
                form.SaveInterval(30);
            }
            using (var form = new ModifyAccount())
            {
                Assert.True(form.SaveAccount("Renamed"));
            }

            // Globals.Account then holds the later name together with the interval saved through
            // Settings.
            Assert.True(ModifyAccount.EnsureAccount(null));
            Assert.Equal("Renamed", Globals.Account.Value.Name);
            Assert.Equal(30, Globals.Account.Value.IntervalMinutes);
        }
    }
}
