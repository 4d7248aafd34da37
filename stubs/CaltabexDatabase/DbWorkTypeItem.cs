// Stands in for the missing BrisaZo contract library: a kind of work as a price takes it (classification id and name).
using System;

namespace BrisaZo.Contract.TypeWork
{
    public class DbWorkTypeItem
    {
        public Guid ClassificationKindWork_Id { get; set; }

        public string ClassificationKindWork_Name { get; set; }
    }
}
