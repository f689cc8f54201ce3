namespace Obremex.CommonLib.IO
{
    /// <summary>
    /// 路径操作。
    /// </summary>
    public class Path
    {
        /// <summary>
        /// 文件路径中的文件夹部分。
        /// </summary>
        public static string getFolder(string filepath)
        {
            return System.IO.Path.GetDirectoryName(filepath);
        }

        /// <summary>
        /// 文件夹不存在时创建。
        /// </summary>
        public static void createFolder(string folder)
        {
            // CreateDirectory does nothing where the folder already exists.
            System.IO.Directory.CreateDirectory(folder);
        }
    }
}
