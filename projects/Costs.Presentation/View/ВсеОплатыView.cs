/*
 * Shows actual payments in a grouped list and tints each row by how many working days ago the
 * payment was made. A presenter drives it through the IВсеОплатыView members: SetWorkingPeriod
 * stores the period and rebuilds the color table, AddОплатаDTO adds rows, and SetStatistics fills
 * the bottom summary label. The list calls AlternatingRowColor for a row, and that method looks up
 * the row's day count in the table InitColors built. SetWorkingPeriod must run before rows are
 * painted, because _period and _colors are only assigned there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mirivex.UICommon;
using Costs.Presentation.Controls;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Clr;
using Mirivex.Controls.Perspectives;
using CSharpJExcel.Jxl.Write;
using Costs.Presentation.Presenters.Аналитика;
using Costs.Infrastructure.Настройки;
using CSharpJExcel.Jxl.Format;
using System.Drawing.Drawing2D;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;
using Mirivex.Helpers;
using DevExpress.Xpo;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;

namespace Costs.Presentation.View
{
    public partial class ВсеОплатыView : АналитикаWithEditorView, IВсеОплатыView
    {
        /// <summary>
        /// Maps a count of working days before today to a row tint. Key 0 holds the start (pale
        /// yellow) color and key Capacity holds the end (pink) color.
        /// </summary>
        Dictionary<int,Color> _colors;
		Presenters.Аналитика.WorkingPeriod _period;

		public ГодЗаказчикFilterControl ГодЗаказчикFilterView
		{
			get
			{
				return годЗаказчикFilterView1;
			}
		}

		#region IВсеОплатыView Members

		public void AddОплатаDTO(ФактОплатыDTO оплатаDTO)
		{
			mirivexGroupList1.AddItem(оплатаDTO);
		}

		public void SetWorkingPeriod(WorkingPeriod period)
		{
			_period = period;
			// Rebuilds the table on every call, so each new period gets a fresh gradient.
			InitColors();
		}

		/// <summary>
		/// The five-day line shows постановление1084Count and the seven-day line shows
		/// постановление1093Count. The day counts 5 and 7 are fixed here and do not come from the
		/// period.
		/// </summary>
		public void SetStatistics(int постановление1093Count, int постановление1084Count)
		{
			lStatistics.Text = string.Format("За последние <b>{0} рабочих дней</b> проведено оплат: <b>{1}</b>\r\nЗа последние <b>{2} рабочих дней</b> проведено оплат: <b>{3}</b>",
				5, постановление1084Count, 7, постановление1093Count);
		}

		#endregion
		public ВсеОплатыView(IModuleSettings moduleSettings, IUIFactory ui)
		{
			// The designer controls must exist before the filter is initialised and before the
			// group list is configured.
			InitializeComponent();
			this.годЗаказчикFilterView1.Init(ui);
			InitMirivexGroupList(moduleSettings);
			
			ConfigurationRegistry.Register(this.годЗаказчикFilterView1);
			// The fixed Guid keeps saved perspectives tied to this view across runs.
			ConfigPersister = new PerspectiveManager(this, new Guid("2783D494-E811-472E-BBEF-9135C24A9599"));
		}

		private void InitMirivexGroupList(IModuleSettings moduleSettings)
		{
			// Rows are ordered by Закупка.Id and keyed by the same Id. Columns passed to ShowIf
			// appear only when the matching module setting is on.
			mirivexGroupList1.Init(new ColumnBuilder<ФактОплатыDTO>()
			.Date("Дата оплаты", x => x.Оплата.Дата)
			.String("Примечание контракта", x => x.Закупка.Контракт.Примечания)
            .Date("Дата заключения контракта", x => x.Закупка.Контракт.ДатаЗаключения)
			.Decimal("Сумма контракта", x=> x.Закупка.Контракт.GetСуммаКонтракта(), "{0:#,0.00}")
			.DecimalSumm("Сумма оплаты", x => x.Оплата.ФактическиОплачено, "{0:#,0.00}")
			.String("КБК", x => string.Join(", ", x.Оплата.GetКБКs())).SeparatedTextFilter()
			.StringFunc("Источник финансирования", x => x.Оплата.GetИсточникФинансированияs().JoinToString(a => a.Наименование, ", "))
			.Int("Оплата из бюджета", x => x.Оплата.Бюджет)
			.Object("Поставщик", x=> x.Закупка.Контракт.Поставщики.FirstOrDefault()).HideByDefault()
			.String("Реестровый номер контракта", x => x.Закупка.Контракт.РеестровыйНомер)
			.DateFunc("Последняя выгрузка исполнения", x=> x.ПоследняяВыгрузкаИсполнения?.Created)
			.StringFunc("Вид расхода", x => CalcВидРасхода(x)).SeparatedTextFilter().HideByDefault()
			.StringFunc("Статья", x => x.Оплата.GetСтатьяs().JoinToString()).HideByDefault()

				
				.Int("Идентификатор закупки", x => x.Закупка.Id).HideByDefault()
				.HideByDefault()
				.Object("Заказчик", x => x.Закупка.Заказчик).HideByDefault()
				.StringFunc("ИНН поставщика", x => x.Закупка.Контракт.Поставщики.FirstOrDefault()?.ИНН).HideByDefault()
				.String("Номер контракта", x => x.Закупка.Контракт.НомерДоговора).HideByDefault()
				.Object("Способ закупки", x => x.Закупка.СпособЗакупки).HideByDefault()
				.Enum("Закон", x => x.Закупка.СпособЗакупки.Закон).HideByDefault()
				.Bool("Размещается у СМП и СОНО", x => x.Закупка.ПланированиеЗакупки.ПреференцииИТребования.РазмещаетсяСМПиСОНОАгрегированное).HideByDefault()
				.Object("Ответственное лицо", x => x.Закупка.ОтветственноеЛицо).HideByDefault().ShowIf(moduleSettings.ОтветственноеЛицо).HideByDefault()
				.StringFunc("Подразделение", x => x.Оплата.GetПодразделениеs().JoinToString(a => a.Название, ", ")).ShowIf(moduleSettings.Подразделения).HideByDefault()
				.String("Основание закупки у единственного поставщика", x => ЗакупкаDto.GetОснованиеЗаключенияКонтрактаУЕдинственногоПоставщикаString(x.Закупка))
			, (x, y) => x.Закупка.Id.CompareTo(y.Закупка.Id), item => item.Закупка.Id, true);
			mirivexGroupList1.AlternatingRowColor += AlternatingRowColor;
		}

		private System.Drawing.Color AlternatingRowColor(object o)
		{
			var оплата = (ФактОплатыDTO)o;
			// When no predicate is set, every row is tinted by its payment date.
			if (НеПодсвечивать!=null && НеПодсвечивать(оплата.Закупка))
			{
				return Color.Empty;
			}
			// The row gets no tint when there is no day count or when the count falls outside
			// 0..Capacity.
			int? цветРавенТекущемуДню = _period.GetЧислоРабочихДнейДоСегодняшнегоДня(((ДокументОбИсполнении)оплата.Оплата).Дата);
			if (!цветРавенТекущемуДню.HasValue)
			{
				return Color.Empty;
			}
			if (!_colors.ContainsKey(цветРавенТекущемуДню.Value))
			{
				return Color.Empty;
			}
			return _colors[цветРавенТекущемуДню.Value];
		}

		internal static String CalcВидРасхода(ФактОплатыDTO x)
		{
			// Maps each КБК to its вид расхода, drops null or empty results and removes
			// duplicates, so two КБК with the same вид give one entry.
			var видРасходовDistinct = x.Оплата.GetКБКs().Select(b => КБК.GetВидРасхода(b)).Where(c => !String.IsNullOrEmpty(c)).Distinct();
			return String.Join(", ", видРасходовDistinct);
		}

		private void InitColors()
		{
			_colors = new Dictionary<int, Color>();
			Color start = Color.FromArgb(255, 255, 192);
			Color end = Color.FromArgb(255, 128, 128);
			lGradient.Appearance.BackColor = start;
			lGradient.Appearance.BackColor2 = end;
			// Worked example: with Capacity 5 and i 2, alpha is 3/5 = 0.6, so G = 0.6*255 +
			// 0.4*128 = 204 and B = 0.6*192 + 0.4*128 = 166, while R stays 255.
			for (int i = 0; i <= _period.Capacity; i++)
			{
				float alpha = (float)(_period.Capacity - i)/_period.Capacity;
				_colors.Add(i, Color.FromArgb(LinearMix(start.A, end.A, alpha),
					LinearMix(start.R,end.R, alpha),
					LinearMix(start.G,end.G, alpha),
					LinearMix(start.B,end.B, alpha)));
			}
		}
		int LinearMix(int x, int y, float alpha)
		{
			// The int cast truncates toward zero, so 204.2 becomes 204.
			return (int)(alpha*x + (1 - alpha)*y);
		}

		/// <summary>
		/// Can only be set from outside the class. Rows whose закупка matches the predicate are
		/// left without a tint.
		/// </summary>
		public Func<Закупка, bool> НеПодсвечивать { private get; set; }
    }
}
