/*
 * Records one marked cell of a composite estimate: the column, the estimate item type, the item
 * object and the section number, all set by the constructor and left writable afterwards.
 */
using System;

namespace ZalviRix
{
    public class Composite_Marked_Cell
    {
        public int SectionNpp
   {   
            get {  return _sectionNpp; }
   set { _sectionNpp = value; }
   }

        public Enums.OceColumn Column
   {   
            get {  return _column; }
   set { _column = value; }
   }

        public EstimateTypesItems Type
   {   
            get {  return _type; }
   set { _type = value; }
   }

        public Composite_Marked_Cell(Enums.OceColumn Column, EstimateTypesItems type, object OBJECT, int section_NPP)
        {
            this.Column = Column;
            Type = type;
            Object = OBJECT;
            SectionNpp = section_NPP;
        }
        /// <summary>
        /// Object is an untyped public field; nothing here checks that it matches Type.
        /// </summary>
        public object Object;
        private int _sectionNpp;
        private Enums.OceColumn _column;
        private EstimateTypesItems _type;
    }
}
