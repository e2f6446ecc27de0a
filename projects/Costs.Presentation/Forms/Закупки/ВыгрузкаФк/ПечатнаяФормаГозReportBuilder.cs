/*
 * Builds a one-sheet printable report on how a purchase's contract was executed, for filling the
 * Excel workbook named by TemplateFileName. СформироватьОтчет checks its arguments and sets the
 * sheet's global values from the customer and the contract. It then adds rows to the named
 * sections Исполнение, СтранаПроисхождения, Неустойка and Расторжение, in that order. Each row is
 * an anonymous object of preformatted strings, wrapped in ReflectionReportDataSource. Names for
 * document types come from the injected service, while reasons for penalties and terminations are
 * read from EmbeddedDataReader on every lookup.
 */
using Costs.Domain.Контракты.Исполнение;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Excel;
using Costs.Domain;

namespace Costs.Presentation.Forms.Закупки.ВыгрузкаФк
{
	public class ПечатнаяФормаГозReportBuilder
	{
		/// <summary>
		/// Used only to turn delivery document type codes into display names for the Исполнение
		/// rows.
		/// </summary>
		private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;

		public string TemplateFileName
		{
			get
			{
				return @"Отчеты\печатнаяФормаГозИсполнение.xlsx";
			}
		}

		public ПечатнаяФормаГозReportBuilder(ILog logger, ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService)
		{
			_типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
		}

		public ОбычныйОтчет СформироватьОтчет(ПечатнаяФормаГозReportArgs args)
		{
			if (args == null)
				throw new ArgumentNullException();

			var закупка = args.Закупка;
			var датаФормирования = args.ДатаФормирования;

			// The null-conditional makes a null purchase and a purchase without a contract both
			// end in this ArgumentException.
			if (закупка?.Контракт == null)
				throw new ArgumentException("Должен быть заполнен контракт");

			var report = new ОбычныйОтчет();
			var sheet = new ЛистОбычногоОтчета();
			report.Sheets.Add(sheet);

			sheet.Global = new ReflectionReportDataSource(GetGlobalDataSource(закупка, датаФормирования));
			// Payments from every execution record are gathered once, so a delivery can be matched
			// with a payment recorded under a different record.
			var allОплаты = закупка.Контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОбОплате).ToList();

			// Deliveries from all records are sorted by date. Each delivery gives one row per
			// payment that lists it, or a single row with empty payment columns if no payment
			// does. For example, a delivery paid in two payments gives two rows that repeat its
			// data, and a payment that lists two deliveries appears under both.
			foreach (var поставка in закупка.Контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОПоставке).OrderBy(x => x.Дата))
			{
				var оплатыПоставки = allОплаты.Where(x => x.ДокументыОПоставке.Contains(поставка)).ToList();
				if (оплатыПоставки.Any())
				{
					foreach (var оплатаПоставки in оплатыПоставки)
						sheet.AddLine(new ReflectionReportDataSource(GetИсполнениеDataSource(поставка, оплатаПоставки)), "Исполнение");
				}
				else
					sheet.AddLine(new ReflectionReportDataSource(GetИсполнениеDataSource(поставка, null)), "Исполнение");
			}

			foreach (var спецификация in закупка.Контракт.Спецификации)
				sheet.AddLine(new ReflectionReportDataSource(GetСтранаПроисхожденияDataSource(спецификация)), "СтранаПроисхождения");

			foreach (var неустойка in закупка.Контракт.ИнформацияОбИсполнении.SelectMany(x => x.Неустойки))
				sheet.AddLine(new ReflectionReportDataSource(GetНеустойкаDataSource(неустойка)), "Неустойка");

			// Only execution records whose Расторжение is not null produce a termination row.
			foreach (var расторжение in закупка.Контракт.ИнформацияОбИсполнении.Where(x => x.Расторжение != null).Select(x => x.Расторжение))
			{
				sheet.AddLine(new ReflectionReportDataSource(GetРасторжениеDataSource(закупка.Контракт, расторжение)), "Расторжение");
			}

