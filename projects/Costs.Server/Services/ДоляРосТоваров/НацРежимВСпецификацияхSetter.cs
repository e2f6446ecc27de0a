/*
 * Computes national regime values for contract and notice specification rows, then saves the rows
 * it touched. Callers must call SetСпецификацииКонтракта and SetСпецификацииИзвещения before
 * SetНацРежимAndWriteToDbAsync, because the properties those setters fill are read without null
 * checks. Only contract rows without a registry number are processed. When such a row's
 * PurchaseObjectSid matches a notice row, the notice row gets any missing OKPD2 fields and the
 * regime. Otherwise the contract row gets the regime. The regime comes from a strategy chain
 * applied to the PP1875 restrictions for the row's effective OKPD2.
 */
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Costs.Server.Services.ДоляРосТоваров;

/// <summary>
/// Расчитывает и записывает национальные режимы в спецификации контракта и в спецификации извещения. Кандидаты из контракта попадают в итог, 
/// только если по ним не нашлась подходящая спецификация в извещении
/// </summary>
internal class НацРежимВСпецификацияхSetter
{
    private readonly Domain.Interfaces.IПП1875Service _пп1875Service;
    private readonly Domain.ReadonlyСправочники.IОкпд2Service _окпд2Service;
    private readonly IВыборНацРежимаStrategy _выборНацРежимаStrategy;

    public IReadOnlyList<long> ИзвSids { get; private set; }

    public Dictionary<long /* Sid спецификации в извещении */,
        ДоляРосТоваровСпецификацияИзвRow /* спецификация в извещении */>
        CпецИзвBySid
    { get; private set; }

    public ICollection<ДоляРосТоваровСпецификацияКонтрактаRow> ДоляРосТоваровСпецификацияКонтрактаRows { get; private set; }

    public ICollection<ДоляРосТоваровСпецификацияИзвRow> ДоляРосТоваровСпецификацияИзвRows { get; private set; }

    public НацРежимВСпецификацияхSetter(
        Domain.Interfaces.IПП1875Service пп1875Service,
        Domain.ReadonlyСправочники.IОкпд2Service окпд2Service)
    {
        _пп1875Service = пп1875Service;
        _окпд2Service = окпд2Service;

        // The ЖВНЛП strategy is listed before the OKPD2 name strategy, and the fallback wrapper
        // receives them in that order.
        IВыборНацРежимаStrategy[] strategyChain = [
            new ЕстьЛекарственныеПрепаратыЖВНЛПStrategy(),
            new ВыборНацРежимаПоНаименованиюКодаStrategy(_окпд2Service)];

        _выборНацРежимаStrategy = new ВыборНацРежимаFallbackStrategy(strategyChain);
    }

    /// <summary>
    /// Установка входных данных - спецификация контракта
    /// </summary>
    public void SetСпецификацииКонтракта(ICollection<ДоляРосТоваровСпецификацияКонтрактаRow> доляРосТоваровСпецификацияКонтрактаRows)
    {
        ДоляРосТоваровСпецификацияКонтрактаRows = доляРосТоваровСпецификацияКонтрактаRows;

        // Keeps each distinct non-null purchase object sid, so rows with sids 5, null, 5 and 7
        // give [5, 7].
        ИзвSids = доляРосТоваровСпецификацияКонтрактаRows
            .Select(x => x.PurchaseObjectSid)
            .Where(x => x.HasValue)
            .Select(x => x.Value)
            .Distinct()
            .ToArray();
    }

    /// <summary>
    /// Установка входных данных - спецификация извещения
    /// </summary>
    public void SetСпецификацииИзвещения(ICollection<ДоляРосТоваровСпецификацияИзвRow> доляРосТоваровСпецификацияИзвRows)
    {
        ДоляРосТоваровСпецификацияИзвRows = доляРосТоваровСпецификацияИзвRows;

        // Rows without a Sid are dropped. Grouping before ToDictionary keeps duplicate Sids from
        // throwing, so for two rows with Sid 3 only the first is kept.
        CпецИзвBySid = доляРосТоваровСпецификацияИзвRows
            .Where(x => x.Sid.HasValue)
            .GroupBy(x => x.Sid.Value)
            .ToDictionary(
                keySelector: x => x.Key,
                elementSelector: x => x.First());
    }

