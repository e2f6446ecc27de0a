/*
 * Edits a market-analysis price calculation. Each field is exposed as a data source bound to a
 * designer control, and button and grid clicks are re-raised as the form's own events for whoever
 * subscribes. The constructor must run InitializeComponent first, because the data sources wrap
 * controls it creates. The price method is kept in step with two radio buttons in both directions.
 * Value-to-radio syncing is wired in the constructor, while radio-to-value syncing is wired only
 * once the form is shown.
 */
using System;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.UICommon;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Costs.Controls;
using Mirivex.Controls;
using Mirivex.Presentation.DataSources;
using System.Collections.Generic;
using Mirivex.Controls.Utility;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
    public partial class РасчетНМЦКАнализРынкаEditView : EditorView, IРасчетНМЦКАнализРынкаView
    {
		protected override string EntityName
		{
			get { return "Расчет НМЦК"; }
		}

        public IDataSource<string> Название { get; private set; }
        public IDataSource<НМЦКАнализРынкаСпособРасчетаЦены> СпособРасчетаЦены { get; private set; }
		public IDataSource<string> ХарактеристикиОбъектовЗакупки { get; private set; }
        public IDataSource<DateTime?> ДатаРасчета { get; private set; }
        /// <summary>
        /// Returns the same wrapper object as СтрокиWrapper, so both properties read and write one
        /// shared row source.
        /// </summary>
        public IDataSource<ICollection<СтрокаРасчетаНМЦКАнализРынка>> СтрокиРасчета
        {
            get { return СтрокиWrapper; }
        }
        public DataSourceWrapperBad<ICollection<СтрокаРасчетаНМЦКАнализРынка>, View.ListControls.СтрокаРасчетаНМЦКАнализРынкаListControl> СтрокиWrapper { get; private set; }

		/// <summary>
		/// Starts with an empty handler, so raising it works even with no subscribers.
		/// </summary>
		public event EventHandler ПоискЦенИПоставщиковClicked = (a, b) => {};
	public event EventHandler ExoprtToExcelClicked;
	public event EventHandler СоздатьИзвещениеButtonClicked;
        public event EventHandler ЗагрузкаИзExcelButtonClicked;

	private const string VIDEO_URL = "https://www.youtube.com/watch?v=hqHsUkktBGA&feature=youtu.be";

        public РасчетНМЦКАнализРынкаEditView()
		{
            InitializeComponent();
            // Hides the layout item that holds сформироватьПозициюButton, so that button does not
            // appear on the form.
            позицияLayoutControlItem.SetVisible(false);
            // Any exception from Process.Start is logged rather than propagated, so a failed link
            // launch does not break the form.
            hyperlinkLabelControlРолик.Click += (_, __) =>
            {
                try
                {
                    System.Diagnostics.Process.Start(VIDEO_URL);
                }
                catch (Exception e)
                {
                    GlobalFormObjects.Log.Error("hyperlinkLabelControlРолик: {0}", e);
                }
            };
			ConfigurationRegistry.Register(gridView);
            Название = new StringDataSourceEx(наименованиеMemoEdit);
            // The price method has no control of its own; this dummy source is read and written
            // only by the radio-button handlers wired below.
            СпособРасчетаЦены = new DummyDataSource<НМЦКАнализРынкаСпособРасчетаЦены>();
            ХарактеристикиОбъектовЗакупки = new StringDataSourceEx(характеристикиMemoEdit).ValidateMaxLength(16383, "Длина введённого текста превышает допустимые 16 383 символа.");
            ДатаРасчета = new DateTimeDataSource(датаРасчетаDateTime, DateTime.Today);

            СтрокиWrapper = new Mirivex.Presentation.DataSources.DataSourceWrapperBad<ICollection<СтрокаРасчетаНМЦКАнализРынка>, View.ListControls.СтрокаРасчетаНМЦКАнализРынкаListControl>(gridView);
            gridView.ЗагрузкаИзExcelClicked += загрузкаИзExcelSimpleButton_Click;
            gridView.ПоискЦенИПоставщиковClicked += GridView_ПоискЦенИПоставщиковClicked;

            IsModal = false;
            Shown += РасчетНМЦКАнализРынкаEditView_Shown;
            ConfigurationRegistry.Register(инструкцияПоРасчётуКомпонент);

            // The !Checked guards skip buttons already in the right state. Values other than
            // Минимум and Среднее leave the radios as they are. For example, setting Минимум while
            // "по средней" is checked checks radioButtonAggTypeMin, and the radio group then
            // unchecks the other button.
            СпособРасчетаЦены.ValueSet += (s, e) =>
            {
                if (!radioButtonAggTypeMin.Checked && СпособРасчетаЦены.Value == НМЦКАнализРынкаСпособРасчетаЦены.Минимум)
                {
                    radioButtonAggTypeMin.Checked = true;
                }
                else if (!radioButtonPriceAggTypeAvg.Checked && СпособРасчетаЦены.Value == НМЦКАнализРынкаСпособРасчетаЦены.Среднее)
                {
                    radioButtonPriceAggTypeAvg.Checked = true;
                }
            };
        }

        /// <summary>
        /// Attaching these handlers only on Shown means radio changes made during construction and
        /// initial binding never write back to СпособРасчетаЦены. Each handler writes only when its
        /// button is checked and the value differs, which keeps it and the ValueSet handler from
        /// triggering each other endlessly.
        /// </summary>
        private void РасчетНМЦКАнализРынкаEditView_Shown(object sender, EventArgs e)
        {
            radioButtonAggTypeMin.CheckedChanged += (s, a) =>
            {
                if (radioButtonAggTypeMin.Checked && СпособРасчетаЦены.Value != НМЦКАнализРынкаСпособРасчетаЦены.Минимум)
                {
                    СпособРасчетаЦены.Value = НМЦКАнализРынкаСпособРасчетаЦены.Минимум;
                }
            };
            radioButtonPriceAggTypeAvg.CheckedChanged += (s, b) =>
            {
                if (radioButtonPriceAggTypeAvg.Checked && СпособРасчетаЦены.Value != НМЦКАнализРынкаСпособРасчетаЦены.Среднее)
                {
                    СпособРасчетаЦены.Value = НМЦКАнализРынкаСпособРасчетаЦены.Среднее;
                }
            };
        }


        /// <summary>
        /// Re-raises the grid's click with this form as sender and fresh arguments.
        /// </summary>
        private void GridView_ПоискЦенИПоставщиковClicked(object sender, EventArgs e)
        {
            if (ПоискЦенИПоставщиковClicked != null)
                ПоискЦенИПоставщиковClicked(this, new EventArgs());
        }

        private void сформироватьПозициюButton_Click(object sender, EventArgs e)
        {
        }

        private void createReportButton_Click(object sender, EventArgs e)
		{
            if (ExoprtToExcelClicked != null)
            {
                ExoprtToExcelClicked(this, new EventArgs());
            }
		}

        /// <summary>
        /// Unlike the report and search events, this passes the button's own sender and arguments
        /// through unchanged.
        /// </summary>
        private void createЗакупкаButton_Click(object sender, EventArgs e)
		{
            if (СоздатьИзвещениеButtonClicked != null)
            {
                СоздатьИзвещениеButtonClicked(sender, e);
            }
		}

        private void загрузкаИзExcelSimpleButton_Click(object sender, EventArgs e)
        {
            if (ЗагрузкаИзExcelButtonClicked != null)
            {
                ЗагрузкаИзExcelButtonClicked(sender, e);
            }
        }
    }
}
