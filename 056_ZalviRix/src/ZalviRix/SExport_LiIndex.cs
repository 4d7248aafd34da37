/*
 * Holds data classes for price index files in a recursive tree: a month, keyed by region and date,
 * holds nodes and schemes, and each node holds child nodes and schemes of its own, so schemes can
 * sit at any depth. Each scheme lists indexes, and each index carries one double per cost item,
 * the NR, SP and ZU figures with their DOP variants, and links. The members are public fields, and
 * the lists stay null until created.
 */
namespace ZalviRix
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Параметры файлов индексов
    /// </summary>
    public abstract class SExport_LiIndexIO
    {
        public const string AnjExtension = ".ANJ";
        public const string AmjExtension = ".AMJ";
        public const string AnjDescription = "Файлы индексов (*.amj,*.anj)";
        /// <summary>
        /// A semicolon joins two patterns inside one filter entry, so the dialog lists .ANJ and
        /// .AMJ files together.
        /// </summary>
        public const string AnjFilter = "Файлы индексов (*.amj,*.anj)|*.ANJ;*.AMJ";
        public const string AnjImportTitle = "Выбор файла индексов";

        protected SExport_LiIndexIO()
        {
        }
    }

    /// <summary>
    /// Индексы за месяц
    /// </summary>
    public class SExport_LiIndexMonth
    {
        public Guid ID;
        public string REGION;
        public DateTime DATE;
        public List<SExport_LiIndexNode> NODES;
        public List<SExport_LiIndexScheme> SCHEMES;
    }

    /// <summary>
    /// Узел индексов
    /// </summary>
    public class SExport_LiIndexNode
    {
        public Guid ID;
        public string NAME;
        public List<SExport_LiIndexNode> NODES;
        public List<SExport_LiIndexScheme> SCHEMES;
    }

    /// <summary>
    /// Схема индексов
    /// </summary>
    public class SExport_LiIndexScheme
    {
        public Guid ID;
        public Guid ID_RESERVE;
        public string NAME;
        public List<SExport_LiIndexIndex> INDEXES;
    }

    /// <summary>
    /// Индекс
    /// </summary>
    public class SExport_LiIndexIndex
    {
        public string CODE;
        public string NAME;
        /// <summary>
        /// Each figure is a double field, so one never assigned reads 0.0, the same as an explicit
        /// zero, whereas SExport_LiEndingValue values can also be null.
        /// </summary>
        public double DIRECT_COST;
        public double R_SALARY;
        public double MACHINE;
        public double M_SALARY;
        public double MATERIAL;
        public double BASIC_MATERIAL;
        public double EQUIPMENT;
        public double TRANSPORT;
        public double NR;
        public double SP;
        public double ZU;
        public double ZU_MAT;
        public double DOP_NR;
        public double DOP_SP;
        public double DOP_ZU;
        public double DOP_ZU_MAT;
        public double NR_FROM_MEX_SALARY;
        public double SP_FROM_MEX_SALARY;
        public List<SExport_LiIndexLink> LINKS;

        /// <summary>
        /// Идентификатор в БД
        /// </summary>
        public Guid DbId { get; set; }
    }

    /// <summary>
    /// Связь индекса
    /// </summary>
    public class SExport_LiIndexLink
    {
        public string BEGIN;
        public string END;
        public int TYPE_SYSTEM;
    }
}
