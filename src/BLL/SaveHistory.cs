/*
 * Records folders in a SQLite table through a shared helper and reads them back newest first.
 * Adding skips any folder already stored; reading maps each row to a model object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Obremex.CommonLib;

namespace Obremex.Download.BLL
{
    public class SaveHistory
    {
        public static bool add_save_history(Model.SaveHistory model)
        {
            // A null folder becomes empty, and single quotes are doubled so the text stays inside
            // the SQL literal, e.g. O'Brien becomes O''Brien.
            string folder = (model.Folder ?? string.Empty).Replace("'", "''");
            string sql = string.Format("select * from {0} where folder='{1}' order by id limit 0,1", Model.SaveHistory.TableName, folder);
            // An existing folder returns true without inserting, so this method never adds a
            // duplicate folder.
            if (SqlLiteHelper.Instance.hasRecord(sql))
                return true;
            // The local time is stored as text that DateTime.Parse reads back when the rows are
            // listed.
            sql = string.Format("Insert Into {0} ('folder','time') values('{1}','{2}')", Model.SaveHistory.TableName, folder, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return SqlLiteHelper.Instance.executeNonQuery(sql);
        }

        public static List<Model.SaveHistory> get_save_history(int max_count)
        {
            // With id descending, "limit 0,N" returns the N most recent rows.
            string sql = string.Format("select * from {0} order by id desc limit 0,{1}", Model.SaveHistory.TableName, max_count);
            List<Hashtable> rows = SqlLiteHelper.Instance.query(sql);
            List<Model.SaveHistory> results = new List<Model.SaveHistory>();
            foreach (Hashtable row in rows)
            {
                Model.SaveHistory history = new Model.SaveHistory();
                history.Id = int.Parse(row["id"].ToString());
                history.Folder = row["folder"].ToString();
                history.Time = DateTime.Parse(row["time"].ToString());
                results.Add(history);
            }
            return results;
        }
    }
}
