// Stands in for the missing ArosCore library (the estimate model): the clause attributes a resource line can carry.
namespace ArosCore.Classes.Resources
{
    public static class ClauseAttributes
    {
        public static readonly ClauseAttribute ContainerClause = new ClauseAttribute();

        /// <summary>
        /// The ending that marks an expended product. The real text is not in the repository; this
        /// marker stands in for it.
        /// </summary>
        public const string ExpendProductClause = "[ExpendProduct]";
    }
}
