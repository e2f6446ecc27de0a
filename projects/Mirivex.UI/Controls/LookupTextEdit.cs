using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Mirivex.Controls
{
	/// <summary>
	/// Строка поиска: the typed text is Value, and ValueChanged is raised whenever it changes;
	/// NullValuePrompt is shown while it is empty.
	/// </summary>
	public class LookupTextEdit : XtraUserControl
	{
		private readonly TextEdit textEdit;

		public event EventHandler ValueChanged;

		public LookupTextEdit()
		{
			textEdit = new TextEdit { Name = "textEdit", Dock = DockStyle.Fill };
			textEdit.EditValueChanged += (sender, args) => ValueChanged?.Invoke(this, EventArgs.Empty);
			Controls.Add(textEdit);
		}

		public string Value
		{
			get => textEdit.Text;
			set => textEdit.Text = value;
		}

		public string NullValuePrompt
		{
			get => textEdit.Properties.NullValuePrompt;
			set => textEdit.Properties.NullValuePrompt = value;
		}
	}
}
