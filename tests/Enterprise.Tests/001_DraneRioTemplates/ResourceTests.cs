// 001: the print templates' resource manager.
using DraneRio.Templates;
using Xunit;

namespace Enterprise.Tests
{
    public class DraneRioTemplatesResourceTests
    {
        [Fact]
        public void ResourceManagerReadsTheTemplatesOfThisAssembly()
        {
            var manager = Resource.GetResourceManager();

            Assert.Equal("DraneRio.Templates.Resource", manager.BaseName);
            // The templates themselves are not in the repository.
            Assert.Throws<System.Resources.MissingManifestResourceException>(() => manager.GetObject("any"));
        }
    }
}
