/*
 * Describes the column set of a letter R act table as a view-model that answers the layer-columns
 * and tree-grid column-provider interfaces with fixed values. Every view-type flag reports true at
 * once, so code that branches on these flags sees main, letter R, electrical, act, basic, resource
 * and SUA modes together. The frozen column count is zero, and both Columns and Serializer return
 * null, so a grid built from this object gets no column list.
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
    public class CvmLetterRActViewColumns : SimpleVM, IVM_LayerColumns, ITreeDataGridColumnsProvider
    {
        private IVM_Layer _model;

        /// <summary>
        /// Наименование работ и затрат
        /// </summary>
        private const string Name = @"Наименование работ и затрат";

        /// <summary>
        /// The context argument is not stored, and _model keeps its default null.
        /// </summary>
        public CvmLetterRActViewColumns(IVM_Layer context)
        {
        }

        /// <summary>
        /// Reading gives null whatever was assigned, because the setter discards its value.
        /// </summary>
        protected IVM_Layer Model
        {
            get
            {
                return null;
            }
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
        /// Электрика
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
        /// The combined act flags likewise return true regardless of the layer.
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
            // Returns null, so derived classes get no column info dictionary from here.
            get { return null; }
        }

        public IEnumerable<IVM_LayerColumn> Columns
        {
            get
            {
                // Yields null rather than an empty sequence, so a foreach over it without a null
                // check throws NullReferenceException.
                return null;
            }
        }

        /// <summary>
        /// Внутренняя колонка функционала управления колонками
        /// </summary>
        private ObservableCollection<IVM_LayerColumn> _columns;
    }
}
