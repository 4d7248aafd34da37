// Tests for the reference books to and from XML dialog (xArosSprComWriteRead.SprXml), driven as a
// user would under Xvfb, over a recording stand-in of the MS SQL Server connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using xArosSprComWriteRead;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// xUnit builds one instance per test, so each test gets its own temp file and its own
    /// FakeCover.
    /// </summary>
    public class SprXmlTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps the files of different tests apart.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "spr_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly FakeCover cover = new FakeCover();

        /// <summary>
        /// The fake must be installed as App.Iface before any dialog opens, because the dialog
        /// reaches the database through it.
        /// </summary>
        public SprXmlTests() { App.Iface = cover; }

        /// <summary>
        /// App.Iface is reset to null so that no test inherits another test's fake.
        /// </summary>
        public void Dispose() { File.Delete(path); App.Iface = null; }

        /// <summary>
        /// Shows the dialog; once it is up, act runs on it; a message box is closed at once, the
        /// dialog if it is still open two seconds later.
        /// </summary>
        private static void Drive(Action show, Action<Form> act)
        {
            // Forms Timer ticks run on the UI thread only while a message loop pumps, which here
            // is the modal loop inside show.
            int ticks = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied with ToList, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.GetType().DeclaringType == typeof(MessageBox) || form is SprXml && ticks == 40) form.Close();
                    else if (form is SprXml && ticks == 0) act(form);
                // With a 50 ms interval, tick 40 comes after about 2 seconds, the deadline for
                // closing a dialog that is still open.
                ticks++;
            };
            timer.Start();
            show();
            // The timer is stopped only after show returns, that is, once the dialog has closed.
            timer.Stop();
        }

        private static void Fill(Form form, string file, params string[] boxes)
        {
            // The deep Find followed by [0] throws if a control name is missing, which fails the
            // test early.
            form.Controls.Find("fileNameTextBox", true)[0].Text = file;
            // Each box name gets "CheckBox" appended, so "regions" finds "regionsCheckBox".
            foreach (string box in boxes)
                ((CheckBox)form.Controls.Find(box + "CheckBox", true)[0]).Checked = true;
        }

        [Fact]
        public void WriteExportsTheCheckedBooksWithTheirParents()
        {
            Guid parent = Guid.NewGuid();
            // Queries are answered by substring: the razdel query gets one row whose parent is
            // parent, the regions query gets a folder row with a DBNull parent, and every other
            // query gets an empty table.
            cover.Rows = sql => sql.Contains("from razdel") ? Table("guid,name,proguid,isfolder", Guid.NewGuid(), "Раздел", parent, false)
                : sql.Contains("from regions") ? Table("guid,parentguid,name,isfolder", Guid.NewGuid(), DBNull.Value, "Край", true) : new DataTable();

            // All eight reference-book boxes are checked before buttonWrite is clicked, so every
            // book is exported.
            Drive(() => SprXml.Write(SprXml.CrSpr.All, true), f => { Fill(f, path, "sections", "kindsOfWork", "commonCoefficients", "takedownCoefficients", "endings", "customers", "contractors", "regions"); ((Button)f.Controls.Find("buttonWrite", true)[0]).PerformClick(); });

            string xml = File.ReadAllText(path);
            Assert.Contains("ExportRegions=\"1\"", xml);
            // The false ISFOLDER value is expected to be written as 0, and the parent GUID is
            // expected under PROGUID.
            Assert.Contains("<PROGUID>" + parent + "</PROGUID>", xml);
            Assert.Contains("<ISFOLDER>0</ISFOLDER>", xml);
            Assert.Contains("<name>Край</name>", xml);
            // The sections query must join each section to its parent row.
            string sections = cover.Queries.First(q => q.Contains("from razdel"));
            Assert.Contains("razdel.parentguid = parent.guid", sections);
            Assert.DoesNotContain("£", sections);
            // Asked holds the SimpleSelect parameter values joined by commas, so this checks that
            // a lookup was made with exactly those two values.
            Assert.Contains("consts,code", cover.Asked);
        }

        [Fact]
        public void ReadWritesTheCheckedBooksIntoTheBase()
        {
            // The file holds one section, one WinWork row and two regions, a folder r1 and its
            // child r2, but only the sections and regions boxes get checked.
            File.WriteAllText(path, "<root ExportRegions=\"1\"><Razdel><GUID>g1</GUID><NAME>R</NAME><PROGUID>g0</PROGUID><updatestamp>x</updatestamp></Razdel>"
                + "<WinWork><GUID>w1</GUID></WinWork><Regions><guid>r1</guid><parentguid /><name>F</name><id>1</id><alias /><isfolder>1</isfolder></Regions>"
                + "<Regions><guid>r2</guid><parentguid>r1</parentguid><name>C</name><id>2</id><alias /><isfolder>0</isfolder></Regions></root>");
            bool finished = false;

            // The callback sets finished, which shows that Read reported completion.
            Drive(() => SprXml.Read(id => finished = true, true), f => { Fill(f, path, "sections", "regions"); ((Button)f.Controls.Find("buttonRead", true)[0]).PerformClick(); });

            Assert.True(finished);
            // Where the file has an updatestamp, the insert generates a fresh stamp with
            // ja_dbgenerator() instead.
            Assert.Contains("insert into razdel ( [GUID], [NAME], [PARENTGUID], deletionmark, updatestamp ) values ( 'g1', 'R', 'g0', 0, ja_dbgenerator() ) ", cover.Executed);
            // Kinds of work were not checked, so nothing may touch winwork.
            Assert.DoesNotContain(cover.Executed, e => e.Contains("winwork"));
            // The order is fixed: the section insert, then clearing regions, then the region rows,
            // then a statement ending with the parentguid-is-null filter, for four statements in
            // all.
            Assert.Equal(" delete from regions", cover.Executed[1]);
            Assert.Contains("'r2', 'C', '2', 'False', 'r1', NULL, '0'", cover.Executed[2]);
            Assert.EndsWith("where parentguid is null", cover.Executed[3]);
            Assert.Equal(4, cover.Executed.Count);
        }

        [Fact]
        public void ImportSendsTheExecutorsOwnFirmAsExecutor()
        {
            // Any query that mentions UserFirm gets back a single row with a new guid.
            cover.Rows = sql => sql.Contains("UserFirm") ? Table("guid", Guid.NewGuid()) : new DataTable();

            // The empty action leaves the dialog alone; if one opens, Drive closes it at the
            // 2-second tick.
            Drive(() => SprXml.Import(path, false, false, false, false, true, false, false, false), f => { });

            Assert.Contains("<UserFirm>", File.ReadAllText(path));
            // The executor's firm must come from the UserFirm query, never from firmpodryad.
            Assert.DoesNotContain(cover.Queries, q => q.Contains("firmpodryad"));
        }

        private static DataTable Table(string columns, params object[] values)
        {
            var table = new DataTable();
            // The current column count serves as the index of the matching value, and a DBNull
            // value gets a string column because it has no data type to borrow;
            // "guid,parentguid,name,isfolder" with DBNull makes parentguid a string.
            foreach (string column in columns.Split(','))
                table.Columns.Add(column, values[table.Columns.Count] == DBNull.Value ? typeof(string) : values[table.Columns.Count].GetType());
            table.Rows.Add(values);
            return table;
        }

        /// <summary>Every table and column exists under the name asked; queries answer from Rows; statements are kept.</summary>
        private class FakeCover : DaNet25f.Data.IConnectionCover, App.IApp, App.IConnectionCoverMaker
        {
            /// <summary>
            /// By default every query gets an empty table.
            /// </summary>
            public Func<string, DataTable> Rows = sql => new DataTable();
            public readonly List<string> Queries = new List<string>(), Executed = new List<string>(), Asked = new List<string>();

            public App.ArosConsts GetConsts() => new App.ArosConsts { LastUpdate = "20240101 00:00:00", CurrentUpdate = "20240201 00:00:00" };
            public App.IConnectionCoverMaker ConnectionCover => this;
            /// <summary>
            /// The user id and flag are ignored, so every connection the code asks for is this same
            /// recording fake.
            /// </summary>
            public DaNet25f.Data.IConnectionCover CreateInstatance(int userId, bool flag) => this;

            public DataTable Query(string sql) { Queries.Add(sql); return Rows(sql); }
            public void Execute(string sql) => Executed.Add(sql);
            public T SimpleSelect<T>(string sql, Dictionary<string, object> parameters, Func<DbDataReader, T> read)
            {
                // The returned one-column "name" table echoes the last parameter, so any name
                // lookup finds the very name it asked for.
                Asked.Add(string.Join(",", parameters.Values));
                var names = new DataTable();
                names.Columns.Add("name");
                names.Rows.Add(parameters.Values.Last());
                return read(names.CreateDataReader());
            }
            public void Dispose() { }

            /// <summary>
            /// Members that these tests do not expect to be used throw, so any unexpected call
            /// fails the test instead of passing silently.
            /// </summary>
            public int LastAffectedRows => throw new NotSupportedException();
            public FenroTro.DaData.IReaderCover GetReader(string sql) => throw new NotSupportedException();
            public bool HasTable(string table) => throw new NotSupportedException();
            public T SimpleSelect<T>(string sql, Func<DbDataReader, T> read) => throw new NotSupportedException();
            public T NonQuerySelect<T>(string sql, Dictionary<string, object> parameters, Func<DbDataReader, T> read) => throw new NotSupportedException();
            public bool SelectRows(string field, string table) => throw new NotSupportedException();
            public void BindViewTable(DataView view) => throw new NotSupportedException();
            public int? TryGetFolder(Guid id) => throw new NotSupportedException();
            public void InsertEstimateRecord(int? folder, string type, Dictionary<string, object> values) => throw new NotSupportedException();
            public void CreateStructure(FenroTro.DaData.IDatabaseStructure structure) => throw new NotSupportedException();
        }
    }
}
