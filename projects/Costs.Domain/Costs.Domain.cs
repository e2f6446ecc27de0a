/*
 * Declares the domain's enumerations for procurement data, such as currencies, code classifiers,
 * range bounds, restrictions, preferences, organization roles and attachment types. Most members
 * carry a Description attribute, imported through this using, that holds a Russian label beside
 * the member. Some members have no label. The types share no state and call nothing. They fix
 * names and the integers behind them, so changing a number changes what any stored integer maps
 * to.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain
{
	/// <summary>
	/// Values are the ISO 4217 numeric currency codes, each set explicitly, so a plain cast
	/// converts between a member and its code. For example, (Валюта)643 is RUB and (int)Валюта.USD
	/// is 840. Declaration order is not numeric order: the list starts 643, 978, 840, then 952
	/// upward, before dropping to 8. Sorting by value and sorting by declaration therefore differ.
	/// No member has the value 0, so default(Валюта) is not a named currency.
	/// </summary>
	public enum Валюта
	{
		[Description("Российский рубль")]
		RUB = 643,
		[Description("Евро")]
		EUR = 978,
		[Description("Доллар США")]
		USD = 840,
		[Description("Франк КФА ВСЕАО")]
		XOF = 952,
		[Description("Франк КФП")]
		XPF = 953,
		[Description("СДР (специальные права заимствования)")]
		XDR = 960,
		[Description("Суринамский доллар")]
		SRD = 968,
		[Description("Малагасийский ариари")]
		MGA = 969,
		[Description("Единица реальной стоимости")]
		COU = 970,
		[Description("Афгани")]
		AFN = 971,
		[Description("Сомони")]
		TJS = 972,
		[Description("Кванза")]
		AOA = 973,
		[Description("Белорусский рубль")]
		BYR = 974,
		[Description("Болгарский лев")]
		BGN = 975,
		[Description("Конголезский франк")]
		CDF = 976,
		[Description("Конвертируемая марка")]
		BAM = 977,
		[Description("Гривна")]
		UAH = 980,
		[Description("Лари")]
		GEL = 981,
		[Description("Злотый")]
		PLN = 985,
		[Description("Бразильский реал")]
		BRL = 986,
		/// <summary>
		/// From this member to the end of the list, codes run in ascending order, from 8 up to 967.
		/// </summary>
		[Description("Лек")]
		ALL = 8,
		[Description("Алжирский динар")]
		DZD = 12,
		[Description("Аргентинское песо")]
		ARS = 32,
		[Description("Австралийский доллар")]
		AUD = 36,
		[Description("Багамский доллар")]
		BSD = 44,
		[Description("Бахрейнский динар")]
		BHD = 48,
		[Description("Така")]
		BDT = 50,
		[Description("Армянский драм")]
		AMD = 51,
		[Description("Барбадосский доллар")]
		BBD = 52,
		[Description("Бермудский доллар")]
		BMD = 60,
		[Description("Нгултрум")]
		BTN = 64,
		[Description("Боливиано")]
		BOB = 68,
		[Description("Пула")]
		BWP = 72,
		[Description("Белизский доллар")]
		BZD = 84,
		[Description("Доллар Соломоновых Островов")]
		SBD = 90,
		[Description("Брунейский доллар")]
		BND = 96,
		[Description("Кьят")]
		MMK = 104,
		[Description("Бурундийский франк")]
		BIF = 108,
		[Description("Риель")]
		KHR = 116,
		[Description("Канадский доллар")]
		CAD = 124,
		[Description("Эскудо Кабо-Верде")]
		CVE = 132,
		[Description("Доллар Островов Кайман")]
		KYD = 136,
		[Description("Шри-Ланкийская рупия")]
		LKR = 144,
		[Description("Чилийское песо")]
		CLP = 152,
		[Description("Юань")]
		CNY = 156,
		[Description("Колумбийское песо")]
		COP = 170,
		[Description("Франк Комор")]
		KMF = 174,
		[Description("Костариканский колон")]
		CRC = 188,
		[Description("Куна")]
		HRK = 191,
		[Description("Кубинское песо")]
		CUP = 192,
		[Description("Чешская крона")]
		CZK = 203,
		[Description("Датская крона")]
		DKK = 208,
		[Description("Доминиканское песо")]
		DOP = 214,
		[Description("Сальвадорский колон")]
		SVC = 222,
		[Description("Эфиопский быр")]
		ETB = 230,
		[Description("Накфа")]
		ERN = 232,
		[Description("Крона")]
		EEK = 233,
		[Description("Фунт Фолклендских островов")]
		FKP = 238,
		[Description("Доллар Фиджи")]
		FJD = 242,
		[Description("Франк Джибути")]
		DJF = 262,
		[Description("Даласи")]
		GMD = 270,
		[Description("Гибралтарский фунт")]
		GIP = 292,
		[Description("Кетсаль")]
		GTQ = 320,
		[Description("Гвинейский франк")]
		GNF = 324,
		[Description("Гайанский доллар")]
		GYD = 328,
		[Description("Гурд")]
		HTG = 332,
		[Description("Лемпира")]
		HNL = 340,
		[Description("Гонконгский доллар")]
		HKD = 344,
		[Description("Форинт")]
		HUF = 348,
		[Description("Исландская крона")]
		ISK = 352,
		[Description("Индийская рупия")]
		INR = 356,
		[Description("Рупия")]
		IDR = 360,
		[Description("Иранский риал")]
		IRR = 364,
		[Description("Иракский динар")]
		IQD = 368,
		[Description("Новый израильский шекель")]
		ILS = 376,
		[Description("Ямайский доллар")]
		JMD = 388,
		[Description("Иена")]
		JPY = 392,
		[Description("Тенге")]
		KZT = 398,
		[Description("Иорданский динар")]
		JOD = 400,
		[Description("Кенийский шиллинг")]
		KES = 404,
		[Description("Северокорейская вона")]
		KPW = 408,
		[Description("Вона")]
		KRW = 410,
		[Description("Кувейтский динар")]
		KWD = 414,
		[Description("Сом")]
		KGS = 417,
		[Description("Кип")]
		LAK = 418,
		[Description("Ливанский фунт")]
		LBP = 422,
		[Description("Лоти")]
		LSL = 426,
		[Description("Латвийский лат")]
		LVL = 428,
		[Description("Либерийский доллар")]
		LRD = 430,
		[Description("Ливийский динар")]
		LYD = 434,
		[Description("Литовский лит")]
		LTL = 440,
		[Description("Патака")]
		MOP = 446,
		[Description("Квача")]
		MWK = 454,
		[Description("Малайзийский ринггит")]
		MYR = 458,
		[Description("Руфия")]
		MVR = 462,
		[Description("Угия")]
		MRO = 478,
		[Description("Маврикийская рупия")]
		MUR = 480,
		[Description("Мексиканское песо")]
		MXN = 484,
		[Description("Тугрик")]
		MNT = 496,
		[Description("Молдавский лей")]
		MDL = 498,
		[Description("Марокканский дирхам")]
		MAD = 504,
		[Description("Оманский риал")]
		OMR = 512,
		[Description("Доллар Намибии")]
		NAD = 516,
		[Description("Непальская рупия")]
		NPR = 524,
		[Description("Нидерландский антильский гульден")]
		ANG = 532,
		[Description("Арубанский гульден")]
		AWG = 533,
		[Description("Вату")]
		VUV = 548,
		[Description("Новозеландский доллар")]
		NZD = 554,
		[Description("Золотая кордоба")]
		NIO = 558,
		[Description("Найра")]
		NGN = 566,
		[Description("Норвежская крона")]
		NOK = 578,
		[Description("Пакистанская рупия")]
		PKR = 586,
		[Description("Бальбоа")]
		PAB = 590,
		[Description("Кина")]
		PGK = 598,
		[Description("Гуарани")]
		PYG = 600,
		[Description("Новый соль")]
		PEN = 604,
		[Description("Филиппинское песо")]
		PHP = 608,
		[Description("Катарский риал")]
		QAR = 634,
		[Description("Франк Руанды")]
		RWF = 646,
		[Description("Фунт Святой Елены.")]
		SHP = 654,
		[Description("Добра")]
		STD = 678,
		[Description("Саудовский риял")]
		SAR = 682,
		[Description("Сейшельская рупия")]
		SCR = 690,
		[Description("Леоне")]
		SLL = 694,
		[Description("Сингапурский доллар")]
		SGD = 702,
		[Description("Донг")]
		VND = 704,
		[Description("Сомалийский шиллинг")]
		SOS = 706,
		[Description("Рэнд")]
		ZAR = 710,
		[Description("Лилангени")]
		SZL = 748,
		[Description("Шведская крона")]
		SEK = 752,
		[Description("Швейцарский франк")]
		CHF = 756,
		[Description("Сирийский фунт")]
		SYP = 760,
		[Description("Бат")]
		THB = 764,
		[Description("Паанга")]
		TOP = 776,
		[Description("Доллар Тринидада и Тобаго")]
		TTD = 780,
		[Description("Дирхам (ОАЭ)")]
		AED = 784,
		[Description("Тунисский динар")]
		TND = 788,
		[Description("Угандийский шиллинг")]
		UGX = 800,
		[Description("Денар")]
		MKD = 807,
		[Description("Египетский фунт")]
		EGP = 818,
		[Description("Фунт стерлингов")]
		GBP = 826,
		[Description("Танзанийский шиллинг")]
		TZS = 834,
		[Description("Уругвайское песо")]
		UYU = 858,
		[Description("Узбекский сум")]
		UZS = 860,
		[Description("Тала")]
		WST = 882,
		[Description("Йеменский риал")]
		YER = 886,
		[Description("Замбийская квача")]
		ZMK = 894,
		[Description("Новый тайваньский доллар")]
		TWD = 901,
		[Description("Конвертируемое песо")]
		CUC = 931,
		[Description("Доллар Зимбабве")]
		ZWL = 932,
		[Description("Новый туркменский манат")]
		TMT = 934,
		[Description("Ганский седи")]
		GHS = 936,
		[Description("Боливар")]
		VEF = 937,
		[Description("Суданский фунт")]
		SDG = 938,
		[Description("Уругвайское песо в индексированных единицах")]
		UYI = 940,
		[Description("Сербский динар")]
		RSD = 941,
		[Description("Метикал")]
		MZN = 943,
		[Description("Азербайджанский манат")]
		AZN = 944,
		[Description("Румынский лей")]
		RON = 946,
		[Description("Турецкая лира")]
		TRY = 949,
		[Description("Франк КФА ВЕАС")]
		XAF = 950,
		[Description("Восточно-карибский доллар")]
		XCD = 951,
		/// <summary>
		/// ZMK (894) and ZMW (967) carry the same Description text. The label alone cannot pick one
		/// of them back out; only the numeric value tells them apart.
		/// </summary>
		[Description("Замбийская квача")]
		ZMW = 967
	}

	/// <summary>
	/// Members take implicit values 0 to 6 in declaration order, so Неизменяемая is 0 and the
	/// default. ИзменяемаяЗаказчикомПоТребованиюПоставщика is 6 only because six members come
	/// before it. Inserting a member anywhere but the end would renumber every later one.
	/// </summary>
	public enum ВидИзмененияХарактеристики
	{
		[Description("Неизменяемая")]
		Неизменяемая,
		[Description("Выбор одного значения")]
		ИзменяемаяСОднимЗначением,
		[Description("Выбор нескольких значений")]
		ИзменяемаяСНесколькимиЗначениями,
		[Description("Изменяется заказчиком")]
		ИзменяетсяЗаказчиком,
		/// <summary>
		/// These two members keep English identifiers beside Russian labels, so anything that
		/// parses members by name must use these spellings.
		/// </summary>
		[Description("Из каталога")]
		GettingFromCatalog,
		[Description("Из каталога ГИС ГМП")]
		GettingFromGisGMPCatalog,
		[Description("Изменяется заказчиком по требованию поставщика")]
		ИзменяемаяЗаказчикомПоТребованиюПоставщика
	}

	/// <summary>
	/// The first five members take implicit values 0 to 4. Unknown is pinned at 5, the value it
	/// would get implicitly anyway. КОСГУ, КВР and КЭСР are pinned at 6, 7 and 8. The pins keep
	/// those four values fixed, but a member added among the first five would share the value 5
	/// with Unknown. No member carries a Description.
	/// </summary>
	public enum КлассификаторКода
	{
		ОКПД2,
		ОКПД,	
		КТРУ,
		Кпгз,
		КтруЛекарств,
		Unknown = 5,
		КОСГУ = 6,
		КВР = 7,
		КЭСР = 8
	}

	/// <summary>
	/// Upper bound of a range: Меньше (0) is strict and МеньшеИлиРавно (1) is inclusive. Each
	/// Description holds the comparison operator text rather than a word.
	/// </summary>
	public enum МаксимальнаяГраница
	{
		[Description("<")]
		Меньше,
		[Description("<=")]
		МеньшеИлиРавно
	}

	/// <summary>
	/// Lower-bound counterpart of the upper-bound enum: Больше (0) is strict and БольшеИлиРавно (1)
	/// is inclusive. The default of both bound enums is therefore the strict comparison.
	/// </summary>
	public enum МинимальнаяГраница
	{
		[Description(">")]
		Больше,
		[Description(">=")]
		БольшеИлиРавно
	}

	/// <summary>
	/// Values are set explicitly and are not contiguous (11, 15, 16, 17). Casting an in-between
	/// integer such as 12 yields an unnamed value. There is also no member at 0, the default.
	/// </summary>
	public enum Ограничения
	{
		[Description("Участники закупки могут быть только субъектами малого предпринимательства или социально ориентированными некоммерческими организациями (в соответствии с частью 3  статьи 30 Федерального закона № 44-ФЗ)")]
		СМП = 11,
		[Description("Запрет на допуск иностранных товаров (в соответствии со Статьей 14 Федерального закона № 44-ФЗ)")]
		ЗапретНаИностранныеТовары = 15,
		[Description("ОУО инвалиды и инвалиды и организации")]
		ОУО_ИнвалидыИИнвалидыИОрганизации = 16,
		[Description("НПА при закупке художественных и рекламных услуг")]
		НПА_ПриЗакупкеХудИЛирекламныхУслуг = 17,
	}

	/// <summary>
	/// Implicit values run 0 to 6. Все is 0 and therefore the default, and no member carries a
	/// Description.
	/// </summary>
	public enum ОсобенностьЗакупки
	{
		Все,
		СМПиСОНО,
		ИнновационнаяДляСМПиСОНО,
		ЗакупкаИнновационнойТехнологии,
		ОрганизованныеСовместные,
		УчастиеВСовместных,
		СПриоритетомТоварамРоссийскогоПроисхождения
	}

	/// <summary>
	/// Values run 3 to 13 without gaps. Since 0, 1 and 2 are unnamed, default(Преференции) is not a
	/// member. Every member carries a Description.
	/// </summary>
	public enum Преференции
	{
		[Description("Организациям инвалидов (в соответствии со Статьей 29 Федерального закона № 44-ФЗ)")]
		ОрганизациямИнвалидов = 3,

		[Description("Учреждениям и предприятиям уголовно-исполнительной системы (в соответствии со Статьей 28 Федерального закона № 44-ФЗ)")]
		ИсправительнымКолониям = 4,

		[Description("Участникам, заявки или окончательные предложения которых содержат предложения о поставке товаров в соответствии с приказом Минэкономразвития России № 155 от 25.03.2014")]
		ТоварамТаможенногоСоюза = 5,

		[Description("Преференции на поставку товаров российского и (или) белорусского происхождения (приказ МЭР от 12 мая 2011 г. № 217, от 12 марта 2012 г. N 120 и приказ МЭР от 17.04.2013 г. N 211)")]
		РоссийскимТоварам = 6,

		[Description("Преимущество в соответствии с ч. 3 ст. 30 Закона № 44-ФЗ")]
		ПреимуществоСМП = 7,
		[Description("МСП ООО 100Процентов устава")]
		МСП_ООО_100ПроцентовУстава = 8,
		[Description("МСП ООО наличие резидентов РФ")]
		МСП_ООО_НаличиеРезидентовРФ = 9,
		[Description("СМП участники с инвалидами")]
		СМП_Участники_сИнвалидами = 10,
		[Description("Истечение срока действия банковской гарантии")]
		ИстечениеСрокаДействияБанковскойГарантии = 11,
		[Description("СНОС то или НКО не более 2х процентов")]
		СНОСТоИлиНКО_не_более_2х_процентов = 12,
		[Description("Преимущества экономически развитым регионам РФ")]
		ПреимуществаЭкономическиРазвитымРегионамРФ = 13,
	}

	/// <summary>
	/// Only the first four members carry a Description. Заказчик is 0, the default, and its label
	/// is "Нет". The rest take implicit values 4 to 12 in declaration order; for example, Поставщик
	/// is 11 and Прочее is 12.
	/// </summary>
	public enum РольОрганизации
	{
		[Description("Нет")]
		Заказчик,
		[Description("Уполномоченный орган")]
		УполномоченныйОрган,
		[Description("Уполномоченное учреждение")]
		УполномоченноеУчреждение,
		[Description("Организация, осуществляющая полномочия заказчика на осуществление закупок на основании договора (соглашения)")]
		ПолномочнаяОрганизация,
		АбстрактнаяОрганизация,
		Организатор,
		Ответственный,
		Оператор,
		ОргазизаторОператор,
		Государственный,
		Уполномоченный,
		Поставщик,
		Прочее
	}

	/// <summary>
	/// Three implicit values, 0 to 2. ДобавлениеЗакупки is 0 and the default, and no member carries
	/// a Description.
	/// </summary>
	public enum СпособыЗакупкиTreeMode
	{
		ДобавлениеЗакупки,
		РедактированиеЗакупки,
		ДобавлениеСпособаЗакупки
	}

	/// <summary>
	/// Стоимость товаров
	/// </summary>
	public enum СтоимостьТоваров
	{
		/// <summary>
		/// Implicit values 0 to 2 follow the increasing share their labels name. Менее50НМЦК is 0
		/// and the default, Более50НМЦК is 1 and Равно100НМЦК is 2.
		/// </summary>
		[Description("Менее 50% от НМЦК")]
		Менее50НМЦК,
		[Description("Более 50% от НМЦК")]
		Более50НМЦК,
		[Description("100% НМЦК")]
		Равно100НМЦК
	}

	/// <summary>
	/// Implicit values run 0 to 2, with НетВыбора last at 2. The default is therefore
	/// ВыборОдногоЗначения, not the unchangeable case.
	/// </summary>
	public enum ТипВыбораЗначенийХарактеристики
	{
		[Description("Выбор одного значения")]
		ВыборОдногоЗначения,
		[Description("Множественный выбор")]
		МножественныйВыбор,
		[Description("Неизменяемый")]
		НетВыбора
	}

	/// <summary>
	/// Values are explicit, from 1 to 5. Операция (3) has no Description. Since 0 is unnamed,
	/// default(ТипКБК) is not a member.
	/// </summary>
	public enum ТипКБК
	{
		[Description("Действовал до 2016 г.")]
		До2016 = 1,
		[Description("Действует с 2016 г.")]
		После2016 = 2,
		Операция = 3,
		[Description("Бюджет")]
		Бюджет = 4,
		[Description("Источник")]
		Источник = 5
	}

	/// <summary>
	/// Values 0 to 16 are set explicitly and without gaps. НеУказан at 0 makes the default of a
	/// field of this type read as not specified. A new attachment type needs a value outside 0 to
	/// 16 to stay distinct from the existing ones.
	/// </summary>
	public enum ТипПрикрепленногоФайла
	{
		[Description("Не указан")]
		НеУказан = 0,

		[Description("Отсканированная копия контракта")]
		ОтсканированнаяКопияКонтракта = 1,

		[Description("Документы решения врачебной комиссии")]
		ДокументыРешенияВрачебнойКомиссии = 2,

		[Description("Документ, подтверждающий основание заключения контракта с единственным поставщиком")]
		ОснованиеКонтрактаСЕдПоставщиком = 3,

		[Description("Документ, являющийся основанием изменений контракта")]
		ОснованиеИзмененийКонтракта = 4,

		[Description("Документ о согласовании заключения контракта с единственным поставщиком")]
		СогласованиеСЕдинственнымПоставщиком = 5,

		[Description("Требования к участникам")]
		ТребованияКУчастникам = 6,

		[Description("Документация закупки")]
		ДокументацияЗакупки = 7,

		[Description("Обоснование начальной (максимальной) цены контракта")]
		ОбоснованиеНМЦК = 8,

		[Description("Проект контракта")]
		ПроектКонтракта = 9,

		[Description("Описание объекта закупки")]
		ОписаниеОбъектаЗакупки = 10,

		[Description("Требование к содержанию, составу заявки на участие в закупке")]
		ТребованиеКСоставуЗаявкиНаУчастие = 11,

		[Description("Дополнительная информация и документы")]
		ДополнительнаяИнформацияИДокументы = 12,

		[Description("Файлы проектной документации")]
		ФайлыПроектнойДокументации = 13,

		[Description("Документы")]
		Документы = 14,

		[Description("Порядок рассмотрения и оценки заявок на участие в конкурсах")]
		ПорядокРассмотренияЗаявок = 15,

		[Description("Обоснование цены контракта")]
		ОбоснованиеЦеныКонтракта = 16
	}

	/// <summary>
	/// Тип характеристики
	/// </summary>
	public enum ТипХарактеристикиКачественнаяКоличественная
	{
		/// <summary>
		/// Values are explicit, 1 and 2, with no member at 0. A field of this type left at its
		/// default holds an unnamed value rather than either kind.
		/// </summary>
		[Description("Качественная")]
		Качественная = 1,

		[Description("Количественная")]
		Количественная = 2
	}
}
