/*
 * A grid combo-box editor whose single button opens an inline editor for an entity. On a click it
 * asks valueProvider for the entity, creates an editor from editorProvider and starts it on that
 * entity. When that editor finishes, its result is raised again as EntityChanged, which starts
 * with an empty handler and so can always be invoked.
 */
namespace Costs.Controls.EditableDxGrid.RepositoryItems {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.Utils;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using Mirivex.UICommon;

	public class EditorRepositoryItem<T> : RepositoryItemComboBox where T : class {
		public event ObjectHandler<T> EntityChanged = delegate { };
		private readonly Func<T> valueProvider;
		private readonly Func<IInLineEditor<T>> editorProvider;
		
		public EditorRepositoryItem(Func<T> valueProvider, Func<IInLineEditor<T>> editorProvider,
			string nullText, bool allowTextEdit) {
			this.valueProvider = valueProvider;
			this.editorProvider = editorProvider;
			AllowMouseWheel = false;
			AllowNullInput = DefaultBoolean.True;

			NullText = nullText;
			TextEditStyle = allowTextEdit ? TextEditStyles.Standard : TextEditStyles.HideTextEditor;
			// The default buttons are removed so that the pencil glyph is the only button.
			Buttons.Clear();
			var editorButtonImageOptions = new EditorButtonImageOptions{
				Image = Properties.Resources.pencil_16px
			};
			Buttons.Add(new EditorButton(editorButtonImageOptions, ButtonPredefines.Glyph));

			ButtonClick += EditorRepositoryItem_ButtonClick;
		}

		void EditorRepositoryItem_ButtonClick(object sender, ButtonPressedEventArgs e) {
			T current;
			try {
				current = valueProvider();
			} catch (Exception) {
				return;
			}
			var editor = editorProvider();
			// The handler is attached to each new editor before it starts, so a finish raised
			// during StartEdit is still passed on.
			editor.EditFinished += (s, a) => EntityChanged(this, a);
			editor.StartEdit(current);
		}
	}
}
