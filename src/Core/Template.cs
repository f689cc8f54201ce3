/*
 * Base for a site template: a subclass fills these public fields and implements
 * CreateSiteInstance, which for the built-in template returns a site whose CurrentTemplate is that
 * template.
 */
namespace Obremex.Download.Core
{
    /// <summary>
    /// 站点模板
    /// </summary>
    public abstract class Template
    {
        public TemplateType Type;
        public string Name;
        /// <summary>
        /// Callers store Number as SiteNumber in request history and favourites, and filter request
        /// history by it.
        /// </summary>
        public string Number;
        public string Domain;
        public string CharSet;
        public string Remark;
        public string UserInputText;
        public string UserInputTip;
        public string ButtonShowName;
        public string HelpUrl;
        public string SettingShowName;
        public bool EnabelMultiTask;
        public string TemplateClassName;
        public string SiteClassName;

        /// <summary>
        /// 创建该模板的站点
        /// </summary>
        public abstract Site CreateSiteInstance();
    }
}
