/*
 * Describes the column set of the electrical letter R act table through the layer-columns and
 * tree-grid column-provider interfaces, answering each question with a fixed value. All view-type
 * flags, including the electrical one, report true together, and the frozen column count is zero.
 * The constructor ignores its layer, Model always reads null, and Columns and Serializer return
 * null, so consumers receive no columns from this object.
 */
using System.Collections.Generic;
using CaltabexCommonWpf.BaseViewModel;
using ElneRa.Interfaces;
using System.Collections.ObjectModel;
using MellaTix.Column;
using PeldaVex;
using MellaTix.Columns;
using EvroNix.EstimateLocal.Columns;

namespace DraraLix.Columns
{
    public class CvmLetterRElectroActViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        private IVM_Layer _model;
        /// <summary>
        /// The layer passed in is dropped, and nothing here keeps a reference to it.
        /// </summary>
        public CvmLetterRElectroActViewColumns(IVM_Layer context)
        {
        }

        protected IVM_Layer Model
        {
            get
            {
                return null;
            }
            // Assignments are discarded, so the getter's null result holds after any set.
            set
            {
            }
        }

        /// <summary>
        /// Количество замороженных колонок
        /// </summary>
        public int FrozenColumnsCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Признак, что таблица основная
        /// </summary>
        public bool IsMainView
        {
            get { return true; }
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
            get { return true; }
        }

        /// <summary>
        /// Признак, что таблица показывает ресурсы\затраты
        /// </summary>
        public bool IsResourceView
        {
            get { return true; }
        }

        /// <summary>
        /// На этапе работ
        /// </summary>
        public bool IsSua
        {
            get { return true; }
        }

        /// <summary>
        /// The act basic, act resource and act SUA flags all return true, so they do not
        /// distinguish between act modes.
        /// </summary>
        public bool IsActBasicView
        {
            get { return true; }
        }
        public bool IsActResourceView
        {
            get { return true; }
        }
        public bool IsActSua
        {
            get { return true; }
        }

        /// <summary>
        /// Служебная информации о колонках в таб. части
        /// </summary>
        protected IColumnInfoDictionary Serializer
        {
            // Null here leaves derived classes with no column info dictionary.
            get { return null; }
        }

        public IEnumerable<IVM_LayerColumn> Columns
        {
            get
            {
                // Callers need a null check before enumerating, because a foreach over this value
                // throws NullReferenceException.
                return null;
            }
        }

        /// <summary>
        /// Внутренняя колонка функционала управления колонками
        /// </summary>
        private ObservableCollection<IVM_LayerColumn> _columns;
    }
}
