/*
 * Supplies the classifier section tree and rebuilds it, optionally from a given connection.
 */
namespace ZalviRix
{
    public interface ICodificatorTreeEngine
    {
        Codificator13.ICodifSectionInfo GetTree();

        void ReloadTree(System.Data.IDbConnection connection = null);

        void Restract2(System.Data.IDbConnection dbConnection);
    }
}
