// Stands in for the missing List_Table library: the recycle bin of converted local estimates.
namespace List_Table
{
    public class LocalRecyleBinForConverted
    {
    }
}
