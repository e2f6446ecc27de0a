/*
 * Flattens tree nodes: first the collection's own nodes, then each node's descendants recursively.
 * Example: roots A and B, where A has child A1, give A, B, A1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Mirivex.Controls
{
    public static class TreeNodeExtensions
    {
        public static IEnumerable<TreeNode> GetAllChildren(this TreeNodeCollection self) =>
            self.Cast<TreeNode>().Concat(self.Cast<TreeNode>().SelectMany(x => GetAllChildren(x)));

        public static IEnumerable<TreeNode> GetAllChildren(this TreeNode self) => self.Nodes.GetAllChildren();
    }
}
