// Stands in for the missing ArosCore library (the estimate model): the clause (note) a resource line refers to and its attribute text.
namespace ArosCore.Classes.Resources
{
    public class ClauseRef
    {
        public string Attribute { get; set; }
    }
}
