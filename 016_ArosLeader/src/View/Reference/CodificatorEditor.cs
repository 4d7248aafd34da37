/*
 * The codificator editor dialogs: pick a value for each field from its codificator table, or (the
 * older one) a row of a reference. The codificator tables are not in the repository, so there is
 * nothing to pick and neither dialog is confirmed.
 */
using System;

namespace ArosLeader.View.Reference
{
    public static class CodificatorEditor
    {
        public static (bool? result, CodificatorEditorResult Result) CodificatorEditorShowDialog(object owner, string title,
            params (string Label, object Group, Guid? Id, string Table, string Column, string Caption)[] fields)
        {
            return (false, null);
        }

        public static (bool? result, CodificatorEditorOldResult Result) CodificatorEditorShowDialog_Old(string title, string refbookName, string caption, string id)
        {
            return (false, null);
        }
    }
}
