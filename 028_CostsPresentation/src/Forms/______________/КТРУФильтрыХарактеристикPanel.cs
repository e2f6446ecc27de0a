namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Domain.ReadonlyСправочники;

    /// <summary>
    /// Characteristic filters of a KTRU entry: one caption and one value list per characteristic.
    /// An empty choice means "any value"; every change raises FilterChanged.
    /// </summary>
    public class КТРУФильтрыХарактеристикPanel : XtraUserControl
    {
        private const string ЛюбоеЗначение = "";
        private readonly Panel scrollPanel;
        private readonly List<(ХарактеристикаКТРУЭлементСправочника Характеристика, ComboBoxEdit Editor)> filters =
            new List<(ХарактеристикаКТРУЭлементСправочника, ComboBoxEdit)>();

        /// <summary>
        /// Marks the characteristics that must be applied with a star.
        /// </summary>
        public bool ShowStars { get; set; }

        public event EventHandler FilterChanged;

        public КТРУФильтрыХарактеристикPanel()
        {
            scrollPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(scrollPanel);
        }

        /// <summary>
        /// Rebuilds the filters for the given characteristics; the editors are width pixels wide
        /// and stay read-only when disabled is set.
        /// </summary>
        public void GenerateFilters(IList<ХарактеристикаКТРУЭлементСправочника> характеристики, int width, bool disabled)
        {
            scrollPanel.SuspendLayout();
            scrollPanel.Controls.Clear();
            filters.Clear();
            var top = 4;
            foreach (var характеристика in (характеристики ?? new List<ХарактеристикаКТРУЭлементСправочника>()).OrderBy(x => x))
            {
                var label = new LabelControl
                {
                    Text = ShowStars && характеристика.ОбязательнаКПрименению ? характеристика.Наименование + " *" : характеристика.Наименование,
                    Left = 4,
                    Top = top,
                    Width = width,
                };
                top += label.Height + 2;
                var editor = new ComboBoxEdit { Left = 4, Top = top, Width = width };
                editor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                editor.Properties.Items.Add(ЛюбоеЗначение);
                foreach (var значение in характеристика.Значения ?? new List<ЗначениеХарактеристикиКТРУЭлементСправочника>())
                    editor.Properties.Items.Add(значение);
                editor.SelectedIndex = 0;
                editor.Properties.ReadOnly = disabled;
                editor.SelectedIndexChanged += (s, e) => FilterChanged?.Invoke(this, EventArgs.Empty);
                top += editor.Height + 8;
                scrollPanel.Controls.Add(label);
                scrollPanel.Controls.Add(editor);
                filters.Add((характеристика, editor));
            }
            scrollPanel.ResumeLayout();
        }

        /// <summary>
        /// One entry per characteristic; Значение is null where any value is allowed.
        /// </summary>
        public List<ЗначениеФильтраХарактеристик> GetFilterValues()
        {
            return filters.Select(x => new ЗначениеФильтраХарактеристик
            {
                Характретистика = x.Характеристика,
                Значение = x.Editor.SelectedItem as ЗначениеХарактеристикиКТРУЭлементСправочника,
            }).ToList();
        }

        /// <summary>
        /// Chooses the given values again; characteristics not listed go back to any value.
        /// </summary>
        public void FillSelectedFilterValues(List<ЗначениеФильтраХарактеристик> data)
        {
            foreach (var filter in filters)
            {
                var value = data?.FirstOrDefault(x => x.Характретистика?.Код == filter.Характеристика.Код)?.Значение;
                filter.Editor.SelectedItem = value == null ? (object)ЛюбоеЗначение : filter.Editor.Properties.Items.Cast<object>().FirstOrDefault(x => Equals(x, value)) ?? ЛюбоеЗначение;
            }
        }

        /// <summary>
        /// The characteristics whose value is chosen.
        /// </summary>
        public List<ХарактеристикаКТРУЭлементСправочника> GetSelectedFilters()
        {
            return GetFilterValues().Where(x => x.Значение != null).Select(x => x.Характретистика).ToList();
        }
    }
}
