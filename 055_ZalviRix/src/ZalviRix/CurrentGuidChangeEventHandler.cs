/*
 * Handler of ICurrentParentInformationForFind.CurrentGuidChangeEvent, raised when the current
 * parent Guid of a search owner changes.
 */
using System;

namespace ZalviRix
{
    public delegate void CurrentGuidChangeEventHandler(object sender, EventArgs e);
}
