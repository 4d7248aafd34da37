/*
 * The one column of the classificator averages view: the averaged resource's name, keyed as the
 * averages statement's Name column, for the statement it is made for.
 */
using ElneRa.ResourceStatement;
using EvroNix.EstimateLocal.Columns;

namespace PeldaVex.Column
{
    public class CvmClassificatorViewAverageColumn : CvmClassificatorViewColumn
    {
        public CvmClassificatorViewAverageColumn(IResourceStatementLocal context)
            : base(nameof(KnownColumnsGuids.ResourceStatementAverage.Name), KnownColumnsGuids.ResourceStatementAverage.Name)
        {
            Context = context;
        }

        public IResourceStatementLocal Context { get; }
    }
}
