// Stands in for the missing AweSpace library: a memo (comment) value of an old record.
namespace AweSpace.Inline
{
    public class Memo
    {
    }
}
