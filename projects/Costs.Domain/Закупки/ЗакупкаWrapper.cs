using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Interfaces;
using Costs.Domain.НпаПоСтатье14;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// Обертка над классом Закупка для расчёта, чтобы кейс-лист мог обращаться к обоим случаям (закупка и позиция ПГ) единообразно.
	/// </summary>
	public class ЗакупкаWrapper : IИнформацияОЗакупке
	{
		/// <summary>
		/// Every member reads through this reference when called and nothing is cached, so later
		/// changes to the purchase or its contract show up on the next read.
		/// </summary>
		private readonly Закупка закупка;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public IЗакупкаДляПостановлений Закупка => закупка;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public IСпособЗакупкиДляПостановлений СпособЗакупки => закупка.СпособЗакупки;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public List<string> ОКВЭДList => закупка.ПланированиеЗакупки.ОКВЭДList.ToList();

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public List<string> КодыНПА => закупка.ExplicitSpecifiedПланированиеЗакупки?.НпаПоСтатье14?.Select(x => x.КодНПА).ToList() ??
									   new List<string>();

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public List<НпаInfo> НПАs
		{
			// Each get builds a new list of НпаInfo that also carries ДопускаютсяИсключения, so
			// changing the result never changes the purchase and repeated reads allocate again.
			get {
				// Reads only the explicitly specified planning, so a purchase without it yields
				// null here even if ПланированиеЗакупки is set.
				var коллекция = закупка.ExplicitSpecifiedПланированиеЗакупки?.НпаПоСтатье14;
				// When the article 14 list is absent this returns null, not an empty list as
				// КодыНПА does, so callers must check for null before iterating.
				return коллекция?.Select(x => new НпаInfo(){КодНпа = x.КодНПА, ДопускаютсяИсключения = x.ДопускаютсяИсключения}).ToList();
			}
		}

		/// <summary>Определяет наличие запрета.</summary>
		public string ЗапретПо14ст => "";

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public ЗакупкаWrapper(Закупка закупка)
		{
			// The argument is stored without a null check. With null, members that dereference
			// закупка directly, such as ПланированиеЗакупки or
			// ExplicitSpecifiedПланированиеЗакупки, throw NullReferenceException when first read
			// rather than here.
			this.закупка = закупка;
		}

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public bool Нацпроект => закупка.ExplicitSpecifiedПланированиеЗакупки?.ВНацПроект ?? false;


		/// <summary>КФ трюк для единого интерфейса.</summary>
		public IОбеспечениеЗакупкиДляПостановлений ОбеспечениеЗаявок => закупка.ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеЗаявок;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public IОбеспечениеЗакупкиДляПостановлений ОбеспечениеИсполнения => закупка.ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеИсполненияКонтракта;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public bool IsАукцион => закупка.СпособЗакупки != null && закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Аукцион;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public bool IsКонкурс => закупка.СпособЗакупки != null && закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Конкурс;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public decimal НМЦК =>
				закупка.ExplicitSpecifiedПланированиеЗакупки != null
					? закупка.ПланированиеЗакупки.CalculateНМЦК()
					: закупка?.Контракт?.СуммаКонтракта ?? 0.0M;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public bool АвансУказан => закупка.ExplicitSpecifiedПланированиеЗакупки.WithStruct(x => x.ЕдиницаИзмеренияРазмераАванса).GetValueOrDefault() != ЕдиницаИзмеренияРазмераАванса.Нет &&
								   закупка.ExplicitSpecifiedПланированиеЗакупки.WithStruct(x => x.РазмерАванса).HasValue;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public IEnumerable<IИсточникФинансированияДляПостановлений> ИсточникиФинансированияИзИзвещения => закупка?.ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты.WithEnumerable().Select(x => x.ИсточникФинансирования);

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public IEnumerable<IИсточникФинансированияДляПостановлений> ИсточникиФинансированияИзКонтракта => закупка?.Контракт?.ExplicitSpecifiedПланОплаты.WithEnumerable().Select(x => x.ИсточникФинансирования);

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public decimal? РазмерАванса => закупка.ExplicitSpecifiedПланированиеЗакупки?.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Рубли);

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public decimal? РазмерАвансаВПроцентах => закупка.ExplicitSpecifiedПланированиеЗакупки?.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Проценты);

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public bool АвансВКонтрактеУказан => закупка.Контракт?.ЕдиницаИзмеренияРазмераАванса != ЕдиницаИзмеренияРазмераАванса.Нет && закупка.Контракт?.РазмерАванса != null;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public decimal? РазмерАвансаВКонтракте => закупка.Контракт?.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Рубли);

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public decimal? РазмерАвансаВКонтрактеВПроцентах => закупка.Контракт?.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Проценты);

		/// <summary>КФ трюк для единого интерфейса.</summary>
		IПреференцииИТребованияДляПостановлений IИнформацияОЗакупке.ПреференцииИТребования => закупка.ПланированиеЗакупки.ПреференцииИТребования;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		IСпособЗакупкиДляПостановлений IИнформацияОЗакупке.СпособЗакупки => закупка.СпособЗакупки;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		IEnumerable<IСпецификацияДляПостановлений> IИнформацияОЗакупке.GetСпецификации() => закупка.GetСпецификации().Cast<IСпецификацияДляПостановлений>();

		/// <summary>КФ трюк для единого интерфейса.</summary>
		DateTime? IИнформацияОЗакупке.ДатаПубликации => закупка.ПланированиеЗакупки.ДатаПубликации;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public DateTime? ДатаЗаключенияКонтракта => закупка.Контракт?.ДатаЗаключения;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public bool ДатаПубликацииОкругленаДоМесяца => false;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public IПозицияПгДляПостановлений Позиция => null;

		/// <summary>
		/// Указывает источник постановки в очередь
		/// </summary>
		public ПроверяемаяСущность ПроверяемаяСущность => ПроверяемаяСущность.Закупка;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public DateTime? GetДатаПубликацииStart() => закупка.ПланированиеЗакупки.ДатаПубликации;

		/// <summary>КФ трюк для единого интерфейса.</summary>
		public DateTime? GetДатаПубликацииEnd() => закупка.ПланированиеЗакупки.ДатаПубликации;
	}
}
