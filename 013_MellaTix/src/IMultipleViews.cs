/*
 * A view model that opens further views of its own: its host hands it WorkWithViews, the callback
 * that shows such a view (the leader sends it to the main window's docking host).
 */
using System;

namespace MellaTix
{
    public interface IMultipleViews
    {
        Action<object> WorkWithViews { get; set; }
    }
}
