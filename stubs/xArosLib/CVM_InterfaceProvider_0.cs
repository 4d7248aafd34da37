// Stands in for the missing xArosLib library: the root of the view models and behaviours. It raises
// PropertyChanged and runs OnDisposing once, on the first Dispose.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace xArosLib.Wpf.Vm
{
    public abstract class CVM_InterfaceProvider_0 : INotifyPropertyChanged, IDisposable
    {
        /// <summary>The version a serialization client reports before it has one of its own.</summary>
        public const uint SERIALIZATION_VERSION_UNASSIGNED = 0;

        private bool _disposed;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Raises PropertyChanged for the property the expression names (() => Name).</summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>Tells the bindings that the property has a new value.</summary>
        public virtual void InvalidateProperty(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected virtual void OnDisposing()
        {
        }

        public void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            OnDisposing();
        }
    }
}
