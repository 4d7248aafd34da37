// Stands in for the missing ValdeNo library: what evaluates a function of a formula over its arguments.
namespace ValdeNo
{
    public delegate double FormulaFunction(string func, string[] vars, out bool error);
}
