/*
 * Declares a fixed set of shared KnownPresenter values, each pairing an Id string with a Title
 * string. Every entry is a get-only static auto-property. Its initializer runs once, when the
 * class is first initialized, so each getter returns the same instance on every call. Callers
 * choose an entry by property name, but the descriptor stores the Id string, and the Id and the
 * property name differ for many entries. Every Id in this class is distinct, while several Titles
 * repeat, so only the Id can tell entries apart.
 */
using Mirivex.UICommon;

namespace Costs.Tools
{
    /// <summary>
    /// Справочник известных презентеров
    /// </summary>
	public static class KnownPresenters
	{

        /// <summary>
        /// The Id is the Latin string "NationalMode" and the Title is a Russian phrase, so any
        /// comparison against this entry's Id must use the Latin text, not the displayed wording.
        /// </summary>
        public static KnownPresenter NationalMode
		{
			// There is no setter, so the property cannot be reassigned after type initialization,
			// and every reader shares this one KnownPresenter instance; the same holds for each
			// entry below.
			get;
		} = new KnownPresenter { Id = "NationalMode", Title = "Проверка на нац. режим" };

        /// <summary>
        /// The Id contains a slash and is identical to the Title, so code that splits or builds
        /// keys from Ids must allow a "/" inside this one.
        /// </summary>
        public static KnownPresenter Окпд2иКтру
        {
            get;
        } = new KnownPresenter { Id = "ОКПД2/КТРУ", Title = "ОКПД2/КТРУ" };

        /// <summary>
        /// The Id is "Поиск КТРУ", with a space, while the Title is shortened to "КТРУ", so the two
        /// strings cannot be swapped when matching.
        /// </summary>
        public static KnownPresenter ПоискКтру
        {
            get;
        } = new KnownPresenter { Id = "Поиск КТРУ", Title = "КТРУ" };

        public static KnownPresenter ОКПД2
		{
			get;
		} = new KnownPresenter { Id = "ОКПД2", Title = "ОКПД2" };

        /// <summary>
        /// This Title is shared with ЕдиницаИзмеренияДозировки and ЕдиницаИзмеренияИГруппы, so only
        /// the Ids keep these three entries apart.
        /// </summary>
        public static KnownPresenter ЕдиницаИзмерения
		{
			get;
		} = new KnownPresenter { Id = "Единицы измерения", Title = "Единицы измерения" };

        /// <summary>
        /// The Title repeats ЕдиницаИзмерения's exactly, but the Id adds a word, which keeps the
        /// key distinct.
        /// </summary>
        public static KnownPresenter ЕдиницаИзмеренияДозировки
        {
            get;
        } = new KnownPresenter { Id = "Единицы измерения дозировки", Title = "Единицы измерения" };

        public static KnownPresenter Регионы
		{
			get;
		} = new KnownPresenter { Id = "Регионы", Title = "Регионы" };

        /// <summary>
        /// The Id omits the parenthetical code that the Title carries, so editing the Title leaves
        /// the Id unchanged.
        /// </summary>
        public static KnownPresenter ОКВЭД2
		{
			get;
		} = new KnownPresenter { Id = "Классификатор ОКВЭД 2", Title = "Классификатор ОКВЭД 2 (ОК 029-2014)" };

        public static KnownPresenter ВидРасхода
		{
			get;
		} = new KnownPresenter { Id = "Вид расхода", Title = "Вид расхода" };

        public static KnownPresenter ОргПравоваяФорма
		{
			get;
		} = new KnownPresenter { Id = "Организационно-правовые формы", Title = "Организационно-правовые формы" };

        /// <summary>
        /// The initializer assigns Title before Id, and the two values are still stored as given.
        /// The Id "Единицы измерения и группы" is distinct, while the Title matches
        /// ЕдиницаИзмерения.
        /// </summary>
        public static KnownPresenter ЕдиницаИзмеренияИГруппы
        {
            get;
        } = new KnownPresenter { Title = "Единицы измерения", Id = "Единицы измерения и группы" };

