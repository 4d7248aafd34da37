// Stands in for the missing CaltabexDatabase library: the kinds of work of a project (the list BrisaZo reads from the
// year database; the project does not narrow it here).
using BrisaZo.TypeWork;

namespace CaltabexDatabase
{
    public static class CaltabexDatabaseKnife
    {
        public static DbTypeWorkList GetAll_TypeWorks(int projectIndex) => new DbTypeWorkList();
    }
}
