/*
 * Holds object estimate settings edited in a modal dialog, in the same public-field shape as
 * EditCompositeClass: the price date, unit and decimal-digit settings, header and footer texts,
 * display and layout flags, ReadOnly and section specification. Unlike the composite class, it
 * adds Name, RaschetnyIzmeritel and KolichRaschetnEd. It keeps a CompositeChapter int where the
 * composite class has DocumentLink.
 */
using System;
using System.Windows.Forms;
using ArosModal;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using ZalviRix.CaltabexModal.Interfaces;

namespace Svod_Obj_SubClasses
{
    /// <summary>
    /// Редактирование обьектного сметного расчета. Вкладка 'Параметры сметы'.
    /// </summary>
    public class EditObjectClass : ModalEditForm
    {
        public EditObjectClass(System.Windows.Forms.Form dialog, System.Guid idSmeta, System.Guid idParent, System.Guid id, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : base(dialog, idSmeta, idParent, id, mode, what, mirror) { }

        #region Объектные разделы
        public string CurrentPricesDate;
        #endregion

        #region Parametry
        /// <summary>
        /// ThousandRubles, OneRubl and OneKopeyka are independent bools; no exclusivity is enforced
        /// here.
        /// </summary>
        public bool ThousandRubles;
        public int SymbolsAfterComma;
        public bool OneRubl;
        public bool OneKopeyka;
        #endregion

        #region Header
        public string Name;
        public string ComstractionName;
        public string SmetaNumber;
        /// <summary>
        /// DateObject and Date are stored independently, and neither is derived from the other.
        /// </summary>
        public object DateObject;
        public DateTime Date;
        public string SmetnayaStoimost;
        public string SredstvaOpl;
        #endregion

        #region Footer

        public string RaschetnyIzmeritel;
        public string KolichRaschetnEd;

        public string Sostavil;
        public string GlavInzhen;
        public string NachalOtdel;
        public string Proveril;
        #endregion

        public bool EnterToSpace;
        public bool HiddenCageBox;// отображение значков для развертывания/свертывания дерева локальных смет
        public bool BookOrientation;
        public bool AlbumOrientation;

        #region Location
        public bool LocationTypePrice;
        public bool LocationTypeRazdel;
        public bool LocationOneColumn;
        public bool LocationQuestion;
        #endregion

        #region Dobavit_v_smetu
        public bool UsingEndings;
        public bool UsingNds;
        #endregion
        #region работа в режиме только для чтения        
        public bool ReadOnly;
        #endregion 
        #region Спецификации разделов
        /// <summary>
        /// CompositeChapter is an int with no range check; it stays 0 until set.
        /// </summary>
        public int CompositeChapter;
        public bool UseFullname;
        #endregion 

    }
}
