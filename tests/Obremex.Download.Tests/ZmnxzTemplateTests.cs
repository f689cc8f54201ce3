/*
 * Checks the built-in template's fixed values and that its site is a ZmnxzSite pointing back to
 * that template.
 */
using Obremex.Download.Core;
using Xunit;

namespace Obremex.Download.Tests
{
    public class ZmnxzTemplateTests
    {
        [Fact]
        public void Builtin_template_creates_its_site()
        {
            ZmnxzTemplate template = new ZmnxzTemplate();
            Assert.Equal(TemplateType.System, template.Type);
            Assert.Equal("10003", template.Number);
            Assert.False(string.IsNullOrEmpty(template.Name));
            Assert.False(string.IsNullOrEmpty(template.Domain));

            Site site = template.CreateSiteInstance();
            Assert.IsType<ZmnxzSite>(site);
            // Same tests reference identity, so the site must hold this very template instance.
            Assert.Same(template, site.CurrentTemplate);
        }
    }
}
