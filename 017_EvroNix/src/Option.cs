/*
 * Wraps one typed setting with a current and a default value, reachable typed or as object through
 * IOption, and raises PropertyChanged through a weak event only when a value actually changes.
 * Only Name and Value are serialized; the event holder is rebuilt before deserialization sets
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ArosCommon;

namespace EvroNix
{
    [DataContract]
    class Option<T> : SettingsInterfaces.IOption<T>
    {
        /// <summary>
        /// Not a data member, so after deserialization it is default(T), for example 0 when T is
        /// int.
        /// </summary>
        private T _defaultValue;
        private T _value;

        public Option() { }

        /// <summary>
        /// A new option starts at its default value.
        /// </summary>
        public Option(string name, T defaultValue)
        {
            Name = name;
            _defaultValue = defaultValue;
            _value = defaultValue;
        }

        /// <summary>
        /// The owner container is only named at the call; the option does not keep it.
        /// </summary>
        public Option(SettingsInterfaces.IOptionContainer owner) { }

        public Option(SettingsInterfaces.IOptionContainer owner, string name)
        {
            Name = name;
        }

        [DataMember(Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// Display order of the option inside its container; not saved.
        /// </summary>
        public int Priority { get; set; }

        object SettingsInterfaces.IOption.Value
        {
            get
            {
                return _value;
            }
            set
            {
                // The runtime type must equal T exactly: with T as double, a boxed int 5 is
                // refused. A refusal keeps the value and raises a notification with this message
                // as the property name. Null passes this check, but for a value type T the cast
                // then throws NullReferenceException.
                if (value != null && value.GetType() != typeof(T))
                {
                    OnPropertyChanged("Invalid Ref type in Option Container");
                }
                else if (!EqualityComparer<T>.Default.Equals((T)value, _value))
                {
                    _value = (T)value;
                    OnPropertyChanged("Value");
                }
            }
        }

        object SettingsInterfaces.IOption.DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                if (value != null && value.GetType() != typeof(T))
                {
                    OnPropertyChanged("Invalid Ref type in Option Container");
                }
                else if (!EqualityComparer<T>.Default.Equals((T)value, _defaultValue))
                {
                    _defaultValue = (T)value;
                    OnPropertyChanged("DefaultValue");
                }
            }
        }

        [DataMember(Order = 1)]
        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                // Equal values raise nothing, so setting WrapMode from One to One leaves listeners
                // silent.
                if (!EqualityComparer<T>.Default.Equals(value, _value))
                {
                    _value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        public T DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                if (!EqualityComparer<T>.Default.Equals(value, _defaultValue))
                {
                    _defaultValue = value;
                    OnPropertyChanged("DefaultValue");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Each handler in the list is called in turn with one shared argument object; a null
            // or empty list returns early.
            var handlers = _propertyChangedEvent.GetInvocationList();
            if (handlers == null || handlers.Length == 0)
            {
                return;
            }

            var arg = new PropertyChangedEventArgs(propertyName);
            foreach (PropertyChangedEventHandler handler in handlers)
            {
                handler(this, arg);
            }
        }

        private FastSmartWeakEvent<PropertyChangedEventHandler> _propertyChangedEvent =
            new FastSmartWeakEvent<PropertyChangedEventHandler>();

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChangedEvent.Add(value); }
            remove { _propertyChangedEvent.Remove(value); }
        }

        /// <summary>
        /// Raises a notification for any given name without changing a value.
        /// </summary>
        public void InvalidateProperty(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        [OnDeserializing]
        void OnDeserializingMethod(StreamingContext context)
        {
            // The serializer creates the object without running field initializers, so the holder
            // is null here. It must exist before the Value setter calls OnPropertyChanged while
            // members are read.
            _propertyChangedEvent = new FastSmartWeakEvent<PropertyChangedEventHandler>();
        }
    }
}
