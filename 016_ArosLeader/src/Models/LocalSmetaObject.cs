/*
 * A local estimate open in the program, with the normative bases it can be counted by.
 * CreateNormativeBaseInfo hands a fresh copy of their descriptions to the asking view model.
 */
using System.Collections.Generic;
using System.Linq;
using ElneRa;

namespace ArosLeader.Models
{
    public class LocalSmetaObject
    {
        private readonly List<NormativeBaseInfo> _normativeBases;

        public LocalSmetaObject(IEnumerable<NormativeBaseInfo> normativeBases)
        {
            _normativeBases = normativeBases.ToList();
        }

        public IEnumerable<NormativeBaseInfo> CreateNormativeBaseInfo(object requester)
        {
            return _normativeBases.ToList();
        }
    }
}
