/*
 * Two extension helpers that enumerate the sequence once and hand each item, in order, to Add or
 * to the action.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BraraLix.Base
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            // Items are added one at a time, so observers get one change notification per item.
            foreach (var item in items)
                collection.Add(item);
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
                action(item);
        }
    }
}
