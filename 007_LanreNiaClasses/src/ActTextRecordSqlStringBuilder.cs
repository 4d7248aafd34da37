using LanreNia.Interfaces;
using Npgsql;

namespace LanreNia.Classes
{
    /// <summary>
    /// Построитель SQL-команд для ресурса "Текстовая запись в акте"
    /// </summary>
    public sealed class ActTextRecordSqlStringBuilder :
        ParentSqlStringBuilder<ActSectionSqlStringBuilder>
    {
        /// <summary>
        /// Ties the builder to its parent, whose rows its forced runs flush first.
        /// </summary>
        public ActTextRecordSqlStringBuilder(ActSectionSqlStringBuilder parentSqlBuilder)
            : base(parentSqlBuilder)
        {
        }
    }
}
