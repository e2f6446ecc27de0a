/*
 * Builds a toolbar drop-down for one form that lists its perspectives as check items, followed by
 * create, rename and delete actions. SetPerspectives must run first: it hands over the shared
 * list, finds the permanent perspective and calls RefreshViewMenu, which rebuilds every menu link
 * and then selects a perspective. Create and rename show a text box in place of the button and
 * record the pending change in currentChanges. When the box loses focus, DoConfirmChanges applies
 * that change, rebuilds the menu and raises PerspectiveChanged. Every selection, including the one
 * after each rebuild, raises PerspectiveSelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Mirivex.Controls.Utility;
using Math = System.Math;

namespace Mirivex.Controls.Perspectives
{
    /// <summary>
    /// Toolbar drop-down for choosing, creating, renaming and deleting perspectives; the text box
    /// takes the place of the button while a name is being edited.
    /// </summary>
    public class PerspectiveMenu : IPerspectiveInFormMenu
    {
        /// <summary>
        /// Null while no name is being edited; the create and rename handlers set it, and
        /// DoConfirmChanges reads and clears it.
        /// </summary>
        private PerspectiveMenu.ChangesMode? currentChanges;
        /// <summary>
        /// The permanent perspective found by SetPerspectives; a delete selects it afterwards.
        /// </summary>
        private Perspective basePerspective;
        private Perspective selectedPerspective;
        /// <summary>
        /// Rename and delete items are recreated by each RefreshViewMenu and kept here so
        /// SelectPerspective can enable or disable them; they stay null until SetPerspectives first
        /// runs.
        /// </summary>
        private BarButtonItem renamePerspectiveMenuItem;
        private BarButtonItem deletePerspectiveMenuItem;
        private BarButtonItem perspectivesToolStripButton;
        private BarEditItem editPerspectiveTextBox;
        private RepositoryItemTextEdit repositoryItemTextEdit;
        private PopupMenu perspectivePoupMenu;

        public event PerspectiveHandler PerspectiveSelectionChanged;
        public event PerspectiveHandler PerspectiveDeleted;
        public event PerspectiveHandler PerspectiveChanged;

        /// <summary>
        /// Maps each perspective to its check item in the current menu; it is cleared and refilled
        /// on every rebuild, so old items are not kept.
        /// </summary>
        private Dictionary<Perspective, BarCheckItem> perspectiveMenuItems = new Dictionary<Perspective, BarCheckItem>();
        /// <summary>
        /// Replaced by the caller's list in SetPerspectives and sorted in place by RefreshViewMenu.
        /// </summary>
        private List<Perspective> perspectives = new List<Perspective>();

        public PerspectiveMenu(Bar toolStrip)
        {
            // The popup menu uses the toolbar's bar manager, because bar items need a manager to
            // be shown.
            this.perspectivePoupMenu = new PopupMenu();
            this.perspectivePoupMenu.Manager = toolStrip.Manager;
            this.perspectivesToolStripButton = new BarButtonItem();
            this.perspectivesToolStripButton.Alignment = BarItemLinkAlignment.Right;
            this.perspectivesToolStripButton.ButtonStyle = BarButtonStyle.DropDown;
            this.perspectivesToolStripButton.Name = "perspectivesToolStripButton";
            this.perspectivesToolStripButton.DropDownControl = this.perspectivePoupMenu;
            this.repositoryItemTextEdit = new RepositoryItemTextEdit();
            // Losing focus is the only way shown here that an edited name gets confirmed.
            this.repositoryItemTextEdit.Leave += PerspectiveItemTextEditOnLeave;
            this.editPerspectiveTextBox = new BarEditItem();
            this.editPerspectiveTextBox.Alignment = BarItemLinkAlignment.Right;
            this.editPerspectiveTextBox.Caption = "barEditItem1";
            this.editPerspectiveTextBox.Edit = this.repositoryItemTextEdit;
            this.editPerspectiveTextBox.Name = "editPerspectiveTextBox";
            // The text box starts hidden; only the create and rename handlers show it, swapping it
            // with the button.
            this.editPerspectiveTextBox.SetVisible(false);
            toolStrip.ItemLinks.Add(this.perspectivesToolStripButton);
            toolStrip.ItemLinks.Add(this.editPerspectiveTextBox);
        }

        private void PerspectiveItemTextEditOnLeave(object sender, EventArgs eventArgs)
        {
            DoConfirmChanges();
            HideTextBox();
        }

        private void DoConfirmChanges()
        {
            var text = (string) editPerspectiveTextBox.EditValue;
            // A blank name cancels any pending create or rename.
            if (text.Trim() == string.Empty)
                currentChanges = null;
            
            // Each branch clears currentChanges first, so the Leave handler calling this again
            // right after does nothing.
            if (currentChanges == ChangesMode.Rename)
            {
                currentChanges = null;
                // The perspective object itself is renamed, so the shared list holds the new name,
                // and RefreshViewMenu re-sorts by it.
                selectedPerspective.Name = text;
                RefreshViewMenu(selectedPerspective);
                OnPerspectiveChanged(selectedPerspective);
            }
            if (currentChanges == ChangesMode.New)
            {
                currentChanges = null;
                // Each new perspective gets a fresh guid; its name is not checked against existing
                // ones, so two perspectives may share a name.
                var perspective = Perspective.Create(Guid.NewGuid(), text);
                perspectives.Add(perspective);
                RefreshViewMenu(perspective);
                // Raises the event with the new perspective, because RefreshViewMenu has just
                // selected it.
                OnPerspectiveChanged(selectedPerspective);
            }
            HideTextBox();
        }

        private void OnPerspectiveChanged(Perspective perspective)
        {
            // With no subscriber nothing is raised.
            PerspectiveChanged?.Invoke(perspective);
        }

        private void HideTextBox()
        {
            editPerspectiveTextBox.SetVisible(false);
            perspectivesToolStripButton.SetVisible(true);
        }

        private void SelectPerspective(Perspective perspective)
        {
            selectedPerspective = perspective;
            // Every perspective in the list must have an item in perspectiveMenuItems, otherwise
            // the indexer throws; RefreshViewMenu guarantees this before calling here.
            foreach (var item in perspectives)
                perspectiveMenuItems[item].Checked = perspective == item;
            // The permanent perspective cannot be renamed or deleted.
            renamePerspectiveMenuItem.Enabled = !perspective.IsPermanent();
            deletePerspectiveMenuItem.Enabled = !perspective.IsPermanent();
            perspectivesToolStripButton.Caption = perspective.Name;
            // Raised on every selection, including rebuilds after rename, create or delete.
            PerspectiveSelectionChanged?.Invoke(selectedPerspective);
        }

        private void RefreshViewMenu(Perspective selected)
        {
            // Here the permanent perspective sorts last, after the named ones.
            perspectives.Sort((x, y) => x.IsPermanent() == y.IsPermanent()
                                            ? String.Compare(x.Name, y.Name, StringComparison.InvariantCulture)
                                            : x.IsPermanent() ? 1 : -1);
            // Old items are simply dropped from the dictionary, so lookups only ever reach items
            // of the current menu.
            this.perspectiveMenuItems.Clear();
            // All links are rebuilt from scratch, including the create, rename and delete items.
            this.perspectivePoupMenu.ItemLinks.Clear();
            int index = 0;
            foreach (var item in this.perspectives)
            {
                var menuItem = new BarCheckItem();
                // Items are named by their sorted position, e.g. the first becomes
                // "perspectiveMenuItem0", because index is incremented after use.
                menuItem.Name = "perspectiveMenuItem" + index++;
                menuItem.Caption = item.Name;
                menuItem.ItemClick += perspectiveMenuItem_Click;
                this.perspectivePoupMenu.ItemLinks.Add(menuItem);
                this.perspectiveMenuItems[item] = menuItem;
            }

            var createPerspectiveMenuItem = new BarButtonItem();
            createPerspectiveMenuItem.Name = "createPerspectiveMenuItem";
            createPerspectiveMenuItem.Caption = "Создать представление";

            createPerspectiveMenuItem.Glyph = Costs.Controls.Properties.Resources.add_16_2;
            createPerspectiveMenuItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            createPerspectiveMenuItem.ItemClick += createPerspectiveMenuItem_Click;

            this.renamePerspectiveMenuItem = new BarButtonItem();
            this.renamePerspectiveMenuItem.Name = "renamePerspectiveMenuItem";
            this.renamePerspectiveMenuItem.Caption = "Переименовать";

            this.renamePerspectiveMenuItem.Glyph = Costs.Controls.Properties.Resources.open_16;
            this.renamePerspectiveMenuItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.renamePerspectiveMenuItem.ItemClick += renamePerspectiveMenuItem_Click;

            this.deletePerspectiveMenuItem = new BarButtonItem();
            this.deletePerspectiveMenuItem.Name = "deletePerspectiveMenuItem";
            this.deletePerspectiveMenuItem.Caption = "Удалить";

            this.deletePerspectiveMenuItem.Glyph = Costs.Controls.Properties.Resources.delete_16_1;
            this.deletePerspectiveMenuItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.deletePerspectiveMenuItem.ItemClick += deletePerspectiveMenuItem_Click;

            // Passing true begins a new link group, so a separator divides the actions from the
            // perspective list.
            this.perspectivePoupMenu.ItemLinks.Add(createPerspectiveMenuItem, true);
            this.perspectivePoupMenu.ItemLinks.Add(this.renamePerspectiveMenuItem);
            this.perspectivePoupMenu.ItemLinks.Add(this.deletePerspectiveMenuItem);

            // Selection happens after the rebuild so that the check marks and the enabled state
            // land on the newly created items.
            this.SelectPerspective(selected);
        }

        private void deletePerspectiveMenuItem_Click(object sender, EventArgs e)
        {
            // The second button, Cancel, is the default, so pressing Enter does not delete.
            if (DialogResult.OK == XtraMessageBox.Show($"Вы действительно хотите удалить представление \"{selectedPerspective.Name}\" ?"
                                             , "Удаление представления"
                                             , MessageBoxButtons.OKCancel
                                             , MessageBoxIcon.Question
                                             , MessageBoxDefaultButton.Button2))
            {
                // The menu's list is the one handed in by SetPerspectives, so this removal also
                // changes the manager's list.
                perspectives.Remove(selectedPerspective);
                // Handlers run while selectedPerspective is still the removed one and the menu
                // still shows it; the rebuild follows.
                if (PerspectiveDeleted != null)
                    PerspectiveDeleted(selectedPerspective);
                // After a delete the permanent perspective becomes selected.
                RefreshViewMenu(basePerspective);
            }
        }

        private void createPerspectiveMenuItem_Click(object sender, EventArgs e)
        {
            currentChanges = ChangesMode.New;
            // A new name starts empty in a box with a fixed width of 150.
            editPerspectiveTextBox.Width = 150;
            editPerspectiveTextBox.EditValue = string.Empty;

            editPerspectiveTextBox.SetVisible(true);
            perspectivesToolStripButton.SetVisible(false);
        }

        private void renamePerspectiveMenuItem_Click(object sender, EventArgs e)
        {
            currentChanges = ChangesMode.Rename;
            // The box is at least 100 wide and otherwise matches the button, e.g. a button 80 wide
            // gives 100 and one 140 wide gives 140.
            editPerspectiveTextBox.Width = Math.Max(perspectivesToolStripButton.Width, 100);
            // Cleared before setting the caption so the editor takes the new value even when it
            // equals the old one.
            editPerspectiveTextBox.EditValue = string.Empty;
            editPerspectiveTextBox.EditValue = perspectivesToolStripButton.Caption;

            editPerspectiveTextBox.SetVisible(true);
            perspectivesToolStripButton.SetVisible(false);
        }

        private void perspectiveMenuItem_Click(object sender, EventArgs e)
        {
            // The handler is subscribed to ItemClick, so its arguments are always
            // ItemClickEventArgs and the cast holds.
            var arg = (ItemClickEventArgs) e;
            // Finds the perspective by its menu item; a click on an item missing from the
            // dictionary throws.
            var item = perspectives.First(x => perspectiveMenuItems[x] == arg.Item);
            SelectPerspective(item);
        }

        public void SetPerspectives(List<Perspective> allPerspectives, Perspective chosenPerspective)
        {
            // The list is kept by reference, so later creates, deletes and sorts change the
            // caller's list too.
            this.perspectives = allPerspectives;
            // The list must contain a permanent perspective, otherwise First throws.
            this.basePerspective = perspectives.First(x => x.IsPermanent());
            // The chosen perspective becomes selected, which also raises
            // PerspectiveSelectionChanged once during setup.
            RefreshViewMenu(chosenPerspective);
        }

        /// <summary>
        /// Tells DoConfirmChanges whether the typed text names a new perspective or renames the
        /// selected one.
        /// </summary>
        private enum ChangesMode
        {
            New,
            Rename
        }
    }
}
