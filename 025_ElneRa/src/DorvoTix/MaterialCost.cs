/*
 * Holds a basic and a current material cost as a mutable struct whose two properties read and
 * write plain doubles.
 */
namespace DorvoTix
{
    public struct MaterialCost
    {
        private double _basic;
        private double _current;

        public double Basic
        {
            get { return _basic; }
            set { _basic = value; }
        }

        public double Current
        {
            get { return _current; }
            set { _current = value; }
        }
    }
}
