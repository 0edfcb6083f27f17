/*
 * Brings an ObservableCollection in line with a new list by walking both by index. Shared
 * positions are updated slot by slot, surplus target items are removed from the end, and missing
 * items are appended.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Elmedex.ConEx.Domain.Extensions
{
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Given two collections, order is maintained and replaced/added/removed such that 
        /// the target contains the same items as items.
        /// Will wind up reusing target's items instead of replacing whole objects where possible.
        /// map - used to update t(arget) with property/etc values from i(tems)
        /// 
        /// This is intended for situations when the target is bound to a UI element, where we want
        /// to do as few add/remove operations as possible to avoid whole-collection redraw
        /// </summary>
        public static void ReplaceItems<T>(this ObservableCollection<T> target, IList<T> items, Action<T,T> map = null)
        {
            // Looping to the longer count handles both growing and shrinking in one pass.
            var maxIndex = target.Count > items.Count ? target.Count : items.Count;

            for (var index = 0; index < maxIndex; index++)
            {
                if (target.Count > index)
                {
                    if (items.Count > index)
                    {
                        // With map, the existing item stays and no collection change is raised;
                        // without map, the slot is replaced and a Replace notification is raised.
                        if (map != null)
                            map(target[index], items[index]);
                        else
                            target[index] = items[index];
                    }
                    else
                    {
                        // With target [a,b,c] and items [x,y], index 2 removes c, and then the
                        // method returns.
                        while (target.Count > index)
                        { 
                            target.RemoveAt(index);
                        }
                        return;
                    }
                }
                else
                {
                    // Reached only when the target is shorter; each earlier pass left its count
                    // equal to index, so Add lands at index.
                    target.Add(items[index]);
                }
            }
        }

    }
}
