/*
 * How the codificator library is opened: to clone its items into the tree.
 */
namespace ArosLeader.View.Reference
{
    public enum CodificatorLibraryMode
    {
        Clone
    }
}
