/*
 * Keeps a recent-files list as one pipe-separated string in the /settings/mru node of the settings
 * file named by Globals.GetSettingsFile. Every method reloads that file from disk, so no list is
 * cached between calls. AddToMRU and RemoveFromMRUs build a new list and pass it to SaveMRUs, the
 * only method that writes the file. The file and node must exist: Load throws on a missing file,
 * and a missing node makes SelectSingleNode return null before Value is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace ChannelAuthorityBuilder
{
    public class MRU
    {

        public static List<String> GetMRUFiles()
        {
            String SettingsFile = Globals.GetSettingsFile();
            XmlDocument MRUXmlDocument = new XmlDocument();
            // With no resolver, external resources such as DTDs referenced by the settings file
            // are not fetched during Load.
            MRUXmlDocument.XmlResolver = null;
            MRUXmlDocument.Load(SettingsFile);
            var mrus = MRUXmlDocument.CreateNavigator().SelectSingleNode("/settings/mru").Value;
            //if mru nodes are there, split them into a list
            if (mrus.Length > 0)
            {
                // RemoveEmptyEntries drops blank slots, so doubled or trailing pipes never yield
                // empty file names.
                return mrus.Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            else
            {
                return new List<string>();
            }


        }
        /// <summary>
        /// A name already listed keeps its position and the method returns true. Otherwise the
        /// oldest entries at the front are removed until four remain, and the new name is appended,
        /// capping the list at five. Example: [a, b, c, d, e] plus f becomes [b, c, d, e, f].
        /// </summary>
        public static bool AddToMRU(String filename)
        {
            if (!IsFileInMRU(filename))
            {
                //get the settings file path
                String SettingsFile = Globals.GetSettingsFile();
                XmlDocument MRUXmlDocument = new XmlDocument();
                MRUXmlDocument.XmlResolver = null;
                MRUXmlDocument.Load(SettingsFile);
                var mrus = MRUXmlDocument.CreateNavigator().SelectSingleNode("/settings/mru").Value;
                List<string> mruslist = new List<string>();
                //if mru nodes are there, just add it to the file
                if (mrus.Length > 0)
                {
                    mruslist = mrus.Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    if (mruslist.Count >= 5)
                    {
                        while (mruslist.Count > 4)
                        {
                            mruslist.RemoveAt(0);
                        }
                    }
                    
                }
                mruslist.Add(filename);
                return SaveMRUs(mruslist);
            }
            return true;

        }

        /// <summary>
        /// Joins the entries with "|" and then removes the trailing separator. An empty list writes
        /// an empty string. It returns true whenever it finishes; failures surface as exceptions. A
        /// name containing "|" would be read back later as separate entries.
        /// </summary>
        public static bool SaveMRUs(List<string> MRUs)
        {
            String SettingsFile = Globals.GetSettingsFile();
            XmlDocument MRUXmlDocument = new XmlDocument();
            MRUXmlDocument.XmlResolver = null;
            MRUXmlDocument.Load(SettingsFile);
            String strMRUs = "";
            foreach (var s in MRUs)
            {
                strMRUs += s + "|";
            }

            if(strMRUs.Length > 0)
            strMRUs = strMRUs.Remove(strMRUs.Length - 1);

            MRUXmlDocument.CreateNavigator().SelectSingleNode("/settings/mru").SetValue(strMRUs);
            MRUXmlDocument.Save(SettingsFile);
            return true;
        }

        /// <summary>
        /// Rewrites the list without every entry equal to filename, using case-sensitive ordinal
        /// comparison. The file is saved even when nothing matched.
        /// </summary>
        public static bool RemoveFromMRUs(string filename)
        {
            //get the settings file path
            String SettingsFile = Globals.GetSettingsFile();
            XmlDocument MRUXmlDocument = new XmlDocument();
            MRUXmlDocument.XmlResolver = null;
            MRUXmlDocument.Load(SettingsFile);
            var mrus = MRUXmlDocument.CreateNavigator().SelectSingleNode("/settings/mru").Value;
            List<string> mruslist = new List<string>();
            List<string> ListToSave = new List<string>();
            if (mrus.Length > 0)
            {
                mruslist = mrus.Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (var s in mruslist)
                {
                    //if it doesnt have the mru, add it to the new list which we will save again in mru
                    if (!(s == filename))
                    {
                        ListToSave.Add(s);
                    }
                } 
            }
            return SaveMRUs(ListToSave);
        }

        /// <summary>
        /// Null or empty names return false without reading the file. Otherwise this is an exact,
        /// case-sensitive membership test on the split list.
        /// </summary>
        public static bool IsFileInMRU(string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                String SettingsFile = Globals.GetSettingsFile();
                XmlDocument MRUXMLDocument = new XmlDocument();
                MRUXMLDocument.XmlResolver = null;
                MRUXMLDocument.Load(SettingsFile);
                var MRUNode = MRUXMLDocument.CreateNavigator().SelectSingleNode("/settings/mru").Value;
                if (MRUNode.Length > 0)
                {
                    if (MRUNode.Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries).Contains(filename))
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            return false;
        }

    }

}
