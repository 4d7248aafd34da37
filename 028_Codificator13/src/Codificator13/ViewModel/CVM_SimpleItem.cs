/*
 * A base view model for one entry: it holds a Guid ID, name, type, parent group, Record model,
 * root and undo owner. It derives from CVM_InterfaceProvider_Context_0 and implements
 * IVM_SimpleItem. Because CvmSimpleGroup derives from it and Parent is typed as a group, items and
 * groups nest into a tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using ZalviRix;
using Codificator13.Annotations;
using Codificator13.Model;
using Codificator13.Properties;
using Codificator13.Services;
using Codificator13.ViewModel.Commands.Logic;
using xArosLib.Wpf.Vm;

namespace Codificator13.ViewModel
{
    public class CVM_SimpleItem : CVM_InterfaceProvider_Context_0, IVM_SimpleItem
    {
        /// <summary>
        /// Marks the row and every row below it deleted (xdeleted = 1); a region or year item, which
        /// has no row of its own, marks the rows of its region or year. The ids marked come back.
        /// </summary>
        private const string DeleteSql = "with recursive t(id) as (select id from c_path_list where id = @id or (region = @region and (year = @year or @year is null)) " +
                                         "union select c.id from c_path_list c join t on c.id_parent = t.id) " +
                                         "update c_path_list set xdeleted = 1 where id in (select id from t) and coalesce(xdeleted, 0) <> 1 returning id";

        protected CVM_SimpleItem()
        {
        }

        /// <summary>
        /// An item below the group: it takes the group's root, owner and registry and enters the
        /// registry.
        /// </summary>
        public CVM_SimpleItem(Guid id, IVM_SimpleGroup parent)
        {
            ID = id;
            Parent = parent;
            Root = parent.Root;
            Owner = parent.Owner;
            AllItems = parent.AllItems;
            AllItems.Add(this);
        }

        /// <summary>
        /// Overrides the base class's property-invalidation hook for one named property.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)]
        public override void InvalidateProperty(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }
        public EnumItemType Type { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public IVM_SimpleGroup Parent { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool Selected { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public AllItems AllItems { [MethodImpl(MethodImplOptions.NoInlining)] get; protected set; }
        public bool IsDisposed { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        protected override void OnDisposing()
        {
            IsDisposed = true;
            AllItems?.Remove(ID);
        }
        /// <summary>
        /// The setter is private, so only code inside this class assigns the owner.
        /// </summary>
        public IxCaltabexUndoRedoControl Owner { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        public AddType TypeOfAdd { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }
        public IVM_Root Root { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }
        /// <summary>
        /// The class constraint is needed so that null can be returned as a T.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T FindInterface<T>()
            where T : class
        {
            return this as T;
        }
        /// <summary>
        /// Outside code can read the ID but cannot change it. Only this class or a subclass sets
        /// it.
        /// </summary>
        public Guid ID { [MethodImpl(MethodImplOptions.NoInlining)] get; protected set; }
        /// <summary>
        /// The depth of the item is its type's number: 2 for a region, 3 for a year, 4 for a header.
        /// </summary>
        int IVM_SimpleItem.Level => (int)Type;
        /// <summary>
        /// Delete and Edit take the undo/redo control as an argument, while Insert takes none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(IxCaltabexUndoRedoControl _form)
        {
            IVmCodificatorReference form = (IVmCodificatorReference)_form;
            IVM_Codificator area = this as IVM_Codificator;
            bool isArea = Type == EnumItemType.itRegion || Type == EnumItemType.itYear;
            Guid[] ids = form.Cover.NonQuerySelect(DeleteSql, new Dictionary<string, object>
            {
                { "id", ID }, { "region", isArea ? area.Region : null }, { "year", Type == EnumItemType.itYear ? (object)area.Year : null }
            }, r =>
            {
                List<Guid> list = new List<Guid>();
                while (r.Read())
                    list.Add(r.GetGuid(0));
                return list.ToArray();
            });
            form.AddUndo(new DeleteCodificator((int)Type, ToString(), ID, "", ids, null) { Parent = Parent });
            DataManager.RemoveRec(ID);
            ArosManager.Default.NotifyManager.CodificatorTree.InvalidateOnChanged();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert()
        {
        }
        /// <summary>
        /// Edits the group or item in the dialog and writes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Edit(IxCaltabexUndoRedoControl _form)
        {
            new EditOne(_form, this).Edit();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] SaveStream()
        {
            return Model?.SaveStream();
        }
        /// <summary>
        /// Unlike ID, the model can be replaced by any caller.
        /// </summary>
        public Record Model { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }
        /// <summary>
        /// The data element the item stands for, such as a location or an export (AssignService
        /// takes their links into a pasted record); none is set for a codificator row.
        /// </summary>
        public object UUID { get; set; }
        /// <summary>
        /// paramName names the model field that changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ModelChanged(string paramName)
        {
            InvalidateProperty(paramName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return ((IVM_SimpleItem)this).Name;
        }
        
        /// <summary>
        /// Typed as WPF Visibility, so it can be bound straight to an element's Visibility with no
        /// converter.
        /// </summary>
        public Visibility IsAdminVisibility { [MethodImpl(MethodImplOptions.NoInlining)] get { return Root != null && Root.IsAdministrator ? Visibility.Visible : Visibility.Collapsed; } }
    }
}
