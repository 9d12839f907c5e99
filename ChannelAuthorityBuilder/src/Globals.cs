using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Web;
using static ChannelAuthorityBuilder.AccountManager;
namespace ChannelAuthorityBuilder
{
    /// <summary>
    /// Holds app-wide constants and one static slot per form or shared object, each starting null.
    /// </summary>
    class Globals
    {
        public const String COMPANY_NAME = "Valtevia";
        public const String APP_NAME = "channelauthoritybuilder";
        /// <summary>
        /// The leading and trailing backslashes let GetFilePath join plain strings: exe folder +
        /// "\screens\" + filename.
        /// </summary>
        public const String SCREEN_PATH = @"\screens\";
        public const String FILE_SETTINGS = "settings.xml";
        public const String APP_DATA_STORE_PATH = @"\data\";
        public const String FILE_TEMPLATE = "authorityjeet.authoritydb";
        public static Account? Account = null;
        public const int PageLimit = 25;
        public const int CHANNELCHARTLIMIT = 45;
        public const int KEYWORDCHARTKLIMIT = 30;
        public const int LATESTVIDEOFIRSTFETCH = 100;
        public const int LATESTVIDEOCOMMONFETCH = 20;
        public static WatchDog WatchDog = null;
        public static Main Main = null;
        public static Start Start = null;
        public static Splash Splash = null;
        public static ModifyAccount ModifyAccount = null;
        public static AddSidebar AddSidebar = null;
        public static AddKeyword AddKeyword = null;
        public static AddChannel AddChannel = null;
        public static AddVideo AddVideo = null;
        public static Settings Settings = null;
        public static ChannelChart ChannelChart = null;
        public static KeywordChart KeywordChart = null;
        public static VideoTable VideoTable = null;
        public static ChannelTable ChannelTable = null;
        public static IgnoreTags IgnoreTags = null;
        public static About About = null;
        public static RelatedChannelLoading RelatedChannelLoading = null;


        public static string APIKEY_YOUTUBE = System.Configuration.ConfigurationManager.AppSettings["APIKEY_YOUTUBE"] ?? "YOUR_YOUTUBE_API_KEY";
        public static string YT_BASE_URL = System.Configuration.ConfigurationManager.AppSettings["YT_BASE_URL"] ?? "https://www.googleapis.com/youtube/v3/";
        public static string YT_SITE_URL = System.Configuration.ConfigurationManager.AppSettings["YT_SITE_URL"] ?? "https://www.youtube.com/";

        public static double CalculateChange(double previous, double current)
        {
            if (previous == 0 || current == 0)
                return 0;

            return ((current - previous) / previous) * 100;
        }

        public static string GetChannelString(string channelpath)
        {
            // Any address holding "?v", such as a watch link, gives empty before the channel
            // checks run.
            if (channelpath.Contains("?v"))
                return string.Empty;
            if(channelpath.Contains("/channel/"))
            {
               // The split keeps empty entries, and the first segment beginning "UC" is taken.
               var channelparts = channelpath.Split('/').Where(x => x.StartsWith("UC"));
               if (channelparts.Count() > 0)
                   return channelparts.FirstOrDefault();
               else
                   return string.Empty;
            }
            else
            {
                List<string> defaultames = new List<string>() { "about", "discussion", "channels", "playlists", "videos" };
                List<string> parts = channelpath.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // Except returns distinct segments, so repeats collapse to their first position
                // before the last one is picked.
                parts = parts.Except(parts.Intersect(defaultames)).ToList();
                if (parts.Count > 0)
                    return parts.LastOrDefault();
                else
                    return channelpath;
            }
            
        }
            
