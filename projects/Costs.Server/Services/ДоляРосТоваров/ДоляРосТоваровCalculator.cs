/*
 * Computes, for contract specification rows, how much was planned and delivered in total and for
 * the Рф/ЕАЭС part, and derives the resulting shares per appendix OKPD2 code and item name. The
 * calculator is stateful: SetСпецификации loads and pre-filters rows (state S1), then
 * FilterByЗакупки and/or FilterByИзвещения narrow them (state S2), and only then may
 * CalcДоляРосТоваровDtos or GetСпецификацииПоПостановлениюGuids run; any other order throws
 * InvalidOperationException. The calculation builds plan details from specification rows and fact
 * details from delivery volumes, joins them by specification GUID, and enriches each detail with
 * contract data. It then resolves appendix codes through IПП1875Service and sums everything per
 * appendix code and name. A division by zero in any share yields null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;
using MoreLinq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Server.Services.ДоляРосТоваров
{
    /// <summary>
    /// Not thread-safe: each call replaces shared fields, so one instance should serve one
    /// calculation sequence at a time.
    /// </summary>
    class ДоляРосТоваровCalculator
    {
        /// <summary>
        /// Selects which list drives row selection: quotas for ФЗ223_3, bans and restrictions for
        /// ФЗ44 and ФЗ223_12.
        /// </summary>
        ДоляРосТоваровРежим _доляРосТоваровРежим;

        /// <summary>
        /// Guards the call order; see CalculatorState.
        /// </summary>
        CalculatorState _state;
        /// <summary>
        /// Built from the rows as loaded, before FilterByЗакупки/FilterByИзвещения, so enrichment
        /// can still find GUIDs that the filters later removed from the working set.
        /// </summary>
        Dictionary<string, ДоляРосТоваровСпецификацияКонтрактаRow> _спецByСпецификацияGuid;
        /// <summary>
        /// Stays null until FilterByИзвещения is called; ApplyНацРежимInfo checks for that.
        /// </summary>
        Dictionary<long, ДоляРосТоваровСпецификацияИзвRow> _спецИзвBySid;
        Dictionary<int, ЗакупкаRow> _закупкиById;
        /// <summary>
        /// Working set, replaced with a narrower copy by each filter step; all calculations read
        /// from it.
        /// </summary>
        ICollection<ДоляРосТоваровСпецификацияКонтрактаRow> _спецификацииRows;
        /// <summary>
        /// Keyed by the appendix OKPD2 code returned by the service, not by the code that was
        /// passed in; empty in every mode except ФЗ223_3.
        /// </summary>
        IImmutableDictionary<string, Пп1875КвотаInfo> _quotes;
        /// <summary>
        /// Union of quota keys and ban/restriction codes; a specification row is kept only if its
        /// effective OKPD2 is in this set.
        /// </summary>
        ImmutableHashSet<string> _okpds;

        readonly IПП1875Service _пп1875Service;
        /// <summary>
        /// Cut-off applied both to contract conclusion dates in SetСпецификации and to purchase
        /// dates in FilterByЗакупки.
        /// </summary>
        readonly DateTime _датаПостановления = new DateTime(2025, 1, 1);

        public ДоляРосТоваровCalculator(IПП1875Service пп1875Service)
        {
            _пп1875Service = пп1875Service;
        }

        /// <summary>
        /// Starts a new calculation and leaves the state at S1. Any state set by earlier calls is
        /// discarded, including filters already applied.
        /// </summary>
        public void SetСпецификации(ICollection<ДоляРосТоваровСпецификацияКонтрактаRow> доляРосТоваровСпецификацияRows, ДоляРосТоваровРежим доляРосТоваровРежим)
        {
            // Resetting first means that if anything below throws, the state stays S0 and later
            // calls fail fast instead of working on half-loaded data.
            Reset();
            _доляРосТоваровРежим = доляРосТоваровРежим;

            // Rows concluded before the cut-off are dropped before any code lookups, so they never
            // reach the service.
            доляРосТоваровСпецификацияRows = доляРосТоваровСпецификацияRows.Where(x => x.ДатаЗаключенияКонтракта >= _датаПостановления).ToArray();

            // Distinct, non-null codes only, so each code is sent to the service at most once per
            // list.
            var okpd2s = доляРосТоваровСпецификацияRows.Select(x => x.ЭффективныйОкпд2).Where(x => x != null).Distinct().ToArray();

            // Codes for which the service returns no quota (null) are skipped.
            _quotes = _доляРосТоваровРежим == ДоляРосТоваровРежим.ФЗ223_3
                ? okpd2s.Select(x => _пп1875Service.GetКвота(x)).Where(x => x != null).ToImmutableDictionary(x => x!.КодОКПД2ИзПриложения, x => x!)
                : ImmutableDictionary<string, Пп1875КвотаInfo>.Empty;

            var okpdsЗапреты = РежимЗапретыИОграничения(_доляРосТоваровРежим)
                ? okpd2s.Where(x => ЗапретыContains(x))
                : Enumerable.Empty<string>();
            var okpdsОграничения = РежимЗапретыИОграничения(_доляРосТоваровРежим)
                ? okpd2s.Where(x => ОграниченияContains(x))
                : Enumerable.Empty<string>();
            // Example: quota keys {A}, banned {A, B}, restricted {C} give {A, B, C}.
            _okpds = _quotes.Keys.Concat(okpdsЗапреты).Concat(okpdsОграничения).Distinct().ToImmutableHashSet();

            // Rows with no effective OKPD2 are always dropped; in ФЗ223_3 a row survives only if
            // its own code equals an appendix code returned as a quota key.
            _спецификацииRows = доляРосТоваровСпецификацияRows.Where(x => x.ЭффективныйОкпд2 != null && _okpds.Contains(x.ЭффективныйОкпд2!)).ToList();

            _state = CalculatorState.S1_СпецификацииЗагружены;

            // DistinctBy keeps the first row per GUID, so ToDictionary cannot fail when several
            // rows share a GUID.
            _спецByСпецификацияGuid = _спецификацииRows
                .DistinctBy(x => x.СпецификацияGuid)
                .ToDictionary(x => x.СпецификацияGuid, x => x)
                ;

            bool РежимЗапретыИОграничения(ДоляРосТоваровРежим d) => d == ДоляРосТоваровРежим.ФЗ44 || d == ДоляРосТоваровРежим.ФЗ223_12;
        }

        /// <summary>
        /// Only valid after at least one filter. Returns one GUID per working row, so a GUID spread
        /// over several rows appears several times.
        /// </summary>
        public IReadOnlyList<string> GetСпецификацииПоПостановлениюGuids()
        {
            if (_state != CalculatorState.S2_СпецификацииОтфильтрованы)
                throw new InvalidOperationException();

            return _спецификацииRows
                .Select(x => x.СпецификацияGuid)
                .ToArray();
        }

        /// <summary>
        /// Valid in S1 or S2, so it can run before or after FilterByИзвещения and can be repeated;
        /// each call narrows the current working set further.
        /// </summary>
        public void FilterByЗакупки(ICollection<ЗакупкаRow> закупкаRows)
        {
            if (_state != CalculatorState.S1_СпецификацииЗагружены && _state != CalculatorState.S2_СпецификацииОтфильтрованы)
                throw new InvalidOperationException();

            // Purchases with no date, or dated before the cut-off, are discarded; a duplicate
            // ЗакупкаId would make ToDictionary throw.
            _закупкиById = закупкаRows
                .Where(c => c.ДатаПоСпособуЗакупки.HasValue && c.ДатаПоСпособуЗакупки.Value >= _датаПостановления)
                .ToDictionary(c => c.ЗакупкаId, c => c);

            // A specification row survives only if its purchase passed the date filter above.
            _спецификацииRows = _спецификацииRows
                .Where(x => _закупкиById.ContainsKey(x.ЗакупкаId))
                .ToArray();

            _state = CalculatorState.S2_СпецификацииОтфильтрованы;
        }

        /// <summary>
        /// Keeps a reference to the caller's dictionary, which ApplyНацРежимInfo later reads to
        /// take national-regime data from the notice.
        /// </summary>
        public void FilterByИзвещения(Dictionary<long, ДоляРосТоваровСпецификацияИзвRow> спецИзвBySid)
        {
            if (_state != CalculatorState.S1_СпецификацииЗагружены && _state != CalculatorState.S2_СпецификацииОтфильтрованы)
                throw new InvalidOperationException();

            _спецИзвBySid = спецИзвBySid;

            // Only rows that have both ПланированиеId and PurchaseObjectSid, with that sid missing
            // from the notice dictionary, are dropped. Example: ПланированиеId 5 and sid 9 with no
            // key 9 is removed; no ПланированиеId is kept.
            _спецификацииRows = _спецификацииRows
                .Where(x => !x.ПланированиеId.HasValue || !x.PurchaseObjectSid.HasValue || (x.PurchaseObjectSid.HasValue && _спецИзвBySid.ContainsKey(x.PurchaseObjectSid.Value)))
                .ToArray();

            _state = CalculatorState.S2_СпецификацииОтфильтрованы;
        }

        /// <summary>
        /// Requires state S2. Produces one DTO per appendix code and name, with the contributing
        /// detail rows attached.
        /// </summary>
        public ICollection<ДоляРосТоваровDto> CalcДоляРосТоваровDtos(List<ДоляРосТоваровОбъемПоставкиRow> объемыПоставки, int year)
        {
            if (!ReadyToCalculate)
                throw new InvalidOperationException();

            var detailsDtosПлан = CalcDetailsПлан();
            var detailsDtosФакт = CalcDetailsФакт(объемыПоставки);

            // After the join, only delivered specifications and undelivered ones in execution
            // remain.
            var details = JoinПланИФакт(detailsDtosПлан, detailsDtosФакт);

            // Восстановление полей из спецификаций-исходников (номер договора, реестровый номер, наименования и т.п.)
            EnrichByСпецификация(details);

            // Groups are keyed after enrichment; details whose GUID found no source specification
            // keep a null code and name and form their own group.
            return details
                .GroupBy(d => (d.КодОКПД2ИзПриложения, d.НаименованиеТовараИзПриложения))
                .Select(grp => new { grp, запланированоAll = grp.Sum(x => x.ЗапланированоВКонтрактеAll) })
                .Select(a => new { a.grp, a.запланированоAll, запланированоРф = a.grp.Sum(x => x.ЗапланированоВКонтрактеРф) })
                .Select(a => new { a.grp, a.запланированоAll, a.запланированоРф, поставленоAllТовар = a.grp.Where(x => x.Товар).Sum(x => x.ПоставленоВКонтрактеAll) })
                .Select(a => new { a.grp, a.запланированоAll, a.запланированоРф, a.поставленоAllТовар, поставленоAllУслуга = a.grp.Where(x => !x.Товар).Sum(x => x.ПоставленоВКонтрактеAll) })
                .Select(a => new { a.grp, a.запланированоAll, a.запланированоРф, a.поставленоAllТовар, a.поставленоAllУслуга, поставленоРфТовар = a.grp.Where(x => x.Товар).Sum(x => x.ПоставленоВКонтрактеРф) })
                .Select(a => new { a.grp, a.запланированоAll, a.запланированоРф, a.поставленоAllТовар, a.поставленоAllУслуга, a.поставленоРфТовар, поставленоРфУслуга = a.grp.Where(x => !x.Товар).Sum(x => x.ПоставленоВКонтрактеРф) })
                .Select(a => new ДоляРосТоваровDto()
                {
                    КодОКПД2ИзПриложения = a.grp.Key.КодОКПД2ИзПриложения,
                    НаименованиеТовараИзПриложения = a.grp.Key.НаименованиеТовараИзПриложения,
                    ЗапланированоAll = a.запланированоAll,
                    ЗапланированоРф = a.запланированоРф,
                    НормативДоляПоЗакону = GetКвота(a.grp.Key.КодОКПД2ИзПриложения),
                    ПлановаяДоля = Arithmetic(() => a.запланированоРф / a.запланированоAll),
                    ПоставленоAllТовар = a.поставленоAllТовар,
                    ПоставленоРфТовар = a.поставленоРфТовар,
                    ПоставленоAllУслуга = a.поставленоAllУслуга,
                    ПоставленоРфУслуга = a.поставленоРфУслуга,
                    ФактическаяДоля = Arithmetic(() => (a.поставленоРфТовар + a.поставленоРфУслуга) / (a.поставленоAllТовар + a.поставленоAllУслуга)),
                    ФактическаяДоляТовар = Arithmetic(() => a.поставленоРфТовар / a.поставленоAllТовар),
                    Details = a.grp.ToArray(),
                })
                .ToList();
        }

        /// <summary>
        /// Pairs one specification row with one delivery-volume row.
        /// </summary>
        class СпецификацияИПоставкаRow
        {
            public ДоляРосТоваровСпецификацияКонтрактаRow СпецификацияRow { get; set; }
            public ДоляРосТоваровОбъемПоставкиRow ОбъемПоставкиRow { get; set; }
        }

        /// <summary>
        /// Appends plan details with no delivery rows, but only for contracts in execution, to the
        /// joined plan-and-fact details.
        /// </summary>
        List<ДоляРосТоваровDto.DetailsDto> JoinПланИФакт(List<ДоляРосТоваровDto.DetailsDto> detailsDtosПлан, List<ДоляРосТоваровDto.DetailsDto> detailsDtosФакт)
        {
            // Inner join on GUID. Several plan details for one GUID, for example split by Товар or
            // OKPD2, each receive the same delivery sums, because the fact side has one detail per
            // GUID.
            var detailsДляПоставок = Enumerable
                .Join(
                    detailsDtosПлан, detailsDtosФакт,
                    план => план.СпецификацияGuid,
                    факт => факт.СпецификацияGuid,
                    (план, факт) => new ДоляРосТоваровDto.DetailsDto()
                    {
                        ЗапланированоВКонтрактеAll = план.ЗапланированоВКонтрактеAll,
                        ЗапланированоВКонтрактеРф = план.ЗапланированоВКонтрактеРф,
                        ОКПД2 = план.ОКПД2,
                        КонтрактId = план.КонтрактId,
                        СпецификацияId = план.СпецификацияId,
                        PurchaseObjectSid = план.PurchaseObjectSid,
                        СпецификацияGuid = план.СпецификацияGuid, НаименованиеСпецификации = план.НаименованиеСпецификации, НаименованиеСпособаЗакупки = план.НаименованиеСпособаЗакупки,
                        Товар = факт.Товар,
                        ПлановаяДоля = план.ПлановаяДоля,
                        ПоставленоВКонтрактеAll = факт.ПоставленоВКонтрактеAll,
                        ПоставленоВКонтрактеРф = факт.ПоставленоВКонтрактеРф,
                        СтранаПроисхождения = план.СтранаПроисхождения,
                        ФактическаяДоля = факт.ФактическаяДоля,
                    });

            // GUIDs that have delivery data; used to find plan details left out of the inner join.
            var спецификацияGuidsЕстьФакт = detailsDtosФакт.Select(факт => факт.СпецификацияGuid).Distinct().ToSet();

            var detailsНетПоставок =
                detailsDtosПлан
                    .Where(план => !спецификацияGuidsЕстьФакт.Contains(план.СпецификацияGuid))
                    .Where(x => x.СтатусИсполненияКонтракта == СтатусИсполнения.Исполнение)
                ;

            var result = detailsДляПоставок
                .Concat(detailsНетПоставок)
                .ToList();

            return result;
        }

        /// <summary>
        /// Builds one plan detail per distinct GUID, id, contract, OKPD2 and Товар combination of
        /// the working rows.
        /// </summary>
        List<ДоляРосТоваровDto.DetailsDto> CalcDetailsПлан()
        {
            var detailsDtosПлан = _спецификацииRows
                .GroupBy(спец => new
                {
                    спец.СпецификацияGuid,
                    спец.СпецификацияId,
                    спец.КонтрактId,
                    спец.ЭффективныйОкпд2,
                    спец.Товар
                })
                .Select(grp => new
                    {
                        grp.Key.СпецификацияGuid,
                        grp.Key.СпецификацияId,
                        grp.Key.КонтрактId,
                        grp.Key.ЭффективныйОкпд2,
                        grp.Key.Товар,
                        НаименованиеСпецификации = grp.Select(x => x.НаименованиеСпецификации).FirstOrDefault(),
                        PurchaseObjectSid = grp.Select(x => x.PurchaseObjectSid).FirstOrDefault(),
                        НаименованиеСпособаЗакупки = grp.Select(x => x.НаименованиеСпособаЗакупки).FirstOrDefault(),
                        СтранаПроисхождения = string.Join(", ", grp.Select(x => x.СтранаПроисхожденияИзСпецификации).Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().OrderBy(x => x)),
                        ЗапланированоВКонтрактеAll = grp.Sum(x => x.Сумма),
                        ЗапланированоВКонтрактеРф = grp.Where(x => x.Еаэс.GetValueOrDefault()).Sum(x => x.Сумма),
                        СтатусКонтракта = grp.First().СтатусИсполнения,
                    })
                .Select(d => new ДоляРосТоваровDto.DetailsDto()
                    {
                        ОКПД2 = d.ЭффективныйОкпд2,
                        Товар = d.Товар,
                        СпецификацияGuid = d.СпецификацияGuid,
                        СпецификацияId = d.СпецификацияId,
                        PurchaseObjectSid = d.PurchaseObjectSid,
                        НаименованиеСпецификации = d.НаименованиеСпецификации,
                        НаименованиеСпособаЗакупки = d.НаименованиеСпособаЗакупки,
                        ЗапланированоВКонтрактеAll = d.ЗапланированоВКонтрактеAll,
                        ЗапланированоВКонтрактеРф = d.ЗапланированоВКонтрактеРф,
                        КонтрактId = d.КонтрактId,
                        СтранаПроисхождения = d.СтранаПроисхождения,
                        ПлановаяДоля = Arithmetic(() => d.ЗапланированоВКонтрактеРф / d.ЗапланированоВКонтрактеAll),
                        СтатусИсполненияКонтракта = d.СтатусКонтракта,
                    })
                .ToList();
            return detailsDtosПлан;
        }

        /// <summary>
        /// Delivery rows whose GUID is not among the working specification rows are dropped by the
        /// join.
        /// </summary>
        List<ДоляРосТоваровDto.DetailsDto> CalcDetailsФакт(List<ДоляРосТоваровОбъемПоставкиRow> объемыПоставки)
        {
            // An inner join against one row per GUID: each delivery row is matched once, even when
            // a specification is spread over several rows sharing that GUID.
            var detailsDtosФакт = _спецификацииRows
                .DistinctBy(x => x.СпецификацияGuid)
                .Join(объемыПоставки,
                    спец => спец.СпецификацияGuid,
                    объем => объем.СпецификацияGuid,
                    (спец, объем) => new { СпецификацияRow = спец, ОбъемRow = объем, })
                .GroupBy(спецобъем => new
                {
                    спецобъем.СпецификацияRow.СпецификацияGuid,
                    спецобъем.СпецификацияRow.СпецификацияId,
                    спецобъем.СпецификацияRow.ЭффективныйОкпд2,
                    спецобъем.СпецификацияRow.КонтрактId,
                    спецобъем.СпецификацияRow.Товар,
                })
                .Select(grp => new
                {
                    grp.Key.СпецификацияGuid,
                    grp.Key.СпецификацияId,
                    grp.Key.ЭффективныйОкпд2,
                    grp.Key.КонтрактId,
                    grp.Key.Товар,
                    ПоставленоВКонтрактеAll = grp.Sum(x => x.ОбъемRow.ПоставленоНаСумму),
                    ПоставленоВКонтрактеРф = grp.Where(x => x.ОбъемRow.ЕАЭС).Sum(x => x.ОбъемRow.ПоставленоНаСумму),
                    PurchaseObjectSid = grp.Select(x => x.СпецификацияRow.PurchaseObjectSid).FirstOrDefault(),
                    НаименованиеСпособаЗакупки = grp.Select(x => x.СпецификацияRow.НаименованиеСпособаЗакупки).FirstOrDefault(),
                })
                .Select(d => new ДоляРосТоваровDto.DetailsDto()
                {
                    ОКПД2 = d.ЭффективныйОкпд2,
                    КонтрактId = d.КонтрактId,
                    СпецификацияId = d.СпецификацияId,
                    PurchaseObjectSid = d.PurchaseObjectSid,
                    СпецификацияGuid = d.СпецификацияGuid,
                    Товар = d.Товар,
                    НаименованиеСпособаЗакупки = d.НаименованиеСпособаЗакупки,
                    ПоставленоВКонтрактеAll = d.ПоставленоВКонтрактеAll.GetValueOrDefault(),
                    ПоставленоВКонтрактеРф = d.ПоставленоВКонтрактеРф.GetValueOrDefault(),
                    ФактическаяДоля = Arithmetic(() => d.ПоставленоВКонтрактеРф.GetValueOrDefault() / d.ПоставленоВКонтрактеAll.GetValueOrDefault()),
                })
                .ToList();
            // The join later copies only Товар and the delivery figures from these rows, and the
            // joined rows are enriched again by CalcДоляРосТоваровDtos.
            EnrichByСпецификация(detailsDtosФакт);
            return detailsDtosФакт;

        }

        /// <summary>
        /// Восстанавливает поля строки из спецификации-исходника (<see cref="ДоляРосТоваровСпецификацияКонтрактаRow"/>):
        /// дату заключения, номер и реестровый номер контракта, наименование спецификации, способ закупки, ЗакупкаId.
        /// Сопоставление — по <c>СпецификацияGuid</c>.
        /// </summary>
        void EnrichByСпецификация(List<ДоляРосТоваровDto.DetailsDto> detailsDtos)
        {
            detailsDtos.ForEach(x =>
            {
                // Rows without a GUID are left unchanged, so their appendix code and name stay as
                // they were.
                if (string.IsNullOrEmpty(x.СпецификацияGuid))
                    return;

                // A GUID absent from the loaded specifications also leaves the row unchanged.
                if (!_спецByСпецификацияGuid.TryGetValue(x.СпецификацияGuid, out var s))
                    return;

                x.ГодЗаключенияКонтракта = s.ДатаЗаключенияКонтракта.Year;
                x.ДатаЗаключенияКонтракта = s.ДатаЗаключенияКонтракта.ToStringRuFormat();
                x.ЗакупкаId = s.ЗакупкаId;
                x.НомерДоговора = s.НомерДоговора;
                x.РеестровыйНомерКонтракта = s.РеестровыйНомерКонтракта;
                x.НаименованиеСпецификации = s.НаименованиеСпецификации;
                x.НаименованиеСпособаЗакупки = s.НаименованиеСпособаЗакупки;
                // Keeps a sid already present on the detail and only fills it in when it is
                // missing.
                x.PurchaseObjectSid ??= s.PurchaseObjectSid;

                // National-regime data is resolved only for rows that matched a source
                // specification.
                ApplyНацРежимInfo(x, s);
            });
        }

        /// <summary>
        /// Sets the appendix code, item name and national-regime text on a detail. Each field is
        /// taken from the notice row when one exists and is non-null, otherwise from the contract
        /// specification row.
        /// </summary>
        private void ApplyНацРежимInfo(ДоляРосТоваровDto.DetailsDto details, ДоляРосТоваровСпецификацияКонтрактаRow контрактСпец)
        {
            ДоляРосТоваровСпецификацияИзвRow? спецификацияИзвRow = null;

            // Without FilterByИзвещения, or without a sid, only the contract specification values
            // are used.
            if (details.PurchaseObjectSid != null && _спецИзвBySid != null)
                _спецИзвBySid.TryGetValue(details.PurchaseObjectSid.Value, out спецификацияИзвRow);

            var режим = спецификацияИзвRow?.НацРежим ?? контрактСпец.НацРежим;
            var okpd2 = спецификацияИзвRow?.ЭффективныйОкпд2 ?? контрактСпец.ЭффективныйОкпд2;
            var наименованиеПеречняНацРежим = спецификацияИзвRow?.НаименованиеПеречняНацРежим ?? контрактСпец.НаименованиеПеречняНацРежим;

            ApplyПП1875Codes(details, okpd2, режим, наименованиеПеречняНацРежим);

            // Runs after the code lookup, so a quota match overwrites the code and name chosen
            // from the ban/restriction lists.
            ApplyПП1875Quotes(details, okpd2);

            // Unmatched rows get empty strings rather than null, so they group under an empty key
            // in CalcДоляРосТоваровDtos.
            details.КодОКПД2ИзПриложения ??= string.Empty;
            details.НаименованиеТовараИзПриложения ??= string.Empty;

            details.НацРежим = FormatНацРежим(режим);
        }

        /// <summary>
        /// Returns the enum name only when the Запрет or Ограничение flag is set; a null regime, or
        /// one with neither flag, gives null.
        /// </summary>
        private static string? FormatНацРежим(ОграниченияПоНацРежиму? режим)
        {
            if (режим is null)
                return null;

            return режим.Value.HasFlag(ОграниченияПоНацРежиму.Запрет)
                || режим.Value.HasFlag(ОграниченияПоНацРежиму.Ограничение)
                ? режим.ToString()
                : null;
        }

        /// <summary>
        /// Chooses an appendix entry from the service's ban/restriction result for the given code.
        /// If nothing matches, the detail is left unchanged.
        /// </summary>
        private void ApplyПП1875Codes(ДоляРосТоваровDto.DetailsDto details, string okpd2, ОграниченияПоНацРежиму? режим, string? наименованиеПеречняНацРежим)
        {
            var res = _пп1875Service.GetЗапретыИОграничения(okpd2);
            if (res.TotalCount == 0)
                return;

            // Exact equality: a value that combines both flags is handled by the else branch
            // instead.
            if (режим == ОграниченияПоНацРежиму.Запрет || режим == ОграниченияПоНацРежиму.Ограничение)
            {
                var found = res.GetBy(режим);

                if (!string.IsNullOrEmpty(наименованиеПеречняНацРежим))
                {
                    // With a list name, only a case-insensitive exact name match counts; a name
                    // that matches no entry leaves the detail unchanged even when only one entry
                    // exists.
                    var found2 = found.FirstOrDefault(x => string.Equals(x.НомерИНаименование, наименованиеПеречняНацРежим, StringComparison.OrdinalIgnoreCase));
                    if (found2 != null)
                    {
                        details.КодОКПД2ИзПриложения = found2.КодОКПД2ИзПриложения;
                        details.НаименованиеТовараИзПриложения = found2.НомерИНаименование;
                        return;
                    }
                }
                else if (found.Count == 1)
                {
                    details.КодОКПД2ИзПриложения = found.First().КодОКПД2ИзПриложения;
                    details.НаименованиеТовараИзПриложения = found.First().НомерИНаименование;
                    return;
                }
            }
            else
            {
                // Without a pure Запрет or Ограничение regime, only the code (not the name) is
                // set, and only when the service returned exactly one entry.
                if (res.TotalCount == 1 && res.SingleOrNull != null)
                {
                    details.КодОКПД2ИзПриложения = res.SingleOrNull.КодОКПД2ИзПриложения;
                }
            }
        }

        /// <summary>
        /// Sets the code and name from the quota table when the detail's OKPD2 is a quota key,
        /// which can only happen in ФЗ223_3.
        /// </summary>
        private void ApplyПП1875Quotes(ДоляРосТоваровDto.DetailsDto details, string okpd2)
        {
            if (_quotes.Count == 0)
                return;

            if (!_quotes.TryGetValue(okpd2, out var quote))
                return;

            details.КодОКПД2ИзПриложения = quote.КодОКПД2ИзПриложения;
            details.НаименованиеТовараИзПриложения = quote.НомерИНаименование;
        }


        /// <summary>
        /// Decimal division by zero throws DivideByZeroException, which derives from
        /// ArithmeticException, so such a share becomes null. A null operand already gives null
        /// without throwing.
        /// </summary>
        static decimal? Arithmetic(Func<decimal?> f)
        {
            try
            {
                return f();
            }
            catch (ArithmeticException)
            {
                return null;
            }
        }

        /// <summary>
        /// Only the state is cleared; the other fields are overwritten by the next load and filter
        /// steps.
        /// </summary>
        void Reset()
        {
            _state = CalculatorState.S0_Start;
        }

        bool ReadyToCalculate => _state == CalculatorState.S2_СпецификацииОтфильтрованы;
        bool ReadyToJoinСпецификацииИПоставки => _state == CalculatorState.S1_СпецификацииЗагружены;

        private bool ЗапретыContains(string okpd2)
        {
            return _пп1875Service.ЗапретыContains(okpd2);
        }

        private bool ОграниченияContains(string okpd2)
        {
            return _пп1875Service.ОграниченияContains(okpd2);
        }

        /// <summary>
        /// Returns 0 when the code has no quota, which is the case for every code outside ФЗ223_3.
        /// </summary>
        private int GetКвота(string okpd2)
        {
            if (!_quotes.TryGetValue(okpd2, out var found))
                return 0;

            return found.Квота;
        }

        /// <summary>
        /// Load moves the state to S1; either filter moves it to S2, which is the only state
        /// allowing results to be read.
        /// </summary>
        enum CalculatorState
        {
            S0_Start,
            S1_СпецификацииЗагружены,
            S2_СпецификацииОтфильтрованы,
        }
    }
}
