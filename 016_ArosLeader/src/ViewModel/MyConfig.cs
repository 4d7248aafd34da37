/*
 * The program's settings the composite estimate screen changes: whether the rows wrap their text.
 */
namespace ArosLeader.ViewModel
{
    public class MyConfig
    {
        public static MyConfig Default { get; } = new MyConfig();

        public bool RowWrapColumn { get; set; }
    }
}
