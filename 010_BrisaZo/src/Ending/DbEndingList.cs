/*
 * Reads charge records. FindEnding fetches the single row whose code column matches an id, and
 * FindEndingsByParentId returns every row whose codeH column matches a parent id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltabexLib16;
using DaNet25f.Data;
using CaltabexLib.Data;

namespace BrisaZo.Ending
{
	public class DbEndingList
	{
		public static DbEnding FindEnding(Guid id)
		{
			return DbExecutor.ExecuteSel(string.Format(@"SELECT * FROM {0} WHERE code = {1}", DbTableName.ENDING, id.ToSql())).GetSingeRow<DbEnding>();
		}

		public static IEnumerable<DbEnding> FindEndingsByParentId(Guid parentId)
		{
			return Common.LINQ()
				.Select(@"SELECT * FROM {0} WHERE codeH = {1}", DbTableName.ENDING, parentId.ToSql())
				.SelectAll().ToList<DbEnding>();
		}

	}
}
