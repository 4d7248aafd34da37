// Stands in for the missing CaltabexDatabase.Postgresql library: the kind of record an act select reads
// into (ComponentRecipe); a record of another kind is not one.
namespace CaltabexDatabase.Postgresql.Estimate.Select.Act
{
    public class ComponentRecipe
    {
    }
}
