/*
 * Keeps its items in ascending CompareTo order by inserting each new item in front of the first
 * existing item it compares less than or equal to. AddRange and RemoveRange switch change
 * notifications off, apply the items one at a time and then raise a single collection-changed
 * event for the batch. That event is a Reset on UWP phone, and otherwise an Add or Remove carrying
 * the items. Exceptions thrown by change handlers are written to the console and dropped.
 */
using briviNex.Core.Models.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Collections
{
    public class SortedObservableCollection<T> : ObservableCollection<T> where T : IComparable
    {
        private readonly object _locker = new object();

        /// <summary>
        /// While true, collection and property change events are skipped and are not replayed
        /// later. Every bulk operation must therefore end in NotifyChanges.
        /// </summary>
        private bool _suspendCollectionChangeNotification;
        public void ResumeCollectionChangeNotification() => _suspendCollectionChangeNotification = false;
        public void SuspendCollectionChangeNotification() => _suspendCollectionChangeNotification = true;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!_suspendCollectionChangeNotification)
            {
                try
                {
                    base.OnCollectionChanged(e);
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message);
                }

            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (!_suspendCollectionChangeNotification)
            {
                try
                {
                    base.OnPropertyChanged(e);
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message);
                }
            }
        }

        /// <summary>
        /// Turns notifications back on before raising the batch event. Because the UWP phone path
        /// always sends Reset, bound views there rebuild from the whole list.
        /// </summary>
        private void NotifyChanges(NotifyCollectionChangedAction action, IEnumerable<T> items)
        {
            ResumeCollectionChangeNotification();

            NotifyCollectionChangedEventArgs eventArgs;

            if (Device.RuntimePlatform == Device.UWP && Device.Idiom == TargetIdiom.Phone)
            {
                eventArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            }
            else
            {
                eventArgs = items == null ? new NotifyCollectionChangedEventArgs(action) : new NotifyCollectionChangedEventArgs(action, items.ToList());
            }

            OnCollectionChanged(eventArgs);
        }

        /// <summary>
        /// Hidden with new rather than overridden. Add calls made through an
        /// ObservableCollection&lt;T&gt; or ICollection&lt;T&gt; reference append the item at the
        /// end without sorting.
        /// </summary>
        public new void Add(T item) => InsertItemInOrder(item);

        /// <summary>
        /// The nested lock taken inside InsertItemInOrder does not block, because Monitor locks are
        /// re-entrant on the same thread. The items sequence is enumerated twice: once to insert
        /// and once for the event.
        /// </summary>
        public void AddRange(IEnumerable<T> items)
        {
            lock (_locker)
            {
                SuspendCollectionChangeNotification();

                items.ToList().ForEach(Add);

                NotifyChanges(NotifyCollectionChangedAction.Add, items);
            }
        }

        /// <summary>
        /// Each item goes through Collection&lt;T&gt;.Remove, which matches by Equals and ignores
        /// items that are not present. The event still lists every item passed in.
        /// </summary>
        public void RemoveRange(IEnumerable<T> items)
        {
            lock (_locker)
            {
                SuspendCollectionChangeNotification();

                items.ToList().ForEach(x => Remove(x));

                NotifyChanges(NotifyCollectionChangedAction.Remove, items);
            }
        }

        /// <summary>
        /// Scans from the start and stops at the first item for which CompareTo returns -1 or 0. If
        /// there is no such item, index stays at Count and the item is appended. For example,
        /// inserting 4 into [1, 3, 5] gives 1, 1 and then -1 at index 2, so the result is [1, 3, 4,
        /// 5]. An item equal to an existing one goes in front of it.
        /// </summary>
        protected void InsertItemInOrder(T item)
        {
            if (Count == 0)
            {
                base.Add(item);
            }
            else
            {
                lock (_locker)
                {
                    int index = Count;

                    for (int i = 0; (index == Count) && (i < Count); i++)
                    {
                        switch (item.CompareTo(this.ToList()[i]))
                        {
                            case -1:
                                index = i;
                                break;
                            case 0:
                                index = i;
                                break;
                        }
                    }

                    InsertItem(index < 0 ? 0 : index, item);
                }
            }
        }
    }
}
