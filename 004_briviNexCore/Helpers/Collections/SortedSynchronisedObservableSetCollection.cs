/*
 * Extends the keyed set so that an incoming item whose UniqueRef is already held is passed to
 * Synchronise on the held item, rather than simply being ignored. The held item keeps its place,
 * and only items with new keys are inserted by the base class.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Linq;

namespace briviNex.Core.Helpers.Collections
{
    public class SortedSynchronisedObservableSetCollection<T> : SortedObservableSetCollection<T> where T : BaseEntity
    {
        public new void Add(T item)
        {
            var current = ExistingItem(item);

            current?.Synchronise(item);

            base.Add(item);
        }

        public new void AddRange(IEnumerable<T> items)
        {
            var existing = items.Where(x => AllReadyContains(x));

            if (existing.Any())
            {
                foreach (var item in existing)
                {
                    var current = ExistingItem(item);
                    current.Synchronise(item);
                }
            }

            base.AddRange(items);
        }
    }
}
