/*
 * The other half of SprXml: reading tables from the base and writing them into the XML file,
 * writing the tables of a file read back into the base, and the names of tables, files and errors.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Security;
using System.Windows.Forms;
using System.Xml;

namespace xArosSprComWriteRead
{
    public partial class SprXml
    {
      /// <summary>Called when a write or read has finished.</summary>
      public delegate void EndOfExecute(Guid lastId);

      private DataTable ReadData(DaNet25f.Data.IConnectionCover conn, string sql) => conn.Query(sql);

      /// <summary>
      /// One element named name per row, holding one element per column (empty for a null): dates
      /// in ISO form, flags as 1 or 0, numbers in invariant form, so MS SQL Server reads them back
      /// alike in any language.
      /// </summary>
      private void WriteTable(DataTable dataTable, string name, XmlWriter w, DaNet25f.Data.IConnectionCover conn, string realTableName)
      {
        foreach (DataRow row in dataTable.Rows)
        {
          w.WriteStartElement(name);
          foreach (DataColumn column in dataTable.Columns)
          {
            object value = row[column];
            w.WriteElementString(XmlConvert.EncodeLocalName(column.ColumnName),
              value == DBNull.Value ? "" : value is DateTime date ? XmlConvert.ToString(date, XmlDateTimeSerializationMode.Unspecified)
              : value is bool flag ? (flag ? "1" : "0")
              : Convert.ToString(value, CultureInfo.InvariantCulture));
          }
          w.WriteEndElement();
        }
      }

      /// <summary>
      /// Writes the checked tables of a file read back into the base row by row, and rebuilds the
      /// regions when their box is checked and the file says it carries them.
      /// </summary>
      private void WriteData(DataSet data)
      {
        using (DaNet25f.Data.IConnectionCover conn = App.Iface.ConnectionCover.CreateInstatance(arosCommon.Common.Settings.User.UserId, false))
        {
          var tables = new[] { (this.sectionsCheckBox, "Razdel"), (this.kindsOfWorkCheckBox, "WinWork"), (this.commonCoefficientsCheckBox, "KoefCommon"), (this.takedownCoefficientsCheckBox, "KoefDemontazh"), (this.endingsCheckBox, "Ending"), (this.customersCheckBox, "FirmZakaz"), (this.contractorsCheckBox, "FirmPodryad") };
          foreach (var (box, name) in tables)
          {
            if (!box.Checked || !data.Tables.Contains(name))
              continue;
            DataTable table = SprXml.RowsOf(data.Tables[name]);
            foreach (DataRow row in table.Rows)
              SprXml.WriteRow(row, table, conn, name.ToLowerInvariant());
          }
          if (this.regionsCheckBox.Checked && data.Tables.Contains("Regions") && data.Tables["root"].Rows[0]["ExportRegions"].ToString() == "1")
            SprXml.InsertRegions(SprXml.RowsOf(data.Tables["Regions"]), conn);
        }
      }

      /// <summary>
      /// The rows of a table read from a file, without the column that nests them in root and the
      /// update stamp (WriteRow sets it anew); PROGUID, the parent's guid, goes back as PARENTGUID.
      /// </summary>
      private static DataTable RowsOf(DataTable read)
      {
        DataTable table = read.Copy();
        foreach (DataRelation relation in read.ParentRelations)
          foreach (DataColumn column in relation.ChildColumns)
            table.Columns.Remove(column.ColumnName);
        if (table.Columns.Contains(ArosReplication.ArosRepl.UpdTimeFld))
          table.Columns.Remove(ArosReplication.ArosRepl.UpdTimeFld);
        if (table.Columns.Contains("PROGUID"))
          table.Columns["PROGUID"].ColumnName = "PARENTGUID";
        return table;
      }

      /// <summary>The folder of the month's distribution files, made when missing, ending in a separator.</summary>
      private static string GetNameFileRaspFolder(DateTime date)
      {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), date.ToString("yyyy_MM_dd", CultureInfo.InvariantCulture));
        Directory.CreateDirectory(folder);
        return folder + Path.DirectorySeparatorChar;
      }

      /// <summary>The name the program's own row of a reference book gets.</summary>
      private static string GetProjName(string sid) => Application.ProductName;

      private static string GetTableName(DaNet25f.Data.IConnectionCover conn, string name) => SprXml.GetNameRefbook(conn, name);

      /// <summary>The table's name as the base spells it, else the name given.</summary>
      private static string GetNameRefbook(FenroTro.DaData.IConnectionCover conn, string name) => arosRefbooks.RefbookWorker.CheckForExistTable(conn, conn, name, out string realName) ? realName : name;

      /// <summary>False for the faults of a path or of access to the file, true for any other.</summary>
      private static bool IsOtherException(Exception ex) => !(ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException || ex is SecurityException);
    }
}
