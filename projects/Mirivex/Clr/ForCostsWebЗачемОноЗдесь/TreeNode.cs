/*
 * Holds a tree of named values in which each node owns a list of child nodes that is built by
 * adding or removing one child at a time. Flatten walks the tree depth-first and yields each
 * node's value before its children's values.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Clr.ForCostsWebЗачемОноЗдесь
{
    public class TreeNode<T>
    {
        private readonly T _value;
        private readonly string _name;
        private readonly List<TreeNode<T>> _children = new List<TreeNode<T>>();

        public TreeNode(string name, T value)
        {
            _value = value;
            _name = name;
        }

        public TreeNode<T> this[int i]
        {
            get { return _children[i]; }
        }

        public T Value
        {
            get { return _value; }
        }

        public string Name
        {
            get { return _name; }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<TreeNode<T>> Children
        {
            get { return _children.AsReadOnly(); }
        }

        public TreeNode<T> AddChild(TreeNode<T> child)
        {
            _children.Add(child);
            return child;
        }

        public bool RemoveChild(TreeNode<T> node)
        {
            return _children.Remove(node);
        }

        public IEnumerable<T> Flatten()
        {
            // Visits the node first, then its children: a root R with children A (which has child
            // C) and B gives R, A, C, B.
            return new[] { Value }.Concat(_children.SelectMany(x => x.Flatten()));
        }

    }
}
