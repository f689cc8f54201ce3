namespace Obremex.Download.Core
{
    /// <summary>
    /// 模板类型
    /// </summary>
    public enum TemplateType
    {
        /// <summary>
        /// 系统内置模板
        /// </summary>
        System
    }
}
