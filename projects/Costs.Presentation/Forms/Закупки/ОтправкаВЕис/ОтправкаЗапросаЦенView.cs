/*
 * Modal dialog that lists a procurement's attached files as checkable rows before a price request
 * is sent. ShowDialogView refills the list, shows or hides the modification fields, then blocks in
 * ShowDialog. The caller then reads the checked files, version number and reason through the
 * getters. The OK and Add buttons only raise OkClicked and OnAddFile, leaving the work to
 * subscribers, which can append rows through AddFileItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис
{
	public partial class ОтправкаЗапросаЦенView : BaseView, IОтправкаЗапросаЦенView
	{
		public event Action OkClicked;

		public event EventHandler OnAddFile;

        // Смещение элементов управления, актуальное если ModificationReason видны при использовании данного View
        private const int ModificationReasonControlsOffset = 170;

		public ОтправкаЗапросаЦенView()
		{
			InitializeComponent();

			ConfigurationRegistry.Register(new FormSizeConfigurator(this));
			simpleButtonSelectAllFiles.Click += (s, e) => SelectAllFiles();
			simpleButtonDeselectAllFiles.Click += (s, e) => DeselectAllFiles();
        }

		/// <summary>
		/// Plain price-request mode: same as the overload with the modification fields hidden.
		/// </summary>
		public DialogResult ShowDialogView(IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles)
		{
            return ShowDialogView(allFiles, false);
		}

        /// <summary>
        /// The list is filled and the layout set before ShowDialog, because ShowDialog blocks until
        /// the form closes. Each call clears earlier rows and the previous version number and
        /// reason.
        /// </summary>
        public DialogResult ShowDialogView(IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles, bool showModificationReason)
        {
            InitFiles(allFiles);
            SetModificationReasonVisible(showModificationReason);
            return ShowDialog();
        }

        public string GetModificationReason() => memoEditModificationReason?.Text;

        public string GetModificationVersionNumber() => textEditModificationVersionNumber.Text;

        /// <summary>
        /// Each Tag is set to its file in AddFileItem, so the cast holds for rows added there.
        /// Results keep the on-screen row order, and an empty list is returned when nothing is
        /// checked.
        /// </summary>
        public ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles()
		{
			return filesListView.Items
				.OfType<ListViewItem>()
				.Where(z => z.Checked)
				.Select(z => (ПрикрепленныйФайлВЗакупке) z.Tag)
				.ToList();
		}

		/// <summary>
		/// The three cells follow the column order: description, name, then the type's description.
		/// Tag keeps the file object so GetSelectedFiles can return it.
		/// </summary>
		public void AddFileItem(ПрикрепленныйФайлВЗакупке file)
		{
			var lvi = filesListView.Items.Add(file.Description);
			lvi.SubItems.Add(file.Name);
			lvi.SubItems.Add(file.Тип.GetDescription());
			lvi.Tag = file;
		}

		private void InitFiles(IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles)
		{
			filesListView.Items.Clear();
			foreach (var file in allFiles)
			{
				AddFileItem(file);
			}
		}

		private void CheckedФайлыView_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			Hide();
		}

		public void CloseDialogView()
		{
			Hide();
		}

		private void ОкSimpleButton_Click(object sender, EventArgs e)
		{
			OkClicked?.Invoke();
		}

		private void addSimpleButton_Click(object sender, EventArgs e)
		{
			OnAddFile?.Invoke(this, e);
		}

		private void SelectAllFiles()
		{
			for (int i = 0; i < filesListView.Items.Count; ++i)
			{
				filesListView.Items[i].Checked = true;
			}
		}

		private void DeselectAllFiles()
		{
			for (int i = 0; i < filesListView.Items.Count; ++i)
			{
				filesListView.Items[i].Checked = false;
			}
		}

        /// <summary>
        /// Layout is suspended while the controls move, so the form lays out once at the end.
        /// Example with visible=true: offset 170 moves the three buttons from 12 to 182, the list
        /// top from 46 to 216, and the list height from 382 to 212. With false the offset is 0,
        /// which restores the designer's positions.
        /// </summary>
        private void SetModificationReasonVisible(bool visible)
        {
            SuspendLayout();

            labelControlModificationVersionNumber.Visible = visible;
            textEditModificationVersionNumber.Visible = visible;
            labelControlModificationReason.Visible = visible;
            memoEditModificationReason.Visible = visible;
            var offset = visible ? ModificationReasonControlsOffset : 0;

            addSimpleButton.Top = 12 + offset;
            simpleButtonSelectAllFiles.Top = 12 + offset;
            simpleButtonDeselectAllFiles.Top = 12 + offset;

            filesListView.Top = 46 + offset;
            filesListView.Height = 382 - offset;

            // Title is copied from Text so both show the same caption for the chosen mode.
            Text = visible ? "Подготовка к отправке изменения запроса цен" : "Подготовка к отправке запроса цен";
            Title = Text;

            textEditModificationVersionNumber.Text = string.Empty;
            memoEditModificationReason.Text = string.Empty;

            ResumeLayout();
        }

    }
}
