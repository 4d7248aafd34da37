// A deletion's transaction on the form's connection: it begins when made and is committed when
// disposed, and the undo records added to it go to the form then.
using System;
using System.Collections.Generic;
using FenroTro.DaData;

namespace Codificator13.ViewModel.Commands.Logic
{
    public class DataSetTransaction : IDisposable
    {
        private readonly IVmCodificatorReference form;
        private readonly List<object> undo = new List<object>();

        public DataSetTransaction(IVmCodificatorReference _form)
        {
            form = _form;
            Cover.Execute("BEGIN TRANSACTION");
        }

        public IConnectionCover Cover => form.Cover;

        public bool HasUndo => undo.Count > 0;

        public void Add(object _undo)
        {
            undo.Add(_undo);
        }

        public void Dispose()
        {
            Cover.Execute("COMMIT TRANSACTION");
            foreach (object item in undo)
                form.AddUndo(item);
        }
    }
}
