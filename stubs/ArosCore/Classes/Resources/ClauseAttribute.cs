// Stands in for the missing ArosCore library (the estimate model): a kind of clause attribute.
using System;

namespace ArosCore.Classes.Resources
{
    public class ClauseAttribute
    {
        /// <summary>Whether the attribute text ends with the clause.</summary>
        public bool IsEndsWith(string attribute, string clause)
        {
            return attribute != null && attribute.EndsWith(clause, StringComparison.Ordinal);
        }
    }
}
