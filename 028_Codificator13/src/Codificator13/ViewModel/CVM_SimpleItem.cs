/*
 * A base view model for one entry: it holds a Guid ID, name, type, parent group, Record model,
 * root and undo owner. It derives from CVM_InterfaceProvider_Context_0 and implements
 * IVM_SimpleItem. Because CvmSimpleGroup derives from it and Parent is typed as a group, items and
 * groups nest into a tree.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using ZalviRix;
using Codificator13.Annotations;
using Codificator13.Model;
using Codificator13.Properties;
using Codificator13.Services;
using xArosLib.Wpf.Vm;

namespace Codificator13.ViewModel
{
    public class CVM_SimpleItem : CVM_InterfaceProvider_Context_0, IVM_SimpleItem
    {
        /// <summary>
        /// Overrides the base class's property-invalidation hook for one named property.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining)]
        public override void InvalidateProperty(string propertyName)
        {
        }
        public EnumItemType Type { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public IVM_SimpleGroup Parent { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool Selected { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public AllItems AllItems { [MethodImpl(MethodImplOptions.NoInlining)] get; protected set; }
        public bool IsDisposed { [MethodImpl(MethodImplOptions.NoInlining)] get; }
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
            return null;
        }
        /// <summary>
        /// Outside code can read the ID but cannot change it. Only this class or a subclass sets
        /// it.
        /// </summary>
        public Guid ID { [MethodImpl(MethodImplOptions.NoInlining)] get; protected set; }
        /// <summary>
        /// Delete and Edit take the undo/redo control as an argument, while Insert takes none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(IxCaltabexUndoRedoControl _form)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Edit(IxCaltabexUndoRedoControl _form)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] SaveStream()
        {
            return null;
        }
        /// <summary>
        /// Unlike ID, the model can be replaced by any caller.
        /// </summary>
        public Record Model { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }
        /// <summary>
        /// paramName names the model field that changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ModelChanged(string paramName)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
        
        /// <summary>
        /// Typed as WPF Visibility, so it can be bound straight to an element's Visibility with no
        /// converter.
        /// </summary>
        public Visibility IsAdminVisibility { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
