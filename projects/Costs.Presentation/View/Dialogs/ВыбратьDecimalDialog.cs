using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.View.Dialogs
{
	/// <summary>
	/// Asks the user for one decimal number between the given bounds. The field starts with the
	/// passed value; OK with a valid number writes it back and returns true, Cancel returns false
	/// and leaves the value as it was.
	/// </summary>
	public static class ВыбратьDecimalDialog
	{
		public static bool Выбрать(ref decimal значение, decimal min, decimal max, string prompt, string caption, object owner)
		{
			using (var form = new XtraForm())
			{
				form.Text = caption;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ClientSize = new System.Drawing.Size(320, 110);

				var label = new LabelControl { Text = prompt, Left = 12, Top = 12, AutoSize = true };
				var textEdit = new TextEdit { Left = 12, Top = 36, Width = 296 };
				textEdit.Text = значение.ToString(CultureInfo.CurrentCulture);
				var errorLabel = new LabelControl { Left = 12, Top = 62, AutoSize = true, ForeColor = System.Drawing.Color.Red };
				var ok = new SimpleButton { Text = "ОК", Left = 152, Top = 78, Width = 75 };
				var cancel = new SimpleButton { Text = "Отмена", Left = 233, Top = 78, Width = 75, DialogResult = DialogResult.Cancel };
				form.Controls.AddRange(new Control[] { label, textEdit, errorLabel, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;

				decimal введено = значение;
				ok.Click += (s, e) =>
				{
					if (!TryParse(textEdit.Text, out введено) || введено < min || введено > max)
					{
						errorLabel.Text = $"Введите число от {min:#,0.##} до {max:#,0.##}";
						return;
					}
					form.DialogResult = DialogResult.OK;
				};

				var result = owner is IWin32Window window ? form.ShowDialog(window) : form.ShowDialog();
				if (result != DialogResult.OK)
					return false;
				значение = введено;
				return true;
			}
		}

		/// <summary>
		/// Accepts the current culture's decimal separator and also a dot, and ignores spaces used
		/// as thousands separators.
		/// </summary>
		private static bool TryParse(string text, out decimal value)
		{
			text = (text ?? string.Empty).Replace(" ", string.Empty).Replace("\u00A0", string.Empty);
			return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
			       || decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
		}
	}
}
