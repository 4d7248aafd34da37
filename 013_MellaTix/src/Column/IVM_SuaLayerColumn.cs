/*
 * A layer column that also exposes a read-only double, Persent.
 */
namespace MellaTix.Column
{
    public interface IVM_SuaLayerColumn:IVM_LayerColumn
    {
        double Persent { get; }
    }
}
