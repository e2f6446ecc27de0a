/*
 * Presenter that edits an aggregate root: add, add based on an entity, edit or view by ID or
 * entity, with the current mode.
 */
using Mirivex.Domain;
using Mirivex.UICommon;
using Mirivex.Clr;

namespace Mirivex.Presentation
{
	public interface IAggregateRootEditor<T>: IPresenter where T : class
	{
		void StartAdd();
		bool StartEdit(int id);
		void StartView(int id);

		void StartAddOnBase(T entity);

		void StartEdit(T entity);

		EditorMode Mode { get; }
	}
}
