// Stands in for the missing AweSpace library: the add-on properties (PAU) of an old record.
namespace AweSpace.Inline
{
    public class PAU
    {
    }
}
