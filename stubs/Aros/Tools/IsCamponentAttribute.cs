// Stands in for the missing Aros library: marks a property that is a component of its object, the
// kind the administrator's prefix and name copy act on.
using System;

namespace Aros.Tools
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IsCamponentAttribute : Attribute
    {
    }
}
