/*
 * Immutable pair of a Guid and a name. ToString returns the name, so a list control bound to these
 * objects shows the name.
 */
using System;

namespace ArosLeader.SprTreeView.Dialogs
{
    public class ResourcesType
    {
        private readonly string name;
        private readonly Guid id;
        public ResourcesType( Guid id, string name )
        {
            this.name = name;
            this.id = id;
        }
        public override string ToString()
        {
            return Name;
        }
        public string Name { get { return name; } }
        public Guid Id { get { return id; } }
    }
}
