/*
 * Describes, for one schema version, which tables a database layout holds. DatabaseStructureParent
 * keeps the version number, and each derived structure class exposes its tables as
 * IDatabaseStructureTable properties over hidden backing fields. TableParent ties a table to a
 * structure. Constructing it registers a table through AddTable on that structure and records the
 * version the table was introduced in. Alvovio2011AcceleratorHelperFields groups field slots
 * around one such TableParent, so all of them refer to the same registered table.
 */
using System;
using FenroTro.DaData;
using System.Diagnostics;


namespace VellaTix
{
    /// <summary>
    /// Common base for the versioned structure descriptions; it adds only the schema version to
    /// DatabaseStructure, whose parameterless constructor runs implicitly before the version is
    /// stored.
    /// </summary>
    internal class DatabaseStructureParent : DatabaseStructure
    {
        /// <summary>
        /// Schema version this description was built for; the constructor stores any int unchecked,
        /// zero and negative values included.
        /// </summary>
        internal int _version;


        internal DatabaseStructureParent(int version)
        {
            _version = version;
        }

    }


    internal partial class DatabaseStructureParentIndexByDate
        : DatabaseStructureParent, Architecture.IDbIndexByDateStructure
    {

        /// <summary>
        /// Hides the backing field from debugger variable windows so only the property shows and
        /// each table does not appear twice; the same attribute serves every backing field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_INDEX_ITEM_2_;
        public IDatabaseStructureTable LI_INDEX_ITEM_2
        {
            get
            {
                return LI_INDEX_ITEM_2_;
            }
            set
            {
                LI_INDEX_ITEM_2_ = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_INDEX_CODE_2_;
        public IDatabaseStructureTable LI_INDEX_CODE_2
        {
            get
            {
                return LI_INDEX_CODE_2_;
            }
            set
            {
                LI_INDEX_CODE_2_ = value;
            }
        }

    }

    internal partial class RbCodificatorsTurboDatabaseStructure
        : DatabaseStructureParent, Architecture.IRbCodificatorsTurboDatabaseStructure
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_ALTER_VERSION_;
        public IDatabaseStructureTable LI_ALTER_VERSION
        {
            get
            {
                return LI_ALTER_VERSION_;
            }
            set
            {
                LI_ALTER_VERSION_ = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_ALTER_VERSION_B_;
        public IDatabaseStructureTable LI_ALTER_VERSION_B
        {
            get
            {
                return LI_ALTER_VERSION_B_;
            }
            set
            {
                LI_ALTER_VERSION_B_ = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable C_PATH_;
        public IDatabaseStructureTable C_PATH
        {
            get
            {
                return C_PATH_;
            }
            set
            {
                C_PATH_ = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable C_TP_;
        public IDatabaseStructureTable C_TP
        {
            get
            {
                return C_TP_;
            }
            set
            {
                C_TP_ = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable C_PATH_LIST_;
        public IDatabaseStructureTable C_PATH_LIST
        {
            get
            {
                return C_PATH_LIST_;
            }
            set
            {
                C_PATH_LIST_ = value;
            }
        }

    }


    internal partial class DbCodificatorStructure
        : DatabaseStructureParent, IDbCodificatorStructure
    {
        /// <summary>
        /// The fully qualified attribute and type names here are the same types as the short forms
        /// used elsewhere in the file, which the using directives bring in.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private FenroTro.DaData.IDatabaseStructureTable LI_ALTER_VERSION_;
        public FenroTro.DaData.IDatabaseStructureTable LI_ALTER_VERSION
        {
            get
            {
                return LI_ALTER_VERSION_;
            }
            set
            {
                LI_ALTER_VERSION_ = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable C_PATH_;
        public IDatabaseStructureTable C_PATH
        {
            get
            {
                return C_PATH_;
            }
            set
            {
                C_PATH_ = value;
            }
        }

    }


    internal partial class DbClassificatorStructure
        : DatabaseStructureParent, IDbClassificatorStructure
    {
        private Guid _idRoot;


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_ALTER_VERSION_;
        public IDatabaseStructureTable LI_ALTER_VERSION
        {
            get
            {
                return LI_ALTER_VERSION_;
            }
            set
            {
                LI_ALTER_VERSION_ = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable C_PATH_;
        public IDatabaseStructureTable C_PATH
        {
            get
            {
                return C_PATH_;
            }
            set
            {
                C_PATH_ = value;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable PriceList_;
        public IDatabaseStructureTable PriceList
        {
            get
            {
                return PriceList_;
            }
            set
            {
                PriceList_ = value;
            }
        }

        /// <summary>
        /// Unlike PriceList, which is a single slot, this takes an id, so callers ask for a prices
        /// table per Guid; each price list has its own table, named with the id's suffix.
        /// </summary>
        public IDatabaseStructureTable GetPricesTable(Guid id)
        {
            return Schemas.StructureBuilder.TableById(this, typeof(Architecture.Agregator.DbClassificator.ClassificatorPrices), id);
        }
    }

    internal partial class DbTransportShemaStructure
        : DatabaseStructureParent, IDbTransportShemaStructure
    {
        /// <summary>
        /// The property is named AlterVersion while its backing field keeps the table-style name
        /// LI_ALTER_VERSION_, so a search for that name finds only the field in this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_ALTER_VERSION_;
        public IDatabaseStructureTable AlterVersion
        {
            get
            {
                return LI_ALTER_VERSION_;
            }
            set
            {
                LI_ALTER_VERSION_ = value;
            }
        }

        /// <summary>
        /// ShemaList follows the same pattern, exposing the field LI_TRANSPORTSHEMA_LIST_ under a
        /// shorter property name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_TRANSPORTSHEMA_LIST_;
        public IDatabaseStructureTable ShemaList
        {
            get
            {
                return LI_TRANSPORTSHEMA_LIST_;
            }
            set
            {
                LI_TRANSPORTSHEMA_LIST_ = value;
            }
        }

        /// <summary>
        /// One map table per id, named with the id's suffix.
        /// </summary>
        public IDatabaseStructureTable ShemaPath(Guid id)
        {
            return Schemas.StructureBuilder.TableById(this, typeof(Architecture.Agregator.DbTransportShema.ShemaPath), id);
        }
    }


    internal partial class DbTransportationStructure
        : DatabaseStructureParent, IDbTransportationStructure
    {
        /// <summary>
        /// As in DbTransportShemaStructure, the property AlterVersion reads the field named
        /// LI_ALTER_VERSION_.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_ALTER_VERSION_;
        public IDatabaseStructureTable AlterVersion
        {
            get
            {
                return LI_ALTER_VERSION_;
            }
            set
            {
                LI_ALTER_VERSION_ = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDatabaseStructureTable LI_TRANSPORTATION_LIST_;
        public IDatabaseStructureTable TransportationList
        {
            get
            {
                return LI_TRANSPORTATION_LIST_;
            }
            set
            {
                LI_TRANSPORTATION_LIST_ = value;
            }
        }

        /// <summary>
        /// Both per-id accessors in this class give the table of that id, named with the id's
        /// suffix.
        /// </summary>
        public IDatabaseStructureTable TransportationPath(Guid id)
        {
            return Schemas.StructureBuilder.TableById(this, typeof(Architecture.Agregator.DbTransportation.TransportationPath), id);
        }

        public IDatabaseStructureTable TransportationCost(Guid id)
        {
            return Schemas.StructureBuilder.TableById(this, typeof(Architecture.Agregator.DbTransportation.TransportationCost), id);
        }
    }


    /// <summary>
    /// Bundles five field slots with the TableParent they belong to; the slots stay null until
    /// assigned, since the constructor sets only TableParent (StructureBuilder adds them as
    /// columns of that table).
    /// </summary>
    internal class Alvovio2011AcceleratorHelperFields
    {
        internal IDatabaseStructureField CODE;
        internal IDatabaseStructureField NAME;
        internal IDatabaseStructureField FULLNAME;
        internal IDatabaseStructureField TYPE;
        internal IDatabaseStructureField FONT;
        internal TableParent TableParent;
   

        internal Alvovio2011AcceleratorHelperFields(TableParent table)
        {
            TableParent = table;
        }
    }


    /// <summary>
    /// Wraps one registered table together with the schema version that introduced it.
    /// </summary>
    internal partial class TableParent
    {
        internal IDatabaseStructureTable Table;
        /// <summary>
        /// Version in which the table first appears, as passed to the constructor.
        /// </summary>
        internal int CreateInVersion;


        /// <summary>
        /// Registers the table on the given structure first and keeps the returned table in Table;
        /// AddTable receives this before CreateInVersion is assigned, so anything it reads from the
        /// wrapper during that call sees CreateInVersion as 0.
        /// </summary>
        internal TableParent(DatabaseStructureParent da, string name, string schemaName, int version)
        {
            Table = da.AddTable(name, schemaName, this);
            CreateInVersion = version;
        }
        /// <summary>
        /// Uses the structure's DataSchemaName as the schema; it is read from da before the main
        /// constructor runs, so a null da fails here with a NullReferenceException.
        /// </summary>
        internal TableParent(DatabaseStructureParent da, string name, int version)
            : this(da, name, da.DataSchemaName, version)
        {
        }
    }
}
