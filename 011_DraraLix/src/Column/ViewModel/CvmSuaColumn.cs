/*
 * Fills in the IVM_SuaLayerColumn members on top of CvmLayerColumn: the column's percent and its
 * real name, kept as given.
 */
using MellaTix.Column;
using TreeDataGridCommon;

namespace DraraLix.Column.ViewModel
{
    public class CvmSuaColumn : CvmLayerColumn, IVM_SuaLayerColumn
    {
        #region Layer

        public double Persent
        {
            get;
            set;
        }
        public string RealName
        {
            get;
            set;
        }
        #endregion
    }
}
