/*
 * Top container of the items tree, with no group value of its own. Its display and export values
 * are the totals stored on it, formatted through each column's aggregator, or null or empty for
 * columns without one. It answers false to every key match, so the tree builder never treats a
 * root as a matching child, and any two roots compare as equal.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System.Collections.Generic;
    using Mirivex.Clr.Collections.Generic;

    internal class ItemsTreeRoot : ItemsTreeNodeContainer {

        /// <summary>
        /// Lowest sort rank of all node kinds.
        /// </summary>
        public override int GroupSortIndex {
            get {
                return 0;
            }
        }

        public override int CompareTo(ItemsTreeNode other, List<Column> sortColumns, List<object> items) {
            return 0;
        }

        public override object GetValueForCompare(List<object> items, Column c) {
            return GetAggregation(c);
        }

        public override object GetValueExcel(List<object> items, Column c) {
            if (c.Aggregator != null) {
                return c.Aggregator.AsExcel(GetAggregation(c));
            }
            return null;
        }

        public override string GetValueString(List<object> items, Column c) {
            if (c.Aggregator != null) {
                return c.Aggregator.AsString(GetAggregation(c));
            }
            return "";
        }

        public override void Visit(ItemsTreeVisitor visitor) {
            var piece = (ItemsTreeVisitorPiece<ItemsTreeRoot>)visitor;
            object data;
            // Children are visited only when the visitor's Enter returns true; Leave runs either
            // way.
            if (piece.Enter(this, out data)) {
                foreach (var child in Childs) {
                    child.Visit(visitor);
                }
            }
            piece.Leave(this, data);
        }

        public override TResult Visit<TResult>(ItemsTreeVisitor<TResult> visitor) {
            return ((ItemsTreeVisitorPiece<ItemsTreeRoot, TResult>)visitor).Visit(this);
        }

        public override bool EqualsTree(object pathPiece) {
            return false;
        }

        public override bool EqualsGroup(object groupValue) {
            return false;
        }

        public override bool EqualsOlapGroup(long primaryKeysMd5) {
            return false;
        }

        public override bool EqualsLeaf() {
            return false;
        }
    }

}
