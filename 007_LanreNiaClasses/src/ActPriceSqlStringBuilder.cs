using LanreNia.Interfaces;
using Npgsql;

namespace LanreNia.Classes
{
    /// <summary>
    /// Построитель SQL-команд для ресурса элемента "Расценка в акте"
    /// </summary>
    public sealed class ActPriceSqlStringBuilder :
        ParentSqlStringBuilder<ActSectionSqlStringBuilder>
    {
        /// <summary>
        /// Ties the builder to its parent and creates its child builders with this one as their
        /// parent, so their forced runs flush this builder first.
        /// </summary>
        public ActPriceSqlStringBuilder(ActSectionSqlStringBuilder parentSqlBuilder)
            : base(parentSqlBuilder)
        {
            WorkersSqlBuilder = new ResourceSqlStringBuilder(this);
            MaterialSqlBuilder = new ResourceSqlStringBuilder(this);
            MainMaterialSqlBuilder = new ActMainResourceSqlStringBuilder(this);
            MechanismSqlBuilder = new ResourceSqlStringBuilder(this);
            MainMechanismSqlBuilder = new ActMainResourceSqlStringBuilder(this);
            IndexSqlBuilder = new ResourceSqlStringBuilder(this);
            CoefficientSqlBuilder = new CoefficientSqlStringBuilder(this);
            RiseInWinterSqlBuilder = new ResourceSqlStringBuilder(this);
            NrSqlBuilder = new ResourceSqlStringBuilder(this);
            SpSqlBuilder = new ResourceSqlStringBuilder(this);
        }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Работники расценки в акте"
        /// </summary>
        public ResourceSqlStringBuilder
            WorkersSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Материалы расценки в акте"
        /// </summary>
        public ResourceSqlStringBuilder
            MaterialSqlBuilder
        { get; private set; }


        /// <summary>
        /// Построитель SQL-команд для ресурса "Основной материал расценки в акте"
        /// </summary>
        public ActMainResourceSqlStringBuilder
            MainMaterialSqlBuilder
        { get; private set; }


        /// <summary>
        /// Построитель SQL-команд для ресурса "Механизмы расценки в акте"
        /// </summary>
        public ResourceSqlStringBuilder
            MechanismSqlBuilder
        { get; private set; }


        /// <summary>
        /// Построитель SQL-команд для ресурса "Основной механизм расценки в акте"
        /// </summary>
        public ActMainResourceSqlStringBuilder
            MainMechanismSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Индексы расценки в акте"
        /// </summary>
        public ResourceSqlStringBuilder
            IndexSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Коэффициенты расценки в акте"
        /// </summary>
        public CoefficientSqlStringBuilder
            CoefficientSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Удорожание в зимнее время
        /// расценки в акте"
        /// </summary>
        public ResourceSqlStringBuilder
            RiseInWinterSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Итоговые накладные расходы
        /// расценки в акте"
        /// </summary>
        public ResourceSqlStringBuilder
            NrSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Итоговые сметная прибыль
        /// расценки в акте"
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
        { return base.ForceExecuteNonQuery() + ForceExecuteChildren(WorkersSqlBuilder, MaterialSqlBuilder, MainMaterialSqlBuilder, MechanismSqlBuilder, MainMechanismSqlBuilder, IndexSqlBuilder, CoefficientSqlBuilder, RiseInWinterSqlBuilder, NrSqlBuilder, SpSqlBuilder); }
    }
}
