/*
 * Four static classes of string constants: categories, plus texts for tools, EIS integration and
 * reports. Because each value is const, it is copied at build time into every assembly that uses
 * it. Those assemblies must therefore be rebuilt to pick up an edited value. Editing a value
 * changes the string that callers pass on. Renaming a constant does not change its string, except
 * where nameof supplies the value.
 */
namespace Costs.Statistic.Статистика
{
    /// <summary>
    /// Набор констант, отвечающих за область, в которой стат. информация собирается.
    /// Статистика собирается через сервер. Лучше использовать класс StatisticActions.
    /// </summary>
    [System.Obsolete("Лучше использовать класс StatisticActions")]
    public static class КатегорияСтатистики
    {
        /// <summary>
        /// Главное меню.
        /// </summary>
        public const string ГлавноеМеню = "Main menu";

        /// <summary>
        /// Техническая информация.
        /// </summary>
        public const string ТехническаяИнформация = "Info";

        /// <summary>
        /// Ошибка приложения.
        /// </summary>
        public const string ОшибкаПриложения = "ApplicationError";

        /// <summary>
        /// Категория инструментов.
        /// </summary>
        public const string Инструменты = "Tools";

        /// <summary>
        /// Запуск приложения.
        /// </summary>
        public const string ЗапускПриложения = "Application start";

        /// <summary>
        /// Категория аналитики.
        /// </summary>
        public const string Аналитика = "Analytics";

        /// <summary>
        /// Категория отчетов.
        /// </summary>
        public const string Отчеты = "Report";

        /// <summary>
        /// Категория импорта.
        /// </summary>
        public const string Импорт = "Import";

        /// <summary>
        /// Категория интеграции с ЕИС для 44ФЗ.
        /// </summary>
        public const string Интеграция = "EIS";

        /// <summary>
        /// Категория интеграции с ЕИС для 223ФЗ.
        /// </summary>
        public const string Интеграция223 = "EIS223";

        /// <summary>
        /// Категория поиска по справочникам.
        /// </summary>
        public const string ПоискПоСправочникам = "Search";

        /// <summary>
        /// Ошибка взаимодействия с ЕИС для 44ФЗ.
        /// </summary>
        public const string ОшибкиЕИС = "EISError";

        /// <summary>
        /// Ошибка взаимодействия с ЕИС для 223ФЗ.
        /// </summary>
        public const string ОшибкиЕИС223 = "EISError223";

        /// <summary>
        /// Kept as its own category for failed exports, apart from ОшибкиЕИС with "EISError".
        /// </summary>
        public const string ОшибкиПриОтправкеВЕис = "ExportToEISError";

        /// <summary>
        /// Like "Main menu", this value contains a space; it is plain text, not an identifier.
        /// </summary>
        public const string СтатистикаБазыДанных = "Database statistics";

        /// <summary>
        /// Обратная связь
        /// </summary>
        public const string ОбратнаяСвязь = "Feedback";

        /// <summary>
        /// Лицензирование
        /// </summary>
        public const string Лицензирование = "Licensing";

        /// <summary>
        /// CSAT and Registration are literals equal to their names. Unlike the nameof values below,
        /// they stay fixed if the constant is renamed.
        /// </summary>
        public const string CSAT = "CSAT";

        public const string СуммаПоКбкEditView = "СуммаПоКбкEditView";

        public const string Registration = "Registration";

        /// <summary>
        /// nameof yields the constant's own identifier, here "ПланЗакупокDictionaryView", so
        /// renaming the constant renames the category string too.
        /// </summary>
        public const string ПланЗакупокDictionaryView = nameof(ПланЗакупокDictionaryView);

        /// <summary>
        /// The same nameof rule applies to the constants that follow, e.g. TenderPlanEditView
        /// yields "TenderPlanEditView".
        /// </summary>
        public const string ПланГрафикDictionaryViewBase = nameof(ПланГрафикDictionaryViewBase);

        public const string ПланЗакупок223DictionaryViewBase = nameof(ПланЗакупок223DictionaryViewBase);

        public const string TenderPlanEditView = nameof(TenderPlanEditView);

        public const string ПланЗакупокEditView = nameof(ПланЗакупокEditView);

        public const string Entity = nameof(Entity);

        /// <summary>
        /// Unlike its neighbours, this is a dotted text, "Costs.Updater".
        /// </summary>
        public const string Обновлятор = "Costs.Updater";
    }

    public static class СтатистикаПоИнструментам
    {
        /// <summary>
        /// Values mix transliterated phrases such as "Kontrol po 44 fz" with camel-case codes such
        /// as "SearchSmp", so no single naming rule gives the value for a new entry.
        /// </summary>
        public const string КонтрольПо44ФЗ = "Kontrol po 44 fz";

        public const string Аюдар = "Run audar";

        public const string СКП = "Run SKP";

        public const string ПоискНедобросовестныхПоставщиков = "Find nedobrosovestniy postavshik";

        public const string ОтчетРасчетаНМЦКАнализРынка = "CalculationNMCKReport";

        public const string ОтчетРасчетаНМЦКМедИзделия = "CalculationNMCKMedIzdeliaReport";

