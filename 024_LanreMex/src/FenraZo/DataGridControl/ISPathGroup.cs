/*
 * A group of the tree of estimate groups, known by its id.
 */
using System;

namespace FenraZo.DataGridControl
{
    public interface ISPathGroup
    {
        Guid Id { get; }
    }
}
