// Tests for the news list of 022_RenvoNor: the feed comes from the address in the settings (a
// local stand-in here), the newest news leads the slideshow, and a failed download is reported.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RenvoNor;
using RenvoNor.Properties;
using Xunit;

namespace Enterprise.Tests
{
    public class RenvoNorTests
    {
        [Fact]
        public async Task NewsComeFromTheFeedNewestFirst()
        {
            // The older entry comes first, so the expected newest-first order can only come from
            // the list sorting it.
            var feed = new List<VmRenvoNor>
            {
                new VmRenvoNor("Старая", new DateTime(2020, 1, 1), "a", "http://x/1"),
                new VmRenvoNor("Новая", new DateTime(2021, 1, 1), "b", "http://x/2"),
            };
            string json;
            // Serialise returns a stream, and its text becomes the fixed answer of the local HTTP
            // server.
            using (var reader = new StreamReader(VmRenvoNorList.Serialise(feed)))
                json = reader.ReadToEnd();
            // VmRenvoNorList.RenvoNor is a static member, and both tests use it.
            var list = (VmRenvoNorList)VmRenvoNorList.RenvoNor;
            using (var server = new StandInHttpServer(json))
            {
                // NewsUrl is set before the reload, so the feed is fetched from the local server.
                // The server is disposed only after the reload completes.
                Settings.Default.NewsUrl = server.Url;
                await list.ReloadNews();
            }

            Assert.True(list.IsSuccessfullyLoaded);
            Assert.Equal(new[] { "Новая", "Старая" }, list.AllNews.Select(n => n.Header));
            Assert.True(list.SelectedNews.IsSelected);
            // After loading, the newest entry is the selected one.
            Assert.Equal("Новая", list.SelectedNews.Header);

            // The command takes an index into AllNews. Index 1 is the older entry, and the first
            // entry loses its selection.
            list.SelectNewsCommand.Execute(1);
            Assert.Equal("Старая", list.SelectedNews.Header);
            Assert.False(list.AllNews[0].IsSelected);
            // Index 2 is past the end of the two-item list, so the command refuses it.
            Assert.False(list.SelectNewsCommand.CanExecute(2));
        }

        [Fact]
        public async Task AFeedThatCannotBeReachedIsAnInternetError()
        {
            var list = VmRenvoNorList.RenvoNor;
            // No server is started at this address, so the download fails.
            Settings.Default.NewsUrl = "http://localhost:1/";
            await list.ReloadNews();

            Assert.True(list.InternetError);
            // A failed download sets InternetError and leaves IsSuccessfullyLoaded false.
            Assert.False(list.IsSuccessfullyLoaded);
        }
    }
}