        public const string ОтчетПредельныхЦенДляЛекарственныхПрепаратов ="LimitedCostsForDrugsReport";

        public const string ПоискСМП = "SearchSmp";

        public const string ПоискКТРУ = "SearchKtru";

        public const string НМЦКСоздатьЗакупку = "NMCK create zakupka";

        public const string НМЦКИмпортИзExcel = "NMCK import from excel";

        public const string ПисьмоРазработчикам = "Contact developers";

        /// <summary>
        /// Three registration outcomes share the "Tools.Registration." prefix and differ only in
        /// the last segment: Success, Error or Cancel.
        /// </summary>
        public const string РегистрацияDoubleOptInУспех = "Tools.Registration.Success";
        
        public const string РегистрацияDoubleOptInОшибка = "Tools.Registration.Error";

        public const string РегистрацияDoubleOptInОтмена = "Tools.Registration.Cancel";

        /// <summary>
        /// "ToolsRIP" pairs with "ToolsRIPFailed" below as the success and failure texts of the
        /// same step.
        /// </summary>
        public const string ЗакрытиеИнструментовУспешныйПереходПоСсылкеВВебВерсию = "ToolsRIP";

        public const string ЗакрытиеИнструментовНеУдалосьПерейти = "ToolsRIPFailed";

        /// <summary>
        /// These three button clicks on one form share a long "ToolsRIP_" form prefix and end in
        /// CloseClicked, GetAccessClicked or CallbackClicked.
        /// </summary>
        public const string ЗакрытиеИнструментовCostsLiteNotSupportedAnymoreFormCloseClicked = "ToolsRIP_CostsLiteNotSupportedAnymoreForm_CloseClicked";

        public const string ЗакрытиеИнструментовCostsLiteNotSupportedAnymoreFormGetAccessClicked = "ToolsRIP_CostsLiteNotSupportedAnymoreForm_GetAccessClicked";

        public const string ЗакрытиеИнструментовCostsLiteNotSupportedAnymoreFormCallbackClicked = "ToolsRIP_CostsLiteNotSupportedAnymoreForm_CallbackClicked";
    }

    /// <summary>
    /// Texts for EIS exchange operations: tender plan and purchase plan import, export and checks
    /// first, then notices and contracts, then drug import.
    /// </summary>
    public static class СтатистикаПоИнтеграции
    {
        public const string ЗагрузкаПГ = "Import tender plan from EIS";
        public const string ЗагрузкаПЗ = "Import plan zakupok from EIS";
        public const string ОтправкаПГ = "Export tender plan to EIS";
        public const string ОтправкаПЗ = "Export plan zakupok to EIS";
        public const string ПроверкаПланаГрафикаНаПостановления = "Check tender plan for regulations";
        /// <summary>
        /// Tender plan changes are exported under their own text, separate from the full plan
        /// export above.
        /// </summary>
        public const string ОтправкаИзмененийПГ = "Export tender plan changes to EIS";
        public const string СохранениеПГилиИзмененийПГвФайл = "Export tender plan or tender plan changes to xml";
        public const string КонвертацияПГизExcel = "Convert tender plan from Excel";

        /// <summary>
        /// One text covers the import of notices, protocols and contracts alike.
        /// </summary>
        public const string ЗагрузкаИзвещенийКонтрактов = "Import notifications, protocols, contracts etc";
        public const string ВыгрузкаИзвещений = "Export notification";
        public const string ВыгрузкаИзмененийВИзвещении = "Export notification changes";
        public const string ОтменаИзвещения = "Cancelling notification";
        public const string ВыгрузкаКонтракта = "Export contract";
        public const string ВыгрузкаИзмененийВКонтракте = "Export contract changes";
        public const string ИсправлениеСведенийОКонтракте = "Export contract correction";
        public const string ВыгрузкаИсполнения = "Export contract procedure";

        /// <summary>
        /// Purchase plan check text, the counterpart of ПроверкаПланаГрафикаНаПостановления for
        /// tender plans.
        /// </summary>
        public const string ПроверкаПланаЗакупокНаПостановления = "Check purchase plan";
        public const string ОтчетОбИсполненииКонтракта = "Contract execution report";

        public const string ЗагрузкаЛекарственныхПрепаратов = "Drugs import";
    }

    /// <summary>
    /// Report texts; besides named reports, the class holds generic texts for showing a view and
    /// generating a report, plus the national mode check.
    /// </summary>
    public static class СтатистикаПоОтчетам
    {
        public const string СМП = "SMP report";

        public const string ПланЗакупок = "Plan zakupok";

        public const string РеестрЗакупок = "Reestr zakupok";

        public const string ОдинКонтракт = "1-contract";

        public const string АктСверкиИсполненияКонтракта = "Akt sverki ispolneniya kontrakta";

        public const string ИсполнениеКонтракта = "Ispolnenie kontrakta";

        public const string ПоказФормы = "Show view";

        public const string ГенерацияОтчета = "Generate report";

        public const string ПроверкаНаНацРежим = "CheckNationalMode";
    }
}
