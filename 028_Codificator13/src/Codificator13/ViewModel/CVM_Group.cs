/*
 * Holds one classifier group's display data for binding: names, codes, version, font and bold
 * flag. The private Set methods share one pattern. Each compares the new value with the current
 * one, and only on a difference sets the matching flag on Modified, stores the value and raises a
 * change notification. Writing a public property directly skips both the flag and the
 * notification.
 */
using System;
using System.Drawing;
using Codificator13.Model;
using Codificator13.ViewModel.Commands;
using xArosLib.Serialization;



namespace Codificator13.ViewModel
{
	public class CVM_Group 
        : CvmSimpleGroup, IVM_ComplexityElement, IVM_SimpleItem, IVM_SimpleItem_View, IVM_SimpleItem_Commands, IVM_ComplexityElement_View, IVM_BoldSupport, IVM_ComplexityElement_Commands
	{
		protected CVM_Group()
		{
			Modified = new Modify();
		}

		protected CVM_Group(Guid id, IVM_SimpleGroup parent)
			: base(id, parent)
		{
			Modified = new Modify();
		}

		#region Accessors

		
        public string Name
		{
            get;
		    set;
		}
		
		public string Code
		{
            get;
		    set;
		}
		
		public string Vers
		{
            get;
		    set;
		}

	    /// <summary>
	    /// Полное имя элемента (формируется в службе)
	    /// </summary>
	    public string FullName { get; set; }
		
		/// <summary>
		/// Only this class can replace the flags object; the Set methods write into it.
		/// </summary>
		public Modify Modified { get; private set; }

		public Guid IdParent { get; protected set; }
	
		public Guid IdRoot { get; protected set; }

		public int TypeSystem
		{
            get;
		}

		public uint Level
		{
            get;
		    set;
		}

		public FontStyle Font
		{
            get;
		    set;
		}

        // Индивидуальный код элемента
        public string CodeUnique
        {
            get;
            set;
		}
		
		/// <summary>
		/// The codes from the root row down to this one, separated by " / ".
		/// </summary>
		public string CodePath
		{
			get { return Parent is IVM_ComplexityElement parent && parent.Type > EnumItemType.itYear ? parent.CodePath + " / " + Code : Code; }
		}

		public string CodeFormatted
		{
            get;
		    set;
		}

        // Код, который будет задавать сортировку
		public string CodeSorted
		{
            get;
		    set;
		}

        // Индивидуальный код для datagrid, не вызывающий пересоздания
		public string CodeFormattedPs
		{
            get;
		    set;
        }

        #region Info

        public int Info
        {
            get;
            set;
        }


        /// <summary>
        /// Leaves every Modified flag as it is.
        /// </summary>
        public void ResetModified()
        {
        }

        /// <summary>
        /// String != compares by value and is case-sensitive: setting "abc" over "abc", or null
        /// over null, does nothing, while "abc" over "ABC" marks Name and notifies.
        /// </summary>
        private void SetName(string _s)
        {
            if (_s != Name)
            {
                Modified.Name = true;
                Name = _s;
                RaisePropertyChanged(() => Name);
            }
        }

        private void SetCode(string _s)
        {
            if (_s != Code)
            {
                Modified.Code = true;
                Code = _s;
                RaisePropertyChanged(() => Code);
            }
        }

        /// <summary>
        /// Sets the flag named Version, not Vers.
        /// </summary>
        private void SetVers(string _s)
        {
            if (_s != Vers)
            {
                Modified.Version = true;
                Vers = _s;
                RaisePropertyChanged(() => Vers);
            }
        }

        private void SetFullName(string _s)
        {
            if (_s != FullName)
            {
                Modified.FullName = true;
                FullName = _s;
                RaisePropertyChanged(() => FullName);
            }
        }

        /// <summary>
        /// FontStyle values compare as numbers, so Bold|Italic over Bold counts as a change.
        /// </summary>
        private void SetFont(FontStyle _s)
        {
            if (_s != Font)
            {
                Modified.Font = true;
                Font = _s;
                RaisePropertyChanged(() => Font);
            }
        }

        #endregion

        /// <summary>
        /// The division and the estimate a record filled for this element takes (AssignService).
        /// </summary>
        public string Division { get; set; }

        public string Estimate { get; set; }

        #region IBoldSupport

        /// <summary>
        /// Stands apart from Font: setting it neither touches Modified nor raises a notification.
        /// </summary>
        public bool IsBold { get; set; }

        #endregion

	    #endregion Accessors

    } // class
}
