// Replacement for the vendor toolkit's TalveNex.Toolkit.Base.Helpers.Observable (not served by any registry).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TalveNex.Toolkit.Base.Helpers
{
    /// <summary>
    /// Base class for objects that notify their property changes.
    /// </summary>
    public abstract class Observable : INotifyPropertyChanged, INotifyPropertyChanging
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Sets the backing field and raises the change events when the value differs.
        /// </summary>
        /// <returns><c>true</c> when the value changed.</returns>
        protected virtual bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = null)
        {
            return SetProperty(ref backingStore, value, null, null, propertyName);
        }

        /// <summary>
        /// Sets the backing field when <paramref name="validateValue"/> allows it and the value differs,
        /// then calls <paramref name="onChanged"/> and raises the change events.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T backingStore, T value, Action onChanged, Func<T, T, bool> validateValue = null, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            if (validateValue != null && !validateValue(backingStore, value))
                return false;

            OnPropertyChanging(propertyName);
            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace TalveNex.Toolkit.Helpers
{
    /// <summary>
    /// The same base class under the toolkit's shorter namespace; inside namespaces below TalveNex the
    /// alias <c>Toolkit.Helpers.Observable</c> resolves here.
    /// </summary>
    public abstract class Observable : Base.Helpers.Observable
    {
    }
}
