/*
 * Holds one favorite row; TableName names the table the BLL queries.
 */
namespace Obremex.Download.Model
{
    public class Favorite
    {
        public static string TableName = "Favorite";
        public int Id;
        public string Name;
        public string SiteNumber;
        public string Url;
        public string Remark;
    }
}
