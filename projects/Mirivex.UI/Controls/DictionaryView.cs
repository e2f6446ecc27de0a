using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls.Perspectives;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
    /// <summary>
    /// Base window of a reference book: a toolbar (choose, add, add copy, open, delete, delete several,
    /// dependencies, refresh) over a panel that the derived view fills with its grid or tree, the same
    /// commands in the row context menu, and the keys Enter / Insert / Delete / F5.
    /// The derived view supplies the rows (AddEntities, GetFocusedEntity, ...).
    /// </summary>
    public abstract class DictionaryView : BaseView, IDictionaryView, IPerspectivesForm
    {
        protected BarManager barManager;
        protected Bar bar1;
        protected BarButtonItem buttonChoose;
        protected BarButtonItem buttonAdd;
        protected BarButtonItem buttonAddCopy;
        protected BarButtonItem buttonOpen;
        protected BarButtonItem buttonDelete;
        protected BarButtonItem buttonDeleteSeveral;
        protected BarButtonItem buttonDependencies;
        protected BarButtonItem buttonRefresh;
        protected PanelControl panelControl1;
        protected PopupMenu contextMenuStrip;
        private bool lookupMode;
        private bool afterInitDone;

        public event EventHandler ChooseClicked;
        public event EventHandler ShowDependenciesClicked;
        public event EventHandler AddClicked;
        public event EventHandler AddCopyClicked;
        public event EventHandler OpenClicked;
        public event EventHandler DeleteClicked;
        public event EventHandler DeleteSeveralClicked;
        public event EventHandler RefreshClicked;
        public event EventHandler FocusedElementChanged;
        public event EventHandler SelectionChanged;

        protected DictionaryView()
        {
            barManager = new BarManager { Form = this };
            bar1 = new Bar(barManager, "Tools");
            barManager.Bars.Add(bar1);
            buttonChoose = Button("Выбрать", (s, e) => ChooseClicked?.Invoke(this, EventArgs.Empty));
            buttonAdd = Button("Добавить", (s, e) => AddClicked?.Invoke(this, EventArgs.Empty));
            buttonAddCopy = Button("Добавить копию", (s, e) => AddCopyClicked?.Invoke(this, EventArgs.Empty));
            buttonOpen = Button("Открыть", (s, e) => OpenClicked?.Invoke(this, EventArgs.Empty));
            buttonDelete = Button("Удалить", (s, e) => DeleteClicked?.Invoke(this, EventArgs.Empty));
            buttonDeleteSeveral = Button("Удалить несколько", (s, e) => DeleteSeveralClicked?.Invoke(this, EventArgs.Empty));
            buttonDependencies = Button("Зависимости", (s, e) => ShowDependenciesClicked?.Invoke(this, EventArgs.Empty));
            buttonRefresh = Button("Обновить", (s, e) => RefreshClicked?.Invoke(this, EventArgs.Empty));
            buttonChoose.Visibility = BarItemVisibility.Never;
            foreach (var item in new[] { buttonChoose, buttonAdd, buttonAddCopy, buttonOpen, buttonDelete, buttonDeleteSeveral, buttonDependencies, buttonRefresh })
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));

            contextMenuStrip = new PopupMenu(barManager);
            foreach (var item in new[] { buttonOpen, buttonAddCopy, buttonDelete, buttonDependencies })
                contextMenuStrip.ItemLinks.Add(item);

            panelControl1 = new PanelControl { Name = "panelControl1", Dock = DockStyle.Fill };
            Controls.Add(panelControl1);

            Load += (s, e) =>
            {
                if (afterInitDone)
                    return;
                afterInitDone = true;
                OnAfterInit();
            };
            Shown += (s, e) => SetFocusToGrid();
        }

        /// <summary>
        /// The toolbar (the perspectives menu is added to it too).
        /// </summary>
        public Bar ToolStrip => bar1;

        /// <summary>
        /// Counts the use of a toolbar button added by a derived view.
        /// </summary>
        protected void OnToolbarButtonClicked(string caption) => Costs.Statistic.Statistics.Event(Name, "ButtonClick", caption);

        protected void SetAddButtonVisible(bool visible) => buttonAdd.Visibility = Visibility(visible);

        /// <summary>
        /// Adds an entry to the drop-down of "Добавить" (the button itself still adds the plain way).
        /// </summary>
        protected BarButtonItem ExtendAddButton(string caption, EventHandler click)
        {
            if (!(buttonAdd.DropDownControl is PopupMenu addMenu))
            {
                addMenu = new PopupMenu(barManager);
                buttonAdd.DropDownControl = addMenu;
                buttonAdd.ButtonStyle = BarButtonStyle.DropDown;
            }
            var item = Button(caption, (s, e) => click(s, e));
            item.ItemClick += (s, e) => OnToolbarButtonClicked(caption);
            addMenu.ItemLinks.Add(item);
            return item;
        }

        private BarButtonItem Button(string caption, ItemClickEventHandler click)
        {
            var item = new BarButtonItem(barManager, caption);
            item.ItemClick += click;
            return item;
        }

        /// <summary>
        /// Runs once, when the window is first loaded (the derived view's grid is built by then).
        /// </summary>
        protected virtual void OnAfterInit()
        {
        }

        protected virtual void SetFocusToGrid()
        {
        }

        /// <summary>
        /// A double click chooses the row in lookup mode and opens it otherwise.
        /// </summary>
        protected void RowDoubleClickedHandler(object sender, EventArgs e)
        {
            if (GetFocusedEntity() == null)
                return;
            if (lookupMode)
                ChooseClicked?.Invoke(this, EventArgs.Empty);
            else
                OpenClicked?.Invoke(this, EventArgs.Empty);
        }

        protected void KeyDownHandler(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    RowDoubleClickedHandler(sender, e);
                    break;
                case Keys.Insert when buttonAdd.Enabled && buttonAdd.Visibility != BarItemVisibility.Never:
                    AddClicked?.Invoke(this, EventArgs.Empty);
                    break;
                case Keys.Delete when buttonDelete.Enabled && buttonDelete.Visibility != BarItemVisibility.Never:
                    DeleteClicked?.Invoke(this, EventArgs.Empty);
                    break;
                case Keys.F5:
                    RefreshClicked?.Invoke(this, EventArgs.Empty);
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected void FireFocusedElementChanged() => FocusedElementChanged?.Invoke(this, EventArgs.Empty);

        protected void FireSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);

        public abstract void AddEntities(IEnumerable<IEntity> entities);
        public abstract int GetEntitiesCount();
        public abstract void Clear();
        public abstract void BeginDataUpdate();
        public abstract void EndDataUpdate();
        public abstract IEntity GetFocusedEntity();
        public abstract IList<IEntity> GetSelectedEntities();
        public abstract void SetFocusedEntity(IEntity entity);
        public abstract void SetSelectedEntities(IList<IEntity> entities);
        public abstract void SetMultiselectMode(bool multiselect);
        public abstract bool RemoveEntity(IEntity entity);
        /// <summary>
        /// A view that cannot replace one row in place asks the presenter to reload the list.
        /// </summary>
        public virtual IEntity ReplaceEntity(IEntity entity)
        {
            RefreshClicked?.Invoke(this, EventArgs.Empty);
            return entity;
        }
        public abstract IList<IEntity> RequestItemsForDeleting();
        public abstract IState SaveState();
        public abstract void Restore(IState state);

        public string OkButtonCaption
        {
            set => buttonChoose.Caption = value;
        }

        /// <summary>
        /// Ends the modal choice with OK: the presenter calls it once a row is chosen, and RunChoose takes the row only
        /// when ShowModal returns OK (a plain Hide ended the dialog with Cancel).
        /// </summary>
        public void HideView() => DialogResult = DialogResult.OK;

        public void SetLookupMode(bool lookup)
        {
            lookupMode = lookup;
            SetChooseButtonVisibility(lookup);
        }

        public void ShowWait(Action action, string message)
        {
            var cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                action();
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        public void SetChooseButtonVisibility(bool visible) => buttonChoose.Visibility = Visibility(visible);

        public void ShowDependencies(IEntity entity, IList<DependencyChain> dependencies)
        {
            using (var view = new DependenciesView())
            {
                view.SetCaption($"Объект \"{entity}\" используется:");
                view.Fill(dependencies ?? new List<DependencyChain>());
                view.ShowDialog(this);
            }
        }

        public virtual void SetModifyButtonVisibility(bool visible)
        {
            buttonAdd.Visibility = Visibility(visible);
            buttonAddCopy.Visibility = Visibility(visible);
        }

        public void SetDeleteButtonVisibility(bool visible) => buttonDelete.Visibility = Visibility(visible);

        public void SetDeleteSeveralButtonVisibility(bool visible) => buttonDeleteSeveral.Visibility = Visibility(visible);

        protected void SetDependenciesButtonVisible(bool visible) => buttonDependencies.Visibility = Visibility(visible);

        /// <summary>
        /// Makes "Добавить" a plain button again: its drop-down of other ways to add is dropped.
        /// </summary>
        protected void HideAddButtonPopupMenu()
        {
            buttonAdd.DropDownControl = null;
            buttonAdd.ButtonStyle = BarButtonStyle.Default;
        }

        public void SetAddButtonsEnabling(bool enabled)
        {
            buttonAdd.Enabled = enabled;
            buttonAddCopy.Enabled = enabled;
        }

        /// <summary>
        /// Commands that act on the focused row are enabled only while there is one.
        /// </summary>
        public virtual void SetContextButtonsEnabling(bool enabled)
        {
            buttonOpen.Enabled = enabled;
            buttonAddCopy.Enabled = enabled;
            buttonDelete.Enabled = enabled;
            buttonDependencies.Enabled = enabled;
            buttonChoose.Enabled = enabled;
        }

        public bool RequestDelete() =>
            XtraMessageBox.Show(this, "Удалить выбранную запись?", "Удаление", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        public void ИнформироватьОНевозможностиУдаления(string message) =>
            XtraMessageBox.Show(this, message, "Удаление невозможно", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        private static BarItemVisibility Visibility(bool visible) => visible ? BarItemVisibility.Always : BarItemVisibility.Never;
    }
}
