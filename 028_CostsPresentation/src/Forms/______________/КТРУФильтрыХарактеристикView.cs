namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Domain.ReadonlyСправочники;
    using Mirivex.Controls;

    /// <summary>
    /// Window with the characteristic filters of a search. "Применить" raises ApplyFilter and
    /// hides the window; closing it only hides it, so it can be shown again with its choices.
    /// </summary>
    public class КТРУФильтрыХарактеристикView : BaseView, IКтруФильтрыХарактеристикView
    {
        private const int FilterWidth = 360;
        private readonly КТРУФильтрыХарактеристикPanel panel;
        private readonly SimpleButton applyButton;

        public event EventHandler ApplyFilter;

        public event EventHandler FilterChanged
        {
            add { panel.FilterChanged += value; }
            remove { panel.FilterChanged -= value; }
        }

        public КТРУФильтрыХарактеристикView()
        {
            Text = "Фильтры по характеристикам";
            Width = FilterWidth + 60;
            Height = 500;
            panel = new КТРУФильтрыХарактеристикPanel { Dock = DockStyle.Fill, ShowStars = true };
            applyButton = new SimpleButton { Text = "Применить", Dock = DockStyle.Bottom };
            Controls.Add(panel);
            Controls.Add(applyButton);
            applyButton.Click += (s, e) =>
            {
                ApplyFilter?.Invoke(this, EventArgs.Empty);
                Hide();
            };
            FormClosing += (s, e) =>
            {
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

        public List<ХарактеристикаКТРУЭлементСправочника> GetSelectedFilters()
        {
            return panel.GetSelectedFilters();
        }

        public void UpdateAndDisableFilters(IList<ХарактеристикаКТРУЭлементСправочника> kharList)
        {
            panel.GenerateFilters(kharList, FilterWidth, true);
        }
    }
}
