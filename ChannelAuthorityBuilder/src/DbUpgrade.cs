/*
 * Adds a nullable lastvideocheckDate column to the channel table through DBManager.ExecuteNonQuery
 * with no parameters. Any exception from the call is caught and discarded, so the method returns
 * normally whether or not the column was added.
 */
using System.Collections.Generic;


namespace ChannelAuthorityBuilder
{
    public class DbUpgrade
    {
        public static void UpgradeDatabase(string connectionstring)
        {

            string queryString = "ALTER TABLE channel ADD COLUMN lastvideocheckDate DATETIME NULL;";
            try
            {
                DBManager.ExecuteNonQuery(connectionstring, queryString, new Dictionary<string, object>());
            }
            catch
            {

            }
        }
    }
}
