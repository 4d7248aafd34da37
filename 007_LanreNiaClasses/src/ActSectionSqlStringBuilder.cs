using LanreNia.Interfaces;
using Npgsql;

namespace LanreNia.Classes
{
    /// <summary>
    /// Построитель SQL-команд базы данных для ресурсов
    /// элемента "Раздел в акте"
    /// </summary>
    public sealed class ActSectionSqlStringBuilder :
        ParentSqlStringBuilder<ActSectionSqlStringBuilder>
    {
        /// <summary>
        /// Ties the builder to its parent and creates its child builders with this one as their
        /// parent, so their forced runs flush this builder first.
        /// </summary>
        public ActSectionSqlStringBuilder(ActSectionSqlStringBuilder parentSqlBuilder)
            : base(parentSqlBuilder)
        {
            SectionSqlBuilder = new ParentSqlStringBuilder<SqlStringBuilder>(this);
            PriceSqlBuilder = new ActPriceSqlStringBuilder(this);
            IndependentMaterialSqlBuilder = new ActMainResourceSqlStringBuilder(this);
            IndependentMechanismSqlBuilder = new ActMainResourceSqlStringBuilder(this);
            IndexSqlBuilder = new ResourceSqlStringBuilder(this);
            TextRecordSqlBuilder = new ActTextRecordSqlStringBuilder(this);
            CoefficientSqlBuilder = new CoefficientSqlStringBuilder(this);
            EndingSqlBuilder = new ResourceSqlStringBuilder(this);
        }

        /// <summary>
        /// Построитель SQL-команд
        /// для интегрированного <see cref="Раздела в акте"/> с новыми расценками
        /// </summary>
        public ParentSqlStringBuilder<SqlStringBuilder>
            SectionSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента "Расценка в акте"
        /// </summary>
        public ActPriceSqlStringBuilder
            PriceSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента
        /// "Независимый материал в акте"
        /// </summary>
        public ActMainResourceSqlStringBuilder
            IndependentMaterialSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента
        /// "Независимый механизм в акте"
        /// </summary>
        public ActMainResourceSqlStringBuilder
            IndependentMechanismSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента "Индекс в акте"
        /// </summary>
        public ResourceSqlStringBuilder
            IndexSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента "Текстовая запись в акте"
        /// </summary>
        public ActTextRecordSqlStringBuilder
            TextRecordSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд
        /// для ресурса элемента "Коэффициент в акте"
        /// </summary>
        public CoefficientSqlStringBuilder
            CoefficientSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для ресурса элемента
        /// "Заключительная таблица в акте"
        /// </summary>
        public ResourceSqlStringBuilder
            EndingSqlBuilder
        { get; private set; }

        /// <summary>
        /// Построитель SQL-команд для подразделов <see cref="Раздела в акте"/>
        /// </summary>
        public ActSectionSqlStringBuilder
            SubsectionSqlBuilder
        { get { return this; } }

        #region Методы

        /// <summary>
        /// Метод принудительного исполнения построителем SQL-команд
        /// к базе данных, если это необходимо
        /// </summary>
        protected internal override int ForceExecuteNonQuery()
        { return base.ForceExecuteNonQuery() + ForceExecuteChildren(SectionSqlBuilder, PriceSqlBuilder, IndependentMaterialSqlBuilder, IndependentMechanismSqlBuilder, TextRecordSqlBuilder, IndexSqlBuilder, CoefficientSqlBuilder, EndingSqlBuilder); }

        #endregion
    }
}
