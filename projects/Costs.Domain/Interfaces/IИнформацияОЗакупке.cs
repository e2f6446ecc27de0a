/*
 * Mostly read-only interfaces that expose procurement data. IИнформацияОЗакупке gathers dates,
 * codes, НМЦК, advance values and НПА data, and links to the Закупка, Позиция, СпособЗакупки,
 * specifications, preferences, two securities and funding sources. Several interfaces (position,
 * planning, contract and IИнформацияОЗакупке itself) each yield specifications typed as
 * IСпецификацияДляПостановлений, and contract specifications add producer countries.
 * ПроверяемаяСущность names the kind of entity an instance stands for.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;
using JetBrains.Annotations;
using Mirivex.Domain.Standard_1_2;


namespace Costs.Domain.Interfaces {
	/// <summary>
	/// An aggregate view where scalar facts sit beside links to the other interfaces declared here,
	/// so a caller can reach the position, method, specifications and securities from one object.
	/// </summary>
	public interface IИнформацияОЗакупке {
		[CanBeNull] DateTime? ДатаПубликации { get; }
		[CanBeNull] DateTime? ДатаЗаключенияКонтракта { get; }
		/// <summary>
		/// Read together with GetДатаПубликацииStart and GetДатаПубликацииEnd, which return
		/// nullable bounds instead of the single ДатаПубликации value.
		/// </summary>
		bool ДатаПубликацииОкругленаДоМесяца { get; }
		DateTime? GetДатаПубликацииStart();
		DateTime? GetДатаПубликацииEnd();
		/// <summary>
		/// These are NotNull lists, so implementations are expected never to return null and
		/// callers can iterate without a null check.
		/// </summary>
		[NotNull] List<string> ОКВЭДList { get; }
		[CanBeNull] string ЗапретПо14ст { get; }
		[NotNull] List<string> КодыНПА { get; }
		[NotNull] List<НпаInfo> НПАs { get; }
		bool IsАукцион { get; }
		bool IsКонкурс { get; }
		/// <summary>
		/// НМЦК is a non-nullable decimal, unlike the advance and date members, so it always holds
		/// a value.
		/// </summary>
		decimal НМЦК { get; }
		/// <summary>
		/// This flag is kept apart from the nullable amounts that follow, and the same three
		/// members repeat for the contract from АвансВКонтрактеУказан onward.
		/// </summary>
		bool АвансУказан { get; }
		[CanBeNull] decimal? РазмерАванса { get; }
		[CanBeNull] decimal? РазмерАвансаВПроцентах { get; }
		bool АвансВКонтрактеУказан { get; }
		[CanBeNull] decimal? РазмерАвансаВКонтракте { get; }
		[CanBeNull] decimal? РазмерАвансаВКонтрактеВПроцентах { get; }
		bool Нацпроект { get; }

		IЗакупкаДляПостановлений Закупка { get; }
		IПозицияПгДляПостановлений Позиция { get; }
		IСпособЗакупкиДляПостановлений СпособЗакупки { get; }
		/// <summary>
		/// A method here, unlike the Спецификации properties on the position, planning and contract
		/// interfaces.
		/// </summary>
		IEnumerable<IСпецификацияДляПостановлений> GetСпецификации();
		IПреференцииИТребованияДляПостановлений ПреференцииИТребования { get; }
		/// <summary>
		/// Both securities share one interface, so either size is obtained the same way, by passing
		/// a price to CalculateРазмерОбеспечения.
		/// </summary>
		IОбеспечениеЗакупкиДляПостановлений ОбеспечениеЗаявок { get; }
		IОбеспечениеЗакупкиДляПостановлений ОбеспечениеИсполнения { get; }
		/// <summary>
		/// Funding sources from the notice and from the contract are kept as two separate
		/// sequences.
		/// </summary>
		IEnumerable<IИсточникФинансированияДляПостановлений> ИсточникиФинансированияИзИзвещения { get; }
		IEnumerable<IИсточникФинансированияДляПостановлений> ИсточникиФинансированияИзКонтракта { get; }
		ПроверяемаяСущность ПроверяемаяСущность { get; }
	}


	/// <summary>
	/// There are no explicit values, so ПозицияПг is 0 through ПлановыйДокумент at 4 in declaration
	/// order, and reordering changes any stored or compared number.
	/// </summary>
	public enum ПроверяемаяСущность {
		ПозицияПг,
		Закупка,
		ИнформацияОЗакупки,
		Контракт,
		ПлановыйДокумент
	}


	public interface IПозицияПгДляПостановлений {
		IEnumerable<IСпецификацияДляПостановлений> Спецификации { get; }
	}


	/// <summary>
	/// Adds producer countries to a specification, and IКонтрактДляПостановлений.Спецификации
	/// yields this richer type.
	/// </summary>
	public interface IСпецификацияКонтрактаДляПостановлений : IСпецификацияДляПостановлений {
		List<IСтранаПроизводителяТовараДляПостановлений> СтраныПроизводителяТовара { get; }
	}

	public interface IСтранаПроизводителяТовараДляПостановлений {
		/// <summary>
		/// A method on each country, so the membership decision lives in each implementation.
		/// </summary>
		bool ВходитВЕвразийскийЭкономическийСоюз();
	}


	/// <summary>
	/// 	Спецификация контракта или закупки.
	/// </summary>
	public interface IСпецификацияДляПостановлений {
		bool ИспользуетсяКТРУ { get; }
		bool ИспользуетсяОКПД2 { get; }
		[CanBeNull]
		string GetОкпд2OrКтру();
		[CanBeNull]
		string ОКПД { get; }
		[CanBeNull]
		string КТРУ { get; }
		bool ДополнительныеХарактеристикиExist();
		[CanBeNull]
		IЛекарственныйПрепаратДляПостановлений ЛекарственныйПрепарат { get; }
	}

	public interface IЛекарственныйПрепаратДляПостановлений {
		bool ЯвляетсяЖНВЛП { get; }
		string НаименованиеМНН { get; }
	}


	public interface IПланированиеЗакупкиДляПостановлений {
		[CanBeNull]
		DateTime? ДатаПубликации { get; }
		IEnumerable<IСпецификацияДляПостановлений> Спецификации { get; }
	}


	public interface IКонтрактДляПостановлений {
		[CanBeNull]
		ПроисхождениеТРУ? GetПроисхождениеПоСпецификациям();
		/// <summary>
		/// Non-nullable here, while IИнформацияОЗакупке.ДатаЗаключенияКонтракта may be null.
		/// </summary>
		DateTime ДатаЗаключения { get; }
		IEnumerable<IСпецификацияКонтрактаДляПостановлений> Спецификации { get; }
	}


	public interface IПроведениеЗакупкиДляПостановлений {
		IEnumerable<IЗаявкаДляПостановлений> GetЗаявки();
		[CanBeNull]
		DateTime? ДатаПроведения { get; }
	}


	public interface IСпособЗакупкиДляПостановлений {
		Закон Закон { get; }
		ТипРазмещения ТипРазмещения { get; }
		ПодтипРазмещения ПодтипРазмещения { get; }
		[NotNull] bool ВЭлектроннойФорме { get; }
		bool ЕдинственныйПоставщик();
		bool ЕдинственныйПоставщикБезИзвещения();
	}

	public interface IПреференцииИТребованияДляПостановлений {
		bool ПриоритетОрганизациямИнвалидов { get; }
		bool ПриоритетУчреждениямУголовнойСистемы { get; }
		bool СМПиСОНО { get; }
		bool ПреференцииТРУизТС { get; }
		bool ТребованиеОНаличииОпыта { get; }
	}


	public interface IОбеспечениеЗакупкиДляПостановлений {
		/// <summary>
		/// The start price is an input, so one instance can size its security for whatever price
		/// the caller passes.
		/// </summary>
		decimal CalculateРазмерОбеспечения(decimal начальнаяЦена);
	}


	public interface IИсточникФинансированияДляПостановлений {
		/// <summary>
		/// Nullable and settable, and with МестаПоставкиИКодыКладр it is one of only two setters
		/// among these interfaces.
		/// </summary>
		ВидБюджета? ВидБюджета { get; set; }
	}

	public interface IНесколькоМестПоставокСКодамиКладр {
		ICollection<МестоПоставкиИКодКладр> МестаПоставкиИКодыКладр { get; set; }
	}
}
