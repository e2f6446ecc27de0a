/*
 * A reusable popup filter for a text column that offers two modes: a search string, optionally
 * matched exactly, or a tick list of values. The owner fills Items, shows the form beside the
 * column, then reads TextFilter, EqualsText, ListChoosed and CheckedItems when OnApplyPressed
 * fires. Apply, losing focus and the title bar close all hide the form instead of disposing it, so
 * the same instance and its entries come back on the next Show.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mirivex.UICommon;

namespace Mirivex.Controls.GroupList.Filters
{
	/// <summary>
	/// Всплывающее окно текстового фильтра: строка поиска (или точное совпадение) либо выбор значений из списка.
	/// </summary>
	public class TextColumnFilterForm : Form, ITextColumnFilterForm
	{
		private readonly TextBox textBox = new TextBox { Dock = DockStyle.Top };
		private readonly CheckBox equalsCheck = new CheckBox { Dock = DockStyle.Top, Text = "Точное совпадение" };
		private readonly CheckBox listCheck = new CheckBox { Dock = DockStyle.Top, Text = "Выбрать из списка" };
		private readonly CheckedListBox itemsList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
		private readonly Button applyButton = new Button { Dock = DockStyle.Bottom, Text = "Применить" };
		private readonly TextBoxFilter textFilter;

		public TextColumnFilterForm()
		{
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			Size = new Size(260, 320);
			// WinForms docks the last-added controls first, so the top and bottom strips claim
			// their space and the list, added first, fills what remains.
			Controls.Add(itemsList);
			Controls.Add(listCheck);
			Controls.Add(equalsCheck);
			Controls.Add(textBox);
			Controls.Add(applyButton);
			textFilter = new TextBoxFilter(textBox);
			applyButton.Click += (s, e) =>
			{
				OnApplyPressed?.Invoke();
				Hide();
			};
			Deactivate += (s, e) => Hide();
			// the title bar's × hides the form as well: it is shown again for the next filter
			FormClosing += (s, e) => { e.Cancel = e.CloseReason == CloseReason.UserClosing; Hide(); };
		}

		public event Action OnApplyPressed;

		public void Show(Point near, int columnWidth)
		{
			Location = near;
			// The width only grows: at 260 wide, a 300 column gives 300 and a 100 column keeps
			// 260, and a widened form stays wide on later shows.
			Width = Math.Max(Width, columnWidth);
			Show();
			Activate();
		}

		public IFormFilter<string> TextFilter => textFilter;

		public bool EqualsText
		{
			get { return equalsCheck.Checked; }
			set { equalsCheck.Checked = value; }
		}

		public bool ListChoosed
		{
			get { return listCheck.Checked; }
			set { listCheck.Checked = value; }
		}

		public ReadOnlyCollection<object> CheckedItems
		{
			get { return new ReadOnlyCollection<object>(itemsList.CheckedItems.Cast<object>().ToList()); }
			set
			{
				// Items are matched by their ToString text, so a string "A" checks an item whose
				// text is "A"; a null value unchecks every item.
				var wanted = new HashSet<string>((value ?? new ReadOnlyCollection<object>(new List<object>())).Select(x => x?.ToString()));
				for (var i = 0; i < itemsList.Items.Count; i++)
					itemsList.SetItemChecked(i, wanted.Contains(itemsList.Items[i]?.ToString()));
			}
		}

		public List<object> Items
		{
			set
			{
				// Replacing the items drops all check marks, so CheckedItems has to be set after
				// Items.
				itemsList.Items.Clear();
				foreach (var item in value ?? new List<object>())
					itemsList.Items.Add(item);
			}
		}

		/// <summary>
		/// Значение фильтра из поля ввода: пустое поле - значение не выбрано.
		/// </summary>
		private class TextBoxFilter : IFormFilter<string>
		{
			private readonly TextBox textBox;

			public TextBoxFilter(TextBox textBox)
			{
				this.textBox = textBox;
				// Fires for every text change, including DropValue and the Value setter, each time
				// reporting the text as a valid value.
				textBox.TextChanged += (s, e) => ValueChanged?.Invoke(this, new ValueEventArgs<string>(ValueState<string>.Valid(Value)));
			}

			public bool IsValueChosen => !string.IsNullOrEmpty(textBox.Text);

			public void DropValue()
			{
				textBox.Text = "";
			}

			public string Value
			{
				get { return textBox.Text; }
				// Null is stored as an empty box, so IsValueChosen then reads false.
				set { textBox.Text = value ?? ""; }
			}

			public event ValueActionHandler<string> ValueChanged;
		}
	}
}