        /// <summary>
        /// The Id and the Title are both "Форма собственности". ОКФС reuses this Title with the Id
        /// "ОКФС", so a lookup by Title would find two entries.
        /// </summary>
        public static KnownPresenter ОКФ
		{
			get;
		} = new KnownPresenter { Id = "Форма собственности", Title = "Форма собственности" };

        public static KnownPresenter ОКСМ
		{
			get;
		} = new KnownPresenter { Id = "ОКСМ", Title = "ОКСМ" };

        public static KnownPresenter СравнениеПЗиПГ
		{
			get;
		} = new KnownPresenter { Id = "СравнениеПЗиПГ", Title = "СравнениеПЗиПГ" };

        public static KnownPresenter СправочноПравоваяСистема
		{
			get;
		} = new KnownPresenter { Id = "СправочноПравоваяСистема", Title = "СправочноПравоваяСистема" };

        public static KnownPresenter КонкурентныеПроцедуры
		{
			get;
		} = new KnownPresenter { Id = "КонкурентныеПроцедуры", Title = "КонкурентныеПроцедуры" };

        /// <summary>
        /// This is the second entry titled "Форма собственности" (see ОКФ); its Id "ОКФС" is what
        /// separates it.
        /// </summary>
        public static KnownPresenter ОКФС
		{
			get;
		} = new KnownPresenter { Id = "ОКФС", Title = "Форма собственности" };

        /// <summary>
        /// The Title adds a parenthetical note that the Id lacks, so only the Id "ОКАТО" serves as
        /// the key.
        /// </summary>
        public static KnownPresenter ОКАТО
		{
			get;
		} = new KnownPresenter { Id = "ОКАТО", Title = "ОКАТО (справочник ЕИС)" };

        public static KnownPresenter ГрафикПроведения
		{
			get;
		} = new KnownPresenter { Id = "ГрафикПроведения", Title = "ГрафикПроведения" };

        public static KnownPresenter ТипОрганизации
		{
			get;
		} = new KnownPresenter { Id = "ТипОрганизации", Title = "Тип организации" };

        public static KnownPresenter ПоискТЗвЕИС
		{
			get;
		} = new KnownPresenter { Id = "ПоискТЗвЕИС", Title = "ПоискТЗвЕИС" };

        /// <summary>
        /// Контроль44 and the following КонтрольПо44ФЗ are separate descriptors with different Ids,
        /// and nothing in this class links one to the other.
        /// </summary>
        public static KnownPresenter Контроль44
		{
			get;
		} = new KnownPresenter { Id = "Контроль44", Title = "Контроль44" };

        public static KnownPresenter КонтрольПо44ФЗ
		{
			get;
		} = new KnownPresenter { Id = "КонтрольПо44ФЗ", Title = "КонтрольПо44ФЗ" };

        public static KnownPresenter ВыборИспользуемыхФункций
		{
			get;
		} = new KnownPresenter { Id = "ВыборИспользуемыхФункций", Title = "ВыборИспользуемыхФункций" };

        public static KnownPresenter ИсторияВыгрузок
		{
			get;
		} = new KnownPresenter { Id = "ИсторияВыгрузок", Title = "ИсторияВыгрузок" };

        public static KnownPresenter ПоискПредельныхЦенЛекарств {
			get;
		} = new KnownPresenter { Id = "ПоискПредельныхЦенЛекарств", Title = "ПоискПредельныхЦенЛекарств" };

		/// <summary>
		/// CustomОтчетСМП and CustomОтчетСМП223 differ only by the "223" suffix. Each keeps its own
		/// Id, equal to its Title.
		/// </summary>
		public static KnownPresenter CustomОтчетСМП {
			get;
		} = new KnownPresenter { Id = "CustomОтчетСМП", Title = "CustomОтчетСМП" };

        public static KnownPresenter CustomОтчетСМП223
        {
            get;
        } = new KnownPresenter { Id = "CustomОтчетСМП223", Title = "CustomОтчетСМП223" };

