using LanreNia.Interfaces;
using Npgsql;

namespace LanreNia.Classes
{
    /// <summary>
    /// Построитель SQL-команд для ресурса элемента "Расценка"
    /// </summary>
    public sealed class PriceSqlStringBuilder :
        ParentSqlStringBuilder<SectionSqlStringBuilder>
    {
        /// <summary>
        /// Ties the builder to its parent and creates its child builders with this one as their
        /// parent, so their forced runs flush this builder first.
        /// </summary>
        public PriceSqlStringBuilder(SectionSqlStringBuilder parentSqlBuilder)
            : base(parentSqlBuilder)
        {
            WorkersSqlBuilder = new ResourceSqlStringBuilder(this);
            MaterialSqlBuilder = new ResourceSqlStringBuilder(this);
            MainMaterialSqlBuilder = new MainResourceSqlStringBuilder(this);
            MechanismSqlBuilder = new ResourceSqlStringBuilder(this);
            MainMechanismSqlBuilder = new MainResourceSqlStringBuilder(this);
            IndexSqlBuilder = new ResourceSqlStringBuilder(this);
            CoefficientSqlBuilder = new CoefficientSqlStringBuilder(this);
            RiseInWinterSqlBuilder = new ResourceSqlStringBuilder(this);
            NrSqlBuilder = new ResourceSqlStringBuilder(this);
            SpSqlBuilder = new ResourceSqlStringBuilder(this);
        }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Работники расценки"
        /// </summary>
        public ResourceSqlStringBuilder
            WorkersSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Материалы расценки"
        /// </summary>
        public ResourceSqlStringBuilder
            MaterialSqlBuilder
        { get; private set; }


        /// <summary>
        /// Построитель SQL-команд для ресурса "Основной материал расценки"
        /// </summary>
        public MainResourceSqlStringBuilder
            MainMaterialSqlBuilder
        { get; private set; }


        /// <summary>
        /// Построитель SQL-команд для ресурса "Механизмы расценки"
        /// </summary>
        public ResourceSqlStringBuilder
            MechanismSqlBuilder
        { get; private set; }


        /// <summary>
        /// Построитель SQL-команд для ресурса "Основной механизм расценки"
        /// </summary>
        public MainResourceSqlStringBuilder
            MainMechanismSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Индексы расценки"
        /// </summary>
        public ResourceSqlStringBuilder
            IndexSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Коэффициенты расценки"
        /// </summary>
        public CoefficientSqlStringBuilder
            CoefficientSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Удорожание в зимнее время расценки"
        /// </summary>
        public ResourceSqlStringBuilder
            RiseInWinterSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Итоговые накладные расходы расценки"
        /// </summary>
        public ResourceSqlStringBuilder
            NrSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса "Итоговые сметная прибыль расценки"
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

        /// <summary>
        /// Метод принудительного исполнения построителем SQL-команд
        /// к базе данных, если у него нет родителя
        /// </summary>
        public override int ForceExecuteNonQueryIfHasNoParents()
        { return base.ForceExecuteNonQueryIfHasNoParents(); }

        /// <summary>
        /// Метод, вызывающий проверку наличия команд
        /// SQL на выполнение и проверку лимита команд в построителе.
        /// <para>Если метод вернул истину, метод
        /// <see cref="ExecuteNonQuery"/> выполняется</para>
        /// </summary>
        /// <remarks>Используется при наполнении <see cref="Расценки"/></remarks>
        /// <returns>Истина, если необходимо выполнить метод 
        /// <see cref="ExecuteNonQuery"/></returns>
        protected override bool IsAskExecuteNonQueryHasMaxRowsCount()
        { return base.IsAskExecuteNonQueryHasMaxRowsCount() || IsAnyChildAtMaxRowsCount(WorkersSqlBuilder, MaterialSqlBuilder, MainMaterialSqlBuilder, MechanismSqlBuilder, MainMechanismSqlBuilder, IndexSqlBuilder, CoefficientSqlBuilder, RiseInWinterSqlBuilder, NrSqlBuilder, SpSqlBuilder); }
    }
}
