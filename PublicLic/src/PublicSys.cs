/*
 * Checks whether this computer holds a stored activation key and runs activation when it does not.
 * Authenticate records the software name and ID, which IsValid and the file path rely on. The key
 * lives in a .dat file named after the software under the user's application data folder, and must
 * equal the computer ID built from the encrypted disk model, BIOS serial, MAC and software ID.
 */
using System;
using System.IO;
using PublicLic.ElrevanCustomers;
using SysBasic;

namespace PublicLic
{
    public class PublicSys
    {
        /// <summary>
        /// Used as both folder and file name; set only by Authenticate, so calling IsValid first
        /// uses empty values.
        /// </summary>
        internal string SoftwareName = "";
        internal string SoftwareID = "";

        internal struct DiskData
        {
            public string Model;
            public string Signature;
            public string Name;
        }

        internal struct BIOSData
        {
            public string SerialNumber;
        }

        internal struct NetworkAdapterData
        {
            public string MACAddress;
        }

        /// <summary>
        /// A pass that does not equal Globals.CodeName returns false without checking or activating
        /// anything.
        /// </summary>
        public bool Authenticate(string pass, string softname, string softID)
        {
            if (pass == Globals.CodeName)
            {
                SoftwareName = softname;
                SoftwareID = softID;
                return IsValid();
            }
            return false;
        }

        /// <summary>
        /// A failed save still returns false even after successful activation.
        /// </summary>
        public bool IsValid()
        {
            if (!CheckValidity())
            {
                Info bd = new Info(SoftwareID, SoftwareName);
                string licKey = bd.GetLicKey();
                if (string.IsNullOrEmpty(licKey))
                {
                    return false;
                }
                else
                {
                    return StoreKey(licKey);
                }
            }
            return true;
        }

        /// <summary>
        /// Any exception while creating folders or writing is swallowed and reported as false.
        /// </summary>
        private bool StoreKey(string licKey)
        {
            string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            try
            {
                if (!Directory.Exists(appDataDir + @"\TordaNex India"))
                {
                    Directory.CreateDirectory(appDataDir + @"\TordaNex India");
                }
                if (!Directory.Exists(appDataDir + @"\TordaNex India\" + SoftwareName))
                {
                    Directory.CreateDirectory(appDataDir + @"\TordaNex India\" + SoftwareName);
                }
                File.WriteAllText(appDataDir + @"\TordaNex India\" + SoftwareName + @"\" + SoftwareName + ".dat", licKey);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A missing or unreadable file counts as invalid; the content must match exactly, with no
        /// trimming.
        /// </summary>
        private bool CheckValidity()
        {
            Security.Security s = new Security.Security(Globals.GoodCode);
            string model = s.EncryptData(SysBasic.SysBasic.GetHDDDetail().Model);
            string serial = s.EncryptData(SysBasic.SysBasic.GetBiosDetail().SerialNumber);
            string mac = s.EncryptData(SysBasic.SysBasic.GetNetworkAdapterDetail().MACAddress);
            string computerIDFull = Security.Security.GetMd5Hash(model + SoftwareID + serial + mac).ToLower();
            try
            {
                string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string regcode = File.ReadAllText(appDataDir + @"\TordaNex India\" + SoftwareName + @"\" + SoftwareName + ".dat");
                if (regcode == computerIDFull)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
