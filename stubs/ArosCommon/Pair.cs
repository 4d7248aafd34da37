// Stands in for the missing ArosCommon library: two values kept together.
namespace ArosCommon.DaAux.Aux
{
    public class Pair<TFirst, TSecond>
    {
        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }

        public TFirst First { get; set; }

        public TSecond Second { get; set; }
    }
}
