/*
 * Describes the column set of a letter R act table as a view-model that answers the layer-columns
 * and tree-grid column-provider interfaces. It reports the letter R and act modes, takes the
 * columns the letter R view builds from the saved LetterR column settings, and counts the frozen
 * ones.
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
    public class CvmLetterRActViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        private IVM_Layer _model;

        /// <summary>
        /// Наименование работ и затрат
        /// </summary>
        private const string Name = @"Наименование работ и затрат";

        /// <summary>
        /// The layer is kept as Model; the columns are those the letter R view builds.
        /// </summary>
        public CvmLetterRActViewColumns(IVM_Layer context)
        {
            this.Model = context;
            this._columns = new ObservableCollection<IVM_LayerColumn>(new CvmLetterRViewColumns(context).Columns);
        }

        /// <summary>
        /// The layer the columns belong to.
        /// </summary>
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
        /// Электрика
        /// </summary>
        public bool IsElectroView
        {
            get { return false; }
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
        /// The combined act flags are for the act views of the main estimate.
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