        public static KnownPresenter ВводЦенИзКПдляРасчетаНМЦК {
			get;
		} = new KnownPresenter { Id = "ВводЦенИзКПдляРасчетаНМЦК", Title = "ВводЦенИзКПдляРасчетаНМЦК" };

		public static KnownPresenter LicenseRequest
		{
			get;
		} = new KnownPresenter { Id = "LicenseRequest", Title = "LicenseRequest" };

        public static KnownPresenter ЭкспертизаБанковскихГарантий
        {
            get;
        } = new KnownPresenter { Id = "ЭкспертизаБанковскихГарантий", Title = "ЭкспертизаБанковскихГарантий" };



        /// <summary>
        /// ValidationFailsResult and ValidationFailsResult2 are two independent entries whose Ids
        /// differ by the trailing "2".
        /// </summary>
        public static KnownPresenter ValidationFailsResult {
			get;
		} = new KnownPresenter { Id = "ValidationFailsResult", Title = "ValidationFailsResult" };
		
		public static KnownPresenter ValidationFailsResult2 {
			get;
		} = new KnownPresenter { Id = "ValidationFailsResult2", Title = "ValidationFailsResult2" };

        /// <summary>
        /// Аналитика по лимитам
        /// </summary>
        public static KnownPresenter АналитикаПоЛимитам2
        {
            get;
        } = new KnownPresenter { Id = "АналитикаПоЛимитам2", Title = "АналитикаПоЛимитам2" };


        public static KnownPresenter ИзвещенияImport
        {
            get;
        } = new KnownPresenter { Id = "ИзвещенияImport", Title = "ИзвещенияImport" };

        public static KnownPresenter ПоискЗаказчика {
			get;
		} = new KnownPresenter { Id = "ПоискЗаказчика", Title = "ПоискЗаказчика" };

        public static KnownPresenter News {
			get;
		} = new KnownPresenter { Id = "News", Title = "News" };

		/// <summary>
		/// The Web-prefixed entries from here down use the property name as the Id. WebПоискДок and
		/// WebПроверкаКонтрагента below are the exceptions.
		/// </summary>
		public static KnownPresenter WebОкпд {
			get;
		} = new KnownPresenter { Id = "WebОкпд", Title = "WebОкпд" };
		public static KnownPresenter WebНмцк {
			get;
		} = new KnownPresenter { Id = "WebНмцк", Title = "WebНмцк" };

		public static KnownPresenter WebНмцкГсм {
			get;
		} = new KnownPresenter { Id = "WebНмцкГсм", Title = "WebНмцкГсм" };

		public static KnownPresenter WebНмцкОхрана {
			get;
		} = new KnownPresenter { Id = "WebНмцкОхрана", Title = "WebНмцкОхрана" };

		public static KnownPresenter WebПланированиеЗакупок {
			get;
		} = new KnownPresenter { Id = "WebПланированиеЗакупок", Title = "WebПланированиеЗакупок" };

        public static KnownPresenter WebИИЭкспертПоЗакону {
            get;
        } = new KnownPresenter { Id = "WebИИЭкспертПоЗакону", Title = "WebИИЭкспертПоЗакону" };

		public static KnownPresenter WebНмцкМед {
			get;
		} = new KnownPresenter { Id = "WebНмцкМед", Title = "WebНмцкМед" };

		public static KnownPresenter WebНмцкЛп {
			get;
		} = new KnownPresenter { Id = "WebНмцкЛп", Title = "WebНмцкЛп" };

		public static KnownPresenter WebСкп {
			get;
		} = new KnownPresenter { Id = "WebСкп", Title = "WebСкп" };

		/// <summary>
		/// The Id keeps the "Web" prefix while the Title "ПоискДок" drops it.
		/// </summary>
		public static KnownPresenter WebПоискДок {
			get;
		} = new KnownPresenter { Id = "WebПоискДок", Title = "ПоискДок" };
		
