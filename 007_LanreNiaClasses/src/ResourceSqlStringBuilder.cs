using Npgsql;

namespace LanreNia.Classes
{
    /// <summary>
    /// Построитель SQL-команд обычного ресурса
    /// </summary>
    public sealed class ResourceSqlStringBuilder :
        ParentSqlStringBuilder<SqlStringBuilder>
    {
        /// <summary>
        /// Ties the builder to its parent, whose rows its forced runs flush first.
        /// </summary>
        public ResourceSqlStringBuilder(SqlStringBuilder parentSqlBuilder)
            : base(parentSqlBuilder)
        {
        }
    }
}
