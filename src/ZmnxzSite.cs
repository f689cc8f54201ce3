using Obremex.Download.Core;

namespace Obremex.Download
{
    /// <summary>
    /// 啄木鸟站点
    /// </summary>
    public class ZmnxzSite : Site
    {
    }
}