			return report;
		}

		private object GetРасторжениеDataSource(Контракт контракт, Расторжение расторжение)
		{
			var суммаКонтракта = контракт.СуммаКонтракта.ToString("N2");
			// A missing actually-paid amount prints as zero; N2 gives two decimals with separators
			// from the current culture.
			var суммаФактическиОплаченоЗаказчиком = (расторжение.ФактическиОплаченоЗаказчиком ?? 0).ToString("N2");
			var датаРасторжения = расторжение.ДатаРасторженияКонтракта.ToString("dd.MM.yyyy");
			// Описание stays null when no current reason matches the code.
			var описание = GetПричинаРасторженияКонтракта(расторжение.ПричинаРасторженияКонтрактаCode)?.Описание;

			return new
			{
				СуммаКонтракта = суммаКонтракта,
				СуммаФактическиОплаченоЗаказчиком = суммаФактическиОплаченоЗаказчиком,
				ДатаРасторжения = датаРасторжения,
				Описание = описание
			};
		}

		private ПричинаРасторженияКонтракта GetПричинаРасторженияКонтракта(string code)
		{
			// The reference list is read again on every call, so each termination row repeats the
			// read.
			var provider = new EmbeddedDataReader();
			var типы = provider.ReadПричинаРасторженияКонтракта();
			// Only entries marked Actual can match, so an unknown or retired code gives null.
			return типы.Where(x => x.Code == code && x.Actual).FirstOrDefault();
		}

		private object GetНеустойкаDataSource(Неустойка неустойка)
		{
			// Only side C is shown as the customer; any other side, or a missing accrual, is shown
			// as the supplier.
			var тип = неустойка.Начисление?.СторонаКонтракта == СторонаКонтракта.C ? "Заказчик" : "Поставщик";
			var описание = GetПричинаНеустойки(неустойка.Начисление?.PenaltyReasonCode)?.Описание ?? "";
			var суммаНачисления = неустойка.Начисление?.Amount.ToString("N2") ?? "";
			// The accrual date and the two document fields are always written as empty strings.
			var датаНачисления = "";
			var документНачисления = "";
			var документВозврата = "";
			var суммаВозврата = неустойка.Возврат?.Amount.ToString("N2") ?? "";

			return new
			{
				Тип = тип,
				Описание = описание,
				СуммаНачисления = суммаНачисления,
				ДатаНачисления = датаНачисления,
				ДокументНачисления = документНачисления,
				ДокументВозврата = документВозврата,
				СуммаВозврата = суммаВозврата
			};
		}

		private ПричинаНеустойки GetПричинаНеустойки(КодПоказателяНеустойки? penaltyReasonCode)
		{
			if (!penaltyReasonCode.HasValue)
				return null;
			// The reference Code is a string, so the enum's integer value is compared as text; a
			// member with value 5 matches Code "5".
			var идентификатор = ((int) penaltyReasonCode).ToString();
			var provider = new EmbeddedDataReader();
			var типы = provider.ReadПричинаНеустойки();
			// Unlike termination reasons, retired entries can match here too, but sorting puts an
			// Actual entry first when one exists.
			return типы.Where(x => x.Code == идентификатор).OrderBy(x => x.Actual ? 0 : 1).FirstOrDefault();
		}

		private object GetСтранаПроисхожденияDataSource(СпецификацияКонтракта спецификация)
		{
			var наименование = спецификация.Описание;
			// The ИспользуетсяКТРУ flag picks which classifier code is shown.
			var код = спецификация.ИспользуетсяКТРУ ? спецификация.КТРУ : спецификация.ОКПД;
			// Names and codes come from the same sequence, so the two joined lists stay in the
			// same order.
			var страна = string.Join(", ", спецификация.СтраныПроизводителяТовара.WithEnumerable().Select(x => x.Наименование));
			var кодСтраны = string.Join(", ", спецификация.СтраныПроизводителяТовара.WithEnumerable().Select(x => x.Страна.Код));

			return new
			{
				Наименование = наименование,
				Код = код,
				Страна = страна,
				КодСтраны = кодСтраны
			};

		}

		private object GetИсполнениеDataSource(ДокументОПоставке поставка, ДокументОбОплате оплатаПоставки)
		{
			var тип = GetТипДокумента(поставка.КодТипаДокумента)?.Название;
			var датаНаименования = поставка.Дата.ToString("dd.MM.yyyy");
			var номер = поставка.НомерДокумента;
			// Delivered volumes are summed over specifications, and a missing volume counts as
			// zero.
			var количество = поставка.ОбъемыПоСпецификациям.WithEnumerable().Sum(x => x.ОбъемПоставки.GetValueOrDefault()).ToString("N2");
			// With no payment, the date and sum become empty strings, while the payment order
			// number stays null.
			var датаОплаты = оплатаПоставки?.Дата.ToString("dd.MM.yyyy") ?? "";
			var номерПП = оплатаПоставки?.НомерДокумента;
			var валюта = "Российский рубль, 643";
			var сумма = оплатаПоставки?.ФактическиОплачено.ToString("N2") ?? "";

			return new
			{
				Тип = тип,
				ДатаНаименования = датаНаименования,
				Номер = номер,
				Количество =  количество,
				ДатаОплаты = датаОплаты,
				НомерПП = номерПП,
				Валюта = валюта,
				Сумма = сумма,
				КодСредств = "",
				ГлавныйРаспоридетльСредств = "",

			};
		}

		private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
		{
			return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);

		}

		private object GetGlobalDataSource(Закупка закупка, DateTime датаФормирования)
		{
			// MMMM writes the full month name in the current culture.
			var датаФормированияФайла = датаФормирования.ToString("dd MMMM yyyy");
			var датаДокумента = датаФормирования.ToString("dd.MM.yyyy");
			var заказчик = закупка.Заказчик.Наименование;
			var выполняетФункции = "";
			var инн = закупка.Заказчик.ИНН;
			var кпп = закупка.Заказчик.КПП;
			var ико = закупка.Заказчик.ИКО;
			var реестровыйНомерКонтракта = закупка.Контракт.РеестровыйНомерКонтракта;
			var признакИсполнения = GetПризнакИсполнения(закупка.Контракт);
			var датаЗаключения = закупка.Контракт.ДатаЗаключения.ToString("dd.MM.yyyy");
			var номерДоговора = закупка.Контракт.НомерДоговора;
			return new
			{
				ДатаФормированияФайла = датаФормированияФайла,
				ДатаДокумента = датаДокумента,
				Заказчик = заказчик,
				ВыполняетФункции = выполняетФункции,
				ИНН = инн,
				КПП = кпп,
				ИКО = ико,
				РеестровыйНомерКонтракта = реестровыйНомерКонтракта,
				ПризнакИсполнения = признакИсполнения,
				ДатаЗаключения = датаЗаключения,
				НомерДоговора = номерДоговора,
			};
		}

		/// <summary>
		/// Completion is checked first, so a contract that is both completed and terminated reports
		/// "1"; a contract that is neither gives an empty string.
		/// </summary>
		private string GetПризнакИсполнения(Контракт контракт)
		{
			if (контракт.GetИсполнениеЗавершено())
				return "1";
			if (контракт.Расторгнут)
				return "2";
			return "";
		}
	}

}
