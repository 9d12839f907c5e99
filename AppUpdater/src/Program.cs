/*
 * Reads an update request from a file in a per-company folder under the roaming application data
 * folder, asks Check for the published program data, and decides whether to offer the newer
 * version. Check must load its program data before Info is read, and ArgData is set before
 * IsOffered runs. If the user accepts, the installer is downloaded to the temp folder, the
 * requesting process is ended and the installer is started. If the user declines, that version is
 * written to the settings file so it is not offered again. Any exception ends in one message box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace AppUpdater
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // dir ends with a backslash, so file names can be appended to it directly.
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.COMPANY_NAME + "\\";
            string settingFile = dir + Globals.APP_NAME + "\\" + Globals.SETTING_FILE;
            try
            {
                Arguments args = ReadUpdateFile(dir + "jeetupdate.txt");
                Check check = new Check(args["URL"]);
                check.LoadProgramData();
                check.ArgData = args["VERSION"];

                // A version declined earlier also lands here and is reported as up to date.
                if (!IsOffered(check, settingFile))
                {
                    MessageBox.Show(check.Info.Name + " " + args["VERSION"] + " is up to date.", "Update");
                }
                else if (MessageBox.Show(check.Info.Name + " " + check.Info.Version + " (" + check.Info.PublishDate.ToString("yyyy-MM-dd") + ") is available.\n\n"
                    + check.Info.Description + "\n\nInstall it now?", "Update", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The saved name is the last segment of the download address; DownloadFile
                    // overwrites a file of that name already in temp.
                    string saved = Path.Combine(Path.GetTempPath(), Path.GetFileName(check.Info.Download));
                    new WebClient().DownloadFile(check.Info.Download, saved);
                    // The program that asked may have ended already; then there is nothing to end.
                    Process.GetProcesses().FirstOrDefault(p => p.Id == Convert.ToInt32(args["PROCID"]))?.Kill();
                    // The installer starts only after the requesting process has been ended.
                    Process.Start(saved);
                }
                else
                {
                    Decline(check, settingFile);
                }
            }
            catch (Exception ex)
            {
                // A missing update file, a network error or a bad PROCID all end here, and nothing
                // is recorded as declined.
                MessageBox.Show("The update check failed: " + ex.Message, "Update");
            }
        }

        /// <summary>
        /// The update file holds "URL=..|VERSION=..|PROCID=.."; each field is read as a "-name=value" switch.
        /// </summary>
        internal static Arguments ReadUpdateFile(string path)
        {
            // Example: "URL=a|VERSION=1.2|PROCID=40" becomes the switches "-URL=a", "-VERSION=1.2"
            // and "-PROCID=40".
            return new Arguments(File.ReadAllText(path).Split('|').Select(f => "-" + f).ToArray());
        }

        /// <summary>
        /// Offers only when the online version is greater and no stored entry has the same program
        /// name and version; a null list, as when nothing is stored, counts as no declines.
        /// </summary>
        internal static bool IsOffered(Check check, string settingFile)
        {
            List<Check.ProgramVersions> progs = check.GetProgramVersions(settingFile);
            return check.IsOnlineVersionGreater()
                && (progs == null || !progs.Exists(p => p.ProgramName == check.Info.Name && p.Versions.Contains(check.Info.Version)));
        }

        /// <summary>
        /// Loads the stored list, or starts an empty one, adds an entry for the program if it has
        /// none, appends the version and saves the whole list back.
        /// </summary>
        internal static void Decline(Check check, string settingFile)
        {
            List<Check.ProgramVersions> progs = check.GetProgramVersions(settingFile) ?? new List<Check.ProgramVersions>();
            Check.ProgramVersions prog = progs.Find(p => p.ProgramName == check.Info.Name);
            if (prog == null)
            {
                prog = new Check.ProgramVersions { ProgramName = check.Info.Name, Versions = new List<string>() };
                progs.Add(prog);
            }
            prog.Versions.Add(check.Info.Version);
            check.SaveProgramVersions(progs, settingFile);
        }
    }
}
