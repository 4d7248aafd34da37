/*
 * Holds one priced resource line: name, code, unit, actual and normative quantity and price, a
 * second price pair with the ZM suffix, a state text and a list of ResourceCheck results. It has
 * no logic of its own. The constructors differ only in which fields they fill, and every field
 * they leave out keeps its default of null or zero. All fields can be read and written through
 * upper-case properties.
 */
using System.Collections.Generic;

namespace ControllerInterfaces
{
    public class ResourceItem
    {

        private string name;

        private string code;

        private double quantity;

        private double normQuantity;

        private double price;

        private double normPrice;

        private double priceZM;

        private double normPriceZM;

        private string state;

        /// <summary>
        /// Backs LISTSTATE; the list given to a constructor or the setter is stored as that same
        /// reference, so later changes to the list show through this item.
        /// </summary>
        private List<ResourceCheck> errorField;

        public string NAME
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string CODE
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        public double QUANTITY
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }

        public double NORMQUANTITY
        {
            get
            {
                return this.normQuantity;
            }
            set
            {
                this.normQuantity = value;
            }
        }

        public double PRICE
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }

        public double NORMPRICE
        {
            get
            {
                return this.normPrice;
            }
            set
            {
                this.normPrice = value;
            }
        }

        public double PRICEZM
        {
            get
            {
                return this.priceZM;
            }
            set
            {
                this.priceZM = value;
            }
        }

        public double NORMPRICEZM
        {
            get
            {
                return this.normPriceZM;
            }
            set
            {
                this.normPriceZM = value;
            }
        }

        public string STATE
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }

        /// <summary>
        /// No constructor sets the unit; it is filled only through this property.
        /// </summary>
        public string UNIT { get; set; }

        public List<ResourceCheck> LISTSTATE
        {
            get
            {
                return errorField;
            }
            set
            {
                errorField = value;
            }
        }

        /// <summary>
        /// Copies price into priceZM, so both start equal, for example 12.5 and 12.5; the norm
        /// fields stay zero.
        /// </summary>
        public ResourceItem(string name, string code, double quantity, double price, string state, List<ResourceCheck> list)
        {
            this.name = name;
            this.code = code;
            this.quantity = quantity;
            this.price = price;
            this.state = state;
            this.errorField = list;
            this.priceZM = price;
        }


           /// <summary>
           /// Takes priceZM separately instead of copying price; the norm fields stay zero.
           /// </summary>
           public ResourceItem(string name, string code, double quantity, double price, double priceZM, string state, List<ResourceCheck> list)
        {
            this.name = name;
            this.code = code;
            this.quantity = quantity;
            this.price = price;
            this.state = state;
            this.errorField = list;
            this.priceZM = priceZM;
        }

    /// <summary>
    /// The only constructor that fills every field except UNIT.
    /// </summary>
    public ResourceItem(string name, string code, double quantity, double normquantity, double price, double normprice,double priceZM, double normpriceZM, string state, List<ResourceCheck> list)
        {
            this.name = name;
            this.code = code;
            this.quantity = quantity;
            this.normQuantity = normquantity;
            this.price = price;
            this.normPrice = normprice;
            this.priceZM = priceZM;
            this.normPriceZM = normpriceZM;
            this.state = state;
            this.errorField = list;

        }

        /// <summary>
        /// Leaves priceZM at zero, unlike the six-argument constructor that copies price, and
        /// leaves state and the check list null.
        /// </summary>
        public ResourceItem(string name, string code, double quantity, double price)
        {
            this.name = name;
            this.code = code;
            this.quantity = quantity;
            this.price = price;
        }

        /// <summary>
        /// Same as the four-argument form plus an explicit priceZM; state and the check list stay
        /// null.
        /// </summary>
        public ResourceItem(string name, string code, double quantity, double price,double priceZM)
        {
            this.name = name;
            this.code = code;
            this.quantity = quantity;
            this.price = price;
            this.priceZM = priceZM;
        }

        /// <summary>
        /// Everything stays at its default, to be filled through the properties.
        /// </summary>
        public ResourceItem() { }

    }       
}
