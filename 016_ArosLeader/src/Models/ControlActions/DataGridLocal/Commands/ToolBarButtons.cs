/*
 * The icon resources of the grid toolbar's buttons. The image files are not in the repository, so
 * each button has no icon resource.
 */
namespace ArosLeader.Models.ControlActions.DataGridLocal.Commands
{
    /// <summary>
    /// Holds one read-only object array per toolbar button, under the button's name; each array is
    /// created with length zero, so a reader gets an empty array, never null, and finds no element
    /// in it.
    /// </summary>
    public static class ToolBarButtons
    {
        /// <summary>
        /// The readonly fields keep the same arrays for the whole run; the names follow the
        /// toolbar's functions in UiFunctionHolder, from HideShowTree to WordWrap.
        /// </summary>
        public static readonly object[] HideShowTree = new object[0];
        public static readonly object[] Select = new object[0];
        public static readonly object[] OpenReadOnly = new object[0];
        public static readonly object[] AddGroup = new object[0];
        public static readonly object[] AddItem = new object[0];
        public static readonly object[] Edit = new object[0];
        public static readonly object[] Delete = new object[0];
        public static readonly object[] Double = new object[0];
        public static readonly object[] Print = new object[0];
        public static readonly object[] Export = new object[0];
        public static readonly object[] Import = new object[0];
        public static readonly object[] Find = new object[0];
        public static readonly object[] Undo = new object[0];
        public static readonly object[] Redo = new object[0];
        public static readonly object[] Refresh = new object[0];
        public static readonly object[] WordWrap = new object[0];
    }
}