        /// <summary>
        /// Per-day form of the drop average. Each positive drop volumes[i] - volumes[i+1] is
        /// divided by the hours between dates[i] and dates[i+1], then scaled to 24 hours. Lists of
        /// different lengths return 0.
        /// </summary>
        public static double CalculateDiffAverage(List<DateTime> dates,List<long> voulmes)
        {
            if (dates.Count != voulmes.Count)
                return 0;
            List<long> listdiffs =  new List<long>();
            for (int i = 0; i < voulmes.Count; i++)
            {
                if (i != voulmes.Count - 1)
                {
                    long one = voulmes[i];
                    long two = voulmes[i+1];
                    
                    // Both dates are cut to midnight, so hours counts whole days between them.
                    DateTime dateone = dates[i].Date;
                    DateTime datetwo = dates[i + 1].Date;

                    if (one == 0)
                        break;

                    long diff = one - two;
                   
                    if (diff > 0)
                    {
                        // If dates[i] is earlier than dates[i+1], hours is negative and so is the
                        // stored rate.
                        double hours = dateone.Subtract(datetwo).TotalHours;
                        if (diff != 0 && hours != 0)
                        {
                            // The rate is scaled to 24 hours before the cast truncates it.
                            // Example: a drop of 100 over 48 hours is stored as 50.
                            diff = (long)(diff / hours * 24);
                            listdiffs.Add(diff);
                        }
                    }

                }
            }
            if (listdiffs.Count == 0)
                return 0;
            return listdiffs.Average();
        }

        public static string GetFilePath(string filename)
        {
            return Path.GetDirectoryName(Application.ExecutablePath) + SCREEN_PATH + filename;
        }

        public static string GetAppPath()
        {
            return Path.GetDirectoryName(Application.ExecutablePath);
        }

        public static string MakeFileName(string fileName)
        {
            // The invalid set includes both slash characters and ':', so a full path becomes one
            // flat name, e.g. "a/b:c" gives "a_b_c".
            char[] charsToTrim = Path.GetInvalidFileNameChars();

            foreach (var achar in charsToTrim)
            {
                fileName = fileName.Replace(achar, '_');
            }
            return fileName;


        }

        public static string GetAppDataPath()
        {
            string AppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // This must name the same folders that CreateAppDataPath makes, so change both
            // together.
            return AppDataPath + @"\Valtevia\channelauthoritybuilder";
        }

        public static void CreateAppDataPath()
        {
            String rootFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            if (!Directory.Exists(rootFolder + @"\Valtevia"))
                Directory.CreateDirectory(rootFolder + @"\Valtevia");

            if (!Directory.Exists(rootFolder + @"\Valtevia\channelauthoritybuilder"))
                Directory.CreateDirectory(rootFolder + @"\Valtevia\channelauthoritybuilder");
        }

        public static string GetSettingsFile()
        {
            // MRU reads this file and needs a /settings/mru node in it.
            return Globals.GetAppDataPath() + "\\" + "settings.xml";
        }

        public static string GetAppDir()
        {
            return Path.GetDirectoryName(Application.ExecutablePath);
        }
        /// <summary>
        /// Returns what follows the first "v=" up to the next "&amp;", so "watch?v=abc&amp;t=5"
        /// gives "abc". Addresses with "/user/" or "/channel/", or with no "v=", give empty.
        /// </summary>
        public static string GetVideoIdFromURL(string fullpath)
        {
            if (fullpath.Contains("/user/") || fullpath.Contains("/channel/"))
                return string.Empty;
            // A string that begins with "v=" splits into one piece and so returns empty.
            var parts = fullpath.Split(new string[] { "v=" }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length > 1)
                return parts[1].Split('&')[0];
            return string.Empty;
        }
    }

    public static class Extensions
    {
        

        /// <summary>
        /// Adds a dictionary to a dictionary
        /// </summary>
        /// <param name="val">The Dictionary</param>
        /// <param name="toAdd">The node to add</param>
        /// <returns>The dictionary with the key/value pairs added</returns>
        public static Dictionary<string, object> AddRange(this Dictionary<string, object> val, Dictionary<string, object> toAdd)
        {
            foreach (var item in toAdd)
            {
                // Dictionary.Add throws on a duplicate key, and entries added before it stay; val
                // is changed in place and returned.
                val.Add(item.Key, item.Value);
            }
            return val;
        }

        /// <summary>
        /// URL Encodes a string
        /// </summary>
        /// <param name="str">The string</param>
        /// <returns>Encoded URL after encoding string</returns>
        public static string URLEncode(this string str)
        {
            return HttpUtility.UrlEncode(str);
        }

