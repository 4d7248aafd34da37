// Stands in for the missing xArosLib library: a link to a record, by its id and its code.
using System;

namespace xArosLib
{
    public class UUIDData
    {
        public Guid CodeLink { get; set; }

        public string CodeRecord { get; set; }
    }
}
