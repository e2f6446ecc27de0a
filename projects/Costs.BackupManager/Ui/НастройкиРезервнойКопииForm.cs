/*
 * Collects the options for a new backup: whether to include attached documents, and a comment.
 * Both buttons carry a DialogResult, so either one closes the form without a handler and no input
 * is validated. The caller reads FilesIncluded and Комментарий after ShowDialog returns OK, and
 * both are read live from the controls.
 */
namespace Costs.BackupManager.Ui
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Параметры создаваемой резервной копии: включать ли документы и комментарий к копии.
	/// </summary>
	public class НастройкиРезервнойКопииForm : Form
	{
		private readonly CheckBox checkBoxFilesIncluded;
		private readonly TextBox textBoxКомментарий;

		public НастройкиРезервнойКопииForm()
		{
			Text = "Создание резервной копии";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(420, 150);

			checkBoxFilesIncluded = new CheckBox
			{
				Text = "Включить в резервную копию прикрепленные документы",
				Location = new Point(12, 12),
				AutoSize = true,
			};

			var labelКомментарий = new Label
			{
				Text = "Комментарий:",
				Location = new Point(12, 44),
				AutoSize = true,
			};

			// MaxLength caps the comment at 250 characters typed into the box.
			textBoxКомментарий = new TextBox
			{
				Location = new Point(12, 64),
				Width = 396,
				MaxLength = 250,
			};

			// Clicking or pressing Enter closes the form with OK at once, even with an empty
			// comment.
			var buttonOk = new Button
			{
				Text = "Создать",
				DialogResult = DialogResult.OK,
				Location = new Point(252, 110),
				Width = 75,
			};

			var buttonCancel = new Button
			{
				Text = "Отмена",
				DialogResult = DialogResult.Cancel,
				Location = new Point(333, 110),
				Width = 75,
			};

			Controls.AddRange(new Control[] { checkBoxFilesIncluded, labelКомментарий, textBoxКомментарий, buttonOk, buttonCancel });
			AcceptButton = buttonOk;
			CancelButton = buttonCancel;
		}

		/// <summary>
		/// Включать ли в копию файлы документов
		/// </summary>
		public bool FilesIncluded => checkBoxFilesIncluded.Checked;

		/// <summary>
		/// Only the surrounding spaces are trimmed: "  test " gives "test", and a comment of only
		/// spaces gives an empty string.
		/// </summary>
		public string Комментарий => textBoxКомментарий.Text.Trim();
	}
}
