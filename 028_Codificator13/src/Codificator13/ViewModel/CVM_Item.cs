/*
 * Holds one classifier entry for display and editing: designation variants, revision, name, mass,
 * prices, transport cost, unit, level and font style, all as plain settable properties with no
 * validation. It also keeps a Modified mark that only this class can assign. The private handlers
 * each set that mark to Modify.Insert whatever value they receive, and ResetModified returns it to
 * Modify.NotModified. IsBold gives a boolean view over Font for binding, and TypeSystem exposes
 * the model's TypeSystem.
 */
using System.Drawing;
using System;

namespace Codificator13.ViewModel
{
    /// <summary>
    /// Every data property is an auto-property, so an assignment goes straight to its backing field
    /// and does not change Modified by itself.
    /// </summary>
    public class CVM_Item : CVM_SimpleItem, IVM_Item, IVM_ComplexityElement
    {
        public CVM_Item(Guid id, IVM_SimpleGroup parent)
            : base(id, parent)
        {
        }

        /// <summary>
        /// Обозначение
        /// </summary>
        public string Code { get; set; }
        
        /// <summary>
        /// Редакция
        /// </summary>
        public string Vers { get; set; }

        /// <summary>
        /// Все в одном:  Редакция. Обозначение. LongName
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Если хоть одно свойство изменено, то устанавливаю Modify.Insert. Модификация всегда производится по PK. Поэтому PK NOT INSERT
        /// </summary>
        public Modify Modified { get; private set; }

        #region IRbGroup_Item
        /// <summary>
        /// IdParent, IdRoot и Query корневого элемента SQL-запроса
        /// IdRoot целесообразно также принять в качестве id корневого элемента на диаграмме (для модификации - PK)
        /// </summary>
        public Guid IdParent { get; protected set; }
        /// <summary>
        /// Both setters are protected, so only this class or a derived one can assign these ids;
        /// until then they hold Guid.Empty.
        /// </summary>
        public Guid IdRoot { get; protected set; }
        #endregion

        /// <summary>
        /// Unknown (пусто), Composite (из),  Element (в), Parameter (из параметров), Formula (использует формулу), Branch (ветка из дерева)
        /// </summary>
        public int TypeSystem
        {
            // Reads the model's TypeSystem on every read, so this number always follows the model
            // and cannot be set separately.
            get { return Model.TypeSystem; }
        }

        /// <summary>
        /// Совпадает с LevelChecked в БД
        /// Нет отдельного свойства LevelChecked для виртуальной модели
        /// </summary>
        public uint Level { get; set; }

        /// <summary>
        /// Команда определена в CodificatorCommander
        /// </summary>
        public FontStyle Font { get; set; }

        /// <summary>
        /// Связан с CodeFormatted. Это обозначение при расшифровке иерархическим методом
        /// </summary>
        public string CodeUnique { get; set; }
        /// <summary>
        /// Обозначение с дефисами при расшифровке по Permanent. В запросе.
        /// </summary>
        public string CodeFormatted { get; set; }
        /// <summary>
        /// Обозначение сквозными нулями
        /// </summary>
        public string CodeSorted { get; set; }

        /// <summary>
        /// Обозначение для ведомости. Заполняется перебором при формировании запроса для ведомости.
        /// Должно быть последовательным
        /// </summary>
        public string CodeFormattedPs { get; set; }

        /// <summary>
        /// Сведения БД
        /// </summary>
        public int Info { get; set; }
        /// <summary>
        /// Наименование. Просто назвали, как в БД
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Только для элемента. Определяется в запросе
        /// </summary>
        public bool IsSua { get; set; }

        /// <summary>
        /// На 5 позиций больше double
        /// </summary>
        public double Massa { get; set; }

        /// <summary>
        /// Цена данного элемента СУА 
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// Цена данного при указанном курсе
        /// </summary>
        public double PriceCurrent { get; set; }

