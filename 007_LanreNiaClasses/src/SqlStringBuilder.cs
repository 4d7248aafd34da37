/*
 * Collects SQL text for a PostgreSQL connection in a buffer that always starts with a fixed prefix,
 * and counts the rows that callers report; the fixed suffix is added after the rows when the batch
 * runs. AskExecuteNonQuery runs the buffer once the count reaches MaxRowsCount, through a virtual
 * hook that subclasses use to run other builders first. Every run resets the buffer and the batch
 * count; a buffer with no rows is not run. InitStringBuilder must come first because it creates the
 * buffer. Builders that hold child builders run the children's rows after their own.
 */
using Npgsql;
using System;
using System.Text;
using System.Diagnostics;
using LanreNia.Helpers;
using LanreNia.Interfaces;

namespace LanreNia.Classes
{

	[DebuggerDisplay("DelayExecute = {DelayExecute}, RowsCount = {RowsCount}, MaxRowsCount = {MaxRowsCount}")]
	public class SqlStringBuilder : ISqlStringBuilder
	{

		private NpgsqlConnection _connection;

		private string _beginInitString;
		private string _endInitString;

		/// <summary>
		/// Defaults to zero, so until it is set AskExecuteNonQuery runs the batch on every call
		/// that is not delayed, even when no rows were counted.
		/// </summary>
		private int _maxRowsCount = 0;

		private StringBuilder _sqlString;
		private int _rowsCount = 0;
		/// <summary>
		/// ClearSqlStringBuilder never resets this, so it counts rows across all batches.
		/// </summary>
		private int _totalRowsCount = 0;
		private bool _delayExecute = true;

		#region Task properties

		public int MaxRowsCount
		{
			get
			{
				return _maxRowsCount;
			}
			protected internal set
			{
				_maxRowsCount = value;
			}
		}

		public StringBuilder SqlString
		{
			get
			{
				return _sqlString;
			}
			private set
			{
				_sqlString = value;
			}
		}

		public int RowsCount
		{
			get
			{
				return _rowsCount;
			}
			private set
			{
				_rowsCount = value;
			}
		}

		public int TotalRowsCount
		{	
			get
			{
				return _totalRowsCount;
			}
			private set
			{
				_totalRowsCount = value;
			}
		}

		public bool DelayExecute
		{
			get
			{
				return _delayExecute;
			}
			set
			{
				_delayExecute = value;
			}
		}
		#endregion

		public void InitStringBuilder(Func<string> beginInitString, NpgsqlConnection connection, Func<string> endInitString = null)
		{
			_connection = connection;
			// Each delegate is called only once here, and every later batch reuses the stored
			// strings.
			_beginInitString = beginInitString();
			_endInitString = endInitString != null ? endInitString() : "";
			ClearSqlStringBuilder();
		}

		/// <summary>
		/// This only counts rows; callers append the SQL text to SqlString themselves.
		/// </summary>
		public void IncrementRowsCount()
		{
			_rowsCount++;
			_totalRowsCount++;
		}

		private void ClearSqlStringBuilder()
		{
			SqlString = new StringBuilder();
			SqlString.Append(_beginInitString);
			RowsCount = 0;
		}

		protected internal virtual int ForceExecuteNonQuery()
		{
			// No rows: the prefix alone is no statement, and there is nothing to write.
			if (RowsCount == 0)
				return 0;

			var command = new NpgsqlCommand(SqlString.ToString() + _endInitString, _connection);
			var result = SqlExecuteHelper.ExecuteNonQuery(command);

			ClearSqlStringBuilder();

			return StringHelper.CalculateExecuteValues(result);
		}

		protected internal virtual int ForceExecuteNonQueryWithParents()	
		{
			return ForceExecuteNonQuery();
		}

		public virtual int ForceExecuteNonQueryIfHasNoParents()
		{
			// Skips the database round trip when no rows were counted since the last reset.
			if (RowsCount == 0)
				return 0;

			return ForceExecuteNonQuery();
		}

		public int AskExecuteNonQuery()
		{
			if (!IsAskExecuteNonQueryHasMaxRowsCount())
				return 0;

			// With DelayExecute true, a full batch stays in the buffer and keeps growing until it
			// is forced.
			if (!DelayExecute)
				return ForceExecuteNonQueryWithParents();
			else
				return 0;
		}

		protected virtual bool IsAskExecuteNonQueryHasMaxRowsCount()
		{
			return RowsCount >= MaxRowsCount;
		}

		/// <summary>
		/// Runs the rows of the child builders, each followed by its own children's.
		/// </summary>
		protected static int ForceExecuteChildren(params SqlStringBuilder[] childSqlBuilders)
		{
			var result = 0;
			foreach (var childSqlBuilder in childSqlBuilders)
				result += childSqlBuilder.ForceExecuteNonQuery();
			return result;
		}

		/// <summary>
		/// True when one of the child builders (or one of theirs) has reached its row limit.
		/// </summary>
		protected static bool IsAnyChildAtMaxRowsCount(params SqlStringBuilder[] childSqlBuilders)
		{
			foreach (var childSqlBuilder in childSqlBuilders)
				if (childSqlBuilder.IsAskExecuteNonQueryHasMaxRowsCount())
					return true;
			return false;
		}
	}
}
