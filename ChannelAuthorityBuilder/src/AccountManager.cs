/*
 * Reads and updates the account row the rest of the program uses, taking the row with the highest
 * ID as the current account. Reads run through an OleDb reader directly, while the insert and the
 * two updates pass named parameters to DBManager.ExecuteNonQuery. Account is a struct, so each
 * setter changes and returns its own copy, and callers must keep the returned value.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace ChannelAuthorityBuilder
{
    public class AccountManager
    {
        public struct Account
        {
            public int Id;
            public string Name;
            public int IntervalMinutes;
        }

        /// <summary>
        /// When the table is empty, a default Account comes back with Id 0, Name null and
        /// IntervalMinutes 0. A row whose period is null makes Convert.ToInt32 throw.
        /// </summary>
        public static Account GetAccountSettings(string connectionstring)
        {
            string SQLString = $"SELECT TOP 1 * FROM account ORDER BY ID DESC ";

            Account acc = new Account();
            using (OleDbConnection connection = DBManager.GetConnection(connectionstring))
            {
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = SQLString;

                using(OleDbDataReader reader =  command.ExecuteReader())
                {
                   // TOP 1 means this loop runs at most once. When no row comes back it simply
                   // leaves acc at its defaults.
                   while (reader.Read())
                    {
                        acc.Id = Convert.ToInt32(reader["ID"]);
                        acc.Name = reader["account_name"].ToString();
                        acc.IntervalMinutes = Convert.ToInt32(reader["period"]);
                    }
                }

            }
            return acc;
        }

        public static Account InsertAccountName(string connectionstring, string accountName)
        {
            Account account = GetAccountSettings(connectionstring);
            // Id 0 is the empty-table result of GetAccountSettings, so the insert runs only when
            // no account exists yet. Otherwise accountName is ignored and the existing row is
            // returned unchanged.
            if(account.Id == 0)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();

                string SQLString = "Insert into account(account_name) values(@accName)";

                parameters.Add("accName", accountName);

                DBManager.ExecuteNonQuery(connectionstring, SQLString, parameters);

                // Reading the row back gives the caller the ID the database assigned instead of a
                // default.
                return GetAccountSettings(connectionstring);
            }
            return account;
        }

        public static Account SetAccountTime(string connectionstring,Account account, int timeInterval)
        {
            string SQLString = $"UPDATE account SET period = @timeperiod WHERE ID = @id";
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("timeperiod", timeInterval);
            parameters.Add("id", account.Id);
            DBManager.ExecuteNonQuery(connectionstring,SQLString, parameters);
            // Only this method's copy of the struct changes here; the caller's variable stays as
            // it was unless it stores the returned value.
            account.IntervalMinutes = timeInterval;

            return account;
        }

        public static Account SetAccountName(string connectionstring, Account account, string accountName)
        {
            string SQLString = $"UPDATE account  SET account_name = @name WHERE ID = @ID";
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("name", accountName);
            parameters.Add("ID", account.Id);
            DBManager.ExecuteNonQuery(connectionstring,SQLString, parameters);
            account.Name = accountName;

            return account;
        }
    }
}
