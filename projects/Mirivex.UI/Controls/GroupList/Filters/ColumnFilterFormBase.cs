using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mirivex.Controls.GroupList.Filters
{
	/// <summary>
	/// Основа всплывающих окон фильтров колонок: появляется у заголовка колонки, кнопка "Применить" сообщает
	/// фильтру (OnApplyPressed) и закрывает окно, "Отмена" и потеря фокуса просто закрывают.
	/// </summary>
	public class ColumnFilterFormBase : Form, IFilterForm
	{
		protected Button applyButton;
		protected Button cancelButton;

		public event Action OnApplyPressed;

		public ColumnFilterFormBase()
		{
			applyButton = new Button { Text = "Применить", Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
			cancelButton = new Button { Text = "Отмена", Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
			applyButton.Click += (s, e) =>
			{
				OnApplyPressed?.Invoke();
				Hide();
			};
			cancelButton.Click += (s, e) => Hide();
			Controls.Add(applyButton);
			Controls.Add(cancelButton);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			KeyPreview = true;
			AcceptButton = applyButton;
			CancelButton = cancelButton;
			Deactivate += (s, e) => Hide();
			// the title bar's × hides the form as well: it is shown again for the next filter
			FormClosing += (s, e) => { e.Cancel = e.CloseReason == CloseReason.UserClosing; Hide(); };
		}

		public void Show(Point near, int columnWidth)
		{
			Location = near;
			SetWidth(columnWidth);
			Show();
			Activate();
		}

		/// <summary>
		/// Ширина окна по ширине колонки (не уже минимальной).
		/// </summary>
		protected virtual void SetWidth(int width)
		{
			Width = Math.Max(MinimumSize.Width, width);
		}
	}
}
