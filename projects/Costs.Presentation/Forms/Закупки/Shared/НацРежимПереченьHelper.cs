/*
 * Drives a multiselect lookup of Пп1875КодInfo items and exposes the selection as one string
 * through DataSource: the НомерИНаименование of the first selected item.
 * UpdateНаименованиеПеречняНацРежимItems reloads the items from the ПП1875 service by ОКПД2 code
 * and the запрет and ограничение flags. It then either restores a requested string or clears the
 * selection, and auto-selects when exactly one item is available. A string set before a matching
 * item is loaded is kept as pending, so a later preserving reload can match it. The list of items,
 * the selection and the pending string are shared between the update method, the getter and the
 * setter.
 */
namespace Costs.Presentation.Forms.Закупки.Shared
{
    using Costs.Controls;
    using Costs.Domain.Interfaces;
    using Mirivex.Controls.ControlWrappers;
    using Mirivex.UICommon;
    using System.Collections.Generic;
    using System.Linq;

    internal class НацРежимПереченьHelper
    {
        private readonly MultiselectSearchableLookupDataSource<Пп1875КодInfo> _наименованиеПеречняНацРежимDs;
        /// <summary>
        /// The items last loaded from the service; the setter searches only this list, so a string
        /// set before loading matches nothing until a later reload.
        /// </summary>
        private IList<Пп1875КодInfo> _allItems = new List<Пп1875КодInfo>();
        private IList<Пп1875КодInfo> _selectedItems = new List<Пп1875КодInfo>();
        /// <summary>
        /// The requested selection string, not yet confirmed by a match; the getter also falls back
        /// to it when nothing is selected.
        /// </summary>
        private string _pendingНаименованиеПеречняНацРежим;
        /// <summary>
        /// Set to true after the first preserving update that ends without a match; only after that
        /// does a non-preserving update drop the pending string.
        /// </summary>
        private bool _initialRestoreAttemptCompleted;

        public НацРежимПереченьHelper(MultiselectSearchableLookupDataSource<Пп1875КодInfo> наименованиеПеречняНацРежимDs)
        {
            _наименованиеПеречняНацРежимDs = наименованиеПеречняНацРежимDs;
            // Binds the lookup to display НомерИНаименование under the caption "Номер и
            // наименование".
            _наименованиеПеречняНацРежимDs.Init(nameof(Пп1875КодInfo.НомерИНаименование), "Номер и наименование");

            // Создаём свой DataSource для маппинга на сохранение
            // (это нужно чтобы не перекрыть DataSource из MultiselectSearchableLookupDataSource)
            DataSource = new LambdaDataSource<string>(GetНаименованиеПеречняНацРежим, SetНаименованиеПеречняНацРежим);
        }

        /// <summary>
        /// DataSource для маппинга на сохранение значения ComboBox
        /// </summary>
        public IDataSource<string> DataSource { get; }

        public void UpdateНаименованиеПеречняНацРежимItems(IПП1875Service пп1875Service, string окпд2, bool isЗапрет, bool isОграничение, bool preserveExistingSelection = false)
        {
            if (_наименованиеПеречняНацРежимDs == null)
            {
                return;
            }

            // The previous list is discarded before the flags are checked, so with both flags
            // false the setter afterwards finds no items.
            _allItems.Clear();

            // Если не запрет и не ограничение — очищаем и выходим
            if (!isЗапрет && !isОграничение)
            {
                _наименованиеПеречняНацРежимDs.ClearItems();

                return;
            }

            // Получаем все коды ПП1875 по ОКПД2 с информацией о типе
            if (!string.IsNullOrWhiteSpace(окпд2))
            {
                // Запрет takes precedence: with both flags set, only the запрет codes are loaded.
                // An empty or whitespace ОКПД2 leaves the list empty, but it is still pushed to
                // the control.
                if (isЗапрет)
                {
                    _allItems = пп1875Service.GetЗапретыКоды(окпд2).ToList();
                }
                else if (isОграничение)
                {
                    _allItems = пп1875Service.GetОграниченияКоды(окпд2).ToList();
                }
            }

            // Устанавливаем items в DataSource
            _наименованиеПеречняНацРежимDs.InitItems(_allItems);

            if (preserveExistingSelection)
            {
                // A pending string from an earlier set takes priority over the control's current
                // selection.
                var requestedSelection = _pendingНаименованиеПеречняНацРежим ?? GetНаименованиеПеречняНацРежим();

                if (!string.IsNullOrWhiteSpace(requestedSelection))
                {
                    SetНаименованиеПеречняНацРежим(requestedSelection);

                    // A match confirms the request, so the pending string is dropped and the
                    // single-item auto-select below is skipped.
                    if (_selectedItems.Count > 0)
                    {
                        _pendingНаименованиеПеречняНацРежим = null;
                        return;
                    }
                }

                _initialRestoreAttemptCompleted = true;
            }
            else
            {
                // Without preservation the selection is cleared, but the pending string survives
                // until a first restore attempt has run, so a value set before the first
                // preserving update is not lost.
                _selectedItems.Clear();

                if (_initialRestoreAttemptCompleted)
                {
                    _pendingНаименованиеПеречняНацРежим = null;
                }

                _наименованиеПеречняНацРежимDs.Value = _selectedItems;
            }

            // Если только один доступный вариант - автоматически выбираем его
            if (_allItems.Count == 1)
            {
                // Exactly one available item overrides a cleared or unmatched selection. Example:
                // an ОКПД2 code with a single запрет code selects that code and drops the pending
                // string.
                _selectedItems.Clear();
                _selectedItems.Add(_allItems[0]);
                _pendingНаименованиеПеречняНацРежим = null;
                _наименованиеПеречняНацРежимDs.Value = _selectedItems;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected and no string is pending.
        /// </summary>
        private string GetНаименованиеПеречняНацРежим()
        {
            // Получаем первый выбранный элемент и возвращаем его НомерИНаименование
            return _наименованиеПеречняНацРежимDs.Value?.FirstOrDefault()?.НомерИНаименование ?? _pendingНаименованиеПеречняНацРежим;
        }

        private void SetНаименованиеПеречняНацРежим(string value)
        {
            // Stored first, so the string is kept even when no loaded item matches it yet.
            _pendingНаименованиеПеречняНацРежим = value;

            // На основе строкового значения найти соответствующий элемент и добавить в список
            _selectedItems.Clear();

            if (!string.IsNullOrEmpty(value))
            {
                // The comparison is case-sensitive and ordinal, and only the first equal item is
                // taken, so the control holds at most one item after this setter.
                var selectedItem = _allItems.FirstOrDefault(c => string.Equals(c.НомерИНаименование, value, System.StringComparison.Ordinal));

                if (selectedItem != null)
                {
                    _selectedItems.Add(selectedItem);
                }
            }

            _наименованиеПеречняНацРежимDs.Value = _selectedItems;
        }
    }
}
