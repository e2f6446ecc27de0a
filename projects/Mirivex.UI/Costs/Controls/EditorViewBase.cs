/*
 * Base form for entity editors, set up by default as a modal dialog centered on its parent.
 * ShowEditor builds the window title from the entity name, mode and description, then shows the
 * form modally or in a tab depending on IsModal. When the form is shown, focus goes to the
 * selectable, enabled control nearest the top left, found by collecting controls recursively and
 * ordering them by position. Escape raises CancelClicked only while EscapeKeyCancelEnabled is set.
 * The remaining methods show standard message boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.UICommon;

namespace Costs.Controls
{
	public class EditorViewBase : BaseView
	{
	    /// <summary>
	    /// Orders controls in reading order, row first and then column, so a control at (200, 20)
	    /// comes before one at (10, 50).
	    /// </summary>
	    private class Cmp : IComparer<Control>
	    {
	        public int Compare(Control a, Control b)
	        {
	            var la = GetLocation(a);
	            var lb = GetLocation(b);
				
				// сравнение по вертикали
			    if (la.Y < lb.Y)
			        return -1;
			    if (la.Y > lb.Y)
			        return 1;

				// сравнение по горизонтали
			    if (la.X < lb.X)
			        return -1;
			    if (la.X > lb.X)
			        return 1;

			    return 0;
	        }

	        private System.Drawing.Point GetLocation(Control b)
	        {
		        // Adds the Location of every ancestor, so controls in different containers are
		        // compared in one coordinate space.
		        var l = b.Location;
		        Control c;
		        while ((c = b.Parent) != null)
		        {
			        l.Offset(c.Location);
					b = c;
		        }

		        return l;
	        }
	    }

		public EditorViewBase()
		{
			IsModal = true;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			// With no cancel button set, what Escape does is left to EditorView_KeyDown.
			CancelButton = null;
			KeyDown += EditorView_KeyDown;
		}

		public bool EscapeKeyCancelEnabled { get; set; }
		protected virtual string EntityName { get { return null; } }
		public event EventHandler CancelClicked;
		public event EventHandler OkClicked;

		public void CloseDialog(DialogResult dialogResult)
		{
			DialogResult = dialogResult;
			Close();
		}

		public virtual void InformAboutErrors()
		{
			XtraMessageBox.Show(this, "Исправьте ошибки и попробуйте снова", "Обнаружены ошибки",
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		
		public bool IsContinueBecauseWarnings(string caption = "Предупреждения")
		{
			// Button2, Cancel, is the default button, so pressing Enter does not ignore the
			// warnings.
			return DialogResult.OK == XtraMessageBox.Show(this, 
				"Вы хотите проигнорировать предупреждения и продолжить?", caption,
				MessageBoxButtons.OKCancel, MessageBoxIcon.Information,
				MessageBoxDefaultButton.Button2);
		}

		public void SetWaitMode(bool waiting)
		{
			Cursor = waiting ? Cursors.WaitCursor : Cursors.Default;
		}

		public virtual void ShowEditor(EditorMode editorMode, string openedEntityDescription)
		{
			Text = GetTitle(EntityName, editorMode, openedEntityDescription);
			if (IsModal)
			{
				ShowModal(false);
			}
			else
			{
				ShowInTab();
			}
		}

	    public void ShowEditor(EditorMode editorMode)
		{
			ShowEditor(editorMode, null);
		}
		
		
		public void ShowInfo(string infoMessgae)
		{
			XtraMessageBox.Show(this, infoMessgae, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void ИнформироватьОЗанятостиСущностиДругимПользователем()
		{
			XtraMessageBox.Show(this,
				"Сущность была изменена из другого места. Рекомендуется отменить и повторно провести редактирование.",
				"Сохранение невозможно",
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		}

		public void ИнформироватьОТомЧтоСущностьУдалена()
		{
			XtraMessageBox.Show(this, "Сущность была удалена из другого места.");
		}

		public bool ПодтвердитьВыходБезСохраненияИзменений(string customText = null)
		{
			return DialogResult.OK == XtraMessageBox.Show(this,
				customText ?? "Вами были внесены изменения. Нажмите 'OK' чтобы выйти без сохранения изменений.",
				"Отмена изменений",
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (DesignMode)
			{
				return;
			}
			SetFocus2FirstControl();
		}

		protected virtual void SetFocus2FirstControl()
		{
			var controls = GetActiveControls();
			Cmp cmp = new Cmp();

			// If there is no selectable control, nothing gets focus.
			var v = controls.FirstOrDefault();
			if (v == null)
				return;

			// Keeps the smallest position; on a tie the control met first in the list stays.
			foreach (var c in controls)
				if (cmp.Compare(v, c) > 0)
					v = c;

			v.Select();
			v.Focus();
		}

		private void EditorView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// While disabled, Escape is left unhandled and CancelClicked is not raised.
				if (!EscapeKeyCancelEnabled)
				{
					return;
				}
				CancelClicked?.Invoke(sender, e);
				e.Handled = true;
			}
			else
			{
				e.Handled = false;
			}
		}

		private List<Control> GetActiveControls()
		{
			return GetActiveControls(this);
		}

		private List<Control> GetActiveControls(Control control)
		{
			var list = new List<Control>();
			// Direct children that are selectable and enabled come first, then the same search
			// runs inside every child.
			foreach (Control c in control.Controls)
			{
				if (c.CanSelect && c.Enabled)
					list.Add(c);
			}

			foreach (Control c in control.Controls)
				list.AddRange(GetActiveControls(c));

			return list;
		}

		private string GetTitle(string entityName, EditorMode editorMode, string openedEntityDescription)
		{
			string title;
			// A description is used only outside Add mode: a 50-character description in Edit mode
			// with entity name Contract gives its first 40 characters, then '...', then '
			// (Contract)'.
			if (openedEntityDescription != null && editorMode != EditorMode.Add)
			{
				var shortDescription = ShortNameForTitle(openedEntityDescription);
				title = shortDescription + " (" + entityName + ")";
			}
			else
			{
				title = ShortNameForTitle(entityName) ?? "";
			}

			// Add mode always puts the adding prefix in front of the title.
			if (editorMode == EditorMode.Add)
			{
				title = "(добавление) " + title;
			}

			return title;
		}

		private string ShortNameForTitle(string longName)
		{
			// Names longer than 40 characters are cut to 40 and end with '...', so a shortened
			// name has at most 43 characters.
			if (longName != null && longName.Length > 40)
			{
				return longName.Substring(0, 40) + "...";
			}
			return longName;
		}

		protected void FireCancelClicked()
		{
			CancelClicked?.Invoke(this, EventArgs.Empty);
		}

		protected void FireOkClicked()
		{
			OkClicked?.Invoke(this, EventArgs.Empty);
		}
	}
}