    /// <summary>
    /// Расчёт и запись в БД национальных режимов
    /// </summary>
    public async Task SetНацРежимAndWriteToDbAsync(Mirivex.Domain.IUnitOfWork uow,
        IДоляРоссийскихТоваровRepository доляРоссийскихТоваровRepository)
    {
        var updatedДоляРосТоваровСпецификацияИзвRowList = new List<ДоляРосТоваровСпецификацияИзвRow>();
        var updatedДоляРосТоваровСпецификацияКонтрактаRowList = new List<ДоляРосТоваровСпецификацияКонтрактаRow>();

        // Both lists are filled first, then saved through the same unit of work, notice rows
        // before contract rows.
        SetНацРежим(updatedДоляРосТоваровСпецификацияИзвRowList, updatedДоляРосТоваровСпецификацияКонтрактаRowList);

        await доляРоссийскихТоваровRepository.СохранитьНацРежимВСпецификациях(uow, updatedДоляРосТоваровСпецификацияИзвRowList);
        await доляРоссийскихТоваровRepository.СохранитьНацРежимВСпецификациях(uow, updatedДоляРосТоваровСпецификацияКонтрактаRowList);
    }

    private void SetНацРежим(
        List<ДоляРосТоваровСпецификацияИзвRow> updatedДоляРосТоваровСпецификацияИзвRowList,
        List<ДоляРосТоваровСпецификацияКонтрактаRow> updatedДоляРосТоваровСпецификацияКонтрактаRowList)
    {
        foreach (var спецификацияКонтрактаRow in ДоляРосТоваровСпецификацияКонтрактаRows)
        {
            // Rows that already have a registry number are skipped entirely and are saved in
            // neither list.
            if (string.IsNullOrEmpty(спецификацияКонтрактаRow.РеестровыйНомерКонтракта))
            {
                if (спецификацияКонтрактаRow.PurchaseObjectSid is { } purchaseObjectSid &&
                    CпецИзвBySid.TryGetValue(purchaseObjectSid, out var спецификацияИзвRow))
                {
                    // Copying runs before the regime is computed, so the notice row already
                    // carries any OKPD2 fields taken from the contract.
                    СкопироватьПоляИзКонтрактаВИзвещение(спецификацияКонтрактаRow, спецификацияИзвRow);
                    SetНацРежим(спецификацияИзвRow);
                    // The row is added even when SetНацРежим returns early. If two contract rows
                    // share a purchase sid, the same notice row is added twice.
                    updatedДоляРосТоваровСпецификацияИзвRowList.Add(спецификацияИзвRow);
                }
                else
                {
                    SetНацРежим(спецификацияКонтрактаRow);
                    updatedДоляРосТоваровСпецификацияКонтрактаRowList.Add(спецификацияКонтрактаRow);
                }
            }
        }
    }

    /// <summary>
    /// Fills only empty notice fields, so OKPD2 values already present in the notice are never
    /// overwritten.
    /// </summary>
    private void СкопироватьПоляИзКонтрактаВИзвещение(ДоляРосТоваровСпецификацияКонтрактаRow контракт,
        ДоляРосТоваровСпецификацияИзвRow извещение)
    {
        if (string.IsNullOrEmpty(извещение.Окпд2))
            извещение.Окпд2 = контракт.Окпд2;

        if (string.IsNullOrEmpty(извещение.УточнениеОКПД2))
            извещение.УточнениеОКПД2 = контракт.УточнениеОКПД2;
    }

    /// <summary>
    /// Returns early only when both regime fields are set, so a row with just one of them is
    /// recomputed. If CanApplyTo is false, the row stays unchanged but is still saved.
    /// </summary>
    private void SetНацРежим(ДоляРосТоваровСпецификацияRow спецификация)
    {
        // Если значения уже установлены - например, в ранее установленной записи, то не модифицируем
        if (спецификация.НацРежим != null && спецификация.НаименованиеПеречняНацРежим != null)
            return;

        var запретыИОграничения = _пп1875Service.GetЗапретыИОграничения(спецификация.ЭффективныйОкпд2);

        if (_выборНацРежимаStrategy.CanApplyTo(спецификация, запретыИОграничения))
            _выборНацРежимаStrategy.ApplyTo(спецификация, запретыИОграничения);
    }
}
