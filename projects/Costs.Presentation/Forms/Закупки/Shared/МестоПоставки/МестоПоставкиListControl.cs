/*
 * A grid of delivery places whose presenter handles adding and editing through a new modal
 * МестоПоставкиEditView for each action. The control creates three autocomplete collections once
 * and hands the same instances to every dialog it opens, so entries accepted in one dialog can be
 * offered in later ones. It also exposes these collections through
 * IAutoCompleteDataSourceContainer. A country dictionary built in the constructor supplies both
 * the grid's country column and each dialog. The UseГар and UseПоставкаНеВРФ flags take effect
 * only when the next dialog is created, while UseОктмо reshapes the list at once.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.Закупки.Shared.МестоПоставки
{
    public partial class МестоПоставкиListControl : DXValueObjectListControl<МестоПоставкиИКодКладр>, IAutoCompleteDataSourceContainer
    {
        #region Instance Fields
        /// <summary>
        /// Each collection lives as long as this control and is shared by every dialog it creates.
        /// </summary>
        private readonly ControlCollectionAutoComplete<DevExpress.XtraEditors.MemoEdit> _местоПоставкиControlCollectionAutoComplete =
            new ControlCollectionAutoComplete<DevExpress.XtraEditors.MemoEdit>("местоПоставкиMemoEdit");
        private readonly ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> _кодКладрControlCollectionAutoComplete =
            new ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit>("кодКладрTextEdit");
        private readonly ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> _кодГарControlCollectionAutoComplete =
            new ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit>("кодГарTextEdit");
        #endregion

        private МестоПоставкиListPresenter _местоПоставкиListPresenter;
        /// <summary>
        /// The dictionary is keyed by country code. ToDictionary throws if two countries share a
        /// code.
        /// </summary>
        private readonly Dictionary<string, Страна> _кодСтранаDictionary;

        /// <summary>
        /// The presenter's collection source, which holds the list that the grid shows.
        /// </summary>
        public IDataSource<ICollection<МестоПоставкиИКодКладр>> МестаПоставкиDataSource
        {
            get { return _местоПоставкиListPresenter.CollectionDataSource; }
        }

        private bool _useГар;

        public bool UseГар
        {
            get { return _useГар; }
            // This setter only stores the value, and the next dialog created reads it.
            set
            {
                if (_useГар == value)
                    return;
                _useГар = value;
            }
        }

        private bool _useПоставкаНеВРФ;

        public bool UseПоставкаНеВРФ
        {
            get { return _useПоставкаНеВРФ; }
            set
            {
                if (_useПоставкаНеВРФ == value)
                    return;
                _useПоставкаНеВРФ = value;
            }
        }

        private bool _useОктмо;

        public bool UseОктмо
        {
            get { return _useОктмо; }
            set
            {
                if (_useОктмо == value)
                {
                    return;
                }
                // Unlike the other flags, a change here is applied to the current list straight
                // away.
                _useОктмо = value;
                SetОктмоMode();
            }
        }

        public МестоПоставкиListControl()
        {
            InitializeComponent();
            InitColumns();
            // The countries are ordered by name before they are put into the dictionary.
            _кодСтранаDictionary =
                new EmbeddedDataReader().ReadСтраны()
                    .OrderBy(x => x.Наименование)
                    .ToDictionary(c => c.Код);
            // The presenter receives the factory method rather than an editor, so every add or
            // edit builds a fresh dialog.
            _местоПоставкиListPresenter = new МестоПоставкиListPresenter(this, CreateМестоПоставкиEditor);

        }

        public void AddМестоПоставки(string местоПоставки, string кодКладр = null)
        {
            var item = new МестоПоставкиИКодКладр { МестоПоставки = местоПоставки, КодКладр = кодКладр };
            // The item is added to the live collection directly, so FireValueChanged is needed to
            // tell the grid and other listeners.
            _местоПоставкиListPresenter.CollectionDataSource.Value.Add(item);
            _местоПоставкиListPresenter.CollectionDataSource.FireValueChanged();
        }

        /// <summary>
        /// Yields the three collections in a fixed order: place, КЛАДР, then ГАР.
        /// </summary>
        public IEnumerator<IAutoCompleteDataSource> GetEnumerator()
        {
            yield return _местоПоставкиControlCollectionAutoComplete;
            yield return _кодКладрControlCollectionAutoComplete;
            yield return _кодГарControlCollectionAutoComplete;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void InitColumns()
        {
            var builder = new ColumnBuilder<ListElement<МестоПоставкиИКодКладр>>();
            // The place, ГАР address, КЛАДР/ОКТМО and country columns can be hidden. The place and
            // ГАР columns are always visible.
            builder
                .String("Место поставки", x => x.Element.МестоПоставки).Width(900)
                    .String("Место поставки (ГАР)", x => x.Element.GALLAVOAddress).Width(900).HideByDefault()
                .String("КЛАДР/ОКТМО", x => x.Element.КодКладр).HideByDefault()
                .String("ГАР", x => x.Element.GALLAVOGuid).Width(250)
                .String("Страна", x => GetНазваниеСтраны(x.Element.КодСтраны)).HideByDefault()
                ;
            InitGrid(builder, true);
        }

        /// <summary>
        /// The current flags and the shared collections are passed to each new dialog, and the
        /// mapper binds the dialog's sources to the edited value.
        /// </summary>
        private IModalExtendedEditor<МестоПоставкиИКодКладр> CreateМестоПоставкиEditor()
        {
            var view = new МестоПоставкиEditView();
            view.Init(
                _кодСтранаDictionary,
                _useГар,
                _useПоставкаНеВРФ,
                _useОктмо,
                _местоПоставкиControlCollectionAutoComplete,
                _кодКладрControlCollectionAutoComplete,
                _кодГарControlCollectionAutoComplete
            );
            var uiMapper = new МестоПоставкиUIMapper(view);
            return new МестоПоставкиEditor(view, uiMapper);
        }

        private string GetНазваниеСтраны(string код)
        {
            Страна страна;
            // A null or unknown code gives null, so the country cell stays blank.
            if (код != null && _кодСтранаDictionary.TryGetValue(код, out страна))
            {
                return страна.Наименование;
            }
            return null;
        }

        private void SetОктмоMode()
        {
            // In ОКТМО mode the add and remove buttons are hidden, because the list is reduced to
            // one entry.
            SetAddOrRemoveButtonsVisible(!_useОктмо);
            // A copy is changed and then set back through the presenter, so the presenter's
            // collection is not edited in place.
            var список = _местоПоставкиListPresenter.CollectionDataSource.Value.ToList();
            if (_useОктмо)
            {
                // For example, [invalid A, valid B, valid C] becomes [B], and an empty or
                // all-invalid list becomes one new empty item.
                var местоПоставки = список.FirstOrDefault(c => c.IsValid) ?? new МестоПоставкиИКодКладр();
                список.Clear();
                список.Add(местоПоставки);
            }
            _местоПоставкиListPresenter.SetValue(список, true);
        }
    }
}
