/*
 * Extends ObservableCollection with in-place sorting. A key-based sort orders a snapshot of the
 * items, then ApplySort moves each item to its target slot, raising move notifications rather than
 * a reset, and reports whether anything moved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SectionProperties
{
    public class SortableObservableCollection<T> : ObservableCollection<T>
    {
        #region Constructors

        public SortableObservableCollection()
            : base()
        {
        }

        public SortableObservableCollection(List<T> list)
            : base(list)
        {
        }

        public SortableObservableCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }
        #endregion

        public bool Sort<TKey>(Func<T, TKey> keySelector, ListSortDirection direction)
        {
            switch (direction)
            {
                case ListSortDirection.Ascending:
                    {
                        return ApplySort(Items.OrderBy(keySelector));
                    }
                case ListSortDirection.Descending:
                    {

                        return ApplySort(Items.OrderByDescending(keySelector));
                    }
            }
            // A direction outside the two handled values leaves the collection untouched.
            return false;
        }
        public bool Sort<TKey>(Func<T, TKey> keySelector, IComparer<TKey> comparer)
        {
            return ApplySort(Items.OrderBy(keySelector, comparer));
        }

        // Apply the new item position to the observable collection. 
        // Sorting multiple items works by checking each item for the same index and moving it if the indices differ
        private bool ApplySort(IEnumerable<T> sortedItems)
        {

            // Example: [C, A, B] sorted to [A, B, C] first moves A from 1 to 0, giving [A, C, B],
            // then moves B from 2 to 1; C is already at 2, so two moves are made and true is
            // returned.
            bool sorted = false;
            // The target order is fixed in a list before any Move, since Items changes underneath
            // while the loop runs.
            var sortedItemsList = sortedItems.ToList();

            foreach (var item in sortedItemsList)
            {
                int oldIndex = IndexOf(item);
                int newIndex = sortedItemsList.IndexOf(item);

                if (oldIndex != newIndex)
                {
                    Move(oldIndex, newIndex);
                    sorted = true;
                }
            }

            return sorted;
        }
    }
}
