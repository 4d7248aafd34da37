// Tests for the built-in contract templates of 002_AgrementDefaultTemplates.
using System.Linq;
using System.Text;
using AgrementDefaultTemplates;
using Xunit;

namespace Enterprise.Tests
{
    public class AgrementTemplateCollectionTests
    {
        [Fact]
        public void EveryTemplateLoadsItsEmbeddedRtf()
        {
            var templates = new AgrementTemplateCollection();

            // The collection must hold eleven templates with eleven distinct ids, so a duplicate
            // or missing id fails here. Each template's bytes, read as ASCII, must begin with the
            // RTF header.
            Assert.Equal(11, templates.Count);
            Assert.Equal(11, templates.Select(t => t.Id).Distinct().Count());
            Assert.All(templates, t => Assert.StartsWith(@"{\rtf1", Encoding.ASCII.GetString(t.Bytes)));
        }
    }
}
