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
        { return 0; }

        #endregion
    }
}
