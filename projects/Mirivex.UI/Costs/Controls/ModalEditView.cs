/*
 * A base modal editor form for domain objects of type T. Each Start method sets the mode and hands
 * an object to a MappedEditViewEditor, which is built on first use from GetMapper and T's own
 * Validate.
 */
using System.Windows.Forms;
using Costs.Controls.Editors;
using Costs.Domain.СообщенияВалидации;
using DevExpress.Utils;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Controls {
	public class ModalEditView<T> : EditorView, IModalExtendedEditor<T> where T : class, ICopyFactory<T>, IValidable, new()
	{
		
		public EditorAddMode AddMode { get; private set; }

		private MappedEditViewEditor<T> _editor;

		/// <summary>
		/// Derived forms must override this because the base throws. It is first called when any
		/// Start method runs.
		/// </summary>
		protected virtual UIMapper<T> GetMapper() { throw new System.NotSupportedException(); }
		public EditorMode Mode => _editor.Mode;

		public ModalEditView() { }
		public ModalEditView(string title) {
			NotResizeFromConfig = true;
			Load += (_,_)=> Text = title;
		}

		public T StartAdd()
		{
			AddMode = EditorAddMode.Add;
			var newDomObject = new T();
			return GetEditor().Edit(newDomObject, EditorMode.Add);
		}

		/// <summary>
		/// Edits the copy from CreateCopy in Add mode, with AddMode set to Copy.
		/// </summary>
		public T StartAddOnBase(T entity)
		{
			AddMode = EditorAddMode.Copy;
			var ent = entity.CreateCopy();
			return GetEditor().Edit(ent, EditorMode.Add);
		}


		public T StartEdit(T obj)  {
			return GetEditor().Edit(obj, EditorMode.Edit);
		}

		/// <summary>
		/// The dialog result is discarded in view mode.
		/// </summary>
		public void StartView(T obj)  {
			GetEditor().Edit(obj, EditorMode.View);
		}

		private MappedEditViewEditor<T> GetEditor()
		{
			return _editor ?? (_editor = new MappedEditViewEditor<T>(this, GetMapper(),x=>x.Validate())); 
		}
	}
}
