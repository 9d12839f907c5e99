/*
 * Static helpers for percentage change, pulling a channel identifier or name out of a path and
 * averaging drops in a series of counts, plus extension methods for strings, dictionaries,
 * booleans, nullable ints, time spans and MD5 hex digests. Each method works only on its arguments
 * and keeps no state, so they can be called in any order. The only shared values are the
 * constants. GetWordInLimit calls IsNullOrEmptyOrWhiteSpace, which relies on IsWhiteSpace for the
 * non-empty case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using ChannelAuthorityBuilder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Database
{
    public class Globals
    {
        

        public const string APIKEY_YOUTUBE = "YOUR_YOUTUBE_API_KEY";
        public const string YT_BASE_URL = "https://www.googleapis.com/youtube/v3/";
        public const String APP_UPDATER = "AppUpdater.exe";

        /// <summary>
        /// Returns the percentage change from previous to current. A zero on either side gives 0,
        /// which avoids dividing by zero and never reports a fall to zero as -100. Example: 200 to
        /// 250 gives (50 / 200) * 100 = 25.
        /// </summary>
        public static double CalculateChange(double previous, double current)
        {
            if (previous == 0 || current == 0)
                return 0;

            return ((current - previous) / previous) * 100;
        }

        /// <summary>
        /// A null path throws on Contains. Paths without "/channel/" drop the listed tab names and
        /// return the last remaining segment, so "/user/abc/videos" gives "abc". If nothing
        /// remains, the whole input comes back unchanged.
        /// </summary>
        public static string GetChannelString(string channelpath)
        {
            if (channelpath.Contains("/channel/"))
            {
                // Segments are tested in order, so the earliest segment starting with "UC" wins. A
                // path with no such segment yields an empty string.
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
                // Except also removes repeated segments, keeping each first occurrence, so "a/b/a"
                // reduces to a and b and returns "b".
                parts = parts.Except(parts.Intersect(defaultames)).ToList();
                if (parts.Count > 0)
                    return parts.LastOrDefault();
                else
                    return channelpath;
            }
        }
            
        /// <summary>
        /// Walks adjacent pairs and keeps only positive drops (earlier value minus later value),
        /// then averages them. Example: [100, 80, 90, 60] keeps 20 and 30, skips the rise from 80
        /// to 90, and returns 25. An empty or one-item list returns 0.
        /// </summary>
        public static double CalculateDiffAverage(List<long> voulmes)
        {

            List<long> listdiffs = new List<long>();
            for (int i = 0; i < voulmes.Count; i++)
            {
                if (i != voulmes.Count - 1)
                {
                    long one = voulmes[i];
                    long two = voulmes[i + 1];
                    // Only the earlier value of a pair is checked, so a zero ends the walk when it
                    // is first in a pair. A trailing zero still counts: [50, 0] gives 50.
                    if (one == 0)
                        break;
                    long diff = one - two;
                    if (diff > 0)
                        listdiffs.Add(diff);
                }
            }
            if (listdiffs.Count == 0)
                return 0;
            return listdiffs.Average();
        }


    }

    public static class Extensions
    {

        /// <summary>
        /// Adds the pairs into val itself and returns that same instance. A key already present
        /// makes Dictionary.Add throw, and pairs added before it stay.
        /// </summary>
        public static Dictionary<string, object> AddRange(this Dictionary<string, object> val, Dictionary<string, object> toAdd)
        {
            foreach (var item in toAdd)
            {
                val.Add(item.Key, item.Value);
            }
            return val;
        }

        public static string URLEncode(this string str)
        {
            return HttpUtility.UrlEncode(str);
        }

        public static string ToBooleanString(this bool cond, string TrueString, string FalseString)
        {
            if (cond == true)
                return TrueString;
            else
                return FalseString;
        }

        public static int ToDefaultIfNULL(this int? value, int defvalue)
        {
            if (!value.HasValue) return defvalue;
            return value.Value;
        }

        /// <summary>
        /// Lower-casing first lets words written in all capitals be recased too. Uses en-US rules
        /// without user overrides; null or empty input gives "".
        /// </summary>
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
        /// Throws on null, but IsNullOrEmptyOrWhiteSpace tests for null first, so that path never
        /// reaches the throw. An empty string returns false here.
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
        /// A count below 1 gives empty. Null or blank input is returned unchanged. Example: "hello
        /// world foo" with count 8 keeps "hello w", cuts back to its last space and returns
        /// "hello…".
        /// </summary>
        public static string GetWordInLimit(this string str, int count)
        {
            if (count < 1)
                return string.Empty;
            // Reserves one character of the limit for the appended ellipsis. When the kept text
            // has no space, the result is exactly count characters long.
            count--;
            if (str.IsNullOrEmptyOrWhiteSpace() == false)
                if (str.Length > count)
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

        /// <summary>
        /// Not an extension method despite its class, so it is called as Extensions.GetMD5Hash.
        /// Null text throws from GetBytes.
        /// </summary>
        public static string GetMD5Hash(string text)
        {
            using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {

                // Encoding.Unicode is UTF-16 little-endian, so the digest differs from one taken
                // over UTF-8 bytes of the same text.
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
