/*
 * Builds a repeat medicine price calculation from an existing one: it copies the calculation,
 * marks it as the next repeat, and picks for each row which price kind the new round should use.
 * For each row, `GetЦеныДляПовтора` collects the row's nonzero total prices, and
 * `НайтиПодходящуюЦену` steps from the row's current kind to the next higher price. When no higher
 * price is left, rows flagged `ЯвляетсяЖНВЛП` switch to a maximum registered limit price. That
 * price is looked up through the remote service, and the wholesale markup comes from the customer
 * service. The outcome and any user warnings come back in
 * `РезультатФормированияПовторногоРасчета`.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Tools;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;


namespace Costs.Presentation.Forms.НМЦК.Лекарства.ПовторныйРасчет
{
	public class ПовторныйРасчетCreator
	{
		/// <summary>
		/// Remote search for registered limit prices, used only when a row falls back to the
		/// maximum limit price.
		/// </summary>
		private readonly IПоискПредельныхЦенЛекарствRemoteService поискПредельныхService;
		/// <summary>
		/// Gives the customers whose markup rules must all agree before a wholesale markup is set.
		/// </summary>
		private readonly IЗаказчикService заказчикService;

		public ПовторныйРасчетCreator(
			IПоискПредельныхЦенЛекарствRemoteService поискПредельныхService, 
			IЗаказчикService заказчикService)
		{
			this.поискПредельныхService = поискПредельныхService;
			this.заказчикService = заказчикService;
		}

		/// <summary>
		/// Returns Fail only for a null source; otherwise success, with a message listing the
		/// warnings (empty if none). Row kinds and, on fallback, limit prices are written into the
		/// copy.
		/// </summary>
		public РезультатФормированияПовторногоРасчета ПовторныйРасчет(РасчетНМЦКДляЛекарств старый)
		{
			if (старый == null)
			{
				return РезультатФормированияПовторногоРасчета.Fail("Не найден базовый отчет");
			}

			string предупреждение = "";

			var новый = старый.CreateCopy();
			новый.ДатаРасчета = DateTime.Today;
			новый.ВидРасчетаДляЛП = ВидРасчетаНмцкДляЛП.Повторный;
			// увеличиваем порядок повторного расчета
			новый.ПорядокПовторногоРасчета++;

			// The regex also strips a bare trailing hyphen, so "Расчет-2" with order 3 becomes
			// "Расчет-3" instead of "Расчет-2-3".
			if (!string.IsNullOrEmpty(новый.Название))
			{
				var regex = new Regex("-\\d*$");
				новый.Название = regex.Replace(новый.Название, "");
				новый.Название += $"-{новый.ПорядокПовторногоРасчета}";
			}

			// Stays true only if every row found a next price; one row without one triggers the
			// first warning.
			bool цена_по_приоритету = true;
			bool найдена_предельная = false;

			foreach (var строка in новый.Строки)
			{
				// Определение и проставление цены уже для нового отчета
				var (вид_следующей_цены, найдена) = ОпределитьВидСледующейЦены(строка);
				строка.ВидСледующейЦеныПовторногоРасчета = вид_следующей_цены;
				цена_по_приоритету &= найдена;
				if (вид_следующей_цены == ВидПовторногоРасчетаНмцкПоСледующейЦене.МаксимальнаяПредельная)
				{
					найдена_предельная = true;
				}
			}

			var причины = new List<string>();
			if (!цена_по_приоритету)
			{
				причины.Add("При формировании повторного расчета для некоторых позиций отсутствует следующая минимальная цена. Для них будет использоваться цена из предыдущего расчета.");
			}

			if (найдена_предельная)
			{
				причины.Add(
					"Убедитесь, что выбранная максимальная предельная цена соответствует требуемым лек. форме и дозировке.\r\n" +
					"Выберите другую цену при необходимости");
			}

			предупреждение = string.Join(Environment.NewLine, причины);

			return new РезультатФормированияПовторногоРасчета(
				успех: true,
				сообщение: предупреждение,
				расчет: новый);
		}

		/// <summary>
		/// When no candidate is found at all, the row defaults to the market-analysis kind.
		/// </summary>
		private (ВидПовторногоРасчетаНмцкПоСледующейЦене вид_следующей_цены, bool найдена) ОпределитьВидСледующейЦены(СтрокаРасчетаНМЦКДляЛекарств row)
		{
			var ценыДляПовтора = GetЦеныДляПовтора(row);
			var (найдено, найдена) = НайтиПодходящуюЦену(row, ценыДляПовтора);
			return (найдено?.ВидЦены ?? ВидПовторногоРасчетаНмцкПоСледующейЦене.АнализРынка, найдена);
		}

		/// <summary>
		/// Candidates are sorted by price, then priority. A row that already has a kind resumes
		/// from that kind; otherwise it skips as many entries as the parent's repeat order minus
		/// one. The loop then skips entries whose price equals the current one. If sorting gives
		/// [market 100, min-limit 100, weighted 120] and the row is on market, min-limit is skipped
		/// and weighted is returned. The bool is false only when the current entry, possibly null,
		/// is kept.
		/// </summary>
		private (ПорядокПовторнойЦены, bool) НайтиПодходящуюЦену(СтрокаРасчетаНМЦКДляЛекарств row, List<ПорядокПовторнойЦены> списокЦен)
		{
			var ценыДляПоиска = списокЦен
				.OrderBy(x => x.Цена)
				.ThenBy(x => x.Приоритет);

			IEnumerable<ПорядокПовторнойЦены> ценыПоПорядку;
			if (row.ВидСледующейЦеныПовторногоРасчета.HasValue)
			{
				ценыПоПорядку = ценыДляПоиска.SkipWhile(x => x.ВидЦены != row.ВидСледующейЦеныПовторногоРасчета);
			}
			else
			{
				ценыПоПорядку = ценыДляПоиска.Skip(row.Parent.ПорядокПовторногоРасчета - 1);
			}

			var текущаяЦена = ценыПоПорядку.FirstOrDefault();
			ПорядокПовторнойЦены следующаяЦена;
			do
			{
				ценыПоПорядку = ценыПоПорядку.Skip(1)
					.OrderBy(x => x.Цена)
					.ThenBy(x => x.Приоритет);

				следующаяЦена = ценыПоПорядку.FirstOrDefault();
			} while (следующаяЦена != null && следующаяЦена.Цена == текущаяЦена.Цена);

			if (следующаяЦена == null)
			{
				// A row already on the maximum limit price does not search again and keeps its
				// current entry.
				if (row.ЯвляетсяЖНВЛП.GetValueOrDefault() && row.ВидСледующейЦеныПовторногоРасчета.GetValueOrDefault() != ВидПовторногоРасчетаНмцкПоСледующейЦене.МаксимальнаяПредельная)
				{
					row.ПредельнаяЦена = НайтиМаксимальнуюПредельнуюЦену(row);
					if (row.ПредельнаяЦена != null)
					{
						row.ОптоваяНадбавка = GetОптоваяНадбавка(row.ПредельнаяЦена.ПредельнаяЦенаИзКонтракта);
					}
					// The zero price is a placeholder, and true counts this switch as a found next
					// price.
					return (new ПорядокПовторнойЦены(ВидПовторногоРасчетаНмцкПоСледующейЦене.МаксимальнаяПредельная, decimal.Zero), true);
				}

				return (текущаяЦена, false);
			}

			return (следующаяЦена, true);
		}

		/// <summary>
		/// Computes the markup for every customer and keeps it only if all of them give the same
		/// value; with no customers or differing values the result is null.
		/// </summary>
		private decimal? GetОптоваяНадбавка(decimal предельнаяЦена)
		{
			IList<decimal?> ставкиНДС = заказчикService.GetAll()
				.Select(заказчик => ОптоваяНадбавкаHelper.GetОптоваяНадбавка(заказчик, предельнаяЦена))
				.Distinct()
				.ToList();

			if (ставкиНДС.Count == 1)
			{
				return ставкиНДС[0];
			}
			return null;
		}

		/// <summary>
		/// Null and zero totals are left out, so each kind appears at most once. For a row already
		/// on the maximum limit price, that kind is added with the limit-based total.
		/// </summary>
		private List<ПорядокПовторнойЦены> GetЦеныДляПовтора(СтрокаРасчетаНМЦКДляЛекарств row)
		{
			var ценаПоАнализуРынка = row.ИтоговаяЦенаПоАнализуРынка();
			var ценаПоПредельнойЦене = row.ИтоговаяЦенаПоПредельной();
			var ценаПоСредневзвешенной = row.ИтоговаяЦенаПоСредневзвешенной();
			var списокЦен = new List<ПорядокПовторнойЦены>();
			if (ценаПоАнализуРынка.HasValue && ценаПоАнализуРынка != decimal.Zero)
			{
				списокЦен.Add(new ПорядокПовторнойЦены(ВидПовторногоРасчетаНмцкПоСледующейЦене.АнализРынка, ценаПоАнализуРынка.Value));
			}

			if (ценаПоПредельнойЦене.HasValue && ценаПоПредельнойЦене != decimal.Zero)
			{
				списокЦен.Add(new ПорядокПовторнойЦены(ВидПовторногоРасчетаНмцкПоСледующейЦене.МинимальнаяПредельная, ценаПоПредельнойЦене.Value));
			}

			if (ценаПоСредневзвешенной.HasValue && ценаПоСредневзвешенной != decimal.Zero)
			{
				списокЦен.Add(new ПорядокПовторнойЦены(ВидПовторногоРасчетаНмцкПоСледующейЦене.Средневзвешенная, ценаПоСредневзвешенной.Value));
			}

			if (row.ВидСледующейЦеныПовторногоРасчета.GetValueOrDefault() == ВидПовторногоРасчетаНмцкПоСледующейЦене.МаксимальнаяПредельная)
			{
				списокЦен.Add(new ПорядокПовторнойЦены(ВидПовторногоРасчетаНмцкПоСледующейЦене.МаксимальнаяПредельная, ценаПоПредельнойЦене.Value));
			}

			return списокЦен;
		}

		/// <summary>
		/// The row's name, trade name, dosage and form become the search arguments, and the result
		/// with the highest unit price wins. Null is returned when nothing matches.
		/// </summary>
		private ПредельнаяЦенаДляНМЦК НайтиМаксимальнуюПредельнуюЦену(СтрокаРасчетаНМЦКДляЛекарств строка)
		{
			var аргументыЗапроса = ПоискПредельныхЦенЛекарствArgs.Default();
			{
				аргументыЗапроса.MNN = строка?.НаименованиеТРУ;
				аргументыЗапроса.TN = строка?.ЛекарственныйПрепарат?.ТорговоеНаименование;
				// The dosage uses up to five decimals without trailing zeros, with the current
				// culture's separator.
				аргументыЗапроса.Dosage = строка?.ЛекарственныйПрепарат?.ЗначениеДозировки.ToString("0.#####", CultureInfo.CurrentCulture);
				аргументыЗапроса.DrugForm = строка?.ЛекарственныйПрепарат?.ЛекарственнаяФорма;
			}

			var найденная = поискПредельныхService.Search(аргументыЗапроса)
				.OrderByDescending(x => x.PricePerUnit)
				.FirstOrDefault();
			if (найденная == null)
			{
				return null;
			}

			// A package count of zero is treated as one to avoid dividing by zero; for example,
			// MaxPrice 500 with count 10 gives 50.
			int количество = найденная.PrimaryPackageCount == 0 ? 1 : найденная.PrimaryPackageCount;
			var цена = найденная.MaxPrice / количество;
			return найденная.ПредельнаяЦенаДляНМЦК(аргументыЗапроса, цена);
		}
	}

	/// <summary>
	/// Результат формирования повторного расчета
	/// </summary>
	public class РезультатФормированияПовторногоРасчета
	{
		/// <summary>
		/// Флаг, указывающий успех создания повторного расчета
		/// </summary>
		public bool Успешно { get; private set; }

		/// <summary>
		/// Сообщение об ошибке или предупреждении
		/// </summary>
		public string Сообщение { get; private set; }

		/// <summary>
		/// Сформированный расчет (null в случае ошибки)
		/// </summary>
		public РасчетНМЦКДляЛекарств Расчет { get; private set; }

		/// <summary>
		/// Success and failure are carried only by the flag; a successful result may still have a
		/// warning message.
		/// </summary>
		public РезультатФормированияПовторногоРасчета(bool успех, string сообщение, РасчетНМЦКДляЛекарств расчет)
		{
			Успешно = успех;
			Сообщение = сообщение;
			Расчет = расчет;
		}

		/// <summary>
		/// Unlike the public constructor, this leaves the message null rather than empty.
		/// </summary>
		public static РезультатФормированияПовторногоРасчета Success(РасчетНМЦКДляЛекарств расчет)
		{
			return new РезультатФормированияПовторногоРасчета(true, null, расчет);
		}

		/// <summary>
		/// The calculation is null, so callers must check Успешно before using Расчет.
		/// </summary>
		public static РезультатФормированияПовторногоРасчета Fail(string reason)
		{
			return new РезультатФормированияПовторногоРасчета(false, reason, null);
		}
	}
}
