using LanreNia.Interfaces;
using Npgsql;

namespace LanreNia.Classes
{
    /// <summary>
    /// Построитель SQL-команд базы данных для ресурсов
    /// элемента "Раздел" 
    /// </summary>
    public sealed class SectionSqlStringBuilder :
        ParentSqlStringBuilder<SectionSqlStringBuilder>
    {
        /// <summary>
        /// Ties the builder to its parent and creates its child builders with this one as their
        /// parent, so their forced runs flush this builder first.
        /// </summary>
        public SectionSqlStringBuilder(SectionSqlStringBuilder parentSqlBuilder)
            : base(parentSqlBuilder)
        {
            SectionSqlBuilder = new ParentSqlStringBuilder<SqlStringBuilder>(this);
            PriceSqlBuilder = new PriceSqlStringBuilder(this);
            IndependentMaterialSqlBuilder = new IndependentResourceSqlStringBuilder(this);
            IndependentMechanismSqlBuilder = new IndependentResourceSqlStringBuilder(this);
            TextRecordSqlBuilder = new TextRecordSqlStringBuilder(this);
            IndexSqlBuilder = new ResourceSqlStringBuilder(this);
            CoefficientSqlBuilder = new CoefficientSqlStringBuilder(this);
            EndingSqlBuilder = new CoefficientSqlStringBuilder(this);
        }

        /// <summary>
        /// Построитель SQL-команд
        /// для интегрированного <see cref="Раздела"/> с новыми расценками
        /// </summary>
        public ParentSqlStringBuilder<SqlStringBuilder>
            SectionSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента "Расценка"
        /// </summary>
        public PriceSqlStringBuilder
            PriceSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса
        /// элемента "Независимый материал"
        /// </summary>
        public IndependentResourceSqlStringBuilder
            IndependentMaterialSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса
        /// элемента "Независимый механизм"
        /// </summary>
        public IndependentResourceSqlStringBuilder
            IndependentMechanismSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента "Текстовая запись"
        /// </summary>
        public TextRecordSqlStringBuilder
            TextRecordSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента "Индекс"
        /// </summary>
        public ResourceSqlStringBuilder
            IndexSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента "Коэффициент"
        /// </summary>
        public CoefficientSqlStringBuilder
            CoefficientSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента "Заключительная таблица"
        /// </summary>
        public CoefficientSqlStringBuilder
            EndingSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для подразделов <see cref="Раздела"/>
        /// </summary>
        public SectionSqlStringBuilder
            SubsectionSqlBuilder
        { get { return this; } }

        /// <summary>
        /// Метод принудительного исполнения построителем SQL-команд
        /// к базе данных, если это необходимо
        /// </summary>
        protected internal override int ForceExecuteNonQuery()
        { return base.ForceExecuteNonQuery() + ForceExecuteChildren(SectionSqlBuilder, PriceSqlBuilder, IndependentMaterialSqlBuilder, IndependentMechanismSqlBuilder, TextRecordSqlBuilder, IndexSqlBuilder, CoefficientSqlBuilder, EndingSqlBuilder); }

        /// <summary>
        /// Метод, вызывающий проверку наличия команд
        /// SQL на выполнение и проверку лимита команд в построителе.
        /// <para>Если метод вернул истину, метод
        /// <see cref="ExecuteNonQuery"/> выполняется</para>
        /// </summary>
        /// <remarks>Используется при наполнении <see cref="Раздела"/></remarks>
        /// <returns>Истина, если необходимо выполнить метод 
        /// <see cref="ExecuteNonQuery"/></returns>
        protected override bool IsAskExecuteNonQueryHasMaxRowsCount()
        { return base.IsAskExecuteNonQueryHasMaxRowsCount() || IsAnyChildAtMaxRowsCount(SectionSqlBuilder, PriceSqlBuilder, IndependentMaterialSqlBuilder, IndependentMechanismSqlBuilder, TextRecordSqlBuilder, IndexSqlBuilder, CoefficientSqlBuilder, EndingSqlBuilder); }
    }
}