		/// <summary>
		/// Unlike the other Web-prefixed properties, this Id has no "Web" prefix: it is
		/// "ПроверкаКонтрагента", the same string as the Title. Matching must use that exact text,
		/// not the property name.
		/// </summary>
		public static KnownPresenter WebПроверкаКонтрагента {
			get;
		} = new KnownPresenter { Id = "ПроверкаКонтрагента", Title = "ПроверкаКонтрагента" };
		
		public static KnownPresenter WebСуммаПрописьюИндс {
			get;
		} = new KnownPresenter { Id = "WebСуммаПрописьюИндс", Title = "WebСуммаПрописьюИндс" };

        public static KnownPresenter АналитикаПоСпецификациям {
			get;
		} = new KnownPresenter { Id = "АналитикаПоСпецификациям", Title = "АналитикаПоСпецификациям" };

        public static KnownPresenter АналитикаПоПоставкамИОплатам {
			get;
		} = new KnownPresenter { Id = "АналитикаПоПоставкамИОплатам", Title = "АналитикаПоПоставкамИОплатам" };

        public static KnownPresenter АналитикаПоЗаявкам
        {
            get;
        } = new KnownPresenter { Id = "АналитикаПоЗаявкам", Title = "АналитикаПоЗаявкам" };

        public static KnownPresenter АналитикаПоОплатам2
        {
            get;
        } = new KnownPresenter { Id = "АналитикаПоОплатам2", Title = "АналитикаПоОплатам2" };

        public static KnownPresenter ВсеОплаты
        {
            get;
        } = new KnownPresenter { Id = "ВсеОплаты", Title = "ВсеОплаты" };

        public static KnownPresenter АналитикаПоИтоговымПозициям {
			get;
		} = new KnownPresenter { Id = "АналитикаПоИтоговымПозициям", Title = "АналитикаПоИтоговымПозициям" };

        public static KnownPresenter ПоискПоставщиков
        {
            get;
        } = new KnownPresenter { Id = "ПоискПоставщиков", Title = "ПоискПоставщиков" };

        public static KnownPresenter ПоискПоставщиковДляЛекарств {
			get;
		} = new KnownPresenter { Id = "ПоискПоставщиковДляЛекарств", Title = "ПоискПоставщиковДляЛекарств" };

        public static KnownPresenter TenderPlanImportHard
        {
            get;
        } = new KnownPresenter { Id = "TenderPlanImportHard", Title = "TenderPlanImportHard" };

        /// <summary>
        /// The Id and the Title end in "Presenter", which the property name lacks, so the stored
        /// key is the longer string. РасчетПеней below follows the same pattern.
        /// </summary>
        public static KnownPresenter РекомендацияПоПостановлению {
			get;
		} = new KnownPresenter { Id = "РекомендацияПоПостановлениюPresenter", Title = "РекомендацияПоПостановлениюPresenter" };

        public static KnownPresenter РасчетПеней {
			get;
		} = new KnownPresenter { Id = "РасчетПенейPresenter", Title = "РасчетПенейPresenter" };

        /// <summary>
        /// Only Id is assigned here, so Title keeps whatever default KnownPresenter gives it. Every
        /// other entry in this class sets both.
        /// </summary>
        public static KnownPresenter ОценкаФункции
		{
			get;
		} = new KnownPresenter { Id = "ОценкаФункции" };

        /// <summary>
        /// From here through СтатьяDictionary the Id equals the property name, ending in
        /// "Dictionary". ПлатежныеРеквизитыЗаказчикаDictionary differs in its Title and
        /// НПАПоСтатье14Dictionary in its Id.
        /// </summary>
        public static KnownPresenter НПАОНормированииDictionary
		{
			get;
		} = new KnownPresenter { Id = "НПАОНормированииDictionary", Title = "НПАОНормированииDictionary" };

        public static KnownPresenter ПоставщикDictionary
		{
			get;
		} = new KnownPresenter { Id = "ПоставщикDictionary", Title = "ПоставщикDictionary" };

