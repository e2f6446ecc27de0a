/*
 * Compares each specification's description with the product name in the last published version of
 * the contract, matched by SID. Load or parse failures are returned inside the result instead of
 * being thrown.
 */
using Costs.ClientApi.Interfaces.ПроверкаИзмененияИменСпецификацийКонтракта;
using Costs.Domain.Контракты;
using Costs.Server.ExternalServices;
using Mirivex.Clr;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Costs.Server.SpecificationChecker;

public class ПроверкаИзмененияСпецификацийКонтрактаService
{
    private readonly ЗагрузкаКонтракта44ExternalService загрузкаКонтракта44ExternalService;

    public ПроверкаИзмененияСпецификацийКонтрактаService(
        ЗагрузкаКонтракта44ExternalService загрузкаКонтракта44ExternalService)
    {
        this.загрузкаКонтракта44ExternalService = загрузкаКонтракта44ExternalService;
    }

    public async Task<РезультатПроверкиИменСпецификаций> ПроверитьИзменениеИменСпецификаций(Контракт контракт)
    {
        // A null contract or a blank registry number returns an empty result without calling the
        // external service.
        if (string.IsNullOrWhiteSpace(контракт?.РеестровыйНомерКонтракта))
        {
            return new РезультатПроверкиИменСпецификаций();
        }

        Costs.Eis.Scheme.Fz44.zfcs_contract2015Type размещённыйКонтрактЭЭ;
        РезультатПроверкиИменСпецификаций результатПроверки;
        try
        {
            var fileContent = await загрузкаКонтракта44ExternalService.GetLastVersionOfContract(контракт.РеестровыйНомерКонтракта);
            var export = Mirivex.Clr.XmlHelper.Deserialize<Costs.Eis.Scheme.Fz44.export>(fileContent);
            // Single throws when Items has zero or several entries, and the cast throws when the
            // item is another type; the catch below turns both into a result with Exception set.
            размещённыйКонтрактЭЭ = (Costs.Eis.Scheme.Fz44.zfcs_contract2015Type)export.Items.WithEnumerable().Single();
        }
        catch (Exception ex)
        {
            return new РезультатПроверкиИменСпецификаций { Exception = ex };
        }

        результатПроверки = new РезультатПроверкиИменСпецификаций();

        foreach (var спецЭЭ in контракт.Спецификации)
        {
            // The sidSpecified check avoids matching the default sid of products that carry none.
            // Specifications with no SID, or with no matching product, add no entry.
            if (спецЭЭ.SID != null &&
                размещённыйКонтрактЭЭ?.products?.product?.FirstOrDefault(
                    x => x.sidSpecified && x.sid == спецЭЭ.SID) is { } размещённаяСпецификацияКонтрактаЭЭ)
                результатПроверки.ПризнакиИзменения.Add(new ПризнакИзменения
                {
                    Id = спецЭЭ.Id,
                    Изменено = спецЭЭ.Описание != размещённаяСпецификацияКонтрактаЭЭ.name
                });
        }

        return результатПроверки;
    }
}
