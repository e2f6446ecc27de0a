/*
 * Walks an items tree through the Enter/Leave visitor protocol while keeping a nesting count.
 * Entering any container raises depth by one and leaving it lowers it again, so depth is back to
 * zero after a full walk from the root. Every Enter returns true with a null tag, so all children
 * of every container are visited. Leaves leave depth unchanged.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using Mirivex.Clr.Collections.Generic;

    internal class DebugVisitor : ItemsTreeVisitor,
        ItemsTreeVisitorPiece<ItemsTreeRoot>,
        ItemsTreeVisitorPiece<ItemsTreeGroup>,
        ItemsTreeVisitorPiece<ItemsTreeSubtree>,
        ItemsTreeVisitorPiece<ItemsTreeLeaf>,
        ItemsTreeVisitorPiece<ItemsTreeOlapGroup> {
        
        /// <summary>
        /// Number of containers currently entered; inside the root alone it is 1.
        /// </summary>
        private int depth;

        public bool Enter(ItemsTreeRoot item, out object tag) {
            depth++;
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeRoot item, object tag) {
            depth--;
        }

        public bool Enter(ItemsTreeGroup item, out object tag) {
            depth++;
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeGroup item, object tag) {
            depth--;
        }

        public bool Enter(ItemsTreeLeaf item, out object tag) {
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeLeaf item, object tag) {
        }

        public bool Enter(ItemsTreeSubtree item, out object tag) {
            depth++;
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeSubtree item, object tag) {
            depth--;
        }

        public bool Enter(ItemsTreeOlapGroup item, out object tag) {
            depth++;
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeOlapGroup item, object tag) {
            depth--;
        }

    }

}
