/*
 * The objects open in the program that the dialogs share: the local estimates, in the order they
 * were opened.
 */
using System.Collections.Generic;

namespace ArosLeader.Models
{
    public class CommonObjects
    {
        public List<LocalSmetaObject> LocalSmetaObjects { get; } = new List<LocalSmetaObject>();
    }
}
