/*
 * One row of the saved-folder table named by TableName.
 */
using System;

namespace Obremex.Download.Model
{
    public class SaveHistory
    {
        public static string TableName = "pl_istory_save";

        public int Id;
        public string Folder;
        public DateTime Time;
    }
}
