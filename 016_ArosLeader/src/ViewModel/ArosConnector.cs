/*
 * The connection to the program database's tables. The documents reference lives in the program's
 * MS SQL database, which is not here, so its table holds no row.
 */
namespace ArosLeader.ViewModel
{
    public static class ArosConnector
    {
        public static ArosContext Context { get; } = new ArosContext();
    }
}
