using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Obremex.Download.Properties
{
    /// <summary>
    /// 强类型资源类
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// 资源管理器
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager manager = new ResourceManager("Obremex.Download.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 资源区域性
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// 啄木鸟模板名称
        /// </summary>
        internal static string ZmnxzTemplate_Name
        {
            get
            {
                return ResourceManager.GetString("ZmnxzTemplate_Name", resourceCulture);
            }
        }

        /// <summary>
        /// 啄木鸟模板域名
        /// </summary>
        internal static string ZmnxzTemplate_Domain
        {
            get
            {
                return ResourceManager.GetString("ZmnxzTemplate_Domain", resourceCulture);
            }
        }

        /// <summary>
        /// 啄木鸟模板备注
        /// </summary>
        internal static string ZmnxzTemplate_Remark
        {
            get
            {
                return ResourceManager.GetString("ZmnxzTemplate_Remark", resourceCulture);
            }
        }

        /// <summary>
        /// 啄木鸟输入框提示文字
        /// </summary>
        internal static string ZmnxzTemplate_UserInputText
        {
            get
            {
                return ResourceManager.GetString("ZmnxzTemplate_UserInputText", resourceCulture);
            }
        }

        /// <summary>
        /// 啄木鸟按钮显示名称
        /// </summary>
        internal static string ZmnxzTemplate_ButtonShowName
        {
            get
            {
                return ResourceManager.GetString("ZmnxzTemplate_ButtonShowName", resourceCulture);
            }
        }
    }
}
