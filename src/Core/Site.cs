namespace Obremex.Download.Core
{
    /// <summary>
    /// 站点，由模板创建。
    /// </summary>
    public abstract class Site
    {
        /// <summary>
        /// 创建该站点的模板
        /// </summary>
        public Template CurrentTemplate;
    }
}
