/*
 * Binds two supplier lookup controls on a contract form into one collection data source and keeps
 * the form's second-supplier row in step with that collection. Both lookups feed an
 * AggregatedDataSource that drops empty selections and collapses duplicates, so the value is the
 * set of distinct chosen suppliers. The add button reveals the hidden second row by hand. Setting
 * a value shows or hides that row depending on how many suppliers it holds. Item lists are loaded
 * from the supplier service whenever either lookup asks for them. The clear and edit buttons of
 * both lookups go through the shared handlers at the end.
 */
using Mirivex.Controls.Utility;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Forms.Закупки;
using Costs.Presentation.Forms.Закупки.Контракты.Поставщики;
using Mirivex.UICommon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Costs.Domain.Справочники;
using System.Linq;
using MoreLinq;

namespace Costs.Presentation.Forms.Закупки.Контракты
{
    internal class ПоставщикиViewManager
    {
        private readonly ПоставщикВКонтрактеLookupControl _поставщикВКонтрактеLookupControl;
        private readonly ПоставщикВКонтрактеLookupControl _поставщикВКонтрактеSecondLookupControl;
        private readonly SimpleButton _simpleButtonAddПоставщик;
        private readonly LayoutControlItem _layoutControlItemПоставщикВКонтрактеSecond;
        private readonly EmptySpaceItem _emptySpaceItemПоставщикSecond;
        private readonly КонтрактEditor _контрактEditor;
        private readonly IEntityService<Поставщик> _поставщикService;
        private readonly AggregatedDataSource<ПоставщикВКонтракте> _dataSource;

        public ПоставщикиViewManager(
            ПоставщикВКонтрактеLookupControl поставщикВКонтрактеLookupControl,
            ПоставщикВКонтрактеLookupControl поставщикВКонтрактеSecondLookupControl,
            SimpleButton simpleButtonAddПоставщик,
            LayoutControlItem layoutControlItemПоставщикВКонтрактеSecond,
            EmptySpaceItem emptySpaceItemПоставщикSecond,
            КонтрактEditor контрактEditor,
            IEntityService<Поставщик> поставщикService)
        {
            _поставщикВКонтрактеLookupControl = поставщикВКонтрактеLookupControl;
            _поставщикВКонтрактеSecondLookupControl = поставщикВКонтрактеSecondLookupControl;
            // The lambda reads the layout item's visibility at each call, so the second lookup
            // always sees the row's current state rather than the state at construction.
            _поставщикВКонтрактеSecondLookupControl.SetVisibilityInfo(() => layoutControlItemПоставщикВКонтрактеSecond.GetVisible());
            _simpleButtonAddПоставщик = simpleButtonAddПоставщик;
            _layoutControlItemПоставщикВКонтрактеSecond = layoutControlItemПоставщикВКонтрактеSecond;
            _emptySpaceItemПоставщикSecond = emptySpaceItemПоставщикSecond;
            _контрактEditor = контрактEditor;
            _поставщикService = поставщикService;

            // Suppliers count as duplicates when ИНН, КПП, ОГРН and both names all match, so
            // choosing the same supplier in both lookups yields a one-element collection.
            _dataSource = new AggregatedDataSource<ПоставщикВКонтракте>(_поставщикВКонтрактеLookupControl, _поставщикВКонтрактеSecondLookupControl)
                .DropNulls()
                .CollectionFilter(col => col.DistinctBy(x => new { x.ИНН, x.КПП, x.ОГРН, x.Наименование, x.КраткоеНаименование }));

            // Either lookup asking for items refreshes both lists, so the two always offer the
            // same suppliers.
            поставщикВКонтрактеSecondLookupControl.NeedItems += (a, b) => RefreshПоставщикиList();
            поставщикВКонтрактеLookupControl.NeedItems += (a, b) => RefreshПоставщикиList();

            simpleButtonAddПоставщик.Click += (a, b) =>
             {
                 // Once the second row is visible, a further click does nothing; the button is
                 // also disabled below until a value with fewer than two suppliers re-enables it.
                 if (emptySpaceItemПоставщикSecond.GetVisible()) return;
                 emptySpaceItemПоставщикSecond.SetVisible(true);
                 layoutControlItemПоставщикВКонтрактеSecond.SetVisible(true);
                 simpleButtonAddПоставщик.Enabled = false;
             };

            // A change in either lookup re-raises the change on the aggregated source, so
            // listeners see the combined collection rather than a single lookup's value.
            поставщикВКонтрактеLookupControl.ValueChanged += (a, b) => _dataSource.FireValueChanged();
            поставщикВКонтрактеSecondLookupControl.ValueChanged += (a, b) => _dataSource.FireValueChanged();

            _dataSource.ValueSet += (a, b) =>
             {
                 // With one supplier (or two identical ones collapsed to one) the second row is
                 // hidden and the add button enabled; with two distinct suppliers the row is shown
                 // and the button disabled.
                 var successorsPresent = _dataSource.Value.Count >= 2;
                 layoutControlItemПоставщикВКонтрактеSecond.SetVisible(successorsPresent);
                 emptySpaceItemПоставщикSecond.SetVisible(successorsPresent);
                 simpleButtonAddПоставщик.Enabled = !successorsPresent;
             };

            поставщикВКонтрактеLookupControl.ClearClick += (s, e) => LookupClearClick(s);
            поставщикВКонтрактеSecondLookupControl.ClearClick += (s, e) => LookupClearClick(s);

            поставщикВКонтрактеLookupControl.EditClick += (s, e) => LookupEditClick(s);
            поставщикВКонтрактеSecondLookupControl.EditClick += (s, e) => LookupEditClick(s);
        }

        public IDataSource<ICollection<ПоставщикВКонтракте>> DataSource => _dataSource;

        /// <summary>
        /// A single GetAll result instance is assigned to both lookups.
        /// </summary>
        public void RefreshПоставщикиList()
        {
            var allПоставщики = _поставщикService.GetAll();
            _поставщикВКонтрактеLookupControl.ItemsDataSource = allПоставщики;
            _поставщикВКонтрактеSecondLookupControl.ItemsDataSource = allПоставщики;
        }

        private void LookupClearClick(object sender)
        {
            // The cast holds because only the two supplier lookups subscribe this handler.
            var lookupControl = (ПоставщикВКонтрактеLookupControl)sender;
            lookupControl.Unselect();
        }

        private void LookupEditClick(object sender)
        {
            var lookupControl = (ПоставщикВКонтрактеLookupControl)sender;
            var value = lookupControl.Value;
            // An empty lookup hands the editor a fresh instance, so the edit button also serves to
            // create a supplier.
            if (value == null) value = new ПоставщикВКонтракте();

            var (editedПоставщик, isOk) = _контрактEditor.EditПоставщик(value);
            // If the dialog is cancelled, the lookup keeps its previous value.
            if (isOk)
            {
                lookupControl.Value = editedПоставщик;
            }
        }
    }
}
