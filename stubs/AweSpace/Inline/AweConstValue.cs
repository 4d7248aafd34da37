// Stands in for the missing AweSpace library: a constant of an old record: its number and the kind of its binary form.
namespace AweSpace.Inline
{
    public class AweConstValue
    {
        public float FloatValue { get; set; }

        public int BinaryType { get; set; }
    }
}
