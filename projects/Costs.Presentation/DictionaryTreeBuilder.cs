/*
 * Turns a flat set of hierarchy items into a forest of expanded TreeNode objects. Hierarchy<T>
 * works out the roots and children, and Node recurses from each root, attaching child nodes
 * depth-first. Each node's title comes from the optional title function, or from ToString when
 * there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Presentation
{
    public class DictionaryTreeBuilder<T> where T : class, IHierarchyItem
    {
        private readonly Func<T, string> _getTitle;

        public DictionaryTreeBuilder()
        {
        }

        public DictionaryTreeBuilder(Func<T, string> getTitle)
        {
            _getTitle = getTitle;
        }

        public List<TreeNode<T>> GetTreeNodes(IEnumerable<T> items)
        {
            var entityHiearchy = new Hierarchy<T>(items);
            return entityHiearchy.Roots.Select(entity => Node(entity, entityHiearchy)).ToList();
        }

        public List<TreeNode<T>> GetTreeNodes(IПростойСправочник справочник)
        {
            // Entries in the dictionary's list that are not of type T are dropped by OfType before
            // the hierarchy is built.
            return GetTreeNodes(((IПростойСправочник) справочник).GetList().OfType<T>());
        }

        private TreeNode<T> Node(T entity, Hierarchy<T> entityHiearchy)
        {
            var node = CreateNode(entity);
            // The recursion goes as deep as the hierarchy does, one call per level.
            foreach (var child in entityHiearchy.Children(entity))
            {
                node.AddChild(Node(child, entityHiearchy));
            }

            return node;
        }

        private TreeNode<T> CreateNode(T entity)
        {
            // The title also falls back to ToString when the function returns null, and a null
            // entity gives a null title.
            var t = _getTitle?.Invoke(entity) ?? entity?.ToString();
            var node = TreeNode<T>.CreateNode(entity, t);
            node.Expanded = true;
            return node;
        }
    }
}
