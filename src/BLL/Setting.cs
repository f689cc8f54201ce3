/*
 * Stores and reads key/value configuration rows in the SQLite table named by
 * Model.Setting.TableName, going through the shared SqlLiteHelper.Instance. Each statement is
 * built with string.Format, and text values first pass through EscapeSql. update_setting picks
 * update or insert by Id. The readers map each returned Hashtable row onto a model by column name,
 * and the key lookups use only the first matching row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Obremex.Download.Model;
using Obremex.CommonLib;

namespace Obremex.Download.BLL
{
    public class Setting
    {
        /// <summary>
        /// 修改设置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool update_setting(Obremex.Download.Model.Setting model)
        {
            string sql;
            // An Id above zero updates the existing row by id. Zero or a negative Id inserts a new
            // row whose insert list leaves out the Id column.
            if (model.Id > 0)
            {
                // The placeholders are not in order: {1} is the Id in the where clause, while {2}
                // to {5} are Value, GroupCode, Key and Remark.
                sql = string.Format(@"update {0} set value='{2}',GroupCode='{3}',Key='{4}',Remark='{5}' where id={1} ", Model.Setting.TableName, model.Id, EscapeSql(model.Value), EscapeSql(model.GroupCode), EscapeSql(model.Key), EscapeSql(model.Remark));
                return Obremex.CommonLib.SqlLiteHelper.Instance.executeNonQuery(sql);
            }
            else
            {
                sql = string.Format(@"insert into {0}(GroupCode,Key,Value,Remark) values('{1}','{2}','{3}','{4}') ", Model.Setting.TableName, EscapeSql(model.GroupCode), EscapeSql(model.Key), EscapeSql(model.Value), EscapeSql(model.Remark));
                return Obremex.CommonLib.SqlLiteHelper.Instance.executeNonQuery(sql);
            }
        }

        /// <summary>
        /// 获取配置
        /// </summary>
        /// <returns></returns>
       public static List<Obremex.Download.Model.Setting> get_setting()
        {
            string sql = string.Format("select * from {0} ", Obremex.Download.Model.Setting.TableName);
            List<Hashtable> list = SqlLiteHelper.Instance.query(sql);
            List<Obremex.Download.Model.Setting> data = new List<Obremex.Download.Model.Setting>();
            foreach (Hashtable info in list)
            {
                Obremex.Download.Model.Setting model = new Obremex.Download.Model.Setting();
                // Columns are read by name and converted through ToString, so Id must hold text
                // that int.Parse accepts.
                model.Id = int.Parse(info["Id"].ToString());
                model.GroupCode = info["GroupCode"].ToString();
                model.Key = info["Key"].ToString();
                model.Value = info["Value"].ToString();
                model.Remark = info["Remark"].ToString();
                
                data.Add(model);
            }
            return data;

        }

        /// <summary>
        /// 获取设置
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
       public static Obremex.Download.Model.Setting get_setting(string key)
       {
           string sql = string.Format("select * from {0} where Key='{1}' ", Obremex.Download.Model.Setting.TableName, EscapeSql(key));
           List<Hashtable> list = SqlLiteHelper.Instance.query(sql);
           // The return inside the loop means only the first row the query yields is used when
           // several rows share a key. With no rows, null is returned.
           foreach (Hashtable info in list)
           {
               Obremex.Download.Model.Setting model = new Obremex.Download.Model.Setting();
               model.Id = int.Parse(info["Id"].ToString());
               model.GroupCode = info["GroupCode"].ToString();
               model.Key = info["Key"].ToString();
               model.Value = info["Value"].ToString();
               model.Remark = info["Remark"].ToString();
               
              return model;
           }
           return null;
       }

       /// <summary>
       /// 获取配置值
       /// </summary>
       /// <param name="key"></param>
       /// <returns></returns>
       public static string get_setting_value(string key)
       {
           string sql = string.Format("select * from {0} where Key='{1}' ", Obremex.Download.Model.Setting.TableName, EscapeSql(key));
           List<Hashtable> list = SqlLiteHelper.Instance.query(sql);
           foreach (Hashtable info in list)
           {
               // Same query as get_setting(key), but only the Value column of the first matching
               // row is read.
               return info["Value"].ToString();
           }
           // A missing key returns an empty string, so callers see the same result as for a key
           // whose stored value is empty.
           return "";
       }

       /// <summary>
       /// 转义SQL字符串中的单引号
       /// </summary>
       /// <param name="value"></param>
       /// <returns></returns>
       private static string EscapeSql(string value)
       {
           // Doubling quotes keeps the value inside its SQL literal, so it's becomes it''s. A null
           // value stays null, and string.Format then writes it as empty text between the quotes.
           return value == null ? null : value.Replace("'", "''");
       }
    }
}
