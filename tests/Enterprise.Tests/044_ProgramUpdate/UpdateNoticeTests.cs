// Tests for the update notice of 044_ProgramUpdate: the version list, read from a listener on this
// machine, is shown only when its newest version is newer than the one stored at the last notice.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.Win32;
using ProgramUpdate;
using Xunit;

namespace Enterprise.Tests
{
    public class UpdateNoticeTests
    {
        [Fact]
        public void OnlyANewerVersionThanTheStoredOneIsShown()
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/versions/";
            port.Stop();
            string root = @"Software\EnterpriseTests\Update" + Guid.NewGuid().ToString("N");
            var list = new List<VmVersionInfo>
            {
                new VmVersionInfo { FirstVersionNumber = 1, SecondVersionNumber = 9, ThirdVersionNumber = 9, Title = "1.9.9" },
                new VmVersionInfo { FirstVersionNumber = 2, SecondVersionNumber = 0, ThirdVersionNumber = 1, Title = "2.0.1" }
            };
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        var context = listener.GetContext();
                        VmVersionInfo.Serialise(list).CopyTo(context.Response.OutputStream);
                        context.Response.Close();
                    }
                });
                try
                {
                    // Nothing stored yet: the newest, 2.0.1, is shown and stored.
                    Assert.Equal("2.0.1", UpdateVersions.NewVersion(url, root)[0].Title);
                    // The same list again, then one whose newest is older: nothing to show.
                    Assert.Empty(UpdateVersions.NewVersion(url, root));
                    list.RemoveAt(1);
                    Assert.Empty(UpdateVersions.NewVersion(url, root));
                    using (var key = Registry.CurrentUser.OpenSubKey(root))
                        Assert.Equal(("2", "0", "1", url), ((string)key.GetValue("FirstVersionNumberLast"), (string)key.GetValue("SecondVersionNumber"),
                            (string)key.GetValue("ThirdVersionNumber"), (string)key.GetValue("DownloadUrl")));
                }
                finally
                {
                    listener.Stop();
                    Registry.CurrentUser.DeleteSubKeyTree(root, false);
                }
            }
        }
    }
}
