/*
 * Defines a system-type download template whose display texts are read from the resource strings,
 * and which creates its site object through CreateSiteInstance.
 */
using System;
using Obremex.Download.Core;
using Obremex.Download.Properties;

namespace Obremex.Download
{
    /// <summary>
    /// 啄木鸟模板
    /// </summary>
    public class ZmnxzTemplate : Template
    {
        public ZmnxzTemplate()
        {
            this.Type = TemplateType.System;
            this.Name = Resources.ZmnxzTemplate_Name;
            this.Number = "10003";
            this.Domain = Resources.ZmnxzTemplate_Domain;
            this.CharSet = "";
            this.Remark = Resources.ZmnxzTemplate_Remark;
            this.UserInputText = Resources.ZmnxzTemplate_UserInputText;
            this.UserInputTip = "";
            this.ButtonShowName = Resources.ZmnxzTemplate_ButtonShowName;
            this.HelpUrl = "";
            this.SettingShowName = "";
            // Marks this template as allowing several tasks to run at once.
            this.EnabelMultiTask = true;
            this.TemplateClassName = "ZmnxzTemplate";
            this.SiteClassName = "ZmnxzSite";
        }

        /// <summary>
        /// Each call builds a new ZmnxzSite and points its CurrentTemplate back at this template
        /// instance.
        /// </summary>
        public override Site CreateSiteInstance()
        {
            ZmnxzSite site = new ZmnxzSite();
            site.CurrentTemplate = this;
            return site;
        }
    }

}
