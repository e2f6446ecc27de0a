/*
 * Implements the dictionary view on top of a DXGridView. The constructor wires the grid's events
 * to the view's own events, statistics and key handling, and registers the grid with
 * ConfigurationRegistry. The entity methods pass straight through to the grid, and replace and
 * remove find rows by matching Id. After init, the actions on bar1 move onto the grid toolbar.
 * Saved state is whatever the grid produces and restores.
 */
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using Mirivex.Clr;
using Mirivex.Controls.Config;
using Mirivex.Controls.DXGrid;
using Mirivex.Domain;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Controls
{
    /// <summary>
    /// Presenter на базе DXGridView элемента управления
    /// </summary>
    public abstract partial class DictionaryPEGridView : DictionaryView, IRestorableObject
    {
        /// <summary>
        /// Грид для работы с даними.
        /// </summary>
        protected DXGridView pGridView;

        /// <inheritdoc/>
        public event EventHandler ColumnsCustomizationChanged;

        public DictionaryPEGridView()
        {
            InitializeComponent();

            // Re-raises the grid's event with this view as the sender and null as the arguments.
            pGridView.ColumnsCustomizationChanged += (a, b) => ColumnsCustomizationChanged.InvokeHandler(this, null);
            // Uses the runtime type name, so each concrete subclass gets its own key instead of
            // sharing one for this abstract base.
            pGridView.MruRegKey = GetType().Name;

            pGridView.DoubleClicked += RowDoubleClickedHandler;
            pGridView.AttachToKeyPressPipe(args => KeyDownHandler(this, args));
            pGridView.RowPopupMenu = contextMenuStrip;

            // Logged under the control's Name; export events use e.Value when it is present and
            // "Export" otherwise.
            pGridView.СтолбцыClicked += (s, e) => Costs.Statistic.Statistics.Event(Name, "MenuClick", "Столбцы");
            pGridView.ExportClicked += (s, e) => Costs.Statistic.Statistics.Event(Name, "MenuClick", e?.Value ?? "Export");

            pGridView.FocusedElementChanged += (_, _) => FireFocusedElementChanged();
            pGridView.SelectionChanged += (_, _) => FireSelectionChanged();

            ConfigurationRegistry.Register(pGridView);
            // A virtual call from the base constructor runs an override before the derived
            // constructor body, so overrides must not depend on state that body sets.
            InitButtons();
        }

        /// <summary>
        /// Добавляет объекты в таблицу
        /// </summary>
        /// <param name="entities"></param>
        public override void AddEntities(IEnumerable<IEntity> entities)
        {
            pGridView.AddItems(entities);
        }

        /// <inheritdoc/>
        public override int GetEntitiesCount() => pGridView.ItemsCount;

        /// <summary>
        /// Заменить сущность в гриде
        /// </summary>
        /// <param name="entity"></param>
        public override IEntity ReplaceEntity(IEntity entity)
        {
            // A null entity changes nothing and returns null.
            if (entity == null)
                return null;
            var items = pGridView.GetItems<IEntity>();
            if (items == null)
                return null;
            // Matches on Id, not on reference, so a new object for an existing row replaces that
            // row.
            var founded = items.FirstOrDefault(x => x.Id == entity.Id);
            // An entity with no matching Id is appended and returned as it is, so this method is
            // also an add.
            if (founded == null)
            {
                pGridView.AddItem(entity);
                return entity;
            }
            // Example: rows with Ids 5 and 7 and an entity with Id 7 give index 1, and the row
            // there is replaced.
            return pGridView.ReplaceItem(items.IndexOf(founded), entity);
        }

        /// <summary>
        /// Удалить сущность из грида
        /// </summary>
        /// <param name="entity"></param>
        public override bool RemoveEntity(IEntity entity)
        {
            // Returns true on every path: null entity, no items, no match, or after removal.
            if (entity == null)
                return true;
            var items = pGridView.GetItems<IEntity>();
            if (items == null)
                return true;
            var founded = items.FirstOrDefault(x => x.Id == entity.Id);
            if (founded == null)
                return true;
            pGridView.RemoveItem(founded);
            return true;
        }

        protected override void OnAfterInit()
        {
            base.OnAfterInit();
            // Runs after the base initialization, so bar1 already holds the links to move.
            MoveActions();
        }

        /// <summary>
        /// Активация кнопок для актуальных действий.
        /// </summary>
        protected virtual void InitButtons()
        {
        }

        private void MoveActions()
        {
            // Each bar1 item is re-added to the grid's own toolbar, and bar1 is then hidden so the
            // actions are not shown twice.
            foreach (LinkPersistInfo link in bar1.LinksPersistInfo)
            {
                pGridView.ToolBar.AddItem(link.Item);
            }
            bar1.Visible = false;
        }

        /// <summary>
        /// Устанавливает фокус в таблицу
        /// </summary>
        protected override void SetFocusToGrid()
        {
            // Select and then Focus, giving the grid keyboard focus.
            pGridView.Select();
            pGridView.Focus();
        }

        public override void BeginDataUpdate()
        {
            // Must be paired with EndDataUpdate.
            pGridView.BeginDataUpdate();
        }

        public override void Clear()
        {
            pGridView.ClearItems();
        }

        public override void EndDataUpdate()
        {
            pGridView.EndDataUpdate();
        }

        public override IEntity GetFocusedEntity()
        {
            // A focused row that is not an IEntity gives null.
            return pGridView.GetFocusedЭлемент() as IEntity;
        }

        public override IList<IEntity> GetSelectedEntities()
        {
            return pGridView.GetSelectedItems<IEntity>();
        }

        public override void SetFocusedEntity(IEntity entity)
        {
            pGridView.SetFocusedЭлемент(entity);
        }

        public override void SetSelectedEntities(IList<IEntity> entities)
        {
            // Null entries are dropped before the Ids are taken.
            var ids = entities.WithEnumerable()
                .Where(x => x != null)
                .Select(x => x.Id)
                .Cast<int?>()
                .ToSet();
            // Example: entities with Ids 3 and 8 check the grid rows whose entity Id is 3 or 8.
            pGridView.Check<object>(x => ids.Contains((x as IEntity)?.Id));
        }

        public override void SetMultiselectMode(bool multiselect) => pGridView.Multiselect = multiselect;

        public override IState SaveState() => pGridView.SaveState();
        public override void Restore(IState state) => pGridView.Restore(state);
    }
}
