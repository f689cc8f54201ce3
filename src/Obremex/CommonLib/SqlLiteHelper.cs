/*
 * Wraps one SQLite connection behind a lazily created shared instance. createNewDb makes the file,
 * connectToDatabase opens it into the _conn field, and executeNonQuery, hasRecord and query run
 * raw SQL text on that field. Every method logs its exceptions through App.Log instead of
 * throwing, and the ones that return a value report failure as false or as an empty or partial
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security;
using System.Collections;
using System.Data.SQLite;

namespace Obremex.CommonLib
{
    /// <summary>
    /// sqllite 的基本操作。
    /// 需要引用nuget的 sqlite 扩展包。 system.data.sqlite
    /// </summary>
    public class SqlLiteHelper
    {
        #region sigleton
        private static SqlLiteHelper _Instance = null;

        public static SqlLiteHelper Instance
        {
            get {
                // The first access builds the instance and later accesses return the same object,
                // so every caller shares one connection.
                if (_Instance == null)
                {
                    _Instance = new SqlLiteHelper();
                }
                return  _Instance;
            }
        }
        #endregion

        /// <summary>
        /// Assigned by connectToDatabase before Open is called, so it holds a closed connection if
        /// Open throws. Commands run before any connect have no connection to use and end in their
        /// catch.
        /// </summary>
        private SQLiteConnection _conn;

        #region create and connect
        public void createNewDb(string filepath)
        {
            try
            {
                //如果filepath 中的文件夹路径不存在，那么首先先创建出来。
                string fileFolder = IO.Path.getFolder(filepath);
                // The folder is made first because CreateFile does not create missing directories.
                IO.Path.createFolder(fileFolder);

                SQLiteConnection.CreateFile(filepath);
            }
            catch (Exception ee)
            {
                // A failure is only logged; the caller learns of it when connectToDatabase then
                // finds no file and returns false.
                App.Log.OutputException(ee);
            }
        }

        public bool connectToDatabase(string filepath)
        {
            try
            {
                //必须要求文件存在。
                if (!File.Exists(filepath)) { return false; }

                string ConnectionString = "Data Source=" + filepath + ";PRAGMA journal_mode=WAL";
                _conn = new SQLiteConnection(ConnectionString);
                _conn.Open();
                return _conn.State == ConnectionState.Open;
            }
            catch (Exception ee)
            {
                App.Log.OutputException(ee);
                return false;
            }
        }
        #endregion

        #region 基础操作。
        /// <summary>
        /// 统一通用的执行语句。
        /// </summary>
        /// <param name="sql"></param>
        public bool executeNonQuery(String sql)
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(sql, this._conn);
                // Success whatever the affected row count, so a CREATE TABLE or an update that
                // matches no row is true; only a failure ends in the catch.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ee)
            {
                App.Log.OutputException(ee);
                return false;
            }
        }

        public bool hasRecord(string sql)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, this._conn))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    // True when the first row exists.
                    return reader.Read();
                }
            }
            catch (Exception ee)
            {
                // A failed query also gives false, so callers cannot tell an error from an empty
                // result.
                App.Log.OutputException(ee);
                return false;
            }
        }

        public List<Hashtable> query(string sql)
        {
            List<Hashtable> result = new List<Hashtable>();
            try
            {
                using (var command = new SQLiteCommand(sql, this._conn))
                using (SQLiteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    var tb = new Hashtable();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string col_name = reader.GetName(i);
                        // Columns are keyed by name, so a result with two columns of the same name
                        // makes Add throw on the second one. The catch then returns the rows
                        // gathered before that row.
                        tb.Add(col_name, reader[i]);
                    }
                    result.Add(tb);
                }
                return result;
            }
            catch (Exception ee)
            {
                App.Log.OutputException(ee);
                return result;
            }
        }
        #endregion
    }
}
