using Npgsql;

namespace LanreNia.Classes
{
    /// <summary>
    /// Построитель SQL-команд обычного ресурса
    /// </summary>
    public sealed class ResourceSqlStringBuilder :
        ParentSqlStringBuilder<SqlStringBuilder>
    {
    }
}
