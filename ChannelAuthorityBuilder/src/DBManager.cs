/*
 * Thin helpers over System.Data.OleDb that open connections and run parameterized commands. Each
 * helper turns a name-to-value dictionary into command parameters. DateTime values get an explicit
 * Date type, and AddWithValue infers the type of every other value. Overloads that take a
 * connection string open their own connection and close it when the call returns. Overloads that
 * take an open OleDbConnection and transaction leave both to the caller. OleDb binds parameters by
 * position rather than by name, so the dictionary entries must enumerate in the same order as the
 * placeholders in the query.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace ChannelAuthorityBuilder
{
    public static class DBManager
    {
        /// <summary>
        /// Returns a connection that is already open. The caller owns it and must dispose it, as
        /// the using blocks in this class and in KeywordManager do.
        /// </summary>
        public static OleDbConnection GetConnection(string connectionstring)
        {
            OleDbConnection cnn = new OleDbConnection(connectionstring);

            cnn.Open();

            return cnn;
        }

        /// <summary>
        /// Runs a statement on the caller's connection inside the given transaction and returns the
        /// affected row count. Neither the connection nor the transaction is closed here, and a
        /// null or empty dictionary adds no parameters.
        /// </summary>
        public static int ExecuteNonQuery(OleDbConnection cnn, String query, Dictionary<string,object> param, OleDbTransaction trans)
        {
            OleDbCommand cmd = new OleDbCommand(query,cnn,trans);
            

            if (param != null && param.Count > 0)
            {

                foreach (var x in param)
                {
                    // DateTime values get a parameter typed OleDbType.Date before the value is
                    // set. Any other value, null included, goes through AddWithValue, which infers
                    // the type.
                    if (x.Value is DateTime)
                    {
                        cmd.Parameters.Add(x.Key, OleDbType.Date);
                        cmd.Parameters[x.Key].Value = x.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(x.Key,x.Value);
                    }
                }
            }
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Opens a connection for this one statement and closes it on return, so the statement
        /// cannot join a caller's transaction.
        /// </summary>
        public static int ExecuteNonQuery(String connectionstring, String query, Dictionary<string, object> param)
        {
            using (OleDbConnection cnn = GetConnection(connectionstring))
            {
                OleDbCommand cmd = new OleDbCommand(query, cnn);


                if (param != null && param.Count > 0)
                {

                    foreach (var x in param)
                    {
                        // A null value is sent as an empty string, so the parameter still fills
                        // its position: {a: 1, b: null} binds 1 and "".
                        if (x.Value != null)
                        {
                            if (x.Value.GetType() == typeof(DateTime))
                            {
                                cmd.Parameters.Add(x.Key, OleDbType.Date);
                                cmd.Parameters[x.Key].Value = x.Value;
                            }
                            else
                            {
                                cmd.Parameters.AddWithValue(x.Key, x.Value);
                            }
                        }
                        else{
                            cmd.Parameters.AddWithValue(x.Key,"");
                                
                        }
                    }
                }
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, run on the caller's connection and
        /// transaction.
        /// </summary>
        public static object ExecuteScalar(OleDbConnection cnn, String query, Dictionary<string, object> param, OleDbTransaction trans)
        {
            OleDbCommand cmd = new OleDbCommand(query, cnn,trans);


            if (param != null && param.Count > 0)
            {

                foreach (var x in param)
                {
                    if (x.Value is DateTime)
                    {
                        cmd.Parameters.Add(x.Key, OleDbType.Date);
                        cmd.Parameters[x.Key].Value = x.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(x.Key, x.Value);
                    }
                }
            }
            
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Takes no parameters. The connection is opened for the call and closed when it returns.
        /// </summary>
        public static object ExecuteScalar(String connectionstring, String query)
        {
            using (OleDbConnection cnn = GetConnection(connectionstring))
            {
                return new OleDbCommand(query, cnn).ExecuteScalar();
            }
        }

        public static object ExecuteScalar(String connectionstring, string query, Dictionary<string, object> param)
        {
            using (OleDbConnection cnn = GetConnection(connectionstring))
            {
                OleDbCommand cmd = new OleDbCommand(query, cnn);


                if (param != null && param.Count > 0)
                {

                    foreach (var x in param)
                    {
                        if (x.Value is DateTime)
                        {
                            cmd.Parameters.Add(x.Key, OleDbType.Date);
                            cmd.Parameters[x.Key].Value = x.Value;
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue(x.Key, x.Value);
                        }
                    }
                }
                
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Builds a parameterized command without running it or attaching a transaction. The caller
        /// executes and disposes it, and the connection must stay open until then.
        /// </summary>
        public static OleDbCommand GetCommand(string query, OleDbConnection cnn, Dictionary<string, object> param)
        {
            OleDbCommand cmd = new OleDbCommand(query, cnn);

            if (param != null && param.Count > 0)
            {

                foreach (var x in param)
                {
                    if (x.Value is DateTime)
                    {
                        cmd.Parameters.Add(x.Key, OleDbType.Date);
                        cmd.Parameters[x.Key].Value = x.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(x.Key, x.Value);
                    }
                }
            }

            return cmd;
        }


    }
    

}
