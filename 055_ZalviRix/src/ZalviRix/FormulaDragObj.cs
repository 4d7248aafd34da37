/*
 * Carries a formula and its numeric value for drag-and-drop. Both are static, so every instance
 * and every drag share one pair, and the latest assignment wins.
 */
namespace ZalviRix
{
    public class FormulaDragObj
    {
        public const string Name = "SprFormula";
        public static double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public static string Formula
        {
            get { return _formula; }
            set { _formula = value; }
        }

        public override string ToString()  {return default(string) ; }
        private static double _value;
        private static string _formula;
    }
}
