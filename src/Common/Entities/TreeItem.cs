/*
 * Turns a flat list of items that point to their parents into a tree. The public GenerateTree
 * copies the input once and hands it, with one set of visited ids, to a recursive overload that
 * collects the children of one parent id per call. The shared set places each id at most once in
 * the whole tree, which ends the recursion even when items form a cycle.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALBEVIA.Integrations.BaseLinker.Common.Entities
{
    public class TreeItem<T>
    {
        public T Item { get; set; }
        /// <summary>Null for a leaf.</summary>
        public IEnumerable<TreeItem<T>> Children { get; set; }
    }

    public static class BaseLinkerHelpers
    {
        /// <summary>
        /// Builds the tree of the items whose parent is rootId, each with its descendants.
        /// </summary>
        public static IEnumerable<TreeItem<T>> GenerateTree<T, K>(IEnumerable<T> collection, Func<T, K> idSelector, Func<T, K> parentIdSelector, K rootId)
        {
            // Copied into a list because every level scans the whole collection again.
            var list = collection.ToList();
            return GenerateTree(list, idSelector, parentIdSelector, rootId, new HashSet<K>());
        }

        private static List<TreeItem<T>> GenerateTree<T, K>(List<T> list, Func<T, K> idSelector, Func<T, K> parentIdSelector, K rootId, HashSet<K> visited)
        {
            var result = new List<TreeItem<T>>();
            foreach (var item in list.Where(i => EqualityComparer<K>.Default.Equals(parentIdSelector(i), rootId)))
            {
                var id = idSelector(item);
                // The id is marked before its children are built, so a duplicate id or a cycle is
                // skipped. Example: an item with id 5 and parent 5, asked for root 5, appears once
                // with no children, since its second visit finds 5 already taken.
                if (!visited.Add(id))
                    continue;
                var children = GenerateTree(list, idSelector, parentIdSelector, id, visited);
                // A leaf gets null, not an empty list.
                result.Add(new TreeItem<T> { Item = item, Children = children.Count > 0 ? children : null });
            }
            return result;
        }
    }
}