        /// <summary>
        /// Цена для избранных цен
        /// </summary>
        public double PriceOpt { get; set; }

        /// <summary>
        /// Цена для избранных цен
        /// </summary>
        public double PriceOptCurrent { get; set; }

        /// <summary>
        /// Транспортные расходы (в валюте)
        /// </summary>
        public double Transport { get; set; }

        /// <summary>
        /// Не невд2 
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Не юниверс. Не невд2. 
        /// Добавил для отображения по умолчанию
        /// </summary>
        public double Index { get; set; }

        /// <summary>
        /// The item's code after its group's path, as the edit dialog and AssignService read it of
        /// an element; the division and the estimate it is taken to.
        /// </summary>
        public string CodePath => Parent is IVM_ComplexityElement parent && parent.Type > EnumItemType.itYear ? parent.CodePath + " / " + Code : Code;
        public string Division { get; set; }
        public string Estimate { get; set; }
        /// <summary>
        /// This is the only way back to NotModified; a handler called afterwards marks the entry
        /// with Modify.Insert again.
        /// </summary>
        public void ResetModified()
        {
            Modified = Modify.NotModified;
        }

        #region IRbModify / IRbModifyValuechanged
        #region IRbGroup_Insert
        #endregion

        /// <summary>
        /// Модификация IDS предметов происходит по PK, а переименование - нет. Поэтому переименование можно делать DeleteInsert
        /// Общая модификация производится по PK
        /// </summary>
        private void OnCodeChanged(string _s)
        {
            // The new value in _s is ignored, so passing the same designation again still marks
            // the entry.
            Modified = Modify.Insert;
        }

        /// <summary>
        /// Модификация IDS предмета и его групп
        /// </summary>
        private void OnVersChanged(string _s)
        {
            Modified = Modify.Insert;
        }

        private void OnFullNameChanged(string _s)
        {
            Modified = Modify.Insert;
        }

        private void OnFontChanged(FontStyle _s)
        {
            Modified = Modify.Insert;
        }

        /// <summary>
        /// Обосначение. Модификация предмета и его групп
        /// </summary>
        private void OnCodeUniqueChanged(string _s)
        {
            Modified = Modify.Insert;
        }
        /// <summary>
        /// Works like the other handlers, but takes no value, for changes that have nothing to
        /// pass.
        /// </summary>
        private void OnPropertyModified()
        {
            Modified = Modify.Insert;
        }
        /// <summary>
        /// Old and new values are never compared, so a change from 0 to 0, or to NaN, sets
        /// Modify.Insert just like a real change.
        /// </summary>
        private void OnMassaChanged(double _s)
        {
            Modified = Modify.Insert;
        }

        private void OnPriceChanged(double _s)
        {
            Modified = Modify.Insert;
        }

        private void OnPriceCurrentChanged(double _s)
        {
            Modified = Modify.Insert;
        }
        private void OnPriceOptChanged(double _s)
        {
            Modified = Modify.Insert;
        }
        private void OnPriceOptCurrentChanged(double _s)
        {
            Modified = Modify.Insert;
        }
        private void OnTransportChanged(double _s)
        {
            Modified = Modify.Insert;
        }
        private void OnUnitChanged(string _s)
        {
            Modified = Modify.Insert;
        }
        private void OnIndexChanged(double _s)
        {
            Modified = Modify.Insert;
        }
        #endregion


        /// <summary>
        /// The getter tests for exact equality, so a Font of Bold | Italic reads as false.
        /// </summary>
        public bool IsBold
        {
            get { return Font == FontStyle.Bold; }
            set
            {
                // False stores Regular and true stores plain Bold, so any other style flags are
                // dropped: Bold | Italic set to true becomes Bold.
                Font = value ? FontStyle.Bold : FontStyle.Regular;
                // Font is assigned before the notification, so code reacting to it already reads
                // the new state.
                OnPropertyChanged(nameof(IsBold));
            }
        }
    }
}
