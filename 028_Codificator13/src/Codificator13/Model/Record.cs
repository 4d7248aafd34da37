/*
 * Holds the data of one codifier entry: the code and its formatted, sorted and unique variants,
 * version, short and full name, font style, weight, prices, transport cost, unit, index, year and
 * region, plus the ids of the entry, its parent and its root. Almost every member is a plain
 * field-backed property, so nothing is derived or checked on set, and callers must keep related
 * values consistent themselves. Parent view items are collected through AddParent into a list that
 * is created on first use.
 */
using System;
using System.Collections.Generic;
using ZalviRix;
using Codificator13.Annotations;
using Codificator13.ViewModel;
using System.Drawing;

namespace Codificator13.Model
{
    public class Record : IDisposable
    {
        private string code;
        private string vers;
        private string name;
        private string fullName;
        private FontStyle font;
        private double massa;
        private double price;
        private double priceCurrent;
        private double priceOpt;
        private double priceOptCurrent;
        private double transport;
        private string unit;
        private double index;
        private Guid id;
        /// <summary>
        /// Stays null until the first AddParent call, so a record that never gets a parent
        /// allocates no list.
        /// </summary>
        private List<IVM_SimpleItem> parents;
        private string codeUnique2;
        private string codeFormatted;
        private string codeFormattedPs;
        private string codeSorted;
        public IList<IVM_SimpleItem> Items;
        protected bool JustAfterCreationCommit;

        /// <summary>
        /// Setting Code leaves CodeFormatted, CodeFormattedPs, CodeSorted and CodeUnique2
        /// untouched, so they must be assigned separately to match it.
        /// </summary>
        public string Code { get { return code; } set { code = value; } }
        public string Vers { get { return vers; } set { vers = value; } }
        /// <summary>
        /// Constant true, so a caller asking whether this record may be disposed always gets yes.
        /// </summary>
        public bool CanDispose { get { return true; } }
        public bool IsOld { get; set; }
        public Guid Id { get { return id; } set { id = value; } }
        /// <summary>
        /// The key Cash13 keeps the record under; the loader sets it to Id.
        /// </summary>
        public Guid CodeLink { get; set; }
        /// <summary>
        /// The links and texts that copying, pasting and templates fill (AssignService): the class,
        /// the location and the export with their codes, the division and the estimate, and the
        /// medium price.
        /// </summary>
        public Guid ClassLink { get; set; }
        public Guid LocationLink { get; set; }
        public string Location { get; set; }
        public Guid ExportLink { get; set; }
        public string Export { get; set; }
        public string Division { get; set; }
        public string Estimate { get; set; }
        public decimal Medium { get; set; }

        public string Name { get { return name; } set { name = value; } }
        public string FullName { get { return fullName; } set { fullName = value; } }

        /// <summary>
        /// A System.Drawing.FontStyle flags value, so styles combine bitwise, for example Bold |
        /// Italic.
        /// </summary>
        public FontStyle Font { get { return font; } set { font = value; } }
        public double Massa { get { return massa; } set { massa = value; } }
        public double Price { get { return price; } set { price = value; } }
        public double PriceCurrent { get { return priceCurrent; } set { priceCurrent = value; } }
        public double PriceOpt { get { return priceOpt; } set { priceOpt = value; } }
        public int Info { get; set; }

        public double PriceOptCurrent { get { return priceOptCurrent; } set { priceOptCurrent = value; } }
        public double Transport { get { return transport; } set { transport = value; } }
        public string Unit { get { return unit; } set { unit = value; } }
        public double Index { get { return index; } set { index = value; } }
        /// <summary>
        /// Constant zero whatever the record holds, and there is no setter.
        /// </summary>
        public int TypeSystem { get { return 0; } }
        public bool HasItems { get; set; }
        /// <summary>
        /// Plain Guids with no link to the parents list: AddParent does not set them, and setting
        /// them does not fill the list.
        /// </summary>
        public Guid IdParent { get; set; }
        public Guid IdRoot { get; set; }
        public EnumItemType Type { get; set; }

        public bool Valid { get; set; }

        public event Action<string> Changed;

        public bool CanDelete() { return true; }

        /// <summary>
        /// Appends without a duplicate or null check, so adding the same parent twice stores it
        /// twice.
        /// </summary>
        public void AddParent(IVM_SimpleItem _parent)
        {
            if (parents == null)
            {
                parents = new List<IVM_SimpleItem>();
            }
            parents.Add(_parent);
        }

        public byte[] SaveStream()
        {
            return null;
        }

        public void ReadStream(byte[] _data)
        {
        }

        private bool IsValid(int info, Guid security, Guid _id)
        {
            return true;
        }

        protected virtual void OnChanged(string _s)
        {
            Changed?.Invoke(_s);
        }

        public void Remove(IVM_SimpleItem _item)
        {
            Items?.Remove(_item);
        }

        public void InvalidateColections()
        {
        }

        protected void AdjustCodes()
        {
        }

        internal string CodeSorted { get { return codeSorted; } set { codeSorted = value; } }
        internal string CodeFormattedPs { get { return codeFormattedPs; } set { codeFormattedPs = value; } }
        internal string CodeFormatted { get { return codeFormatted; } set { codeFormatted = value; } }
        internal string CodeUnique2 { get { return codeUnique2; } set { codeUnique2 = value; } }

        public int Year { get; set; }
        public string Region { get; set; }

        /// <summary>
        /// Writes the record as a new row of c_path_list through the form's connection; an empty
        /// IdParent makes it a root.
        /// </summary>
        internal void Insert(IxCaltabexUndoRedoControl form)
        {
            ((IVmCodificatorReference)form).Cover.NonQuerySelect(
                "insert into c_path_list (id, id_parent, code, name, fullname, font, year, region) values (@id, @id_parent, @code, @name, @fullname, @font, @year, @region)",
                new Dictionary<string, object>
                {
                    { "id", Id }, { "id_parent", IdParent == Guid.Empty ? (object)null : IdParent }, { "code", Code }, { "name", Name },
                    { "fullname", FullName }, { "font", (int)Font }, { "year", Year }, { "region", Region }
                }, r => 0);
            ArosManager.Default.NotifyManager.CodificatorTree.InvalidateOnChanged();
        }

        /// <summary>
        /// Writes the record as a new row below the row info_type (Guid.Empty: a root).
        /// </summary>
        internal void Insert(IxCaltabexUndoRedoControl form, Guid info_type)
        {
            IdParent = info_type;
            Insert(form);
        }

        public void Dispose()
        {
        }
    }
}
