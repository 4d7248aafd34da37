// Stands in for the missing CaltabexDatabase.Postgresql library: a record's place in an insert order.
using System;

namespace CaltabexDatabase.Postgresql.Estimate.Insert
{
    public class PreviousRecordIds
    {
        public PreviousRecordIds(AddRecordCommandInfo addRecordCommandInfo)
        {
            Id = addRecordCommandInfo.Id;
        }

        public Guid Id { get; private set; }
    }
}
