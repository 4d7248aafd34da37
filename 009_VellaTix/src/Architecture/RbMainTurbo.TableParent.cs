/*
 * The other half of RbMainTurbo: the TableParent its table classes name, which is the common
 * TableParent under the container's own name.
 */
namespace VellaTix.Architecture
{
  internal abstract partial class RbMainTurbo
  {
    internal class TableParent : VellaTix.TableParent
    {
    }
  }
}
