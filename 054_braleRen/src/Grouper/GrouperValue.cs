// The part of the grouper (braleRen.Grouper) that is missing from the repository: a figure handed to FillHoles.
namespace braleRen.Grouper
{
    internal interface IGrouperValue
    {
        double Value { get; }
    }

    internal class GrouperValue : IGrouperValue
    {
        internal GrouperValue(double value)
        {
            Value = value;
        }

        public double Value { get; }
    }
}
