/*
 * Builds a column of characteristic filters, each a caption above a drop-down whose first item is
 * the no-choice text, and reports which values are picked. GenerateFilters rebuilds the rows and
 * can carry earlier picks over. FillSelectedFilterValues reapplies picks, matching characteristics
 * by the same code-else-name rule as the filter helper. The rows list follows the same order as
 * the controls in rowsPanel. While the panel changes selections itself, the filling flag silences
 * FilterChanged, so only a user's pick raises it.
 */
namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Domain.ReadonlyСправочники;

    /// <summary>
    /// One row per characteristic of a KTRU position: its name (with a star for the ones obligatory to apply, when
    /// ShowStars is on) and a list of its values, "не выбрано" first. Picking a value raises FilterChanged.
    /// </summary>
    public class КТРУФильтрыХарактеристикPanel : XtraUserControl
    {
        /// <summary>
        /// Placeholder first item; GetFilterValues reads it as no value because it is not a
        /// characteristic value.
        /// </summary>
        private const string НеВыбрано = "не выбрано";

        private readonly FlowLayoutPanel rowsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        /// <summary>
        /// Each characteristic paired with its combo, in display order; GetFilterValues and
        /// FillSelectedFilterValues both walk this list.
        /// </summary>
        private readonly List<(ХарактеристикаКТРУЭлементСправочника характеристика, ComboBox combo)> rows = new List<(ХарактеристикаКТРУЭлементСправочника, ComboBox)>();
        private bool filling;

        public event EventHandler FilterChanged;

        public КТРУФильтрыХарактеристикPanel()
        {
            Controls.Add(rowsPanel);
        }

        public bool ShowStars { get; set; }

        /// <summary>
        /// Builds the rows anew. With keepAndDisable the values chosen before stay chosen, and a characteristic (or a
        /// chosen value) that the new list no longer has stays shown but disabled.
        /// </summary>
        public void GenerateFilters(IList<ХарактеристикаКТРУЭлементСправочника> характеристики, int width, bool keepAndDisable)
        {
            // Picks are read before the rows are cleared; afterwards there would be nothing left
            // to read.
            var chosen = keepAndDisable ? GetFilterValues().Where(x => x.Значение != null).ToList() : new List<ЗначениеФильтраХарактеристик>();
            // Obligatory characteristics come first, then by name; a null list gives no rows.
            var list = (характеристики ?? new List<ХарактеристикаКТРУЭлементСправочника>())
                .OrderBy(x => x.ОбязательнаКПрименению ? 0 : 1)
                .ThenBy(x => x.Наименование)
                .ToList();

            filling = true;
            rowsPanel.SuspendLayout();
            rowsPanel.Controls.Clear();
            rows.Clear();
            foreach (var характеристика in list)
            {
                AddRow(характеристика, width, true);
            }
            // A picked characteristic absent from the new list gets a disabled row, so the pick
            // stays visible but cannot be changed.
            foreach (var missing in chosen.Where(c => !list.Any(x => КТРУФильтрыХарактеристикHelper.IsSame(x, c.Характретистика))))
            {
                AddRow(missing.Характретистика, width, false);
            }
            rowsPanel.ResumeLayout();
            filling = false;

            // Sets filling itself, so regenerating raises no FilterChanged. Without keepAndDisable
            // the list is empty and every row is reset to the placeholder.
            FillSelectedFilterValues(chosen);
        }

        /// <summary>
        /// One entry per characteristic; Значение is null where nothing is chosen.
        /// </summary>
        public List<ЗначениеФильтраХарактеристик> GetFilterValues()
        {
            return rows.Select(r => new ЗначениеФильтраХарактеристик
            {
                Характретистика = r.характеристика,
                Значение = r.combo.SelectedItem as ЗначениеХарактеристикиКТРУЭлементСправочника
            }).ToList();
        }

        public void FillSelectedFilterValues(List<ЗначениеФильтраХарактеристик> data)
        {
            filling = true;
            foreach (var (характеристика, combo) in rows)
            {
                var value = data?.FirstOrDefault(x => x.Характретистика != null && КТРУФильтрыХарактеристикHelper.IsSame(x.Характретистика, характеристика))?.Значение;
                // A picked value that the combo lacks is added so it can be selected.
                if (value != null && !combo.Items.Contains(value))
                {
                    combo.Items.Add(value);
                }
                // Rows with no matching pick fall back to the placeholder.
                combo.SelectedItem = value ?? (object)НеВыбрано;
            }
            filling = false;
        }

        private void AddRow(ХарактеристикаКТРУЭлементСправочника характеристика, int width, bool enabled)
        {
            var caption = (ShowStars && характеристика.ОбязательнаКПрименению ? "* " : "") + характеристика.Наименование;
            // Widths below 100 are raised to 100, so a requested 60 gives 100 while 348 stays 348.
            var label = new Label { Text = caption, AutoSize = false, Width = Math.Max(width, 100), Height = 30 };
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = Math.Max(width, 100), Enabled = enabled };
            combo.Items.Add(НеВыбрано);
            combo.Items.AddRange((характеристика.Значения ?? new List<ЗначениеХарактеристикиКТРУЭлементСправочника>()).Cast<object>().ToArray());
            // Selected before the handler is attached, so this initial selection raises no
            // FilterChanged.
            combo.SelectedIndex = 0;
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (!filling)
                {
                    FilterChanged?.Invoke(this, EventArgs.Empty);
                }
            };
            rowsPanel.Controls.Add(label);
            rowsPanel.Controls.Add(combo);
            rows.Add((характеристика, combo));
        }
    }
}
