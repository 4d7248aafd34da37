using Npgsql;
using LanreNia.Interfaces;

namespace LanreNia.Classes
{
    /// <summary>
    /// Построитель SQL-команд основного ресурса замены
    /// <see cref="Раздела в акте"/> и <see cref="Расценки в акте"/>
    /// </summary>
    public sealed class ActReplacedMainResourceSqlStringBuilder :
        ParentSqlStringBuilder<ActMainResourceSqlStringBuilder>,
        IMainResourceSqlStringBuilder
    {
        /// <summary>
        /// Ties the builder to its parent and creates its child builders with this one as their
        /// parent, so their forced runs flush this builder first.
        /// </summary>
        public ActReplacedMainResourceSqlStringBuilder(ActMainResourceSqlStringBuilder parentSqlBuilder)
            : base(parentSqlBuilder)
        {
            IndexSqlBuilder = new ResourceSqlStringBuilder(this);
            CoefficientSqlBuilder = new CoefficientSqlStringBuilder(this);
            RiseInWinterSqlBuilder = new ResourceSqlStringBuilder(this);
            NrSqlBuilder = new ResourceSqlStringBuilder(this);
            SpSqlBuilder = new ResourceSqlStringBuilder(this);
        }

        /// <summary>
        /// Построитель SQL-команд для тегов основного ресурса замены
        /// <see cref="Раздела в акте"/> и <see cref="Расценки в акте"/>
        /// </summary>
        public ResourceSqlStringBuilder
            IndexSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для коэффициента пересчёта основного ресурса замены
        /// <see cref="Раздела в акте"/> и <see cref="Расценки в акте"/>
        /// </summary>
        public CoefficientSqlStringBuilder
            CoefficientSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для тегов удорожания основного ресурса замены
        /// в зимнее время
        /// <see cref="Раздела в акте"/> и <see cref="Расценки в акте"/>
        /// </summary>
        public ResourceSqlStringBuilder
            RiseInWinterSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для тегов накладных расходов основного ресурса замены
        /// <see cref="Раздела в акте"/> и <see cref="Расценки в акте"/>
        /// </summary>
        public ResourceSqlStringBuilder
            NrSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для тегов сметной прибыли основного ресурса замены
        /// <see cref="Раздела в акте"/> и <see cref="Расценки в акте"/>
        /// </summary>
        public ResourceSqlStringBuilder
            SpSqlBuilder
        { get; private set; }

        /// <summary>
        /// Метод принудительного исполнения построителем SQL-команд
        /// к базе данных, если это необходимо
        /// </summary>
        /// <returns>Количество записей, подвергшихся изменению</returns>
        protected internal override int ForceExecuteNonQuery()
        { return base.ForceExecuteNonQuery() + ForceExecuteChildren(IndexSqlBuilder, CoefficientSqlBuilder, RiseInWinterSqlBuilder, NrSqlBuilder, SpSqlBuilder); }
    }
}
