// The undo record of a deletion from the codificator: it keeps the ids of the rows marked deleted,
// and Undo marks them live again and reloads the group they were shown in.
using System;
using System.Collections.Generic;
using FenroTro.DaData;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal class DeleteCodificator
    {
        private readonly Guid[] list;

        /// <param name="_kind">The deleted element's kind (its level).</param>
        /// <param name="_list">The ids of the rows the deletion marked.</param>
        public DeleteCodificator(int _kind, string _name, Guid _id, string _locations, Guid[] _list, byte[] _data)
        {
            list = _list;
        }

        /// <summary>
        /// The group the deleted element was shown in.
        /// </summary>
        public IVM_SimpleGroup Parent { get; set; }

        public void Undo(IConnectionCover cover)
        {
            cover.NonQuery("update c_path_list set xdeleted = null where id = any(@ids)", new Dictionary<string, object> { { "ids", list } });
            Parent?.RefreshItems();
            ZalviRix.ArosManager.Default.NotifyManager.CodificatorTree.InvalidateOnChanged();
        }
    }
}
