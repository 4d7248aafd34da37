// Stands in for the missing AweSpace library: the pass phrase of the old databases (not in the repository, so empty until set).
namespace AweSpace.Smeta
{
    public class Password
    {
        public string PassPhrase { get; set; }

        public bool Empty => string.IsNullOrEmpty(PassPhrase);
    }
}
