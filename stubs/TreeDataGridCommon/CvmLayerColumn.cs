// Stands in for the missing TreeDataGridCommon library: a layer grid column view model. Every
// setting keeps its value and raises PropertyChanged when it changes; IsVisible is Visibility seen
// as a flag, and IsReadOnly answers ReadOnly for every row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using MellaTix.Column;

namespace TreeDataGridCommon
{
    public class CvmLayerColumn : IVM_LayerColumn
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public CvmLayerColumn()
        {
            MinWidth = 20;
            MaxWidth = double.PositiveInfinity;
            Width = DataGridLength.Auto;
            CanResize = true;
            ColumnType = EnumLayerColumnType.Column;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }
        public EnumLayerColumnType Type { get; set; }
        public string BindingPath { get; set; }
        public string BindingPathEditing { get; set; }
        public Guid Columnsubtype { get; set; }
        public EnumLayerColumnType ColumnType { get; set; }

        public Func<object, bool> IsReadOnly => row => ReadOnly;

        public double MinWidth { get => Get<double>(); set => Set(value); }
        public DataGridLength Width { get => Get<DataGridLength>(); set => Set(value); }
        public double MaxWidth { get => Get<double>(); set => Set(value); }
        public bool CanResize { get => Get<bool>(); set => Set(value); }
        public TextWrapping TextWrappingMode { get => Get<TextWrapping>(); set => Set(value); }
        public bool IsFrozen { get => Get<bool>(); set => Set(value); }
        public TextAlignment TextAlignment { get => Get<TextAlignment>(); set => Set(value); }
        public bool UseDisplayTextForeground { get => Get<bool>(); set => Set(value); }
        public bool UseDisplayTextWrapping { get => Get<bool>(); set => Set(value); }
        public bool UseImage { get => Get<bool>(); set => Set(value); }
        public double MaxImageWidth { get => Get<double>(); set => Set(value); }
        public double MaxImageHeight { get => Get<double>(); set => Set(value); }
        public bool IsImageBehindText { get => Get<bool>(); set => Set(value); }
        public bool? SortOrder { get => Get<bool?>(); set => Set(value); }
        public object DisplayDataTemplate { get => Get<object>(); set => Set(value); }
        public object EditDataTemplate { get => Get<object>(); set => Set(value); }
        public string HeaderTextFormatted { get => Get<string>(); set => Set(value); }
        public bool ReadOnly { get => Get<bool>(); set => Set(value); }
        public object JsonPropertyValue { get => Get<object>(); set => Set(value); }

        public Visibility Visibility
        {
            get => Get<Visibility>();
            set { if (Set(value)) OnPropertyChanged(nameof(IsVisible)); }
        }

        public bool IsVisible
        {
            get => Visibility == Visibility.Visible;
            set => Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>Tells the bindings that every setting may have changed.</summary>
        public virtual void UpdateView() => OnPropertyChanged(string.Empty);

        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        private T Get<T>([CallerMemberName] string name = null) => _values.TryGetValue(name, out var v) ? (T)v : default(T);

        private bool Set<T>(T value, [CallerMemberName] string name = null)
        {
            if (_values.TryGetValue(name, out var old) && Equals(old, value)) return false;
            _values[name] = value;
            OnPropertyChanged(name);
            return true;
        }
    }
}
