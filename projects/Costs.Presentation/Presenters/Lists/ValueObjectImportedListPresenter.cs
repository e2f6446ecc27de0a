/*
 * Adds Excel import and export handling to a value-object list presenter. The constructor
 * subscribes to the view's two click events, and each handler records the clicked button's caption
 * before calling the subclass hook. Import appends the rows returned by ImportFromExcelFunc to the
 * current list, stores the list back, raises value-changed and then ValuesLoaded.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Lists
{
    public abstract class ValueObjectImportedListPresenter<T> : SimpleFillValueObjectListPresenter<T>
        where T : class, Mirivex.Domain.Standard_1_2.ICopyFactory<T>, Mirivex.Domain.IEntity
    {
        protected abstract IList<T> ImportFromExcelFunc();

        protected virtual void ExportFunc()
        { }

        /// <summary>
        /// Set by the click handlers just before the hook runs, so a subclass can read which button
        /// started the import or export.
        /// </summary>
        protected string ButtonCaption { get; private set; }

        public event EventHandler ValuesLoaded;

        public ValueObjectImportedListPresenter(IValueObjectImportedListView<T> valueObjectListView,
            Func<IModalExtendedEditor<T>> editorProvider)   : base(valueObjectListView, editorProvider, true)
        {
            valueObjectListView.ExcelImportClicked += valueObjectListView_ExcelImportClicked;
            valueObjectListView.ExportClicked += valueObjectListView_ExportClicked;
        }
        
        private void valueObjectListView_ExcelImportClicked(object sender, string buttonCaption)
        {
            ButtonCaption = buttonCaption;

            var importedList = ImportFromExcelFunc();
            // Imported rows are appended after the existing items rather than replacing them.
            var _list = GetValue();
            foreach (var item in importedList.WithEnumerable())
                _list.Add(item);

            DataSource.Value = _list;

            FireValueChanged();

            // Raised last, so listeners see the updated data source.
            ValuesLoaded?.Invoke(this, EventArgs.Empty);
        }

        private void valueObjectListView_ExportClicked(object sender, string buttonCaption)
        {
            ButtonCaption = buttonCaption;

            ExportFunc();
        }
    }
}
