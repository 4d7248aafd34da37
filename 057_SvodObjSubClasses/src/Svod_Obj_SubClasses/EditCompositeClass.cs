/*
 * Holds composite estimate settings edited in a modal dialog: the price date, unit and
 * decimal-digit choices, header and footer texts, display and page-orientation flags, layout
 * options, UsingEndings and UsingNds, a read-only switch and section specification fields. Every
 * field is public, and nothing in the class checks any of them.
 */
using System;
using System.Windows.Forms;
using ArosModal;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using ZalviRix.CaltabexModal.Interfaces;
using System.Runtime.CompilerServices;

namespace Svod_Obj_SubClasses
{
    public class EditCompositeClass : ModalEditForm
    {
        public EditCompositeClass(System.Windows.Forms.Form dialog, System.Guid idSmeta, System.Guid idParent, System.Guid id, ModalMode mode, ModalWhat what, IzCaltabexEstimateMirror mirror)
            : base(dialog, idSmeta, idParent, id, mode, what, mirror) { }

        #region Объектные разделы
        public string CurrentPricesDate;
        #endregion

        #region Parametry
        /// <summary>
        /// The three unit flags are separate bools; nothing here keeps exactly one of them set, so
        /// readers decide which one wins.
        /// </summary>
        public bool ThousandRubles;
        public bool OneRubl;
        public bool OneKopeyka;
        public int SymbolsAfterComma;
        public int Type;
        #endregion

        #region Header
        public string ComstractionName;
        public string SmetaNumber;
        /// <summary>
        /// DateObject is an object kept beside the DateTime Date; nothing here links the two, so
        /// each must be written separately.
        /// </summary>
        public object DateObject;
        public DateTime Date;
        public string OrganZakazchika;
        public string Sum;
        public string VozvratSum;
        #endregion

        #region Footer
        public string RukovodProject;
        public string GlavInzhen;
        public string NachalOtdel;
        public string Zakazchik;
        #endregion

        public bool EnterToSpace;
        public bool HiddenCageBox;
        /// <summary>
        /// Orientation is held as two independent bools, not as one value.
        /// </summary>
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
        public string DocumentLink;
        public bool UseFullname;
        #endregion 
    }

}
