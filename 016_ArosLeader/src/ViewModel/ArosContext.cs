/*
 * The program database's tables as the screens read them: the documents reference.
 */
using System.Collections.Generic;

namespace ArosLeader.ViewModel
{
    public class ArosContext
    {
        public List<SprDoc> SprDoc { get; } = new List<SprDoc>();
    }
}