        /// <summary>
        /// Takes a boolean value, and returns the text of your choice based on the condition. Added as extension method
        /// </summary>
        /// <param name="cond">The boolean value, that defined the Condition</param>
        /// <param name="TrueString">string to return if the condition is true</param>
        /// <param name="FalseString">string to return if the condition is false</param>
        /// <returns>Returns TrueString is cond is true, and FalseString is cond is false</returns>
        public static string ToBooleanString(this bool cond, string TrueString, string FalseString)
        {
            if (cond == true)
                return TrueString;
            else
                return FalseString;
        }
        public static StringBuilder Clear(this StringBuilder str)
        {
            // Length must be cleared before Capacity, since setting Capacity below the current
            // Length throws ArgumentOutOfRangeException.
            str.Length = 0;
            str.Capacity = 0;
            return str;
        }

        /// <summary>
        /// Method to return provided default value if int? is null. Used to return 0 or int.min values if count value is empty
        /// This method is required because count extension method does not have a default value if there are no records
        /// </summary>
        /// <param name="value">The number</param>
        /// <param name="defvalue">The value to return if number is null</param>
        /// <returns></returns>
        public static int ToDefaultIfNULL(this int? value, int defvalue)
        {
            if (!value.HasValue) return defvalue;
            return value.Value;
        }

        public static string ToTitleCase(this string str)
        {
            if (!(String.IsNullOrEmpty(str)))
                return new System.Globalization.CultureInfo("en-US", false).TextInfo.ToTitleCase(str.ToLower());
            return "";
        }

        public static double TotalYears(this TimeSpan timespan)
        {
            if (timespan.TotalDays == 0)
                return 0;

            // 365.2425 is the mean Gregorian year in days, so 730.485 days gives 2.0.
            return timespan.TotalDays / 365.2425;
        }

        public static string StripHTML(this string htmlString)
        {
            if (!string.IsNullOrEmpty(htmlString))
            {
                htmlString = htmlString.Replace("<br />", "\r\n");
                htmlString = htmlString.Replace("<br>", "\r\n");
                htmlString = htmlString.Replace("</p>", "\r\n");
                htmlString = Regex.Replace(htmlString, "<[^>]*>", " ");
                htmlString = Regex.Replace(htmlString, @"(\s{2,})", " ");
                return htmlString.Trim();
            }
            else
            {
                return string.Empty;
            }


        }

        public static bool IsNullOrEmptyOrWhiteSpace(this string s)
        {
            if (String.IsNullOrEmpty(s))
                return true;
            if (IsWhiteSpace(s))
                return true;
            return false;
        }

        /// <summary>
        /// This throws on null and returns false on empty, so call IsNullOrEmptyOrWhiteSpace when
        /// null is possible.
        /// </summary>
        public static bool IsWhiteSpace(this string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }

            if (s.Length == 0)
            {
                return false;
            }

            for (int i = 0; i < s.Length; i++)
            {
                if (!Char.IsWhiteSpace(s[i]))
                {
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// The result is at most count characters including the "…": with count 10, "hello world
        /// again" becomes "hello…".
        /// </summary>
        public static string GetWordInLimit(this string str, int count)
        {
            if (count < 1)
                return string.Empty;
            count--;
            if (str.IsNullOrEmptyOrWhiteSpace() == false)
                if (str.Length > count + 1)
                {



                    int lastSpace = 0;


                    //Keep only the allowed number of characters and trim the extra      
                    str = str.Substring(0, (count));

                    //Get the index value of last space in the string  
                    lastSpace = str.LastIndexOf(" ");

                    //If Index Value does not contains -1  
                    if (lastSpace >= 0)
                    {
                        //Extract the new string by using index Substring - TrimString  
                        str = str.Substring(0, lastSpace) + "…";
                    }
                    else
                    {
                        //Extract the new string by using index Substring - TrimString  
                        str = str.Substring(0, (count)) + "…";
                    }
                }




            //Display the result  
            return str;
        }

        public static string GetMD5Hash(string text)
        {
            using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {

                // UTF-16LE bytes are hashed, so the result differs from an MD5 over UTF-8 text.
                byte[] textToHash = Encoding.Unicode.GetBytes(text);

                var md5Data = md5.ComputeHash(textToHash);

                var strBuilder = new StringBuilder();

                for (int i = 0; i < md5Data.Length; i++)
                {
                    //change it into 2 hexadecimal digits  
                    //for each byte  
                    strBuilder.Append(md5Data[i].ToString("x2"));
                }

                return strBuilder.ToString();

            }

        }

       
    }

}
