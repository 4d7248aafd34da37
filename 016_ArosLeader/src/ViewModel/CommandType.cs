/*
 * The toolbar commands an entity control carries out.
 */
namespace ArosLeader.ViewModel
{
    public enum CommandType
    {
        AddItem,
        AddGroup,
        Edit,
        Double,
        Delete,
        HideShowTree
    }
}
