/*
 * Holds one request history row; TableName names the table the BLL queries.
 */
using System;

namespace Obremex.Download.Model
{
    public class RequestHistory
    {
        public static string TableName = "RequestHistory";
        public int Id;
        public string SiteName, SiteNumber;
        public string Url;
        public DateTime Time;
    }
}
