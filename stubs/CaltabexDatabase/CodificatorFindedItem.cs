// Stands in for the missing CaltabexDatabase library: a record of the codificator (table codificator).
using System;
using EvtaVo.Rb;

namespace CaltabexDatabase
{
    public class CodificatorFindedItem : ICodificatorFindedItem
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string Code { get; set; }
        public string Unit { get; set; }
        public double Price { get; set; }
        public double Price_CURRENT { get; set; }
        public double Price_OPT { get; set; }
        public double Price_OPT_CURRENT { get; set; }
        public double Transport { get; set; }
        public double Massa { get; set; }
        public double Index { get; set; }
    }
}
