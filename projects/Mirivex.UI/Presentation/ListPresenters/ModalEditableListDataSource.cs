/*
 * Runs every add, copy, edit and view step through a modal editor built by CreateEditor, passing
 * the current entity, or nothing when adding a new one.
 */
using Mirivex.UICommon;
using Mirivex.Domain.Standard_1_2;


namespace Mirivex.Presentation.ListPresenters
{
	public abstract class ModalEditableListDataSource<T> : EditableListDataSource<T> where T : class, ICopyFactory<T>
	{
		protected abstract IModalExtendedEditor<T> CreateEditor(T entity = null);

		public ModalEditableListDataSource(IValueObjectListView<T> view, bool allowUpdate = true) : base(view, allowUpdate)
		{
		}

		protected override T AddNew()
		{
			var editor = CreateEditor();
			return editor.StartAdd();
		}

		protected override T AddOnBase(T entity)
		{
			var editor = CreateEditor(entity);
			// The editor receives a copy made by CreateCopy, while the original item is given only
			// to CreateEditor.
			var entityCopy = entity.CreateCopy();
			return editor.StartAddOnBase(entityCopy);
		}

		protected override T StartEdit(T entity)
		{
			var editor = CreateEditor(entity);
			return editor.StartEdit(entity);
		}

		protected override void StartView(T entity)
		{
			var editor = CreateEditor(entity);
			editor.StartView(entity);
		}
	}
}
