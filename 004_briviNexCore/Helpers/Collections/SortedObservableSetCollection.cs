/*
 * Turns the sorted collection into a set keyed by each entity's UniqueRef, compared
 * case-insensitively by lower-casing both sides. Add and AddRange skip any item whose key is
 * already held.
 */
using briviNex.Core.Models.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace briviNex.Core.Helpers.Collections
{
    public class SortedObservableSetCollection<T> : SortedObservableCollection<T> where T : BaseEntity
    {
        public new void Add(T item)
        {
            if (AllReadyContains(item))
                return;

            base.Add(item);
        }

        /// <summary>
        /// Items are checked only against what is already held, so two new items in one batch that
        /// share a UniqueRef are both added.
        /// </summary>
        public new void AddRange(IEnumerable<T> items)
        {
            var toAdd = items.Where(x => !AllReadyContains(x));

            if (!toAdd.Any())
                return;

            base.AddRange(toAdd);
        }

        /// <summary>
        /// Removes every held item whose key matches a passed item as one batch. It then removes
        /// each passed item by Equals, with notifications already back on, so each of those
        /// removals raises its own event.
        /// </summary>
        public new void RemoveRange(IEnumerable<T> items)
        {
            var keys = items.Select(x => x.UniqueRef.ToLower()).ToList();

            var toRemove = Items.Where(x => keys.Contains(x.UniqueRef.ToLower())).ToList();

            if (toRemove.Any())
                base.RemoveRange(toRemove);

            items.ToList().ForEach(x => Remove(x));
        }

        protected bool AllReadyContains(T item) => Items.Any(x => x.UniqueRef.ToLower() == item.UniqueRef.ToLower());

        protected T ExistingItem(T item) => Items.FirstOrDefault(x => x.UniqueRef.ToLower() == item.UniqueRef.ToLower());
    }
}
