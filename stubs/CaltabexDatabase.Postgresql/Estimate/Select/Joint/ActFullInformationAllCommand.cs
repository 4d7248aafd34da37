// Stands in for the missing CaltabexDatabase.Postgresql library: the full information of acts, as undo
// data: the ids of the records and of the acts (recipes) or sub-act sentences it is asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Estimate.Select.Act;

namespace CaltabexDatabase.Postgresql.Estimate.Select.Joint
{
    public class ActFullInformationAllCommand
    {
        private readonly List<object> _subjects;

        public ActFullInformationAllCommand(IEnumerable<ActRecipe> recipes = null, IEnumerable<Guid> subActSentences = null)
        {
            _subjects = (recipes ?? Enumerable.Empty<ActRecipe>()).Cast<object>().Concat((subActSentences ?? Enumerable.Empty<Guid>()).Cast<object>()).ToList();
        }

        public Dictionary<string, object> ComparisonUndoCommandProperties(List<IEstimateRecord> records)
        {
            return new Dictionary<string, object> { { "Id", records.Select(record => record.Id).ToList() }, { "Subjects", _subjects } };
        }
    }
}
