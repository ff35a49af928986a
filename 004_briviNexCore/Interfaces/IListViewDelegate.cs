/*
 * Lets a list view receive an observable source and report whether one has been set.
 */
using System.Collections.ObjectModel;

namespace briviNex.Core.Interfaces
{
    public interface IListViewDelegate<T>
    {
        void SetListViewSource(ObservableCollection<T> source);
        bool HasListViewSource { get; }
    }
}
