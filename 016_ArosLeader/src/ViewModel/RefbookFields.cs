/*
 * The fields of a reference's additional data: the data shown in each short-name mode.
 */
namespace ArosLeader.ViewModel
{
    public enum RefbookFields
    {
        ShortName,
        MultilineShortname
    }
}
