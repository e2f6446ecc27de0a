/*
 * Shows a modal dialog in which each contract specification line is paired with one of its
 * candidate notice lines. ShowDialogView loads the lines, pre-matches those with a single
 * candidate and opens the dialog. Selecting a row makes ShowCandidates fill the combo with that
 * row's candidates, and picking one makes SetChoice record it in выбор and in the row's second
 * column. Готово closes with OK only once every line has an entry in выбор, and GetResultList
 * afterwards turns выбор into one-candidate lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.Закупки;
using DevExpress.XtraEditors;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Контракты
{
    /// <summary>
    /// Matching of the contract specification lines to the notice lines before a contract is sent: for
    /// every contract line the user picks one of its candidate notice lines. "Готово" with a line left
    /// unmatched raises ОшибкаПриНажатииГотово and keeps the dialog open.
    /// </summary>
    public class СоответствиеСпецификацийView : BaseView, IСоответствиеСпецификацийView
    {
        private readonly ListView строкиListView = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly ComboBoxEdit соответствиеCombo = new ComboBoxEdit { Dock = DockStyle.Top };
        /// <summary>
        /// Keyed by the line objects from source; a line with no entry counts as unmatched.
        /// </summary>
        private readonly Dictionary<СоответствиеСпецификацийКонтрактаИИзвещения, СпецификацияЗакупки> выбор = new Dictionary<СоответствиеСпецификацийКонтрактаИИзвещения, СпецификацияЗакупки>();
        private List<СоответствиеСпецификацийКонтрактаИИзвещения> source = new List<СоответствиеСпецификацийКонтрактаИИзвещения>();
        /// <summary>
        /// True only while ShowCandidates rebuilds the combo, so SetChoice ignores the index
        /// changes that the rebuild raises.
        /// </summary>
        private bool filling;

        public event EventHandler ОшибкаПриНажатииГотово;

        public СоответствиеСпецификацийView()
        {
            Name = "СоответствиеСпецификацийView";
            Text = "Соответствие спецификаций контракта и извещения";
            ClientSize = new Size(760, 480);

            строкиListView.Columns.Add("Спецификация контракта", 380);
            строкиListView.Columns.Add("Спецификация извещения", 340);
            строкиListView.SelectedIndexChanged += (s, e) => ShowCandidates();
            соответствиеCombo.SelectedIndexChanged += (s, e) => SetChoice();

            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 90, Padding = new Padding(4) };
            var готовоButton = new SimpleButton { Text = "Готово", Size = new Size(100, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // Cancel carries DialogResult.Cancel and closes the form by itself; Готово has none,
            // so only Готово() decides whether the dialog closes.
            var cancelButton = new SimpleButton { Text = "Отмена", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            // Placed from the 760-pixel client width and anchored right: Отмена at x 658, and
            // Готово 8 pixels to its left at x 550.
            cancelButton.Location = new Point(ClientSize.Width - cancelButton.Width - 12, 5);
            готовоButton.Location = new Point(cancelButton.Left - готовоButton.Width - 8, 5);
            buttons.Controls.Add(готовоButton);
            buttons.Controls.Add(cancelButton);
            готовоButton.Click += (s, e) => Готово();
            bottom.Controls.Add(соответствиеCombo);
            bottom.Controls.Add(new LabelControl { Text = "Соответствующая спецификация извещения для выбранной строки", Dock = DockStyle.Top });
            bottom.Controls.Add(buttons);

            Controls.Add(строкиListView);
            Controls.Add(bottom);
            CancelButton = cancelButton;
        }

        public bool ShowDialogView(List<СоответствиеСпецификацийКонтрактаИИзвещения> sourceList)
        {
            // A null list is treated as empty, and the choices and rows of an earlier call are
            // cleared.
            source = sourceList ?? new List<СоответствиеСпецификацийКонтрактаИИзвещения>();
            выбор.Clear();
            строкиListView.Items.Clear();
            foreach (var строка in source)
            {
                // A line with a single candidate is matched from the start.
                if (строка.ЕдинственноеСоответствие)
                {
                    // Takes the first candidate, so this relies on the flag being set only when
                    // the candidate list has an element.
                    выбор[строка] = строка.ПредполагаемыеСпецификацияЗакупки[0];
                }
                var item = строкиListView.Items.Add(строка.СпецификацияКонтракта?.ToString() ?? "");
                item.SubItems.Add(выбор.TryGetValue(строка, out var выбрано) ? выбрано.ToString() : "");
                item.Tag = строка;
            }
            if (строкиListView.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which fills the combo. With
                // no lines nothing is selected, and Готово accepts at once since no line is
                // unmatched.
                строкиListView.Items[0].Selected = true;
            }
            return ShowDialog() == DialogResult.OK;
        }

        /// <summary>Each line comes back with its chosen notice line as the only candidate.</summary>
        public List<СоответствиеСпецификацийКонтрактаИИзвещения> GetResultList()
        {
            // Builds new line objects: a line with candidates A and B where B was picked comes
            // back with the list {B}, and an unmatched line comes back with an empty list.
            return source.Select(x => new СоответствиеСпецификацийКонтрактаИИзвещения
            {
                СпецификацияКонтракта = x.СпецификацияКонтракта,
                ПредполагаемыеСпецификацияЗакупки = выбор.TryGetValue(x, out var выбрано)
                    ? new List<СпецификацияЗакупки> { выбрано }
                    : new List<СпецификацияЗакупки>()
            }).ToList();
        }

        private СоответствиеСпецификацийКонтрактаИИзвещения SelectedСтрока =>
            строкиListView.SelectedItems.Count == 0 ? null : (СоответствиеСпецификацийКонтрактаИИзвещения)строкиListView.SelectedItems[0].Tag;

        private void ShowCandidates()
        {
            filling = true;
            try
            {
                соответствиеCombo.Properties.Items.Clear();
                var строка = SelectedСтрока;
                if (строка?.ПредполагаемыеСпецификацияЗакупки == null)
                {
                    return;
                }
                foreach (var кандидат in строка.ПредполагаемыеСпецификацияЗакупки)
                {
                    соответствиеCombo.Properties.Items.Add(кандидат);
                }
                // Restores an earlier pick by its position in the candidate list, or sets -1 to
                // show no choice.
                соответствиеCombo.SelectedIndex = выбор.TryGetValue(строка, out var выбрано)
                    ? строка.ПредполагаемыеСпецификацияЗакупки.IndexOf(выбрано)
                    : -1;
            }
            finally
            {
                filling = false;
            }
        }

        private void SetChoice()
        {
            var строка = SelectedСтрока;
            if (filling || строка == null || соответствиеCombo.SelectedIndex < 0)
            {
                return;
            }
            // The combo was filled in the candidate list's order, so its index addresses the same
            // list.
            var выбрано = строка.ПредполагаемыеСпецификацияЗакупки[соответствиеCombo.SelectedIndex];
            выбор[строка] = выбрано;
            строкиListView.SelectedItems[0].SubItems[1].Text = выбрано.ToString();
        }

        private void Готово()
        {
            // With any line unmatched the event is raised and a warning is shown, and returning
            // without setting DialogResult keeps the dialog open.
            if (source.Any(x => !выбор.ContainsKey(x)))
            {
                ОшибкаПриНажатииГотово?.Invoke(this, EventArgs.Empty);
                XtraMessageBox.Show(this, "Для каждой спецификации контракта выберите соответствующую спецификацию извещения.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
