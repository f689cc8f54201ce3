/*
 * Saves and lists favorite sites in a SQLite table through the shared SqlLiteHelper instance,
 * building each SQL statement with String.Format. Adding first looks for a row with the same
 * SiteNumber and Url and inserts only if none exists. Reading turns each returned Hashtable row
 * back into a model object.
 */
using System;
using System.Collections.Generic;
using Obremex.Download.Model;
using System.Collections;
using Obremex.CommonLib;

namespace Obremex.Download.BLL
{
    public class Favorite
    {
        /// <summary>
        /// Doubles each single quote so that it's becomes it''s and stays inside its quoted SQL
        /// literal. Null stays null, which String.Format writes as an empty string.
        /// </summary>
        private static string escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static bool add_request_history(Obremex.Download.Model.Favorite model)
        {
            string sql = String.Format("select * from {0} where SiteNumber='{1}' and Url='{2}'", Obremex.Download.Model.Favorite.TableName, escape(model.SiteNumber), escape(model.Url));
            //去重
            if (SqlLiteHelper.Instance.hasRecord(sql))
            {
                // A duplicate counts as success, so callers cannot tell a skipped insert from a
                // new one.
                return true;
            }
            // Values are positional: null fills the first column, then SiteNumber, Name, Url and
            // Remark, so they must match the table's column order.
            sql = String.Format("INSERT INTO '{0}' VALUES (null,'{1}','{2}','{3}','{4}')", Obremex.Download.Model.Favorite.TableName, escape(model.SiteNumber), escape(model.Name), escape(model.Url), escape(model.Remark));
            return SqlLiteHelper.Instance.executeNonQuery(sql);
        }


        public static List<Obremex.Download.Model.Favorite> get_request_history()
        {
            string sql = String.Format("select * from '{0}'", Obremex.Download.Model.Favorite.TableName);
            List<Hashtable> result = SqlLiteHelper.Instance.query(sql);
            List<Obremex.Download.Model.Favorite> favorites = new List<Obremex.Download.Model.Favorite>();
            Obremex.Download.Model.Favorite tmp;
            foreach (Hashtable r in result)
            {
                tmp = new Obremex.Download.Model.Favorite();
                tmp.Id = Int32.Parse(r["Id"].ToString());
                tmp.Name = r["Name"].ToString();
                tmp.SiteNumber = r["SiteNumber"].ToString();
                tmp.Url = r["Url"].ToString();
                tmp.Remark = r["Remark"].ToString();
                favorites.Add(tmp);
            }
            return favorites;
        }
    }
}
