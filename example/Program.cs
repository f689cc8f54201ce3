/*
 * Runs the library once from the command line: opens and upgrades the database, builds the
 * built-in template and its site, records the given url and folder in request history, favourites,
 * save history and the LastFolder setting, then prints each table.
 */
using System;
using Obremex.Download.Core;

namespace Obremex.Download.Example
{
    /// <summary>
    /// 示例：做调用方（下载器程序）的那部分工作，记录给定的网址和文件夹，再读出各表内容。
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            // Both a url and a folder are needed; with fewer arguments the database is not touched
            // and the exit code is 1.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MONO_IOMAP=all mono Example.exe <url> <folder>");
                return 1;
            }
            string url = args[0], folder = args[1];

            // The database is connected and brought to the current schema before any table is read
            // or written; update_schema raises the version from 0 to 201501 and can run again
            // without a second DbVersion row.
            DBController.connect_db();
            DBController.update_schema();
            Console.WriteLine("DbVersion: {0}", DBController.getDbVersion());

            Template template = new ZmnxzTemplate();
            Site site = template.CreateSiteInstance();
            Console.WriteLine("template: {0} {1} {2}, site: {3}", template.Name, template.Number, template.Domain, site.GetType().Name);

            BLL.RequestHistory.add_request_history(new Model.RequestHistory { SiteNumber = template.Number, SiteName = template.Name, Url = url });
            // Running again with the same url adds no second favourite, and the first name and
            // remark stay.
            BLL.Favorite.add_request_history(new Model.Favorite { SiteNumber = template.Number, Name = template.Name, Url = url, Remark = "" });
            BLL.SaveHistory.add_save_history(new Model.SaveHistory { Folder = folder });
            // 已有的设置先读出，再修改，避免重复插入。
            Model.Setting setting = BLL.Setting.get_setting("LastFolder") ?? new Model.Setting { GroupCode = "0", Key = "LastFolder", Remark = "" };
            setting.Value = folder;
            BLL.Setting.update_setting(setting);

            foreach (Model.Favorite f in BLL.Favorite.get_request_history())
                Console.WriteLine("favorite: {0} {1} {2} {3}", f.Id, f.SiteNumber, f.Name, f.Url);
            foreach (Model.RequestHistory h in BLL.RequestHistory.get_request_history(template.Number, 10))
                Console.WriteLine("request: {0} {1} {2} {3} {4:yyyy-MM-dd HH:mm:ss}", h.Id, h.SiteNumber, h.SiteName, h.Url, h.Time);
            foreach (Model.SaveHistory h in BLL.SaveHistory.get_save_history(10))
                Console.WriteLine("saved: {0} {1} {2:yyyy-MM-dd HH:mm:ss}", h.Id, h.Folder, h.Time);
            // The listing includes the DbVersion row that update_schema wrote.
            foreach (Model.Setting s in BLL.Setting.get_setting())
                Console.WriteLine("setting: {0} {1} {2}", s.Id, s.Key, s.Value);
            return 0;
        }
    }
}
