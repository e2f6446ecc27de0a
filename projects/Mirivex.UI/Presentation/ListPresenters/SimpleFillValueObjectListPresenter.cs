/*
 * Runs each list operation through a modal editor obtained from an optional factory delegate.
 * GetItemEditor throws when the factory is missing or returns null; its item argument is unused
 * here but lets overrides choose an editor per item.
 */
using System;
using Mirivex.UICommon;
using Mirivex.Domain.Standard_1_2;


namespace Mirivex.Presentation.ListPresenters
{
	public class SimpleFillValueObjectListPresenter<T> : EditableListDataSource<T> where T : class, ICopyFactory<T>
	{
		private readonly Func<IModalExtendedEditor<T>> _editorProvider;

		public SimpleFillValueObjectListPresenter(
			IValueObjectListView<T> valueObjectListView,
			Func<IModalExtendedEditor<T>> editorProvider = null,
			bool allowUpdate = true)
			:base(valueObjectListView, allowUpdate)
		{
			_editorProvider = editorProvider;
		}

		protected virtual IModalExtendedEditor<T> GetItemEditor(T item = null)
		{
			var result = _editorProvider?.Invoke();
			if (result == null) throw new NullReferenceException("_editorProvider");
			return result;
		}

		protected override T AddNew()
		{
			IModalExtendedEditor<T> result = GetItemEditor();
			return result.StartAdd();
		}

		protected override T AddOnBase(T entity)
		{
			// The copy is made first and is passed both to GetItemEditor and to StartAddOnBase, so
			// the base item is not handed to the editor.
			var entityCopy = entity.CreateCopy();
			var result = GetItemEditor(entityCopy);
			return result.StartAddOnBase(entityCopy);
		}

		protected override T StartEdit(T entity)
		{
			IModalExtendedEditor<T> result = GetItemEditor(entity);
			return result.StartEdit(entity);
		}

		protected override void StartView(T entity)
		{
			var result = GetItemEditor(entity);
			result.StartView(entity);
		}
	}
}
