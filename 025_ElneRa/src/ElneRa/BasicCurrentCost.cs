/*
 * Pairs a basic and a current cost; the constructor sets both, and default(BasicCurrentCost)
 * leaves both at zero.
 */
using CaltabexCommonWpf;

namespace ElneRa
{
    public struct BasicCurrentCost
    {
        private double _basic;
        private double _curent;

        public BasicCurrentCost(double basic, double curent)
        {
            _basic = basic;
            _curent = curent;
        }

        public double Basic
        {
            get { return _basic; }
            set { _basic = value; }
        }

        public double Current
        {
            get { return _curent; }
            set { _curent = value; }
        }
    }
}