        public static KnownPresenter ИсточникФинансированияDictionary
		{
			get;
		} = new KnownPresenter { Id = "ИсточникФинансированияDictionary", Title = "ИсточникФинансированияDictionary" };

        public static KnownPresenter КатегорияРасходовDictionary
		{
			get;
		} = new KnownPresenter { Id = "КатегорияРасходовDictionary", Title = "КатегорияРасходовDictionary" };

        public static KnownPresenter ОрганизаторТорговDictionary
		{
			get;
		} = new KnownPresenter { Id = "ОрганизаторТорговDictionary", Title = "ОрганизаторТорговDictionary" };

        /// <summary>
        /// The Title drops the "Dictionary" suffix that the Id keeps, so the two strings differ for
        /// this entry.
        /// </summary>
        public static KnownPresenter ПлатежныеРеквизитыЗаказчикаDictionary
		{
			get;
		} = new KnownPresenter { Id = "ПлатежныеРеквизитыЗаказчикаDictionary", Title = "ПлатежныеРеквизитыЗаказчика" };

        public static KnownPresenter SecurityUserDictionary {
			get;
		} = new KnownPresenter { Id = "SecurityUserDictionary", Title = "SecurityUserDictionary" };

        public static KnownPresenter ОтветственноеЛицоDictionary
		{
			get;
		} = new KnownPresenter { Id = "ОтветственноеЛицоDictionary", Title = "ОтветственноеЛицоDictionary" };

        public static KnownPresenter ПодразделениеDictionary
		{
			get;
		} = new KnownPresenter { Id = "ПодразделениеDictionary", Title = "ПодразделениеDictionary" };

        public static KnownPresenter TenderPlanDictionary
		{
			get;
		} = new KnownPresenter { Id = "TenderPlanDictionary", Title = "TenderPlanDictionary" };

        public static KnownPresenter TenderPlan20Dictionary
		{
			get;
		} = new KnownPresenter { Id = "TenderPlan20Dictionary", Title = "TenderPlan20Dictionary" };

        public static KnownPresenter PurchasePlan223Dictionary
		{
			get;
		} = new KnownPresenter { Id = "PurchasePlan223Dictionary", Title = "PurchasePlan223Dictionary" };

        public static KnownPresenter ЗаказчикDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЗаказчикDictionary", Title = "ЗаказчикDictionary" };

        public static KnownPresenter ЛимитРасходовDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЛимитРасходовDictionary", Title = "ЛимитРасходовDictionary" };

        public static KnownPresenter КБКDictionary
		{
			get;
		} = new KnownPresenter { Id = "КБКDictionary", Title = "КБКDictionary" };

        public static KnownPresenter РасчетНМЦКДляЛекарствDictionary
		{
			get;
		} = new KnownPresenter { Id = "РасчетНМЦКДляЛекарствDictionary", Title = "РасчетНМЦКДляЛекарствDictionary" };

        public static KnownPresenter РасчетНМЦКАнализРынкаDictionary
		{
			get;
		} = new KnownPresenter { Id = "РасчетНМЦКАнализРынкаDictionary", Title = "РасчетНМЦКАнализРынкаDictionary" };

        public static KnownPresenter РасчетНМЦКПвхDictionary
		{
			get;
		} = new KnownPresenter { Id = "РасчетНМЦКПвхDictionary", Title = "РасчетНМЦКПвхDictionary" };

        public static KnownPresenter РасчетНМЦКМедИзделияDictionary
		{
			get;
		} = new KnownPresenter { Id = "РасчетНМЦКМедИзделияDictionary", Title = "РасчетНМЦКМедИзделияDictionary" };

        public static KnownPresenter ОтчетПоЗакупкеDictionary
		{
			get;
		} = new KnownPresenter { Id = "ОтчетПоЗакупкеDictionary", Title = "ОтчетПоЗакупкеDictionary" };

