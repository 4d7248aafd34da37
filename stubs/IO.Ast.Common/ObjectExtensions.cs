// Stands in for the missing IO.Ast.Common library: the null test that reads as a method call.
namespace IO.Ast.Common.Reflection
{
    public static class ObjectExtensions
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }
    }
}
