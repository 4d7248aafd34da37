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
    }
}
