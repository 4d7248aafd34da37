// Stands in for the missing CaltabexDatabase library: a rate of the public list of a type system (id, base code, reference text).
using System;

namespace EvtaVo.Rb.Public.R_PATH
{
    public class R_PATH_PackAll
    {
        public Guid Id { get; set; }

        public string Inclusive_Id_Base { get; set; }

        public string Node_Text_Reference { get; set; }
    }
}
