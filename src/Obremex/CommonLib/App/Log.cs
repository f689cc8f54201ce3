using System;

namespace Obremex.CommonLib.App
{
    /// <summary>
    /// 日志输出。
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 把异常写到标准错误。
        /// </summary>
        public static void OutputException(Exception ee)
        {
            Console.Error.WriteLine(ee);
        }
    }
}
