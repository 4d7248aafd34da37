/*
 * Ties a builder to a parent builder, so forced runs first run the parents, recursively, and add
 * up the values they return. A builder runs a batch of at most MaxRowsCount rows when asked.
 */
using Npgsql;

namespace LanreNia.Classes
{
	public class ParentSqlStringBuilder<T> : SqlStringBuilder where T : SqlStringBuilder
	{
		T _parentSqlBuilder;

		public ParentSqlStringBuilder(T parentSqlBuilder)
		{
			ParentSqlBuilder = parentSqlBuilder;
			// Made up (the first commit names no limit): the batch size of the undo/redo bulk commands.
			MaxRowsCount = 200;
		}

		public T ParentSqlBuilder
		{
			get
			{
				return _parentSqlBuilder;
			}
			private set
			{
				_parentSqlBuilder = value;
			}
		}

		protected internal override int ForceExecuteNonQueryWithParents()
		{
			// The recursion reaches the furthest ancestor first, so parent rows are written before
			// this builder's rows.
			int result = ParentSqlBuilder != null ? ParentSqlBuilder.ForceExecuteNonQueryWithParents() : 0;
			result += ForceExecuteNonQuery();
			return result;
		}

		public override int ForceExecuteNonQueryIfHasNoParents()
		{
			// Parents that hold rows run first, so child rows never reach the database before them;
			// a builder with no rows of its own still runs its children's.
			int result = ParentSqlBuilder != null ? ParentSqlBuilder.ForceExecuteNonQueryIfHasNoParents() : 0;
			return result + ForceExecuteNonQuery();
		}
	}
}
