/*
 * Base class for every dialog data holder here. It implements IModalEdit with the estimate and
 * item Guids, the act flag and the estimate mirror. It gives subclasses virtual Update, Change and
 * InitStub hooks and a protected PrivateFields array. Instances come only through the internal
 * constructors, which take the dialog Form, parent and item Guids, a ModalMode, a ModalWhat and
 * the mirror.
 */
using System;
using ZalviRix;
using ZalviRix.CaltabexModal.Interfaces;
using ZalviRix.CaltabexModal.Enums;
using System.Windows.Forms;
using static ZalviRix.Enums;
using System.Data;
using System.Runtime.CompilerServices;


namespace ArosModal
{
    public class ModalEditForm:IModalEdit
    {
        #region Константы ДиалогИнфо

        /// <summary>
        /// DoAll is internal and DoUpdate is public, so code outside this assembly sees only
        /// DoUpdate; DoUpdate equals int.MaxValue.
        /// </summary>
        internal const int DoAll = 0;
        public const int DoUpdate = 2147483647;
        /// <summary>
        /// The storage of the IDSmeta, Id and isAct properties below.
        /// </summary>
        private Guid _idSmeta;
        private Guid _id;
        private bool _isAct;

        #endregion
        #region Члены IModalEdit

        /// <summary>
        /// Reads m_EstimateMirror, the storage of EstimateMirror.
        /// </summary>
        public IzCaltabexEstimateMirror TryGetEstimateMirror
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_EstimateMirror; }
        }

        public Guid IDSmeta { [MethodImpl(MethodImplOptions.NoInlining)] get { return _idSmeta; } [MethodImpl(MethodImplOptions.NoInlining)] set { _idSmeta = value; } }

        public Guid Id {[MethodImpl(MethodImplOptions.NoInlining)]  get { return _id; } [MethodImpl(MethodImplOptions.NoInlining)] set { _id = value; } }

        public bool isAct {[MethodImpl(MethodImplOptions.NoInlining)]  get { return _isAct; } [MethodImpl(MethodImplOptions.NoInlining)] set { _isAct = value; } }

        #endregion
        #region Виртуальные методы

        /// <summary>
        /// The base version returns true and does nothing else; an override's result replaces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Update()
        {
            return true;
        }
        /// <summary>
        /// The base version returns true for any field value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool Change(int field)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void InitStub() { }
        #endregion 

        #region Конструкторы

        /// <summary>
        /// The overloads differ by an optional idBefore Guid, an int fields value with a parameters
        /// array, and a fromAct flag with a DataRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ModalEditForm(Form dialog, Guid idSmeta, Guid idParent, Guid id, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
        {
            Dialog = dialog;
            IDSmeta = idSmeta;
            Id = id;
            EstimateMirror = mirror;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ModalEditForm(Form dialog, Guid idSmeta, Guid idParent, Guid id, Guid idBefore, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : this(dialog, idSmeta, idParent, id, mode, what, mirror)
        {
        }

        #endregion

        #region Свойства
        public IzCaltabexEstimateMirror EstimateMirror { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_EstimateMirror; } [MethodImpl(MethodImplOptions.NoInlining)] private set { m_EstimateMirror = value; } }

        #endregion
        readonly IModalEditEngine _objDaNetAros;
        #region Fields
        protected object[] PrivateFields;
        private IzCaltabexEstimateMirror m_EstimateMirror;
        Form m_dialog;

        #endregion
        #region Properties
        public Form Dialog { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_dialog; } [MethodImpl(MethodImplOptions.NoInlining)] private set { m_dialog = value; } }

        #endregion
        #region Конструкторы
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ModalEditForm(Form dialog, Guid idSmeta, Guid idParent, Guid id, ModalMode mode, ModalWhat what, int fields, object[] parameters, IzCaltabexEstimateMirror mirror)
            : this(dialog, idSmeta, idParent, id, mode, what, mirror)
        {
            PrivateFields = parameters;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ModalEditForm(Form dialog, Guid idSmeta, Guid idParent, Guid id, Guid idBefore, ModalMode mode, ModalWhat what, int fields, object[] parameters, bool fromAct, DataRow row, IzCaltabexEstimateMirror mirror)
            : this(dialog, idSmeta, idParent, id, mode, what, fields, parameters, mirror)
        {
            isAct = fromAct;
        }
        #endregion
    }
}
