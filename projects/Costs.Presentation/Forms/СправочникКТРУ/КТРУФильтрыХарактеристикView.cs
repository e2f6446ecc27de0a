/*
 * Hosts one characteristic-filter panel with Apply and Reset buttons, and forwards the panel's
 * change event as its own FilterChanged. The presenter reacts to each change by calling
 * GetSelectedFilters and then feeding the service's answer back through UpdateAndDisableFilters.
 * Init and UpdateAndDisableFilters both rebuild the panel's filters through the same call and
 * differ only in the last flag, false for the first build and true for each rebuild. The chosen
 * values live in the panel, so hiding the window instead of closing it keeps them.
 */
namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Domain.ReadonlyСправочники;
    using Mirivex.Controls;

    /// <summary>
    /// Window with the characteristic filters of a KTRU search: "Применить" raises ApplyFilter and hides the window
    /// (it is shown again with the last choice), "Сбросить" clears the choice.
    /// </summary>
    public class КТРУФильтрыХарактеристикView : BaseView, IКтруФильтрыХарактеристикView
    {
        /// <summary>
        /// Width handed to the panel for each filter, the same in Init and UpdateAndDisableFilters,
        /// so rebuilt filters line up with the first ones; it fits inside the 480-wide window.
        /// </summary>
        private const int FilterWidth = 420;
        private readonly КТРУФильтрыХарактеристикPanel panel = new КТРУФильтрыХарактеристикPanel { Dock = DockStyle.Fill, ShowStars = true };

        public event EventHandler ApplyFilter;

        /// <summary>
        /// There is no backing field: handlers are attached to the panel's own event, so this view
        /// never raises FilterChanged itself and removing a handler removes it from the panel.
        /// </summary>
        public event EventHandler FilterChanged
        {
            add { panel.FilterChanged += value; }
            remove { panel.FilterChanged -= value; }
        }

        public КТРУФильтрыХарактеристикView()
        {
            Name = "КТРУФильтрыХарактеристикView";
            Text = "Фильтры по характеристикам КТРУ";
            Width = 480;
            Height = 600;
            IsModal = false;

            var applyButton = new SimpleButton { Text = "Применить", Width = 100 };
            var clearButton = new SimpleButton { Text = "Сбросить", Width = 100 };
            // With RightToLeft the first button added goes to the right edge, so "Применить" ends
            // up at the right and "Сбросить" to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(applyButton);
            buttons.Controls.Add(clearButton);
            // The buttons are added after the Fill panel, so WinForms docks them first at the
            // bottom and the panel takes only the space left above them.
            Controls.Add(panel);
            Controls.Add(buttons);

            applyButton.Click += (s, e) =>
            {
                ApplyFilter?.Invoke(this, EventArgs.Empty);
                Hide();
            };
            // Reset hands the panel an empty list of chosen values instead of rebuilding the
            // filters, so the characteristics stay and only the choice is cleared.
            clearButton.Click += (s, e) => panel.FillSelectedFilterValues(new List<ЗначениеФильтраХарактеристик>());
            // Closing only hides the window, so that the filters and their choice stay for the next opening.
            FormClosing += (s, e) =>
            {
                // Only a close started by the user is cancelled; any other close reason lets the
                // form really close.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        public void Init(IList<ХарактеристикаКТРУЭлементСправочника> kharList)
        {
            panel.GenerateFilters(kharList, FilterWidth, false);
        }

        public void FillSelectedFilterValues(List<ЗначениеФильтраХарактеристик> data)
        {
            panel.FillSelectedFilterValues(data);
        }

        public List<ЗначениеФильтраХарактеристик> GetFilterValues()
        {
            return panel.GetFilterValues();
        }

        /// <summary>
        /// The chosen characteristics, each with its chosen value only.
        /// </summary>
        public List<ХарактеристикаКТРУЭлементСправочника> GetSelectedFilters()
        {
            // Entries without a value are dropped. Each remaining entry yields one new
            // characteristic, so two entries of the same characteristic give two items, each
            // holding one value. The panel's own characteristic objects are not changed.
            return panel.GetFilterValues()
                .Where(x => x.Значение != null)
                .Select(x => new ХарактеристикаКТРУЭлементСправочника
                {
                    Код = x.Характретистика.Код,
                    Наименование = x.Характретистика.Наименование,
                    НаименованиеКакНаFtp = x.Характретистика.НаименованиеКакНаFtp,
                    ОбязательнаКПрименению = x.Характретистика.ОбязательнаКПрименению,
                    Тип = x.Характретистика.Тип,
                    Вид = x.Характретистика.Вид,
                    ТипВыбора = x.Характретистика.ТипВыбора,
                    Значения = new List<ЗначениеХарактеристикиКТРУЭлементСправочника> { x.Значение }
                })
                .ToList();
        }

        public void UpdateAndDisableFilters(IList<ХарактеристикаКТРУЭлементСправочника> kharList)
        {
            panel.GenerateFilters(kharList, FilterWidth, true);
        }
    }
}
