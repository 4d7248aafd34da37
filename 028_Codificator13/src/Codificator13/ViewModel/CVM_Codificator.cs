/*
 * Adds a region text and a year to the group view model; both are plain auto-properties, so
 * changing them marks nothing as modified and raises no notification.
 */
using System;
using Codificator13.Model;
using Codificator13.ViewModel.Commands;

namespace Codificator13.ViewModel
{
    public class CVM_Codificator : CVM_Group, IVM_Codificator, IVM_Codificator_Commands, IVM_Codificator_View, IVM_SimpleItem, IVM_SimpleItem_View, IVM_SimpleItem_Commands
    {
        /// <summary>
        /// A free-standing element, such as the one a dialog fills before it is added.
        /// </summary>
        public CVM_Codificator()
        {
        }

        public CVM_Codificator(Guid id, IVM_SimpleGroup parent)
            : base(id, parent)
        {
        }

        public string Region
        {
            get;
            set;
        }

        public int Year
        {
            get;
            set;
        }

        /// <summary>
        /// The element's ids in the other four databases its complexity classes are kept in (ID is
        /// its id in the first); this codificator reads one database and leaves them empty.
        /// </summary>
        public Guid ID_Med { get; set; }
        public Guid ID_Pens { get; set; }
        public Guid ID_DD_1 { get; set; }
        public Guid ID_DD_2 { get; set; }

        /// <summary>
        /// The deletion asks each id when it deletes it.
        /// </summary>
        Func<Guid> IVM_Codificator.ID_Int => () => ID;
        Func<Guid> IVM_Codificator.ID_Med => () => ID_Med;
        Func<Guid> IVM_Codificator.ID_Pens => () => ID_Pens;
        Func<Guid> IVM_Codificator.ID_DD_1 => () => ID_DD_1;
        Func<Guid> IVM_Codificator.ID_DD_2 => () => ID_DD_2;

        /// <summary>
        /// The element's MEO id, its locations and its complexity class, which the undo record of
        /// its deletion keeps.
        /// </summary>
        public Guid? MEOId { get; set; }
        public string Locations { get; set; }
        public string ComplexityClass { get; set; }

        /// <summary>
        /// The five ids, in the order the deletion reads them.
        /// </summary>
        public void Deconstruct(out Guid idDd2, out Guid id, out Guid idDd1, out Guid idPens, out Guid idMed)
        {
            idDd2 = ID_DD_2;
            id = ID;
            idDd1 = ID_DD_1;
            idPens = ID_Pens;
            idMed = ID_Med;
        }
    } // end class
}
