/*
 * Keeps room messages in a SQLite table `rrmessage` through one static `SqliteHelper` shared by
 * every method. `Init` must run before any other call: it copies a template `msg.db` to the
 * requested path when that file is missing, then opens the helper on it. The other methods build
 * their SQL text by string concatenation, putting numeric fields in bare and quoting text fields
 * after `EscapeText`.
 */
using barrage.model;
using System;
using System.Collections.Generic;
using Cydenix.Database.Driver.Sqlite;
using cydenix.DTC;
using System.IO;
using System.Data;

namespace Cydenix.Service
{
    public class RRMessageService
    {
        /// <summary>
        /// Stays null until `Init` assigns it, so calling the query methods first throws a
        /// NullReferenceException.
        /// </summary>
        static SqliteHelper _sqlite;
        public static SqliteHelper sqlite { get { return _sqlite; } set { _sqlite = value; } }

        public static void Init(string dbName)
        {
            if (!File.Exists(dbName))
            {
                File.Copy("msg.db", dbName);
            }
            sqlite = new SqliteHelper(dbName);
        }

        public static List<RRMessage> GetAllMessage(long roomId)
        {
            // A room id of 0 returns an empty list without touching the database.
            if (roomId == 0) return new List<RRMessage>();
            string sortSql = "SELECT id,roomId, msgType, userId, userName, objectId, objectDescription, count, createTime, user_level,nobile_level,user_flag FROM rrmessage WHERE roomId=" + roomId + " ORDER BY id";
            DataTable dt = sqlite.ExecuteQuery(sortSql);
            return dt.List<RRMessage>();
        }

        public static bool SaveAllMessage(List<RRMessage> messageList)
        {
            foreach (var m in messageList)
            {
                string sql = "INSERT INTO rrmessage(roomId, msgType, userId, userName, objectId, objectDescription, count, createTime, user_level,nobile_level,user_flag) values("
                    + m.roomId + "," + m.msgType + "," + m.userId + ",\"" + EscapeText(m.userName) + "\"," + m.objectId + ",\"" + EscapeText(m.objectDescription) + "\"," + m.count + "," + m.createTime + ","
                    + m.user_level + "," + m.nobile_level + "," + m.user_flag + ")";
                var ret = sqlite.ExecuteNonQuery(sql);
                // Insertion stops at the first negative result and returns false, and rows already
                // inserted stay in the table. An empty list returns true.
                if (ret < 0) return false;
            }
            return true;
        }

        /// <summary>
        /// Text values are wrapped in double quotes, so each embedded quote is doubled to keep it
        /// literal, e.g. a"b becomes a""b. Null becomes an empty string.
        /// </summary>
        private static string EscapeText(string text)
        {
            return text == null ? "" : text.Replace("\"", "\"\"");
        }


        public static bool Clear()
        {
            // Has no WHERE clause, so it deletes the messages of every room.
            string sql = "DELETE  FROM rrmessage";
            var ret = sqlite.ExecuteNonQuery(sql);
            if (ret >= 0) return true;
            return false;
        }
    }
}
