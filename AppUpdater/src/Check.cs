/*
 * Reads a program's release details from an XML feed, decides whether that version is newer than a
 * locally supplied one, and keeps a text file mapping program names to version lists.
 * LoadProgramData fills Info from the constructor's feed. IsOnlineVersionGreater then compares
 * Info.Version with ArgData, so both must be set before it is called. GetProgramVersions and
 * SaveProgramVersions share the line format name:|v1|v2.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using System.Xml;
using System.Xml.XPath;
using System.IO;


namespace AppUpdater
{
    public class Check
    {
        private object _argData;
        private ProgramData _program;
        private string _feedurl;

        public class ProgramData
        {
            public string Name;
            public string Version;
            public string Download;
            public string Description;
            public DateTime PublishDate;

        }

        public Check(string feedurl)
        {
            _feedurl = feedurl;
        }

        public object ArgData
        {
            get
            {
                return _argData;
            }
            set
            {
                _argData = value;
            }
        }

        public ProgramData Info
        {
            get
            {
                return _program;
            }
            set
            {
                _program = value;
            }
        }

        public void LoadProgramData()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are skipped and no resolver is set, so no external DTD or entity is fetched
            // while parsing.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;

            XPathDocument doc;
            using (XmlReader reader = XmlReader.Create(_feedurl, settings))
            {
                doc = new XPathDocument(reader);
            }
            XPathNavigator nav = doc.CreateNavigator();

            ProgramData prog = new ProgramData();
            // Each .// query takes the first matching element anywhere in the feed, and a missing
            // element makes the member access throw. The description keeps its inner markup.
            prog.Description = nav.SelectSingleNode(".//description").InnerXml;
            prog.Download = nav.SelectSingleNode(".//download").Value;
            prog.Name = nav.SelectSingleNode(".//programname").Value;
            string pd = nav.SelectSingleNode(".//pubdate").Value;
            IFormatProvider culture = CultureInfo.InvariantCulture;
            // The text must be exactly year-month-day, a space, then 24-hour time; any other shape
            // throws FormatException.
            prog.PublishDate = DateTime.ParseExact(pd, "yyyy-MM-dd HH:mm:ss", culture);
            prog.Version = nav.SelectSingleNode(".//version").Value;

            _program = prog;
        }

        /// <summary>
        /// Compares dotted numeric parts from left to right and returns at the first pair that
        /// differs. Online 1.2.1 against 1.2 finds no third local part and returns true because 1
        /// &gt; 0. Online 1.2 against 1.2.5 finishes the loop and returns false. Non-numeric parts
        /// make Convert.ToInt32 throw.
        /// </summary>
        public bool IsOnlineVersionGreater()
        {
            string[] verOnline;
            string[] verMe;

            verOnline = _program.Version.Split('.');
            verMe = _argData.ToString().Split('.');

            for (int i = 0; i <= verOnline.Count() - 1; i++)
            {
                int verOnlinePart = Convert.ToInt32(verOnline[i]);
                if (verMe.Count() >= i + 1)
                {
                    int verMePart = Convert.ToInt32(verMe[i]);

                    if (verOnlinePart > verMePart)
                    {
                        return true;
                    }
                    else if (verOnlinePart < verMePart)
                    {
                        return false;
                    }
                }
                else if (verOnlinePart > 0)
                {
                    return true;
                }
            }
            // here we've got for equal
            return false;
        }

        public class ProgramVersions
        {
            public string ProgramName;
            public List<string> Versions;
        }

        /// <summary>
        /// Returns null when the file is absent and an empty list when the file has no non-blank
        /// lines.
        /// </summary>
        public List<ProgramVersions> GetProgramVersions(string filename)
        {
            List<ProgramVersions> progs = new List<ProgramVersions>();

            if (!File.Exists(filename))
            {
                return null;
            }

            string[] progList = File.ReadAllText(filename).Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (progList != null && progList.Count() > 0)
            {
                foreach (string line in progList)
                {
                    ProgramVersions prog = new ProgramVersions();
                    // The name is everything before the first colon; a line with no colon makes
                    // Substring throw.
                    string name = line.Substring(0, line.IndexOf(':'));
                    prog.ProgramName = name;
                    prog.Versions = new List<string>();

                    // Empty entries are dropped, so the leading | that SaveProgramVersions writes
                    // adds no blank version, and a line ending at the colon gives an empty list.
                    string[] vers = line.Substring((line.IndexOf(':') + 1)).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (vers != null && vers.Count() > 0)
                    {
                        foreach (string v in vers)
                        {
                            prog.Versions.Add(v);
                        }
                    }
                    progs.Add(prog);
                }
            }
            return progs;
        }

        /// <summary>
        /// Writes one line per program as name:|v1|v2, or as name: when it has no versions; a null
        /// or empty list writes an empty file.
        /// </summary>
        public void SaveProgramVersions(List<ProgramVersions> progvers, string filename)
        {
            StringBuilder sb = new StringBuilder();

            if (progvers != null && progvers.Count > 0)
            {
                foreach (var prog in progvers)
                {
                    sb.Append(prog.ProgramName + ":");

                    if (prog.Versions != null && prog.Versions.Count > 0)
                    {
                        StringBuilder sbVer = new StringBuilder();
                        foreach (var ver in prog.Versions)
                        {
                            sbVer.Append("|" + ver);
                        }
                        sb.Append(sbVer);
                    }
                    sb.Append(Environment.NewLine);
                }
            }

            // Creates the target folder first, so saving into a folder that does not yet exist
            // still works.
            string fullpath = Path.GetDirectoryName(filename);
            if (!Directory.Exists(fullpath))
            {
                Directory.CreateDirectory(fullpath);
            }

            File.WriteAllText(filename, sb.ToString());

        }

    }
}
