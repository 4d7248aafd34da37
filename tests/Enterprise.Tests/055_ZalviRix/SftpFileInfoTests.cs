// Tests for SftpFileInfo of 055_ZalviRix over an SSH.NET listing entry.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Renci.SshNet.Sftp;
using xArosAdministrator.Controls.BaseSftpControl;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Listing entries are built through reflection, because SftpFileInfo only takes an SftpFile.
    /// </summary>
    public class SftpFileInfoTests
    {
        // SSH.NET builds listing entries itself; its constructors are internal.
        private static SftpFile Entry(string fullName, long size)
        {
            // Non-public instance binding reaches the internal constructors of SftpFileAttributes
            // and SftpFile.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // The session is created without running any constructor; it only has to exist as the
            // first constructor argument.
            var session = FormatterServices.GetUninitializedObject(typeof(SftpFile).Assembly.GetType("Renci.SshNet.Sftp.SftpSession"));
            // The arguments are positional for the internal constructor, and only the third one,
            // size, is checked afterwards.
            var attributes = Activator.CreateInstance(typeof(SftpFileAttributes), flags, null,
                new object[] { DateTime.Now, new DateTime(2020, 1, 2), size, 0, 0, 0u, null }, null);
            return (SftpFile)Activator.CreateInstance(typeof(SftpFile), flags, null, new[] { session, fullName, attributes }, null);
        }

        [Fact]
        public void TakesTheEntryAndTagsItByPath()
        {
            // For "/upd/simple_r/Release/a.log", the type tag and the root both come out as the
            // "simple_r" segment, and the folder as "Release".
            var info = new SftpFileInfo(Entry("/upd/simple_r/Release/a.log", 42));

            Assert.Equal("a.log", info.Name);
            Assert.Equal(42, info.Size);
            Assert.False(info.IsDirectory);
            Assert.Equal("simple_r", info.UrlType);
            Assert.Equal("Release", info.FolderFullPath);
            Assert.Equal("simple_r", info.RootFullPath);
        }

        [Fact]
        public void ListSurvivesJson()
        {
            var stream = SftpFileInfo.Serialise(new List<SftpFileInfo> { new SftpFileInfo(Entry("/x/Autonom/b.doc", 1)) });
            // The stream is rewound so that Deserialise reads from the start of what Serialise
            // wrote.
            stream.Position = 0;

            var back = SftpFileInfo.Deserialise(stream);

            Assert.Equal("/x/Autonom/b.doc", back[0].FullName);
            // Without a simple_r segment, the path "/x/Autonom/b.doc" is tagged with its extension
            // ".doc", so the tag depends on the path.
            Assert.Equal(".doc", back[0].UrlType);
        }
    }
}
