/*
 * Contract for the ending export: Execute runs it for a list of chosen schemes, while InternalGo
 * runs it directly on given files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalviRix
{
    interface IExport_LiEnding
    {
        void Execute(Guid key, Form owner, bool silent, List<SExport_LiEndingScheme> schemes, object[] guardants);

        object InternalGo(Form owner, string[] filenames);
    }
}
