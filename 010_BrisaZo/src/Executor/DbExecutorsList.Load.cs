/*
 * The other half of DbExecutorsList: the performers are the staff reference (REF_STAFF) of the
 * program's database, read and added through DaNet25f's SQLTools connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DaNet25f.Data;
using FenroTro.DaData;

namespace BrisaZo.Executor
{
	public partial class DbExecutorsList
	{
		private static void ReloadItems(DbExecutorsList list)
		{
			using (DataTable table = SQLTools.Query("SELECT ID, NAME, XDELETED FROM REF_STAFF ORDER BY NAME"))
				list.AllItems = table.Rows.Cast<DataRow>().Select(row => new DbExecutorItem
				{
					Id = DataConvert.ParseGuid(row["ID"]),
					Name = Convert.ToString(row["NAME"]),
					IsDeleted = DataConvert.ParseBool(row["XDELETED"])
				}).ToList();
		}

		private static void Insert(string executor)
		{
			SQLTools.Connection.NonQuery("INSERT INTO REF_STAFF (ID, NAME, XDELETED) VALUES (@id, @name, @deleted)",
				new Dictionary<string, object> { { "@id", Guid.NewGuid() }, { "@name", executor }, { "@deleted", false } });
		}
	}
}
