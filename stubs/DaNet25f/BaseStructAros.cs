// Stands in for the missing DaNet25f library: the URI that the paths of the open base begin with;
// it is set when a base is opened.
namespace DaNet25f.Base
{
    public static class BaseStructAros
    {
        public static string URI { get; set; }
    }
}
