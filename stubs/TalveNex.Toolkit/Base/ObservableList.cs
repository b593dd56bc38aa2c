// Replacement for the vendor toolkit's TalveNex.Toolkit.Base.Helpers.ObservableList (not served by any registry).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace TalveNex.Toolkit.Base.Helpers
{
    /// <summary>
    /// An <see cref="ObservableCollection{T}"/> that can replace its whole content with one reset notification.
    /// </summary>
    public class ObservableList<T> : ObservableCollection<T>
    {
        public void Repopulate(IEnumerable<T> items)
        {
            Items.Clear();
            foreach (var item in items)
                Items.Add(item);

            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
