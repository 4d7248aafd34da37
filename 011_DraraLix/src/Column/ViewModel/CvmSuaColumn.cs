/*
 * Fills in the IVM_SuaLayerColumn members on top of CvmLayerColumn without keeping any values of
 * its own.
 */
using DraraLix.Model;
using MellaTix.Column;
using BaseData;
using TreeDataGridCommon;

namespace DraraLix.Column.ViewModel
{
    public class CvmSuaColumn : CvmLayerColumn, IVM_SuaLayerColumn
    {
        #region Layer

        public double Persent
        {
            get { return 0.0; }
            // Assignments are discarded, so reading the value back always gives 0.0.
            set { }
        }
        public string RealName
        {
            get { return null; }
            set { }
        }
        #endregion
    }
}
