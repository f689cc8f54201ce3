using System;

namespace Obremex.Download.Model
{
    /// <summary>
    /// 配置实体类
    /// </summary>
    [Serializable]
    public class Setting 
    {
        /// <summary>
        /// Static and writable, so changing it redirects every query in the data layer to another
        /// table.
        /// </summary>
        public static string TableName = "Setting";
        /// <summary>
        /// id
        /// </summary>
        public int Id;
        /// <summary>
        /// 分组编号
        /// </summary>
        public string GroupCode;
        /// <summary>
        /// 配置键
        /// </summary>
        public string Key;
        /// <summary>
        /// 配置值
        /// </summary>
        public string Value;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark;
    }
}
