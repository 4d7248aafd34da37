// Stands in for the missing CaltabexDatabase.Postgresql library: the full information of components and
// sub-components, as undo data: the ids of the records and the recipes it is asked for.
using System.Collections.Generic;
using System.Linq;
using ArosCore.Interfaces.Records;
using CaltabexDatabase.Postgresql.Estimate.Select.Act;

namespace CaltabexDatabase.Postgresql.Estimate.Select.Joint
{
    public class SubActComponentSubComponentResourceFullInformationAllCommand
    {
        private readonly List<object> _recipes;

        public SubActComponentSubComponentResourceFullInformationAllCommand(IEnumerable<ComponentRecipe> recipes)
        {
            _recipes = recipes.Cast<object>().ToList();
        }

        public SubActComponentSubComponentResourceFullInformationAllCommand(IEnumerable<SubComponentRecipe> recipes)
        {
            _recipes = recipes.Cast<object>().ToList();
        }

        public Dictionary<string, object> ComparisonUndoCommandProperties(List<IEstimateRecord> records)
        {
            return new Dictionary<string, object> { { "Id", records.Select(record => record.Id).ToList() }, { "Recipes", _recipes } };
        }
    }
}
