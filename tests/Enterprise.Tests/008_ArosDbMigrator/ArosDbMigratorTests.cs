// Tests for the old-database migrator: the version check, the row filter for work acts, the table
// lists and the reference-base phases with their wait dialog (over recording stand-ins of the
// connections; the old Access files are not to be had here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using ArosCommon;
using ArosDbMigrator;
using EvtaVo.Data;
using FenroTro.DaData;
using Xunit;

namespace Enterprise.Tests
{
    public class ArosDbMigratorTests
    {
        [Fact]
        public void OnlyTheSupportedVersionAndTheNextOneMigrate()
        {
            Assert.True(Main.IsCorrectDbVersion(43));
            Assert.False(Main.IsCorrectDbVersion(44));
            Assert.True(RbInd.IsCorrectDbVersion(76));
            Assert.False(RbInd.IsCorrectDbVersion(75));
        }

        [Fact]
        public void ActRowsPassForTheEstimateUnlessTheActIsTransferred()
        {
            Guid estimate = Guid.NewGuid(), moved = Guid.NewGuid();
            var filter = new RowFilterForActReste("IdEstimate", estimate, "IdAct", new HashSet<Guid> { moved });
            filter.SetColumns(new[] { "IdAct", "IdEstimate" });

            Assert.True(filter.IsCorrect(new object[] { Guid.NewGuid(), estimate }));
            Assert.False(filter.IsCorrect(new object[] { moved, estimate }));
            Assert.False(filter.IsCorrect(new object[] { Guid.NewGuid(), Guid.NewGuid() }));
            Assert.Throws<InvalidCastException>(() => filter.IsCorrect(new object[] { Guid.NewGuid(), DBNull.Value }));
        }

        [Fact]
        public void OldAndNewTableListsNameTheSameTablesInStep()
        {
            string[] Field(string name) => (string[])typeof(Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            string[] tablesNew = Field("tablesNew"), tablesOld = Field("tablesOld");

            Assert.Equal(tablesNew, tablesOld.Take(tablesNew.Length));
        }

        [Fact]
        public void PhasesClearTheNewTablesAndMakeCodifierFilesInTheNewFolder()
        {
            string oldFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string newFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(oldFolder, "codif.mdb"), "");
            var log = new List<string>();
            var cover = Fake<IConnectionCover>((m, a) => { log.Add(m + " " + a[0]); return null; });
            var dialog = Fake<IWaitDialog>((m, a) => { if (m == "SetMessage") log.Add((string)a[0]); return null; });
            IRbIndCaltabexConnectionFull Connection(string folder) => Fake<IRbIndCaltabexConnectionFull>((m, a) => m == "get_Cover" ? cover : m == "get_DirectoryForAccess" ? folder : null);

            var error = Record.Exception(() => RbInd.Convert(Connection(newFolder), Connection(oldFolder), true, true, true, false, dialog));

            string made = Path.Combine(newFolder, "codif.mdb");
            Assert.True(File.Exists(made) || error is PlatformNotSupportedException && error.Message.Contains(made), error?.ToString());
            Assert.Equal(0, new FileInfo(Path.Combine(oldFolder, "codif.mdb")).Length);
            Assert.Equal("Очистка таблиц в общей БД...", log[0]);
            Assert.Equal("Execute DELETE FROM CalcMethods", log[1]);
            Assert.Equal("Перенос данных в общей БД...", log[38]);
            Assert.Equal("Execute DELETE FROM Tariff", log[64]);
            Assert.Equal("Очистка таблиц в базах кодификатора...", log[66]);
            Directory.Delete(oldFolder, true);
            Directory.Delete(newFolder, true);
        }

        private static T Fake<T>(Func<string, object[], object> answer) => (T)new Proxy(typeof(T), answer).GetTransparentProxy();

        /// <summary>Answers every call on an interface through one delegate (method name, arguments).</summary>
        private class Proxy : RealProxy
        {
            private readonly Func<string, object[], object> answer;

            public Proxy(Type type, Func<string, object[], object> answer) : base(type) { this.answer = answer; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                return new ReturnMessage(answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
