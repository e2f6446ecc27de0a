using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// Node of a display tree: a value (none for a group node) with its text and children.
    /// ID and ParentID let a flat list of nodes be shown as a tree; AddChild links them.
    /// </summary>
    public class TreeNode<T>
    {
        private TreeNode(T value, string text)
        {
            ID = Guid.NewGuid();
            Value = value;
            Text = text;
            Childs = new List<TreeNode<T>>();
        }

        public Guid ID { get; }

        /// <summary>Guid.Empty for a root node.</summary>
        public Guid ParentID { get; private set; }

        public T Value { get; }

        public string Text { get; set; }

        public bool Expanded { get; set; }

        public bool Bold { get; set; }

        public List<TreeNode<T>> Childs { get; }

        public static TreeNode<T> CreateNode(T value, string text)
        {
            return new TreeNode<T>(value, text);
        }

        /// <summary>
        /// A node without a value, e.g. a group heading.
        /// </summary>
        public static TreeNode<T> CreateFakeNode(string text)
        {
            return new TreeNode<T>(default(T), text);
        }

        public TreeNode<T> AddChild(TreeNode<T> child)
        {
            child.ParentID = ID;
            Childs.Add(child);
            return child;
        }

        /// <summary>
        /// All nodes of the given trees, each parent before its children.
        /// </summary>
        public static IEnumerable<TreeNode<T>> Flatten(IEnumerable<TreeNode<T>> nodes)
        {
            return nodes.SelectMany(x => new[] { x }.Concat(Flatten(x.Childs)));
        }
    }
}
