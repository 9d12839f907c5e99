/*
 * Hands control to an external updater executable. CheckUpdate first writes a small text file
 * under the roaming application-data folder, then starts AppUpdater.exe from AppPath. The file
 * holds the appcast URL and the version, both read from versioninfo.xml next to the running
 * assembly, plus this process's id. The file is written before the process starts so that the
 * updater finds it current.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml.XPath;

namespace ChannelAuthorityBuilder
{
    public class Updater
    {
        private const string UPDATE_FILE = "jeetupdate.txt";
        private const string UPDATE_INFILE = "versioninfo.xml";        
        /// <summary>
        /// Captured once, when the Updater is constructed, and written into the update file.
        /// </summary>
        private string procid = Process.GetCurrentProcess().Id.ToString();

        public Updater(string appPath)
        {
            this.AppPath = appPath;
        }

        public string AppPath { get; set; }

        private string URL
        {
            get
            {
                // The XML is loaded again on every access; the first element named appcast
                // anywhere in the document supplies the value.
                XPathDocument xml = new XPathDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UPDATE_INFILE));
                return xml.CreateNavigator().SelectSingleNode(".//appcast").InnerXml;
            }
        }

        private string VERSION
        {
            get
            {
                XPathDocument xml = new XPathDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UPDATE_INFILE));
                return xml.CreateNavigator().SelectSingleNode(".//version").InnerXml;
            }
        }

        public void CheckUpdate()
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = Path.Combine(AppPath, "AppUpdater.exe");
            CreateUpdateFile();
            Process.Start(psi);
        }

        
        private void CreateUpdateFile()
        {
            string fp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Valtevia\\" + UPDATE_FILE;
            // Only the folder is created here; WriteAllText below creates the file or overwrites
            // an existing one.
            if (!File.Exists(fp))
            {
                string dir = Path.GetDirectoryName(fp);
                if(!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
            }

            // With a process id of 1234, the result is a single pipe-separated line such as
            // URL=<appcast>|VERSION=<version>|PROCID=1234.
            File.WriteAllText(fp, "URL=" + URL + "|VERSION=" + VERSION + "|PROCID=" + procid);
        }
    }
}
