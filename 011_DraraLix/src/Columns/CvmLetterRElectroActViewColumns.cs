/*
 * Describes the column set of the electrical letter R act table through the layer-columns and
 * tree-grid column-provider interfaces. It reports the letter R, electrical and act modes, takes
 * the columns the letter R electrical view builds from the saved LetterRElectro column settings,
 * and counts the frozen ones.
 */
using System.Collections.Generic;
using CaltabexCommonWpf.BaseViewModel;
using ElneRa.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using MellaTix.Column;
using MellaTix.Columns;
using EvroNix.EstimateLocal.Columns;

namespace DraraLix.Columns
{
    public class CvmLetterRElectroActViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        private IVM_Layer _model;
        /// <summary>
        /// The layer is kept as Model; the columns are those the letter R electrical view builds.
        /// </summary>
        public CvmLetterRElectroActViewColumns(IVM_Layer context)
        {
            this.Model = context;
            this._columns = new ObservableCollection<IVM_LayerColumn>(new CvmLetterRElectroViewColumns(context).Columns);
        }

        protected IVM_Layer Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
            }
        }

        /// <summary>
        /// Количество замороженных колонок
        /// </summary>
        public int FrozenColumnsCount
        {
            get { return _columns.Count(c => c.IsFrozen); }
        }

        /// <summary>
        /// Признак, что таблица основная
        /// </summary>
        public bool IsMainView
        {
            get { return false; }
        }

        /// <summary> 
        /// Признак, что это таблица письма № Р 
        /// </summary>
        public bool IsLetterRView
        {
            get { return true; }
        }

        /// <summary>
        /// для нового письма - всегда Электро
        /// </summary>
        public bool IsElectroView
        {
            get { return true; }
        }

        /// <summary>
        /// Признак, что таблица является актом
        /// </summary>
        public bool IsAct
        {
            get { return true; }
        }

        /// <summary>
        /// Признак, что таблица является базовым ресурсом
        /// </summary>
        public bool IsBasicView
        {
            get { return false; }
        }

        /// <summary>
        /// Признак, что таблица показывает ресурсы\затраты
        /// </summary>
        public bool IsResourceView
        {
            get { return false; }
        }

        /// <summary>
        /// На этапе работ
        /// </summary>
        public bool IsSua
        {
            get { return false; }
        }

        /// <summary>
        /// The act basic, act resource and act SUA flags are for the act views of the main
        /// estimate.
        /// </summary>
        public bool IsActBasicView
        {
            get { return false; }
        }
        public bool IsActResourceView
        {
            get { return false; }
        }
        public bool IsActSua
        {
            get { return false; }
        }

        /// <summary>
        /// Служебная информации о колонках в таб. части
        /// </summary>
        protected IColumnInfoDictionary Serializer
        {
            get { return DraraLixColumnsSerializer.LocalEstimateColumnsInfos; }
        }

        public IEnumerable<IVM_LayerColumn> Columns
        {
            get
            {
                return _columns;
            }
        }

        /// <summary>
        /// Внутренняя колонка функционала управления колонками
        /// </summary>
        private ObservableCollection<IVM_LayerColumn> _columns;
    }
}
