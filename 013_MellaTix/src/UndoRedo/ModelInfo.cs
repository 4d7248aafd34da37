/*
 * Captures a record together with its own id, its parent's id and the id of the last entry in the
 * parent's ArticleList.
 */
using System;
using ArosCore.Interfaces.Records;

namespace MellaTix.UndoRedo
{
    public class ModelInfo
    {
        public Guid IdRecord { get; set; }

        public Guid IdParent { get; set; }

        public IEstimateRecord Record { get; set; }

        public Guid PreviousId { get; set; }

        public static ModelInfo From(IEstimateRecord parent, IEstimateRecord model)
        {
            return new ModelInfo
            {
                IdRecord = model.Id,
                IdParent = parent.Id,
                Record = model,
                PreviousId = parent.ArticleList.Count > 0 ? parent.ArticleList[parent.ArticleList.Count - 1].Id : Guid.Empty
            };
        }
    }
}
