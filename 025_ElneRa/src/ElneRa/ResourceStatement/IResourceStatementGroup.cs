/*
 * Describes a group row of the resource statement (the main or the support materials).
 */
namespace ElneRa.ResourceStatement
{
    public interface IResourceStatementGroup : IResourceStatementItem
    {
    }
}
