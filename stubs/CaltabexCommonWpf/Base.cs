// Stands in for the missing CaltabexCommonWpf library: the root of the view models. It raises
// PropertyChanged under each of the names the parts call it by.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace CaltabexCommonWpf.BaseViewModel
{
    public abstract class Base : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Takes the name from a property expression: OnPropertyChanged(() => Message).</summary>
        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        protected void Notify([CallerMemberName] string propertyName = null) => OnPropertyChanged(propertyName);

        protected void RaiseOn(string propertyName) => OnPropertyChanged(propertyName);

        protected void UpdatedProperty(string propertyName) => OnPropertyChanged(propertyName);

        protected void PropertyChangedNotify(string propertyName) => OnPropertyChanged(propertyName);

        /// <summary>Stores the value and raises PropertyChanged when it differs; true when it did.</summary>
        protected bool SetProperty<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void NotifyPropertyChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            SetProperty(ref field, value, propertyName);
        }

        /// <summary>Raises PropertyChanged for the calling property and hands the value back for the
        /// caller to store.</summary>
        protected object SetValue(object value, [CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
            return value;
        }

        /// <summary>The caller has stored newValue already; raises PropertyChanged when it differs from oldValue.</summary>
        protected void Set_Value_And_InvokePropertyChanged<T>(string propertyName, T newValue, T oldValue)
        {
            if (!EqualityComparer<T>.Default.Equals(newValue, oldValue))
                OnPropertyChanged(propertyName);
        }
    }
}
