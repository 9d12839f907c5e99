/*
 * Resets the application's database by emptying fifteen tables and restarting their Id numbering.
 * For each table the list holds three Access-style statements in a fixed order: a DELETE of every
 * row, a change of the Id column to a plain number, and a change back to AUTOINCREMENT. The
 * statements are executed one at a time through DBManager using the caller's connection string.
 */
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;

namespace ChannelAuthorityBuilder
{
    public class Utils
    {
        /// <summary>
        /// The connection string must reach a database containing every table named below, or the
        /// statement for the first missing table fails.
        /// </summary>
        public static void FlushData(string connectionstring)
        {
            // The DELETE comes first for each table so that the column changes run on an empty
            // table and new rows start from a fresh counter.
            List<String> sqls = new List<string>()
            {
                "DELETE FROM video",
                "ALTER TABLE video ALTER COLUMN Id number",
                "ALTER TABLE video ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM channel",
                "ALTER TABLE channel ALTER COLUMN Id number",
                "ALTER TABLE channel ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM keyword",
                "ALTER TABLE keyword ALTER COLUMN Id number",
                "ALTER TABLE keyword ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM sidebar",
                "ALTER TABLE sidebar ALTER COLUMN Id number",
                "ALTER TABLE sidebar ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM vidstats",
                "ALTER TABLE vidstats ALTER COLUMN Id number",
                "ALTER TABLE vidstats ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM channelstats",
                "ALTER TABLE channelstats ALTER COLUMN Id number",
                "ALTER TABLE channelstats ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM keywordrank",
                "ALTER TABLE keywordrank ALTER COLUMN Id number",
                "ALTER TABLE keywordrank ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM sidebarrank",
                "ALTER TABLE sidebarrank ALTER COLUMN Id number",
                "ALTER TABLE sidebarrank ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM account",
                "ALTER TABLE account ALTER COLUMN Id number",
                "ALTER TABLE account ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM latestvideo",
                "ALTER TABLE latestvideo ALTER COLUMN Id number",
                "ALTER TABLE latestvideo ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM sidebarvideos",
                "ALTER TABLE sidebarvideos ALTER COLUMN Id number",
                "ALTER TABLE sidebarvideos ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM routechannel",
                "ALTER TABLE routechannel ALTER COLUMN Id number",
                "ALTER TABLE routechannel ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM relatedchannel",
                "ALTER TABLE relatedchannel ALTER COLUMN Id number",
                "ALTER TABLE relatedchannel ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM latestvideotags",
                "ALTER TABLE latestvideotags ALTER COLUMN Id number",
                "ALTER TABLE latestvideotags ALTER COLUMN id AUTOINCREMENT",

                "DELETE FROM ignoretags",
                "ALTER TABLE ignoretags ALTER COLUMN Id number",
                "ALTER TABLE ignoretags ALTER COLUMN id AUTOINCREMENT",

            };

            // No transaction wraps the loop. If a statement throws, the tables before it are
            // already flushed and the ones after it keep their data. Every statement goes through
            // ExecuteScalar, and any value it returns is discarded.
            foreach (string s in sqls)
                DBManager.ExecuteScalar(connectionstring, s);

        }

    }
}
