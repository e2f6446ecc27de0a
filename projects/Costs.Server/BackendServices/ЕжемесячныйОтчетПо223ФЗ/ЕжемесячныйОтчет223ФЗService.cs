/*
 * Builds the monthly 223-FZ report: section 2 groups one customer's purchases with contracts
 * concluded in a chosen month, and sections 3 and 4 list items from the Russian-goods share
 * service. Section 2 loads the customer and purchases in one unit of work and transaction, sorts
 * them into overlapping subsets, and maps them to DTOs before the unit of work closes. Sections 3
 * and 4 share one loader, and only its cumulative flag differs. The loader flattens the share
 * service's parent rows into detail rows, adds supplier short names from a separate query, and
 * sorts the rows.
 */
namespace Costs.Server.BackendServices.ЕжемесячныйОтчетПо223ФЗ
{
    using Mirivex.Clr;
    using Mirivex.Domain;
    using Mirivex.NHibernate;
    using Costs.Domain;
    using Costs.Domain.Закупки;
    using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;

    using Mirivex.Domain.Standard_1_2;

    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Linq;

    using Costs.ClientApi.Interfaces;

    public class ЕжемесячныйОтчет223ФЗService
        : IЕжемесячныйОтчет223ФЗService
    {
        /// <summary>
        /// Each public path opens its own unit of work from this factory, so the class keeps no
        /// session between calls.
        /// </summary>
        private readonly IUnitOfWorkFactory uowFactory;

        private readonly IЗаказчикRepository заказчикRepository;

        private readonly IЗакупкаRepository закупкаRepository;

        private readonly IДоляРоссийскихТоваровService доляРоссийскихТоваровService;

        public ЕжемесячныйОтчет223ФЗService(
            IUnitOfWorkFactory uowFactory,
            IЗаказчикRepository заказчикRepository,
            IЗакупкаRepository закупкаRepository,
            IДоляРоссийскихТоваровService доляРоссийскихТоваровService)
        {
            // A missing dependency fails here at construction, not later on first use.
            this.uowFactory = uowFactory ?? throw new ArgumentNullException(nameof(uowFactory));
            this.заказчикRepository = заказчикRepository ?? throw new ArgumentNullException(nameof(заказчикRepository));
            this.закупкаRepository = закупкаRepository ?? throw new ArgumentNullException(nameof(закупкаRepository));
            this.доляРоссийскихТоваровService = доляРоссийскихТоваровService ?? throw new ArgumentNullException(nameof(доляРоссийскихТоваровService));
        }

        /// <summary>
        /// Section 3 covers only the reporting month (cumulative flag false). Success is set only
        /// when loading returns; any failure comes out as an exception, so a false Success is never
        /// returned from here.
        /// </summary>
        public async Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> GetРаздел3ItemsAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters)
        {
            var result = new ЕжемесячныйОтчет223ФЗРаздел3Или4Result { RequestParameters = parameters };
            result.ResultItems = await LoadItemsAsync(parameters, false);
            result.Success = true;
            return result;
        }
        /// <summary>
        /// Section 4 uses the same loader with the cumulative flag true, so totals build up over
        /// the year up to the requested month.
        /// </summary>
        public async Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> GetРаздел4ItemsНакопительнымИтогомAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters)
        {
            var result = new ЕжемесячныйОтчет223ФЗРаздел3Или4Result { RequestParameters = parameters };
            result.ResultItems = await LoadItemsAsync(parameters, true);
            result.Success = true;
            return result;
        }
        /// <summary>
        /// All reads and the DTO mapping run inside one unit of work and transaction, and the
        /// transaction is disposed at the end of the using block.
        /// </summary>
        public ЕжемесячныйОтчет223ФЗРаздел2 CalculateРаздел2(ЕжемесячныйОтчет223ФЗFilter filter)
        {
            using (var uow = uowFactory.Create())
            using (var tx = uow.BeginTransaction())
            {
                var заказчик = заказчикRepository.Get(uow, filter.CustomerId);
                // An unknown customer id stops the report with an exception instead of giving an
                // empty section.
                if (заказчик == null)
                {
                    throw new Exception($"Не удалось найти заказчика с ключом {filter.CustomerId}");
                }

                // The conclusion window is the whole calendar month. For Month = 4 it runs from
                // the 1st to the 1st plus one month minus one day, which is the 30th. A Month
                // outside 1..12 makes the DateTime constructor throw.
                var закупки = закупкаRepository.GetAll(uow, new ЗакупкаGetAllFilter
                {
                    ГодАктивности = filter.Year,
                    ЗаказчикId = заказчик.Id,
                    ЗаключенКонтракт = true,
                    Закон = Закон.ФЗ_223,
                    ЗаключенСДаты = new DateTime(filter.Year, filter.Month, 1),
                    ЗаключенПоДату = new DateTime(filter.Year, filter.Month, 1).AddMonths(1).AddDays(-1)
                });

                // The subsets can overlap and are not a partition. A purchase with no
                // part-16/part-4 value and no registry number can fall into both the unplaced
                // subset and the single-supplier subset. The later single-supplier subset needs a
                // non-null procurement method whose placement type is neither of the two
                // single-supplier types, and a conducting result of one of the two
                // will-be-concluded values. The part-16/part-4 subsets split only on that nullable
                // enum value.
                var отчет = new ЕжемесячныйОтчет223ФЗ
                {
                    ВсеКонтрактыЗаОтчетныйПериод = закупки,
                    КонтрактыНеразмещенныеЗаказчиком = закупки
                        .Where(x => !x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.HasValue)
                        .Where(x => String.IsNullOrEmpty(x.Контракт.РеестровыйНомерКонтракта))
                        .ToList(),
                    КонтрактыУЕдинственногоПоставщика = закупки
                        .Where(x => !x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.HasValue)
                        .Where(x => x.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдПоставщикПоСТ93п25 ||
                            x.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдПоставщикПоСТ93п18)
                        .ToList(),
                    КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком = закупки
                        .Where(x => !x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.HasValue)
                        .Where(x => x.СпособЗакупки != null && !(x.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдПоставщикПоСТ93п25))
                        .Where(x => !(x.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдПоставщикПоСТ93п18))
                        .Where(x => x.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию ||
                            x.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком)
                        .ToList(),

                    ВсеКонтрактыЧ16С4 = закупки
                        .Where(x => x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.HasValue)
                        .ToList(),

                    КонтрактыЧ16С4ЛюбыеУчастники = закупки
                        .Where(x => x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ == УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.Любые)
                        .ToList(),

                    КонтрактыЧ16С4ТолькоСМСП = закупки
                        .Where(x => x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ == УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.ТолькоСМСП)
                        .ToList(),

                    КонтрактыЧ16С4СубподрядСМСП = закупки
                        .Where(x => x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ == УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.СубподрядСМСП)
                        .ToList(),

                    Заказчик = заказчик,
                    Месяц = new DateTime(filter.Year, filter.Month, 1)
                };

                // Mapping runs before the unit of work is disposed, so the DTO constructors read
                // the entities while the session is still open.
                return ОтчетToDto(отчет);
            }
        }

        /// <summary>
        /// Turns each purchase subset into a new list of Отчет223ЗакупкаDto in the same order. The
        /// customer is wrapped in an EntityDto with a null second argument.
        /// </summary>
        private static ЕжемесячныйОтчет223ФЗРаздел2 ОтчетToDto(ЕжемесячныйОтчет223ФЗ отчет)
        {
            return new ЕжемесячныйОтчет223ФЗРаздел2()
            {
                Заказчик = new EntityDto<Заказчик>(отчет.Заказчик, null),
                Месяц = отчет.Месяц,

                ВсеКонтрактыЗаОтчетныйПериод = отчет.ВсеКонтрактыЗаОтчетныйПериод.WithEnumerable()
                    .Select(x => new Отчет223ЗакупкаDto(x))
                    .ToList(),

                КонтрактыНеразмещенныеЗаказчиком = отчет.КонтрактыНеразмещенныеЗаказчиком.WithEnumerable()
                    .Select(x => new Отчет223ЗакупкаDto(x))
                    .ToList(),

                КонтрактыУЕдинственногоПоставщика = отчет.КонтрактыУЕдинственногоПоставщика.WithEnumerable()
                    .Select(x => new Отчет223ЗакупкаDto(x))
                    .ToList(),

                КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком = отчет.КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком.WithEnumerable()
                    .Select(x => new Отчет223ЗакупкаDto(x))
                    .ToList(),

                ВсеКонтрактыЧ16С4 = отчет.ВсеКонтрактыЧ16С4.WithEnumerable()
                    .Select(x => new Отчет223ЗакупкаDto(x))
                    .ToList(),

                КонтрактыЧ16С4ЛюбыеУчастники = отчет.КонтрактыЧ16С4ЛюбыеУчастники.WithEnumerable()
                    .Select(x => new Отчет223ЗакупкаDto(x))
                    .ToList(),

                КонтрактыЧ16С4ТолькоСМСП = отчет.КонтрактыЧ16С4ТолькоСМСП.WithEnumerable()
                    .Select(x => new Отчет223ЗакупкаDto(x))
                    .ToList(),

                КонтрактыЧ16С4СубподрядСМСП = отчет.КонтрактыЧ16С4СубподрядСМСП.WithEnumerable()
                    .Select(x => new Отчет223ЗакупкаDto(x))
                    .ToList(),
            };
        }

        /// <summary>
        /// Asks the share service for parent rows with detail lists and makes one output row per
        /// detail. It also makes one extra query for supplier names, and then sorts the rows for
        /// display.
        /// </summary>
        private async Task<ICollection<ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto>> LoadItemsAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters, bool нарастающимИтогом)
        {
            // The 223 mode becomes the share service's mode by matching the enum name. If a name
            // has no match, Enum.Parse throws. Year and month come from the month-start date, so
            // its day is ignored.
            var parametersДоляРосТоваров = new ДоляРосТоваровRequestParameters
            {
                ЗаказчикId = parameters.ЗаказчикId,
                Режим = (Costs.ClientApi.Interfaces.ДоляРосТоваровРежим)Enum.Parse(typeof(Costs.ClientApi.Interfaces.ДоляРосТоваровРежим), parameters.Режим223.ToString()),
                ОтчетныйГод = parameters.НачалоМесяца.Year,
                ОтчетныйМесяц = parameters.НачалоМесяца.Month,
                НакопительнымИтогом = нарастающимИтогом
            };

            var result = await доляРоссийскихТоваровService.GetItemsAsync(parametersДоляРосТоваров);

            // A failed service result becomes an exception that uses the service's message, or a
            // fixed fallback text when that message is null.
            if (!result.Success)
            {
                throw new Exception(result.ErrorMessage ?? "Не удалось получить данные по доле российских товаров");
            }

            var raw = result.ResultItems;
            // Contract ids from all details are made unique first, so the supplier lookup runs as
            // a single query however many details share a contract.
            var поставщики = GetПоставщикиКонтрактов(raw.WithEnumerable().SelectMany(x => x.Details.WithEnumerable()).Select(x => x.КонтрактId).Distinct().ToList());

            // Each detail takes the parent's statutory share, and 0 becomes an empty string, so 0
            // gives "" and 50 gives "50". НаименованиеИзПП repeats the appendix product name. A
            // contract with no supplier entry gets an empty string. Rows sort by appendix OKPD2
            // code, then OKPD2, then the goods or works caption, then registry number.
            var resultItems = raw.WithEnumerable()
                .SelectMany(parent => parent.Details.WithEnumerable(), (parent, detail) => new ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto
                {
                    ЗакупкаId = detail.ЗакупкаId,
                    КонтрактId = detail.КонтрактId,
                    РеестровыйНомерКонтракта = detail.РеестровыйНомерКонтракта,
                    НомерДоговора = detail.НомерДоговора,
                    СпецификацияId = detail.СпецификацияId,
                    PurchaseObjectSid = detail.PurchaseObjectSid,
                    НазваниеСпецификации = detail.НаименованиеСпецификации,
                    ОКПД2 = detail.ОКПД2,
                    КодОКПД2ИзПриложения = detail.КодОКПД2ИзПриложения,
                    НаименованиеТовараИзПриложения = detail.НаименованиеТовараИзПриложения,
                    НацРежим = detail.НацРежим,
                    ТипОбъектаЗакупкиCaption = detail.Товар ? "Товар" : "Работа/Услуга",
                    НаименованиеИзПП = detail.НаименованиеТовараИзПриложения,

                    ЗапланированоВКонтрактеAll = detail.ЗапланированоВКонтрактеAll,
                    ЗапланированоВКонтрактеРф = detail.ЗапланированоВКонтрактеРф,
                    ПоставленоAll = detail.ПоставленоВКонтрактеAll,
                    ПоставленоРф = detail.ПоставленоВКонтрактеРф,
                    НормативДоляПоЗакону = parent.НормативДоляПоЗакону == 0 ? string.Empty : parent.НормативДоляПоЗакону.ToString(),
                    ПлановаяДоля = detail.ПлановаяДоля,
                    ФактическаяДоля = detail.ФактическаяДоля,

                    ДатаЗаключенияКонтракта = detail.ДатаЗаключенияКонтракта,
                    СтранаПроисхождения = detail.СтранаПроисхождения,
                    Поставщик = поставщики.TryGetValue(detail.КонтрактId, out var поставщик) ? поставщик : string.Empty,

                    СпособЗакупки = detail.НаименованиеСпособаЗакупки
                })
                .OrderBy(x => x.КодОКПД2ИзПриложения)
                .ThenBy(x => x.ОКПД2)
                .ThenBy(x => x.ТипОбъектаЗакупкиCaption)
                .ThenBy(x => x.РеестровыйНомерКонтракта)
                .ToList();

            return resultItems;
        }

        /// <summary>
        /// The contracts' suppliers as their cache holds them (short names), by contract id.
        /// </summary>
        private Dictionary<int, string> GetПоставщикиКонтрактов(List<int> контрактIds)
        {
            using (var uow = uowFactory.Create())
            {
                // The id filter is applied in the query, and only the id and cached supplier short
                // name are projected. The rows are materialised before the dictionary is built, so
                // the unit of work can be disposed right after. This unit of work opens no
                // transaction.
                return uow.Query<Costs.Domain.Контракты.Контракт>()
                    .Where(x => контрактIds.Contains(x.Id))
                    .Select(x => new { x.Id, x.КонтрактCache.Поставщики_КраткоеНаименование })
                    .ToList()
                    .ToDictionary(x => x.Id, x => x.Поставщики_КраткоеНаименование);
            }
        }
    }
}
