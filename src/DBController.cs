/*
 * Opens the program's SQLite database file in the conf folder under the startup path, building
 * four tables the first time, and records a schema version in the settings table. connect_db goes
 * through the shared SqlLiteHelper instance, which holds the single connection that every
 * statement in create_new_schema runs on, so it must be called first. The version is kept as a
 * DbVersion row that is read and written through BLL.Setting.
 */
using System;
using Obremex.Download.Model;
using Obremex.Download.BLL;
using Obremex.CommonLib;

namespace Obremex.Download
{
   public class DBController
    {
       //数据库版本
       static int _curDbVersion = 201501;

       #region sql lite 数据库操作。
       public static bool connect_db()
       {
           //创建数据库，或者连接。
           //如果文件不存在，那么创建表的结构。
           string filepath = String.Format("{0}\\conf\\download.s3db", System.Windows.Forms.Application.StartupPath);
           // On first run the file is created and opened before the schema is built, because the
           // create statements run on the connection that connectToDatabase opens. The result of
           // that connect call is not checked, and the method returns create_new_schema's result,
           // which is true.
           if (!System.IO.File.Exists(filepath))
           {
               SqlLiteHelper.Instance.createNewDb(filepath);
               SqlLiteHelper.Instance.connectToDatabase(filepath);
               return create_new_schema(filepath);
           }
           else
           {
               // An existing file is taken to hold the tables already; only the connection result
               // is returned.
               return SqlLiteHelper.Instance.connectToDatabase(filepath);
           }
       }

       public static int getDbVersion()
       {
           int dbVersion = 0;
           string verStr = BLL.Setting.get_setting_value("DbVersion");
           if (String.IsNullOrEmpty(verStr)) { return dbVersion; }

           // A value that does not parse, such as "abc", leaves dbVersion at 0, the same as a
           // missing setting; "201501" gives 201501.
           Int32.TryParse(verStr, out dbVersion);

           return dbVersion;
       }

       //创建数据库表结构。
       /// <summary>
       /// 创建数据库表结构。
       /// </summary>
       /// <returns></returns>
       public static bool create_new_schema(string filepath)
       {

           //创建设置表。
           string sql =String.Format( @"create table {0} (
                                          Id integer primary key,
                                          GroupCode varchar(256),
                                          Key varchar(256),
                                          Value varchar(256),
                                          Remark varchar(256)
                                          )",Model.Setting.TableName);
           // Results of these statements are discarded.
           SqlLiteHelper.Instance.executeNonQuery(sql);

          //创建请求历史。
           sql = String.Format(@"create table {0} (
                                          Id integer primary key,
                                          SiteNumber varchar(256),
                                          SiteName varchar(256),
                                          Url varchar(256),
                                          Time datetime
                                          )", Model.RequestHistory.TableName);
           SqlLiteHelper.Instance.executeNonQuery(sql);

           //保存历史。
           sql = String.Format(@"create table {0} (
                                          id integer primary key,
                                          folder varchar(256),
                                          time datetime
                                          )", Model.SaveHistory.TableName);
           SqlLiteHelper.Instance.executeNonQuery(sql);

           //收藏表。
           sql = String.Format(@"create table {0} (
                                          Id integer primary key,
                                          SiteNumber varchar(256),
                                          Name varchar(256),
                                          Url varchar(256),
                                          Remark varchar(256)
                                          )", Model.Favorite.TableName);
           SqlLiteHelper.Instance.executeNonQuery(sql);

           // Each create result is ignored, so true comes back even if a table could not be made.
           return true;
       }

       //升级数据库结构。
       /// <summary>
       /// 升级数据库结构。
       /// </summary>
       /// <returns></returns>
       public static bool update_schema()
       {
           int dbVersion = getDbVersion();
           // A stored version below _curDbVersion enters this branch, including 0 for a missing or
           // unreadable value.
           if (dbVersion < _curDbVersion)
           {
               Model.Setting setting = BLL.Setting.get_setting("DbVersion");
               // A DbVersion row is written only when none exists. A row that is already there
               // with a lower value is left unchanged, and true is returned.
               if (setting == null)
               {
                   setting =new Model.Setting();
                   setting.GroupCode ="0";
                   setting.Key ="DbVersion";
                   setting.Value = _curDbVersion.ToString();
                   setting.Remark ="";
                   return BLL.Setting.update_setting(setting);
               }
           }
           return true;
       }
       #endregion
    }
}
