/*
 * Lets a user pick reference tables with eight check boxes and either write them from the database
 * into one XML file or read such a file back; a static Import instead writes recently changed rows
 * to a file that carries its own schema. The static Write and Read methods build a modal form with
 * a mode, an optional file name, an optional completion callback and a close-after flag, and the
 * constructor stores these for the button handlers. On write, the click handler opens an XmlWriter
 * and starts the root element. It then posts the table-by-table export to the UI message loop,
 * where each checked box adds one table through ReadData and WriteTable. After that the writer is
 * closed and the callback runs. On read, the file is parsed into a DataSet and checked for a root
 * table, while ButtonEnable keeps both buttons in step with the check boxes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using FenroTro.DaData;
using DaNet25f.Data;
using System.Xml;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;


namespace xArosSprComWriteRead
{
    public partial class SprXml : Form
    {
      /// <summary>
      /// Chooses the dialog type, the directory handling in buttonBrowse_Click and the flag passed
      /// to Logger.Log.FormErrorAndClose on errors.
      /// </summary>
      private readonly ModeWork modeWrk;
      /// <summary>
      /// Stored from the caller; the Read entry points always pass CrSpr.All.
      /// </summary>
      private readonly CrSpr crSpr;
      /// <summary>
      /// Used only when no path is typed and the browse button is disabled, as the file-name suffix
      /// after the folder from GetNameFileRaspFolder.
      /// </summary>
      private readonly string nameFile;
      /// <summary>
      /// Called with Guid.Empty after a write or read finishes; null means nothing is called.
      /// </summary>
      private readonly EndOfExecute endExec;
      /// <summary>
      /// When true, the form closes itself after a write or read has finished.
      /// </summary>
      private readonly bool isCloseAfter;
      private IContainer components;
      private CheckBox sectionsCheckBox;
      private CheckBox kindsOfWorkCheckBox;
      private CheckBox commonCoefficientsCheckBox;
      private CheckBox takedownCoefficientsCheckBox;
      private CheckBox endingsCheckBox;
      private CheckBox customersCheckBox;
      private CheckBox contractorsCheckBox;
      private Button buttonWrite;
      private Button buttonRead;
      private TextBox fileNameTextBox;
      private Button buttonBrowse;
      private CheckBox regionsCheckBox;
      private GroupBox groupBox;
      private Button buttonInvert;

      /// <summary>
      /// Each Write overload opens the form modally in write mode; isClose defaults to true and a
      /// missing file name is passed as null.
      /// </summary>
      public static void Write(CrSpr crSpr, string nameFile) => new SprXml(SprXml.ModeWork.Write, crSpr, nameFile, null, true).ShowDialog();

      public static void Write(CrSpr crSpr, string nameFile, bool isClose) => new SprXml(SprXml.ModeWork.Write, crSpr, nameFile, null, isClose).ShowDialog();

      public static void Write(CrSpr crSpr) => new SprXml(SprXml.ModeWork.Write, crSpr, null, null, true).ShowDialog();

      public static void Write(CrSpr crSpr, bool isClose) => new SprXml(SprXml.ModeWork.Write, crSpr, null, null, isClose).ShowDialog();

      /// <summary>
      /// The parameterless Read overloads fall back to GetResult as the callback, so a finished
      /// read shows a success box.
      /// </summary>
      public static void Read() => new SprXml(SprXml.ModeWork.Read, SprXml.CrSpr.All, null, new SprXml.EndOfExecute(SprXml.GetResult), true).ShowDialog();

      /// <summary>
      /// The default completion callback shows a fixed message and ignores the Guid it receives.
      /// </summary>
      private static void GetResult(Guid lasId) => MessageBox.Show("Загрузка справочников прошла успешно.", "Загрузка справочников", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

      public static void Read(bool isClose) => new SprXml(SprXml.ModeWork.Read, SprXml.CrSpr.All, null, new SprXml.EndOfExecute(SprXml.GetResult), isClose).ShowDialog();

      public static void Read(SprXml.EndOfExecute proc) => new SprXml(SprXml.ModeWork.Read, SprXml.CrSpr.All, null, proc, true).ShowDialog();

      public static void Read(SprXml.EndOfExecute proc, bool isClose) => new SprXml(SprXml.ModeWork.Read, SprXml.CrSpr.All, null, proc, isClose).ShowDialog();

      /// <summary>
      /// InitializeComponent runs first so the controls exist; the Load handler that sets button
      /// states runs later, when ShowDialog displays the form.
      /// </summary>
      private SprXml(SprXml.ModeWork mode, SprXml.CrSpr crSpr, string nameFile, SprXml.EndOfExecute proc, bool isClose)
      {
        this.InitializeComponent();
        this.modeWrk = mode;
        this.crSpr = crSpr;
        this.nameFile = nameFile;
        this.endExec = proc;
        this.isCloseAfter = isClose;
      }

      /// <summary>
      /// Renames every column in place with ToUpperInvariant, so names are culture-independent and
      /// upper case whatever case the server returned, e.g. "guid" becomes "GUID".
      /// </summary>
      private static void ForceUpperColumnCase(DataTable table)
      {
        foreach (DataColumn column in table.Columns)
          column.ColumnName = column.ColumnName.ToUpperInvariant();
      }

      private void buttonWrite_Click(object sender, EventArgs e)
      {
        // The wait cursor is cleared on every early return below and again after the posted export
        // has finished.
        this.UseWaitCursor = true;
        string filePath = "";
        // A blank path is refused only while the browse button is enabled; otherwise a name is
        // built from the folder returned by GetNameFileRaspFolder.
        if (this.fileNameTextBox.Text.Trim() == "")
        {
          if (this.buttonBrowse.Enabled)
          {
            this.fileNameTextBox.Focus();
            string text = "Укажите имя XML файла для записи.";
            MessageBox.Show(text, "Запись XML", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.UseWaitCursor = false;
            return;
          }
          else
            filePath = SprXml.GetNameFileRaspFolder(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond)) + this.nameFile;
        }
        // filePath stays empty when the text box had a path, so the typed text is used as is.
        if (filePath == "")
          filePath = this.fileNameTextBox.Text;
        global::Logger.Log.MessageToTextFile(filePath, true);
        global::Logger.Log.MessageToTextFile("Форма: " + this.Text + " Операция: " + this.buttonWrite.Text + " ", true);
        global::Logger.Log.MessageToTextFile("Время: " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString(), true);
        global::Logger.Log.MessageToTextFile("", true);
        global::Logger.Log.MessageToTextFile("Имя файла: " + filePath, true);
        // Opening the writer creates or truncates the target file, so path and access errors
        // surface here rather than halfway through the export.
        XmlWriter w;
        try
        {
          w = XmlWriter.Create(filePath, new XmlWriterSettings()
          {
            Indent = true,
            Encoding = ArosMsg.DefultUTF,
            NewLineOnAttributes = false
          });
        }
        catch (Exception ex)
        {
          global::Logger.Log.MessageToTextFile("", true);
          // IsOtherException picks which of the two messages is logged before the separator line.
          global::Logger.Log.MessageToTextFile(IsOtherException(ex) ? "Ошибка создания XML файла." : "Проблемы с доступом к заданному файлу" + Environment.NewLine + "Проверьте правильность задания папки.", true);
          global::Logger.Log.MessageToTextFile("---------------------------- Error log ----------------------------", true);
          global::Logger.Log.MessageToTextFile("", true);
          // The second argument is true only in read mode, and this handler normally runs in write
          // mode.
          global::Logger.Log.FormErrorAndClose(ex, this.modeWrk == SprXml.ModeWork.Read);
          this.ButtonEnable();
          this.UseWaitCursor = false;
          return;
        }
        // The root element opened here stays open until the posted delegate ends it, so all table
        // output lands inside one root.
        w.WriteStartDocument();
        w.WriteStartElement("root");
        // BeginInvoke queues the delegate on the form's UI thread to run after this handler
        // returns; the delegate captures w, which is why the writer is declared outside the try.
        this.BeginInvoke((MethodInvoker) (() =>
        {
          // Locking the regions box stops its checked state from changing after the ExportRegions
          // attribute has recorded it.
          this.regionsCheckBox.Enabled = false;
          // The attribute must be written before any child element of root; it is also what makes
          // DataSet.ReadXml treat root as a table when the file is read back.
          w.WriteAttributeString("ExportRegions", this.regionsCheckBox.Checked ? "1" : "0");
          DaNet25f.Data.IConnectionCover connectionCover = (DaNet25f.Data.IConnectionCover) App.Iface.ConnectionCover.CreateInstatance(arosCommon.Common.Settings.User.UserId, false);
          if (this.sectionsCheckBox.Checked)
          {
            // CheckForExistTable returns whether a real name was found and gives it through out;
            // on false the default name "razdel" is used.
            string realTableName = !arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "razdel", out realTableName) ? "razdel" : realTableName;
            // The leading statement adds one row with the given sid when none exists, and only
            // then is the table selected. The left join to the parent row keeps rows without one,
            // leaving PROGUID null; only rows with code > 0 are exported, ordered by guid.
            DataTable dataTable = this.ReadData(connectionCover, " if not exists(select sid from " + realTableName + " where sid = 7818283) \r\n                                                                     insert into " + realTableName + " (guid, name, sid)\r\n                                                                     values (null, '" + SprXml.GetProjName("7818283") + "', 7818283) \r\n                                                               select " + realTableName + ".guid, " + realTableName + ".name, " + realTableName + ".deletionmark, parent.guid proguid, " + realTableName + ".isfolder, " + realTableName + ".id, " + realTableName + ".code, " + realTableName + ".alias, " + realTableName + ".flag, " + realTableName + ".flagguid, " + realTableName + ".sid from " + realTableName + " left join " + realTableName + " as parent on " + realTableName + ".parentguid = parent.guid where " + realTableName + ".code > 0 order by " + realTableName + ".guid");
            SprXml.ForceUpperColumnCase(dataTable);
            if (dataTable != null)
              this.WriteTable(dataTable, "Razdel", w, connectionCover, realTableName);
          }
          if (this.kindsOfWorkCheckBox.Checked)
          {
            string realTableName = !arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "winwork", out realTableName) ? "winwork" : realTableName;
            arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "razdel", out string _);
            // Same column list, join and code > 0 filter as the sections query, applied to the
            // work-types table.
            DataTable dataTable = this.ReadData(connectionCover, " select " + realTableName + ".guid, " + realTableName + ".name, " + realTableName + ".deletionmark, parent.guid proguid, " + realTableName + ".isfolder, " + realTableName + ".id, " + realTableName + ".code, " + realTableName + ".alias, " + realTableName + ".flag, " + realTableName + ".flagguid, " + realTableName + ".sid from " + realTableName + " left join " + realTableName + " as parent on " + realTableName + ".parentguid = parent.guid where " + realTableName + ".code > 0 order by " + realTableName + ".guid");
            SprXml.ForceUpperColumnCase(dataTable);
            if (dataTable != null)
              this.WriteTable(dataTable, "WinWork", w, connectionCover, realTableName);
          }
          if (this.commonCoefficientsCheckBox.Checked)
          {
            string realTableName = !arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "koefcommon", out realTableName) ? "koefcommon" : realTableName;
            // The common coefficients are exported in full with every column and no filter.
            DataTable dataTable = this.ReadData(connectionCover, " select * from " + realTableName);
            SprXml.ForceUpperColumnCase(dataTable);
            if (dataTable != null)
              this.WriteTable(dataTable, "KoefCommon", w, connectionCover, realTableName);
          }
          if (this.takedownCoefficientsCheckBox.Checked)
          {
            string realTableName = !arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "koefdemontazh", out realTableName) ? "koefdemontazh" : realTableName;
            // The consts column used in the filter is resolved the same way as table names,
            // falling back to "code".
            string columnName = !arosRefbooks.RefbookWorker.CheckForExistColumn("consts", connectionCover, "code", out columnName) ? "code" : columnName;
            // Only rows that point to a work type not marked deleted and to a consts row whose
            // resolved column is 0 are kept, ordered by guid.
            DataTable dataTable = this.ReadData(connectionCover, string.Format(" select * from {0} as d where exists (select guid from winwork where winwork.guid = d.workguid and winwork.deletionmark <> 1) and exists (select id from consts where d.demontazh = consts.id and consts." + columnName + " = 0) order by d.guid", realTableName));
            SprXml.ForceUpperColumnCase(dataTable);
            if (dataTable != null)
              this.WriteTable(dataTable, "KoefDemontazh", w, connectionCover, realTableName);
          }
          if (this.endingsCheckBox.Checked)
          {
            string realTableName = !arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "ending", out realTableName) ? "ending" : realTableName;
            DataTable dataTable = this.ReadData(connectionCover, " select * from " + realTableName);
            SprXml.ForceUpperColumnCase(dataTable);
            if (dataTable != null)
              this.WriteTable(dataTable, "Ending", w, connectionCover, realTableName);
          }
          if (this.customersCheckBox.Checked)
          {
            string realTableName = !arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "firmzakaz", out realTableName) ? "firmzakaz" : realTableName;
            // Exports only the direct children of top-level folders, i.e. rows whose parent is a
            // folder with an empty or null parentguid, ordered by id.
            DataTable dataTable = this.ReadData(connectionCover, " select firmzakaz.* from firmzakaz inner join (select firmzakaz.guid from firmzakaz where (parentguid='00000000-0000-0000-0000-000000000000' or parentguid is null) and isfolder=1) as tbl on firmzakaz.parentguid=tbl.guid order by firmzakaz.id");
            SprXml.ForceUpperColumnCase(dataTable);
            if (dataTable != null)
              this.WriteTable(dataTable, "FirmZakaz", w, connectionCover, realTableName);
          }
          if (this.contractorsCheckBox.Checked)
          {
            string realTableName = !arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "firmpodryad", out realTableName) ? "firmpodryad" : realTableName;
            // Same two-level filter as the customers query, applied to the contractors table.
            DataTable dataTable = this.ReadData(connectionCover, " select firmpodryad.* from firmpodryad inner join (select firmpodryad.guid from firmpodryad where (parentguid='00000000-0000-0000-0000-000000000000' or parentguid is null) and isfolder=1) as tbl on firmpodryad.parentguid=tbl.guid order by firmpodryad.id");
            SprXml.ForceUpperColumnCase(dataTable);
            if (dataTable != null)
              this.WriteTable(dataTable, "FirmPodryad", w, connectionCover, realTableName);
          }
          if (this.regionsCheckBox.Checked)
          {
            string realTableName = !arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "regions", out realTableName) ? "regions" : realTableName;
            // Regions take a fixed column list ordered by parentguid and then guid; unlike the
            // other tables, their column names are not forced to upper case.
            DataTable dataTable = this.ReadData(connectionCover, " select guid, parentguid, name, id, alias, isfolder, code from " + realTableName + " order by parentguid, guid");
            this.WriteTable(dataTable, "Regions", w, connectionCover, realTableName);
          }
          arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "userfirm", out string _);
          arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "deliveryaddress", out string _);
          arosRefbooks.RefbookWorker.CheckForExistTable(connectionCover, connectionCover, "userworks", out string _);
          // Closes root and the document; Close then flushes the remaining output to the file.
          w.WriteEndElement();
          w.WriteEndDocument();
          w.Close();
          global::Logger.Log.MessageToTextFile("", true);
          global::Logger.Log.MessageToTextFile("---------------------------- Error log ----------------------------", true);
          global::Logger.Log.MessageToTextFile("", true);
          this.ButtonEnable();
          this.UseWaitCursor = false;
          // The callback runs before the optional Close, so it still sees an open form.
          if (this.endExec != null)
            this.endExec(Guid.Empty);
          if (this.isCloseAfter)
            this.Close();
          this.UseWaitCursor = false;
        }));
      }

      /// <summary>
      /// Builds an update file from the rows stamped between consts.LastUpdate and
      /// consts.CurrentUpdate, one DataSet table per selected flag: executor selects UserFirm,
      /// client selects FirmZakaz and contractor selects FirmPodryad.
      /// </summary>
      public static void Import(
        string fileName,
        bool sections,
        bool coefCommon,
        bool coefTakedown,
        bool ending,
        bool executor,
        bool client,
        bool contractor,
        bool regions)
      {
        App.ArosConsts consts = App.Iface.GetConsts();
        using (DaNet25f.Data.IConnectionCover conn1 = (DaNet25f.Data.IConnectionCover) App.Iface.ConnectionCover.CreateInstatance(arosCommon.Common.Settings.User.UserId, false))
        {
          // The whole DataSet is written into memory first and saved to disk in one call only when
          // there is data.
          StringWriter stringWriter = new StringWriter();
          using (DataSet dataSet = new DataSet())
          {
            string realTableName;
            // DeliveryAddress is always added, with no date filter; it is skipped only when
            // CheckForExistTable succeeds but gives an empty name.
            if ((arosRefbooks.RefbookWorker.CheckForExistTable(conn1, conn1, "DeliveryAddress", out realTableName) ? realTableName : "DeliveryAddress") != string.Empty)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "DeliveryAddress", "select guid, name, id, deletionmark, alias, code from " + SprXml.GetTableName(conn1, "deliveryaddress"));
            if (sections)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "Razdel", "select added.guid, added.name, added.deletionmark, added.parentguid, added.isfolder, added.id, added.code, added.alias, added.flag, added.flagguid, added.sid from " + SprXml.GetTableName(conn1, "razdel") + " as added where added.updatestamp between " + "'" + consts.LastUpdate + "'" + " and " + "'" + consts.CurrentUpdate + "'");
            // The common coefficients have no updatestamp filter, so every row is included.
            if (coefCommon)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "KoefCommon", "select * from " + SprXml.GetTableName(conn1, "koefcommon"));
            // Besides the date range, this keeps the same work-type and consts conditions as the
            // export; the consts column name is looked up against the consts table and falls
            // back to "code".
            if (coefTakedown)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "KoefDemontazh", "select * from " + SprXml.GetTableName(conn1, "koefdemontazh") + " as added where added.updatestamp between " + "'" + consts.LastUpdate + "'" + " and " + "'" + consts.CurrentUpdate + "'" + " and exists (select guid from winwork where winwork.guid = added.workguid and winwork.deletionmark <> 1) and exists (select id from consts where added.demontazh = consts.id and consts." + (arosRefbooks.RefbookWorker.CheckForExistColumn(SprXml.GetTableName(conn1, "consts"), (FenroTro.DaData.IConnectionCover) conn1, "code", out realTableName) ? realTableName : "code") + " = 0)");
            if (ending)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "Ending", "select * from " + SprXml.GetTableName(conn1, "ending") + " as added where added.updatestamp between " + "'" + consts.LastUpdate + "'" + " and " + "'" + consts.CurrentUpdate + "'");
            if (contractor)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "FirmPodryad", "select * from " + SprXml.GetTableName(conn1, "firmpodryad") + " as added where added.updatestamp between " + "'" + consts.LastUpdate + "'" + " and " + "'" + consts.CurrentUpdate + "'");
            if (client)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "FirmZakaz", "select * from " + SprXml.GetTableName(conn1, "firmzakaz") + " as added where added.updatestamp between " + "'" + consts.LastUpdate + "'" + " and " + "'" + consts.CurrentUpdate + "'");
            if (executor)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "UserFirm", "select * from " + SprXml.GetTableName(conn1, "UserFirm") + " as added where added.updatestamp between " + "'" + consts.LastUpdate + "'" + " and " + "'" + consts.CurrentUpdate + "'");
            if (regions)
              SprXml.AddTableToDataSet((FenroTro.DaData.IConnectionCover) conn1, dataSet, "Regions", "select * from " + SprXml.GetTableName(conn1, "Regions") + " as added where added.updatestamp between " + "'" + consts.LastUpdate + "'" + " and " + "'" + consts.CurrentUpdate + "'");
            // AddTableToDataSet never adds an empty table, so a count of zero means no selected
            // table had any changed rows.
            if (dataSet.Tables.Count == 0)
            {
              MessageBox.Show("Данные для формирования файла не найдены.");
            }
            else
            {
              // WriteSchema puts the column types into the file, so a reader does not have to
              // infer them.
              dataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
              // The extension returned by App.GetExtInput is appended to the given name, so
              // fileName should come without an extension.
              string path = fileName + App.GetExtInput("odpsXML extension");
              File.WriteAllText(path, stringWriter.ToString());
              MessageBox.Show("Данные сформированы в файле: " + fileName + App.GetExtInput("odpsXML extension"), "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
          }
        }
      }

      /// <summary>
      /// Copies a query result into a new table named tableName, because DataSet.Tables needs a
      /// distinct table name for each entry. Only column names and types are copied, not keys or
      /// constraints, and a query with no rows adds nothing.
      /// </summary>
      private static void AddTableToDataSet(
        FenroTro.DaData.IConnectionCover conn,
        DataSet dataSet,
        string tableName,
        string sql)
      {
        DataTable dataTable = conn.Query(sql);
        if (dataTable.Rows.Count == 0)
          return;
        DataTable innerTable = new DataTable(tableName);
        foreach (DataColumn column in dataTable.Columns)
          innerTable.Columns.Add(column.ColumnName, column.DataType);
        foreach (DataRow row in dataTable.Rows)
        {
          // ItemArray copies the values in column order, which matches because innerTable's
          // columns were added in the same order.
          object[] values = row.ItemArray;
          DataRow row1 = innerTable.NewRow();
          row1.ItemArray = values;
          innerTable.Rows.Add(row1);
        }
        // Adding a second table with the same name would throw, so each caller passes a distinct
        // tableName.
        dataSet.Tables.Add(innerTable);
      }

      /// <summary>
      /// Clears the regions table and refills it from table, folders and regions alike with their
      /// parents, then gives the rows without a parent the all-zero guid.
      /// </summary>
      private static void InsertRegions(DataTable table, FenroTro.DaData.IConnectionCover conn1)
      {
        string insertBatch = "";
        string deleteSql = " delete from " + SprXml.GetNameRefbook(conn1, "regions");
        conn1.Execute(deleteSql);
        foreach (DataRow row in table.Rows)
        {
          insertBatch += " insert into " + SprXml.GetNameRefbook(conn1, "regions") + " (guid, name, id, deletionmark, parentguid, alias, isfolder) \r\n                               values (" + ArosMsg.DBF(row["guid"].ToString()) + ", " + ArosMsg.DBF(row["name"].ToString()) + ", " + ArosMsg.DBF(row["id"].ToString()) + ", " + ArosMsg.DBF("False") + ", " + ArosMsg.DBF(row["parentguid"].ToString()) + ", " + ArosMsg.DBF(row["alias"].ToString()) + ", " + ArosMsg.DBF(row["isfolder"].ToString()) + ") \r\n                               ";
          // Statements are concatenated and sent in batches once the text reaches 256000
          // characters; at about 200 characters per insert that is roughly 1280 rows per
          // Execute.
          if (insertBatch.Length >= 256000)
          {
            conn1.Execute(insertBatch);
            insertBatch = "";
          }
        }
        // Sends whatever is left after the last full batch.
        if (insertBatch != "")
          conn1.Execute(insertBatch);
        // Every row without a parent gets the all-zero guid as its parent.
        string updateSql = " update " + SprXml.GetNameRefbook(conn1, "regions") + " set parentguid = " + ArosMsg.DBF("00000000-0000-0000-0000-000000000000") + "\r\n                                 where parentguid is null";
        conn1.Execute(updateSql);
      }

      private void buttonRead_Click(object sender, EventArgs e)
      {
        this.UseWaitCursor = true;
        string text = "Выполняется чтение таблиц";
        string filePath = "";
        // An empty path is not rejected; it goes on to XmlReader.Create, and any exception from
        // that lands in the catch below.
        if (this.fileNameTextBox.Text == "")
        {
          this.fileNameTextBox.Focus();
          filePath = "";
        }
        if (filePath == "")
          filePath = this.fileNameTextBox.Text;
        global::Logger.Log.MessageToTextFile(filePath, true);
        global::Logger.Log.MessageToTextFile("Форма: " + this.Text + " Операция: " + this.buttonRead.Text + " ", true);
        global::Logger.Log.MessageToTextFile("Время: " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString(), true);
        global::Logger.Log.MessageToTextFile("", true);
        global::Logger.Log.MessageToTextFile("Имя файла: " + filePath, true);
        DataSet result;
        try
        {
          // The DataSet from XmlDataDocument gets its tables by inference from the file's
          // elements.
          result = new XmlDataDocument().DataSet;
          // DtdProcessing.Prohibit makes a document with a DTD throw, and the null resolver stops
          // any external resource from being loaded.
          using (XmlReader reader = XmlReader.Create(filePath, new XmlReaderSettings()
          {
            DtdProcessing = DtdProcessing.Prohibit,
            XmlResolver = null
          }))
            result.ReadXml(reader);
          if (result.Tables.Count == 0)
          {
            string message = "Файл, указанный к чтению, не является корректный XML источником данных.";
            string nameFile = filePath;
            global::Logger.Log.MessageToMessageBoxAndTextFile(message, nameFile);
            this.UseWaitCursor = false;
            return;
          }
          // Files written by buttonWrite_Click have a root element with the ExportRegions
          // attribute, which inference turns into a table named "root"; files without that table
          // are refused.
          if (!result.Tables.Contains("root"))
          {
            string message = "Неверный формат XML файла";
            string nameFile = filePath;
            global::Logger.Log.MessageToMessageBoxAndTextFile(message, nameFile);
            this.UseWaitCursor = false;
            return;
          }
          this.WriteData(result);
        }
        catch (Exception ex)
        {
          global::Logger.Log.MessageToTextFile("", true);
          string message = IsOtherException(ex) ? "Ошибка чтения XML файла." : "Проблемы с доступом к заданному файлу" + Environment.NewLine + "Проверьте правильность задания файла.";
          global::Logger.Log.MessageToTextFile(message, true);
          global::Logger.Log.MessageToTextFile("---------------------------- Error log ----------------------------", true);
          global::Logger.Log.MessageToTextFile("", true);
          // Unlike the write path, this passes isCloseAfter and the message texts, so the error
          // handling knows whether the form closes.
          global::Logger.Log.FormErrorAndClose(ex, this.modeWrk == SprXml.ModeWork.Read, this.isCloseAfter, text, message);
          this.ButtonEnable();
          this.UseWaitCursor = false;
          return;
        }
        // The callback always receives Guid.Empty here.
        if (this.endExec != null)
          this.endExec(Guid.Empty);
        if (this.isCloseAfter)
          this.Close();
        this.UseWaitCursor = false;
      }

      /// <summary>
      /// Builds one insert statement with every column of table and the values of row as text
      /// through ArosMsg.DBF. Missing guid and deletionmark columns are supplied, and the
      /// update-time field is always appended.
      /// </summary>
      private static void WriteRow(DataRow row, DataTable table, FenroTro.DaData.IConnectionCover conn, string nameTable)
      {
        string columnList = "";
        string valueList = "";
        List<string> columnNames = new List<string>();
        foreach (DataColumn column in table.Columns)
        {
          // Names are lowered for the checks below, so upper-case names from ForceUpperColumnCase
          // still match "guid" and "deletionmark".
          columnNames.Add(column.ColumnName.ToLowerInvariant());
          columnList = columnList + SprXml.QuoteColumnName(column.ColumnName) + ", ";
          valueList = valueList + ArosMsg.DBF(row[column.ColumnName].ToString()) + ", ";
        }
        if (!columnNames.Contains("guid"))
        {
          columnList += "guid, ";
          valueList += "newid(), ";
        }
        if (!columnNames.Contains("deletionmark"))
        {
          columnList += "deletionmark, ";
          valueList += "0, ";
        }
        // With columns NAME and ID the list becomes "[NAME], [ID], guid, deletionmark, " followed
        // by UpdTimeFld, and the values end with "newid(), 0, ja_dbgenerator()", since valueList keeps
        // its trailing comma.
        columnList += ArosReplication.ArosRepl.UpdTimeFld;
        conn.Execute("insert into " + SprXml.GetNameRefbook(conn, nameTable) + " ( " + columnList + " ) values ( " + valueList + "ja_dbgenerator() ) ");
      }

      /// <summary>
      /// Wraps the name in brackets and doubles every closing bracket, e.g. "a]b" becomes "[a]]b]".
      /// </summary>
      private static string QuoteColumnName(string name) => "[" + name.Replace("]", "]]") + "]";

      private void buttonBrowse_Click(object sender, EventArgs e)
      {
        string initialDirectory = this.fileNameTextBox.Text;
        // In write mode the text is cut back to its folder, e.g. "C:\d\f.xml" becomes "C:\d"; a
        // backslash at position 0 leaves the text whole.
        if (this.modeWrk == SprXml.ModeWork.Write)
        {
          if (this.fileNameTextBox.Text.Trim() != "")
            initialDirectory = this.fileNameTextBox.Text;
          int index = initialDirectory.LastIndexOf("\\");
          if (index > 0)
            initialDirectory = initialDirectory.Substring(0, index);
        }
        // Read mode needs an existing file, so it uses an open dialog; write mode uses a save
        // dialog.
        FileDialog fileDialog = this.modeWrk == SprXml.ModeWork.Read ? (FileDialog) new OpenFileDialog() : new SaveFileDialog();
        fileDialog.InitialDirectory = initialDirectory;
        // Two filter entries: plain .xml files, and files with the extension returned by
        // App.GetExtInput.
        fileDialog.Filter = "xml-files (*.xml)|*.xml|*" + App.GetExtInput("odpsXML extension") + "|*" + App.GetExtInput("odpsXML extension");
        // Only the save dialog restores the process's current directory after it closes.
        fileDialog.RestoreDirectory = this.modeWrk == SprXml.ModeWork.Write;
        fileDialog.Title = "Выберите файл XML для " + (this.modeWrk == SprXml.ModeWork.Read ? "чтения" : "записи");
        // Cancelling leaves the current path unchanged.
        if (fileDialog.ShowDialog() != DialogResult.OK)
          return;
        this.fileNameTextBox.Text = fileDialog.FileName;
      }

      private void buttonInvert_Click(object sender, EventArgs e)
      {
        // While browsing is allowed, the path is cleared and the regions box is unchecked, because
        // the loop below does not touch regionsCheckBox.
        if (this.buttonBrowse.Enabled)
        {
          this.fileNameTextBox.Text = "";
          this.regionsCheckBox.Checked = false;
        }
        // Each box is inverted on its own, so a mixed selection stays mixed rather than becoming
        // all checked or all cleared.
        this.sectionsCheckBox.Checked = !this.sectionsCheckBox.Checked;
        this.kindsOfWorkCheckBox.Checked = !this.kindsOfWorkCheckBox.Checked;
        this.commonCoefficientsCheckBox.Checked = !this.commonCoefficientsCheckBox.Checked;
        this.takedownCoefficientsCheckBox.Checked = !this.takedownCoefficientsCheckBox.Checked;
        this.endingsCheckBox.Checked = !this.endingsCheckBox.Checked;
        this.customersCheckBox.Checked = !this.customersCheckBox.Checked;
        this.contractorsCheckBox.Checked = !this.contractorsCheckBox.Checked;
      }

      /// <summary>
      /// ButtonEnable runs twice, once directly and once through the shared check-box handler; both
      /// give the same result.
      /// </summary>
      private void WriteSprXml_Load(object sender, EventArgs e)
      {
        this.UseWaitCursor = true;
        this.ButtonEnable();
        this.checkBox_CheckedChanged(null, null);
        this.UseWaitCursor = false;
        this.Activate();
      }

      /// <summary>
      /// The groupBox holds all eight check boxes, regions included, so writing is enabled as soon
      /// as any one of them is checked, and reading the same way.
      /// </summary>
      private void ButtonEnable()
      {
        bool[] array = this.groupBox.Controls.OfType<CheckBox>().Where(i => true).Select(x => x.Checked).ToArray();
        this.buttonWrite.Enabled = array.Contains(true);
        this.buttonRead.Enabled = array.Contains(true) | this.regionsCheckBox.Checked;
      }

      private void fileNameTextBox_TextChanged(object sender, EventArgs e) => this.ButtonEnable();

      private void checkBox_CheckedChanged(object sender, EventArgs e) => this.ButtonEnable();

      /// <summary>
      /// components is disposed only when disposing is true and it has been set; the base class
      /// disposes the child controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
        if (disposing && this.components != null)
          this.components.Dispose();
        base.Dispose(disposing);
      }

      /// <summary>
      /// All eight check boxes share checkBox_CheckedChanged, and the read button starts disabled
      /// until ButtonEnable runs. The regionsCheckBox regions box is placed inside groupBox, which
      /// ButtonEnable relies on when it collects the check boxes.
      /// </summary>
      private void InitializeComponent()
      {
        this.regionsCheckBox = new CheckBox();
        this.contractorsCheckBox = new CheckBox();
        this.customersCheckBox = new CheckBox();
        this.endingsCheckBox = new CheckBox();
        this.takedownCoefficientsCheckBox = new CheckBox();
        this.commonCoefficientsCheckBox = new CheckBox();
        this.kindsOfWorkCheckBox = new CheckBox();
        this.sectionsCheckBox = new CheckBox();
        this.buttonWrite = new Button();
        this.buttonRead = new Button();
        this.fileNameTextBox = new TextBox();
        this.buttonBrowse = new Button();
        this.groupBox = new GroupBox();
        this.buttonInvert = new Button();
        this.groupBox.SuspendLayout();
        this.SuspendLayout();
        this.regionsCheckBox.AutoSize = true;
        this.regionsCheckBox.Location = new Point(9, 167);
        this.regionsCheckBox.Name = "regionsCheckBox";
        this.regionsCheckBox.Size = new Size(87, 17);
        this.regionsCheckBox.TabIndex = 30;
        this.regionsCheckBox.Text = "Регионы";
        this.regionsCheckBox.UseVisualStyleBackColor = true;
        this.regionsCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
        this.contractorsCheckBox.AutoSize = true;
        this.contractorsCheckBox.Location = new Point(9, 144);
        this.contractorsCheckBox.Name = "contractorsCheckBox";
        this.contractorsCheckBox.Size = new Size(142, 17);
        this.contractorsCheckBox.TabIndex = 29;
        this.contractorsCheckBox.Text = "Подрядчики";
        this.contractorsCheckBox.UseVisualStyleBackColor = true;
        this.contractorsCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
        this.customersCheckBox.AutoSize = true;
        this.customersCheckBox.Location = new Point(9, 123);
        this.customersCheckBox.Name = "customersCheckBox";
        this.customersCheckBox.Size = new Size(90, 17);
        this.customersCheckBox.TabIndex = 28;
        this.customersCheckBox.Text = "Заказчики";
        this.customersCheckBox.UseVisualStyleBackColor = true;
        this.customersCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
        this.endingsCheckBox.AutoSize = true;
        this.endingsCheckBox.Location = new Point(9, 102);
        this.endingsCheckBox.Name = "endingsCheckBox";
        this.endingsCheckBox.Size = new Size(89, 17);
        this.endingsCheckBox.TabIndex = 27;
        this.endingsCheckBox.Text = "Окончания";
        this.endingsCheckBox.UseVisualStyleBackColor = true;
        this.endingsCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
        this.takedownCoefficientsCheckBox.AutoSize = true;
        this.takedownCoefficientsCheckBox.Location = new Point(9, 81);
        this.takedownCoefficientsCheckBox.Name = "takedownCoefficientsCheckBox";
        this.takedownCoefficientsCheckBox.Size = new Size(100, 17);
        this.takedownCoefficientsCheckBox.TabIndex = 26;
        this.takedownCoefficientsCheckBox.Text = "Коэффициенты демонтажа";
        this.takedownCoefficientsCheckBox.UseVisualStyleBackColor = true;
        this.takedownCoefficientsCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
        this.commonCoefficientsCheckBox.AutoSize = true;
        this.commonCoefficientsCheckBox.Location = new Point(9, 61);
        this.commonCoefficientsCheckBox.Name = "commonCoefficientsCheckBox";
        this.commonCoefficientsCheckBox.Size = new Size(111, 17);
        this.commonCoefficientsCheckBox.TabIndex = 25;
        this.commonCoefficientsCheckBox.Text = "Общие коэффициенты";
        this.commonCoefficientsCheckBox.UseVisualStyleBackColor = true;
        this.commonCoefficientsCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
        this.kindsOfWorkCheckBox.AutoSize = true;
        this.kindsOfWorkCheckBox.Location = new Point(9, 40);
        this.kindsOfWorkCheckBox.Name = "kindsOfWorkCheckBox";
        this.kindsOfWorkCheckBox.Size = new Size(102, 17);
        this.kindsOfWorkCheckBox.TabIndex = 24;
        this.kindsOfWorkCheckBox.Text = "Виды работ";
        this.kindsOfWorkCheckBox.UseVisualStyleBackColor = true;
        this.kindsOfWorkCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
        this.sectionsCheckBox.AutoSize = true;
        this.sectionsCheckBox.Location = new Point(9, 19);
        this.sectionsCheckBox.Name = "sectionsCheckBox";
        this.sectionsCheckBox.Size = new Size(65, 17);
        this.sectionsCheckBox.TabIndex = 23;
        this.sectionsCheckBox.Text = "Разделы";
        this.sectionsCheckBox.UseVisualStyleBackColor = true;
        this.sectionsCheckBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
        this.buttonWrite.Location = new Point(10, 216);
        this.buttonWrite.Name = "buttonWrite";
        this.buttonWrite.Size = new Size(75, 45);
        this.buttonWrite.TabIndex = 31;
        this.buttonWrite.Text = "Запись";
        this.buttonWrite.UseVisualStyleBackColor = true;
        this.buttonWrite.Click += new EventHandler(this.buttonWrite_Click);
        this.buttonRead.Enabled = false;
        this.buttonRead.Location = new Point(260, 216);
        this.buttonRead.Name = "buttonRead";
        this.buttonRead.Size = new Size(75, 45);
        this.buttonRead.TabIndex = 32;
        this.buttonRead.Text = "Чтение";
        this.buttonRead.UseVisualStyleBackColor = true;
        this.buttonRead.Click += new EventHandler(this.buttonRead_Click);
        this.fileNameTextBox.Location = new Point(11, 190);
        this.fileNameTextBox.Name = "fileNameTextBox";
        this.fileNameTextBox.Size = new Size(399, 20);
        this.fileNameTextBox.TabIndex = 33;
        this.fileNameTextBox.TextChanged += new EventHandler(this.fileNameTextBox_TextChanged);
        this.buttonBrowse.Location = new Point(416, 190);
        this.buttonBrowse.Name = "buttonBrowse";
        this.buttonBrowse.Size = new Size(75, 45);
        this.buttonBrowse.TabIndex = 34;
        this.buttonBrowse.Text = "Выбрать";
        this.buttonBrowse.UseVisualStyleBackColor = true;
        this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
        this.groupBox.Controls.Add(this.sectionsCheckBox);
        this.groupBox.Controls.Add(this.commonCoefficientsCheckBox);
        this.groupBox.Controls.Add(this.kindsOfWorkCheckBox);
        this.groupBox.Controls.Add(this.regionsCheckBox);
        this.groupBox.Controls.Add(this.contractorsCheckBox);
        this.groupBox.Controls.Add(this.customersCheckBox);
        this.groupBox.Controls.Add(this.takedownCoefficientsCheckBox);
        this.groupBox.Controls.Add(this.endingsCheckBox);
        this.groupBox.Location = new Point(10, 2);
        this.groupBox.Name = "groupBox";
        this.groupBox.Size = new Size(313, 185);
        this.groupBox.TabIndex = 35;
        this.groupBox.TabStop = false;
        this.groupBox.Text = "Запись / Чтение таблиц:";
        this.buttonInvert.Location = new Point(340, 11);
        this.buttonInvert.Name = "buttonInvert";
        this.buttonInvert.Size = new Size(75, 21);
        this.buttonInvert.TabIndex = 36;
        this.buttonInvert.Text = "Выделить";
        this.buttonInvert.UseVisualStyleBackColor = true;
        this.buttonInvert.Click += new EventHandler(this.buttonInvert_Click);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(514, 272);
        this.Controls.Add(this.buttonInvert);
        this.Controls.Add(this.groupBox);
        this.Controls.Add(this.buttonBrowse);
        this.Controls.Add(this.fileNameTextBox);
        this.Controls.Add(this.buttonRead);
        this.Controls.Add(this.buttonWrite);
        this.Name = nameof (SprXml);
        this.Text = "Работа со справочниками XML";
        this.Load += new EventHandler(this.WriteSprXml_Load);
        this.groupBox.ResumeLayout(false);
        this.groupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
      }

      /// <summary>
      /// Picks which reference set a writer is created for; the Read entry points always pass All.
      /// </summary>
      public enum CrSpr
      {
        All,
        Razdel,
        VidRabot,
        KoefCommon,
        KoefDemontaz,
        Ending,
        FirmZakaz,
        FirmPodryad,
      }

      /// <summary>
      /// Read or Write, fixed when the form is created.
      /// </summary>
      private enum ModeWork
      {
        Read,
        Write,
      }
    }
}
