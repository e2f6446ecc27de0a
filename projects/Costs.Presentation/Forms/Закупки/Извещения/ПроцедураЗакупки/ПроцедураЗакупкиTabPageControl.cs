/*
 * Wraps the procurement procedure tab's editors in data sources so a UIMapper can bind them to
 * ПланированиеЗакупки. It also exposes the publication-date source, the embedded procedure view
 * control, visibility toggles and a layout refresh. The constructor builds the designer controls
 * before creating the data sources, which wrap those controls.
 */
using Costs.Domain.Закупки;
using System;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки
{
	public partial class ПроцедураЗакупкиTabPageControl : DevExpress.XtraEditors.XtraUserControl
	{
		public IDataSource<DateTime?> ДатаПубликации { get; private set; }

		private IDataSource<string> ИнформацияОКонтрактнойСлужбе;

		private IDataSource<string> ОбоснованиеНачальнойЦены;

		public ИнформацияОПроцедуреЗакупкиViewControl ПроцедураControl { get { return информацияОПроцедуреЗакупкиViewControl; } }

		public ПроцедураЗакупкиTabPageControl()
		{
			InitializeComponent();

			// The click is re-raised with a null sender and null arguments, so handlers cannot use
			// either.
			расчетСКПButton.Click += (a, b) => СКПClick?.Invoke(null, null);

			InitDataSources();
		}

		internal event EventHandler СКПClick;


		private void InitDataSources()
		{
			// Initialised from today's date and wrapped so the value may be null.
			ДатаПубликации = new DateTimeDataSource(датаРазмещенияDateTime, DateTime.Today).Nullable();
			ИнформацияОКонтрактнойСлужбе = new StringDataSourceEx(информацияОКонтрактнойСлужбеText);
			ОбоснованиеНачальнойЦены = new StringDataSourceEx(обоснованиеНачальнойЦеныText);
		}

		public void SetVisibleДатаРазмещения(bool visible)
		{
			ControlHelper.SetVisible(датаРазмещенияLayoutControlItem, visible);
		}

		public void SetVisibleИнформацияОКонтрактнойСлужбе(bool visible)
		{
			ControlHelper.SetVisible(информацияОКонтрактнойСлужбеItem, visible);
			// One flag shows or hides both memo items together.
			ControlHelper.SetVisible(обоснованиеНачальнойЦеныItem, visible);
		}

		internal void AddBindings(Mirivex.Presentation.Mapping.UIMapper<ПланированиеЗакупки> mapper)
		{
			mapper.Bind(x => x.ИнформацияОКонтрактнойСлужбе, ИнформацияОКонтрактнойСлужбе);
			mapper.Bind(x => x.ОбоснованиеНачальнойМакимальнойЦены, ОбоснованиеНачальнойЦены);
		}

		internal void RefreshПроцедура()
		{
			// Redraws the layout control that hosts every editor on the tab, including the
			// procedure view.
			layoutControlИнформацияОПроцедуреЗакупки.Refresh();
		}
	}
}
