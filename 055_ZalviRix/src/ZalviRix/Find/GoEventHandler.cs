/*
 * The handler of IFindDialog.GoEvent: the search dialog hands over the found item's FindGoEventArgs.
 */
namespace ZalviRix.Find
{
    public delegate void GoEventHandler(object sender, FindGoEventArgs e);
}
