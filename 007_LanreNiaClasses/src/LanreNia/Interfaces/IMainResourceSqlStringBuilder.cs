// The builders that every main resource builder holds (missing from the first commit;
// LanreNia.Interfaces): the main, replaced and independent resources, in estimates and in acts.
using LanreNia.Classes;

namespace LanreNia.Interfaces
{
    public interface IMainResourceSqlStringBuilder : ISqlStringBuilder
    {
        /// <summary>Билдер индексов</summary>
        ResourceSqlStringBuilder IndexSqlBuilder { get; }

        /// <summary>Билдер коэффициентов</summary>
        CoefficientSqlStringBuilder CoefficientSqlBuilder { get; }

        /// <summary>Билдер повышения в зимний период</summary>
        ResourceSqlStringBuilder RiseInWinterSqlBuilder { get; }

        /// <summary>Билдер накладных расходов без статьи</summary>
        ResourceSqlStringBuilder NrSqlBuilder { get; }

        /// <summary>Билдер сметной прибыли без статьи</summary>
        ResourceSqlStringBuilder SpSqlBuilder { get; }
    }
}