        /// <summary>
        /// The Id is the spaced phrase "НПА по статье 14", not the property name, and the Title
        /// repeats it.
        /// </summary>
        public static KnownPresenter НПАПоСтатье14Dictionary
		{
			get;
		} = new KnownPresenter { Id = "НПА по статье 14", Title = "НПА по статье 14" };

        public static KnownPresenter СтатьяDictionary
		{
			get;
		} = new KnownPresenter { Id = "СтатьяDictionary", Title = "СтатьяDictionary" };

        public static KnownPresenter ReadOnlyЗаказчикDictionary
		{
			get;
		} = new KnownPresenter { Id = "ReadOnlyЗаказчикDictionary", Title = "ReadOnlyЗаказчикDictionary" };

        /// <summary>
        /// The Id and the Title both add a "Presenter" suffix beyond the property name, giving
        /// "СпособЗакупкиDictionaryPresenter".
        /// </summary>
        public static KnownPresenter СпособЗакупкиDictionary
		{
			get;
		} = new KnownPresenter { Id = "СпособЗакупкиDictionaryPresenter", Title = "СпособЗакупкиDictionaryPresenter" };

        /// <summary>
        /// Each Закупка…DtoDictionary entry from here keeps its long property name as the Id and
        /// pairs it with a short Russian Title, here "Все закупки".
        /// </summary>
        public static KnownPresenter ЗакупкаВсеРасширенныйDtoDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЗакупкаВсеРасширенныйDtoDictionary", Title = "Все закупки" };

        public static KnownPresenter ЗакупкаЗапланированыКПроведениюDtoDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЗакупкаЗапланированыКПроведениюDtoDictionary", Title = "Запланированы к проведению" };

        public static KnownPresenter ЗакупкаПроведеныDtoDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЗакупкаПроведеныDtoDictionary", Title = "Проведены" };

        public static KnownPresenter ЗакупкаЗаключеныКонтрактыDtoDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЗакупкаЗаключеныКонтрактыDtoDictionary", Title = "Заключены контракты" };

        public static KnownPresenter ЗакупкаНаИсполненииDtoDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЗакупкаНаИсполненииDtoDictionary", Title = "На исполнении" };

        public static KnownPresenter ЗакупкаПрямыеДоговорыУпрощенныйDtoDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЗакупкаПрямыеДоговорыУпрощенныйDtoDictionary", Title = "Прямые договоры" };

        public static KnownPresenter ЗакупкаПланированиеПо223DtoDictionary
		{
			get;
		} = new KnownPresenter { Id = "ЗакупкаПланированиеПо223DtoDictionary", Title = "План закупок по 223-ФЗ" };

        /// <summary>
        /// This Закупка entry lacks the DtoDictionary suffix; its Id is "ЗакупкаЗапросЦен" and its
        /// Title is "Запрос цен".
        /// </summary>
        public static KnownPresenter ЗакупкаЗапросЦен
		{
			get;
		} = new KnownPresenter { Id = "ЗакупкаЗапросЦен", Title = "Запрос цен" };

        /// <summary>
        /// The base entry uses its name as the Title. The 44 and 223 variants below give full
        /// Russian Titles naming 44-ФЗ or 223-ФЗ, and all three keep distinct Ids.
        /// </summary>
        public static KnownPresenter ДоляРоссийскихТоваров
		{
			get;
		} = new KnownPresenter { Id = "ДоляРоссийскихТоваров", Title = "ДоляРоссийскихТоваров" };

        public static KnownPresenter ДоляРоссийскихТоваров44
		{
			get;
		} = new KnownPresenter { Id = "ДоляРоссийскихТоваров44", Title = "Доля закупок российских товаров (ПП 2014 для 44-ФЗ)" };

        public static KnownPresenter ДоляРоссийскихТоваров223
		{
			get;
		} = new KnownPresenter { Id = "ДоляРоссийскихТоваров223", Title = "Доля закупок российских товаров (ПП 2013 для 223-ФЗ)" };
    }
}
