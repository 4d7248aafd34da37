/*
 * Holds data classes for overhead and profit schemes, built as a tree: a scheme holds a list of
 * triples; each triple holds the lines NR, SP and ZU plus links; each line gives one value per
 * cost item, and each value pairs a percent with a coefficient. The members are auto-properties
 * with no initializers, so every reference, lists included, is null until something assigns it.
 */
namespace ZalviRix
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Параметры файлов НР и СП
    /// </summary>
    public abstract class SExport_LiEndingIO
    {
        public const string AnkExtension = ".ANK";
        public const string AnkDescription = "Файлы НР и СП (*.ank)";
        /// <summary>
        /// Uses the Windows file dialog filter format: description, a vertical bar, then the
        /// pattern. Matching ignores case, so *.ANK also lists .ank files.
        /// </summary>
        public const string AnkFilter = "Файлы НР и СП (*.ank)|*.ANK";
        public const string AnkImportTitle = "Выбор файла накладных расходов и сметной прибыли";

        protected SExport_LiEndingIO()
        {
        }
    }

    /// <summary>
    /// Схема НР и СП
    /// </summary>
    public class SExport_LiEndingScheme
    {
        public Guid ID { get; set; }

        public string REGION { get; set; }

        public string NAME { get; set; }

        public string COMMENT { get; set; }

        public List<SExport_LiEndingTriple> TRIPLES { get; set; }
    }

    /// <summary>
    /// Строка НР и СП
    /// </summary>
    public class SExport_LiEndingTriple
    {
        public string NAME { get; set; }

        public SExport_LiEndingLine NR { get; set; }

        public SExport_LiEndingLine SP { get; set; }

        public SExport_LiEndingLine ZU { get; set; }

        public List<SExport_LiEndingLink> LINKS { get; set; }
    }

    /// <summary>
    /// Значения по статьям затрат
    /// </summary>
    public class SExport_LiEndingLine
    {
        public SExport_LiEndingValue DIRECT_COST { get; set; }

        public SExport_LiEndingValue R_SALARY { get; set; }

        public SExport_LiEndingValue MACHINE { get; set; }

        public SExport_LiEndingValue M_SALARY { get; set; }

        public SExport_LiEndingValue MATERIAL { get; set; }

        public SExport_LiEndingValue BASIC_MATERIAL { get; set; }

        public SExport_LiEndingValue EQUIPMENT { get; set; }

        public SExport_LiEndingValue TRANSPORT { get; set; }
    }

    /// <summary>
    /// Процент и коэффициент
    /// </summary>
    public class SExport_LiEndingValue
    {
        /// <summary>
        /// Typed as object, so the value may be null or any boxed number, and it must be checked
        /// and converted before arithmetic; for example, a boxed int 15 cannot be unboxed directly
        /// as double.
        /// </summary>
        public object PERCENT { get; set; }

        public object KOEFF { get; set; }
    }

    /// <summary>
    /// Связь
    /// </summary>
    public class SExport_LiEndingLink
    {
        public string BEGIN { get; set; }

        public string END { get; set; }

        public int TYPE_SYSTEM { get; set; }
    }
}
