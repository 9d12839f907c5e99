/*
 * Tests the updater's feed handling. Each test writes a feed XML file and an update file of
 * '|'-separated KEY=VALUE pairs into its own temp folder. It reads the update file with
 * Program.ReadUpdateFile, loads the feed through Check, and asserts which online versions
 * Program.IsOffered accepts. Program.Decline writes the version into a settings file, and later
 * IsOffered calls consult that file. Other tests cover version comparison, the Arguments switch
 * parser and pubdate parsing, and check that CheckUpdate writes an update file ending with the
 * current process id. xUnit builds a new instance per test, so each test gets a fresh folder, and
 * Dispose deletes it with its contents.
 */
using System;
using System.IO;
using AppUpdater;
using Xunit;

namespace Tests
{
    public class AppUpdaterTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public AppUpdaterTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // Writes a feed and an update file naming it, then loads the feed as the updater's start does.
        Check Load(string version, string pubdate, string installed)
        {
            string feed = Path.Combine(dir, "feed.xml");
            File.WriteAllText(feed, "<program><programname>CAB</programname><version>" + version + "</version><pubdate>" + pubdate
                + "</pubdate><download>Installer.exe</download><description>New</description></program>");
            // The URL pair holds the feed's file URI, so the check reads the feed from disk.
            // VERSION is the installed version that the feed's version is compared against.
            File.WriteAllText(Path.Combine(dir, "jeetupdate.txt"), "URL=" + new Uri(feed) + "|VERSION=" + installed + "|PROCID=1");
            Arguments args = Program.ReadUpdateFile(Path.Combine(dir, "jeetupdate.txt"));
            Check check = new Check(args["URL"]);
            check.LoadProgramData();
            // ArgData carries the installed version, which IsOffered weighs against Info.Version
            // from the loaded feed.
            check.ArgData = args["VERSION"];
            return check;
        }

        static bool Greater(string online, string installed)
        {
            // The Check gets no feed URL and has Info and ArgData filled directly, so the
            // comparison runs without loading any feed.
            return new Check(null) { Info = new Check.ProgramData { Version = online }, ArgData = installed }.IsOnlineVersionGreater();
        }

        [Fact]
        public void OnlyAVersionAboveTheInstalledOneIsOffered()
        {
            // This file is never created here; with it absent, nothing counts as declined.
            string settingFile = Path.Combine(dir, "none.txt");
            Check check = Load("1.1.0", "2024-05-01 10:00:00", "1.0.0");
            Assert.Equal("CAB", check.Info.Name);
            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), check.Info.PublishDate);
            Assert.True(Program.IsOffered(check, settingFile));
            // An equal online version and a lower one are both refused.
            Assert.False(Program.IsOffered(Load("1.0.0", "2024-05-01 10:00:00", "1.0.0"), settingFile));
            Assert.False(Program.IsOffered(Load("0.9.0", "2024-05-01 10:00:00", "1.0.0"), settingFile));
        }

        [Fact]
        public void ADeclinedVersionIsKeptForItsProgramAndNotOfferedAgain()
        {
            // The settings file sits in a subfolder that does not exist yet. Decline has to write
            // it there, folder included, for GetProgramVersions to read it back.
            string settingFile = Path.Combine(dir, "valtevia_updater", "updateinfo.txt");
            Check check = Load("1.1.0", "2024-05-01 10:00:00", "1.0.0");
            Program.Decline(check, settingFile);

            // Exactly one program entry is stored, under the feed's program name, and it holds
            // only the declined version.
            Check.ProgramVersions prog = Assert.Single(check.GetProgramVersions(settingFile));
            Assert.Equal("CAB", prog.ProgramName);
            Assert.Equal(new[] { "1.1.0" }, prog.Versions);
            Assert.False(Program.IsOffered(check, settingFile));
            // A decline covers only that version: a newer 1.2.0 for the same program is offered
            // again.
            Assert.True(Program.IsOffered(Load("1.2.0", "2024-06-01 10:00:00", "1.0.0"), settingFile));
        }

        [Fact]
        public void CheckForUpdatesStartsTheUpdaterFromTheProgramsFolder()
        {
            // The installer stand-in, under the updater's name, only prints that it ran.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Installer.exe"), Path.Combine(dir, "AppUpdater.exe"));
            // The environment variable and the working folder are process-wide, so both are saved
            // here and restored in finally for the tests that follow.
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string workingFolder = Environment.CurrentDirectory;
            try
            {
                // With XDG_CONFIG_HOME pointing at the test folder, the update file is written
                // under dir, where the assertion reads it.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
                // Started from another folder, as from a shortcut.
                Environment.CurrentDirectory = Path.GetTempPath();
                // Updater gets dir as the program's folder even though the working folder has
                // moved. The file it writes must end with this process's id.
                new ChannelAuthorityBuilder.Updater(dir).CheckUpdate();
                Assert.EndsWith("|PROCID=" + System.Diagnostics.Process.GetCurrentProcess().Id, File.ReadAllText(Path.Combine(dir, "Valtevia", "jeetupdate.txt")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                Environment.CurrentDirectory = workingFolder;
            }
        }

        [Fact]
        public void APubdateOutsideItsFormatThrowsFormatException()
        {
            // A day/month text with no seconds is rejected, so pubdate has to match the format
            // used by the other tests exactly.
            Assert.Throws<FormatException>(() => Load("1.1.0", "01/05/2024 10:00", "1.0.0"));
        }

        [Fact]
        public void IsOnlineVersionGreaterComparesPartsAsNumbers()
        {
            // Parts compare as numbers, so 10 beats 9 where a text comparison would not. A missing
            // part acts as 0: 1.2.1 beats 1.2, while 1.2.0 does not.
            Assert.True(Greater("1.2.10", "1.2.9"));
            Assert.True(Greater("2.0", "1.9.9"));
            Assert.True(Greater("1.2.1", "1.2"));
            Assert.False(Greater("1.2.0", "1.2"));
            Assert.False(Greater("1.2", "1.2.1"));
            Assert.False(Greater("1.2.9", "1.2.10"));
            Assert.False(Greater("1.0", "1.0"));
            // A part that is not a number throws FormatException instead of making the check
            // return false.
            Assert.Throws<FormatException>(() => Greater("1.x", "1.0"));
        }

        [Fact]
        public void ArgumentsReadSwitchesValuesAndFlags()
        {
            // Switches may start with -, -- or /. A value may follow after = or :, with quotes
            // stripped. A switch followed by a plain word takes that word as its value, and a
            // switch with no value reads as true.
            Arguments args = new Arguments(new[] { "stray", "-a=1", "--b:'two'", "/c", "three", "/d", "-e", "-A=9", "/f" });
            // A leading word with no switch before it is dropped.
            Assert.Null(args["stray"]);
            // Names ignore case, and a later duplicate does not replace the first: -A=9 leaves the
            // value 1.
            Assert.Equal("1", args["A"]);
            Assert.Equal("two", args["b"]);
            Assert.Equal("three", args["c"]);
            Assert.Equal("true", args["d"]);
            Assert.Equal("true", args["e"]);
            Assert.Equal("true", args["f"]);
            // A switch that never appears reads as null.
            Assert.Null(args["g"]);
        }
    }
}
