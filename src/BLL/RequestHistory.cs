/*
 * Records visited URLs per site in a SQLite table and returns the newest ones for a site number,
 * through the shared SqlLiteHelper instance. Adding skips the insert when a row with the same
 * SiteNumber and Url already exists, so a revisit keeps its first stored time. Reading sorts by
 * the stored time text and turns each Hashtable row into a model object.
 */
using System;
using System.Collections.Generic;
using Obremex.Download.Model;
using System.Collections;
using Obremex.CommonLib;

namespace Obremex.Download.BLL
{
    public class RequestHistory
    {
        private static string escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static bool add_request_history(Obremex.Download.Model.RequestHistory model)
        {
            string sql = String.Format("select * from {0} where SiteNumber='{1}' and Url='{2}'", Obremex.Download.Model.RequestHistory.TableName, escape(model.SiteNumber), escape(model.Url));
            //去重
            if (SqlLiteHelper.Instance.hasRecord(sql))
            {
                return true;
            }
            // The fixed-width yyyy-MM-dd HH:mm:ss text sorts in time order, which lets the
            // descending sort below return the newest rows first.
            sql = String.Format("INSERT INTO '{0}' VALUES (null,'{1}','{2}','{3}','{4}')", Obremex.Download.Model.RequestHistory.TableName, escape(model.SiteNumber), escape(model.SiteName), escape(model.Url), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return SqlLiteHelper.Instance.executeNonQuery(sql);
        }


        public static List<Obremex.Download.Model.RequestHistory> get_request_history(string number,int max_count)
        {
            // max_count goes straight into LIMIT, so 0 returns no rows.
            string sql = String.Format("select * from {0} where SiteNumber='{1}' order by time desc limit {2}", Obremex.Download.Model.RequestHistory.TableName, escape(number), max_count);
            List<Hashtable> result = SqlLiteHelper.Instance.query(sql);
            List<Obremex.Download.Model.RequestHistory> histories = new List<Obremex.Download.Model.RequestHistory>();
            Obremex.Download.Model.RequestHistory tmp;
            foreach (Hashtable r in result)
            {
                tmp = new Obremex.Download.Model.RequestHistory();
                tmp.Id = Int32.Parse(r["Id"].ToString());
                tmp.SiteName = r["SiteName"].ToString();
                tmp.SiteNumber = r["SiteNumber"].ToString();
                // This parses back the time text written by add_request_history.
                tmp.Time = DateTime.Parse(r["Time"].ToString());
                tmp.Url = r["Url"].ToString();
                histories.Add(tmp);
            }
            return histories;
        }
    }
}
