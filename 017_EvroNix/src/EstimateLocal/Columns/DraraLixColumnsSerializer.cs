/*
 * Describes one grid column's visibility and width as a data contract, with the field, caption,
 * editability and frozen state a column provider reads. On first use of the static
 * class, it joins a folder and a file name into a path, builds the column dictionary over that
 * path and loads it.
 */
namespace EvroNix.EstimateLocal.Columns
{

    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    using System.Windows;
    using System.Windows.Controls;
    using Logger;

    [Serializable]
    [DataContract(IsReference = false, Name = "ColumnInfo", Namespace = "http://DCS")]
    public class ColumnInfo : IColumnInfo
    {
        [DataMember]
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        bool _visible = true;

        /// <summary>
        /// DataMember on these private fields makes the DataContract serializer write them despite
        /// their access; they mirror the four parts of a WPF DataGridLength.
        /// </summary>
        [DataMember]
        double _value;
        [DataMember]
        DataGridLengthUnitType _type;
        [DataMember]
        double _desiredValue;

        [DataMember]
        double _displayValue;

        public DataGridLength Width
        {
            get { return new DataGridLength(_value, _type, _desiredValue, _displayValue); }
            set { _value = value.Value; _type = value.UnitType; _desiredValue = value.DesiredValue; _displayValue = value.DisplayValue; }
        }


        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string CaptionFormatted { get; set; }

        /// <summary>
        /// Kept as its inverse, so a file saved before this member existed still allows editing.
        /// </summary>
        public bool AllowEdit
        {
            get { return !_editDenied; }
            set { _editDenied = !value; }
        }
        [DataMember]
        bool _editDenied;

        [DataMember]
        public bool? IsFrozen { get; set; }

        public ColumnInfo(){ }
        public ColumnInfo(double width){ Width = new DataGridLength(width); }

        /// <summary>
        /// The subtype is the entry's key in its store; the entry keeps the other values.
        /// </summary>
        public ColumnInfo(Guid columnsubtype, bool visible, DataGridLength width) { Visible = visible; Width = width; }
        public ColumnInfo(Guid columnsubtype, bool visible, DataGridLength width, bool isFrozen) : this(columnsubtype, visible, width) { IsFrozen = isFrozen; }

        /// <summary>
        /// Stores a column property's new value by its type (bool: Visible, DataGridLength: Width)
        /// together with the column's field name.
        /// </summary>
        public void SetType(Type type, object value, string fieldName)
        {
            if (type == typeof(bool)) Visible = (bool)value;
            else if (type == typeof(DataGridLength)) Width = (DataGridLength)value;
            FieldName = fieldName;
        }
        
    }
    public static class DraraLixColumnsSerializer
    {
        /// <summary>
        /// Runs once, before any static member is first used. The path must be set before the
        /// dictionary is built from it, and Deserialise comes last so the entries are loaded before
        /// callers read them.
        /// </summary>
        static DraraLixColumnsSerializer()
        {
            LocalEstimateFilePath = Folder + FileName;
            LocalEstimateColumnsInfos = new SDictionary(LocalEstimateFilePath);
            LocalEstimateColumnsInfos.Deserialise();
        }

        static string Folder => Configurator.ConfiguratorSettingsList.DefaultXmlPath;

        static string FileName => "LocalEstimateColumns.xml";

        /// <summary>
        /// Assigned only by the static constructor.
        /// </summary>
        public static IColumnInfoDictionary LocalEstimateColumnsInfos { get; private set; }

        public static string LocalEstimateFilePath { get; private set; }
}
}
