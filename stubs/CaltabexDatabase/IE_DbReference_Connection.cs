// Stands in for the missing CaltabexDatabase library: the connection to a project's line indexes (table li_index:
// name, code, project, form). Rows in several forms make one index that holds each form.
using System;
using System.Linq;
using ArosCore.Interfaces.Fields;

namespace CaltabexDatabase
{
    public class IE_DbReference_Connection : ReferenceConnection
    {
        public IE_DbReference_Connection(int projectIndex) : base(Guid.Empty, CachingTime.FastAction)
        {
        }

        public _Li_Index Li_I_Find_Name_Code(string name, string code, int projectIndex)
        {
            var forms = Select<LiIndexRow>("SELECT * FROM li_index WHERE name = @p0 AND code = @p1 AND project = @p2", name, code, projectIndex);
            if (forms.Count == 0) return null;
            var index = new _Li_Index { Name = name, Code = code };
            if (forms.Count > 1)
                foreach (var form in forms)
                    index.Collection_In_Several_Form[form.Form] = new _Li_Index { Name = name, Code = code };
            return index;
        }

        private class LiIndexRow
        {
            public string Form { get; set; }
        }
    }
}
