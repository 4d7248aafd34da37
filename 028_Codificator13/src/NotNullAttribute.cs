// The rest of the annotations that 411UL9SxB.cs began: [NotNull] marks a value that must not be null.
using System;

namespace Codificator13.Annotations
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
