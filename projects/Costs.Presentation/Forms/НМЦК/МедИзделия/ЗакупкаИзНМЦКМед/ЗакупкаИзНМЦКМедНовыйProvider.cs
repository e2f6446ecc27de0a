/*
 * Serves calculation rows and report data from the NmckMedStoreModel passed to Init, which has to
 * run first. It maps each stored item and its propositions into domain rows, sorting each code
 * into КТРУ or ОКПД2. It translates between the stored aggregation function and the domain pricing
 * method in both directions. Unit prices and totals are worked out by NmckMedEeoCalculator on the
 * stored item whose Order matches the row's ПорядковыйНомер. The two price methods read the model
 * without a null check.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Presentation.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед
{
  public class ЗакупкаИзНМЦКМедНовыйProvider : IЗакупкаИзНМЦКМедProvider
  {
    private NmckMedStoreModel _nmckMedStoreModel;

    public List<СтрокаРасчетаНМЦКМедИзделия> GetСтрокиРасчета()
    {
      // A missing model, calculation or item list, or an empty list, gives an empty result.
      if (_nmckMedStoreModel?.Calculation?.NmckMedItems?.Any() != true)
      {
        return new List<СтрокаРасчетаНМЦКМедИзделия>();
      }

      // Null items are dropped. A code containing '-' is treated as КТРУ and leaves ОКПД2 empty,
      // and any other code, null included, goes to ОКПД2 with the ОКПД2 classifier.
      return _nmckMedStoreModel.Calculation.NmckMedItems.Where(x => x != null).Select(s => new СтрокаРасчетаНМЦКМедИзделия
      {
        Количество = s.Count,
        Код = s.Okpd,
        Ндс = РасчетНДСHelper.ЧислоСтавкойНдс(s.VatRate),
        ЕдиницаИзмерения = new ЕдиницаИзмерения(s.Okei?.Code, s.Okei?.Name),
        ПорядковыйНомер = s.Order,
        НаименованиеТРУ = s.Name,
        КТРУ = s.Okpd?.Contains('-') == true ? s.Okpd : string.Empty,
        ОКПД2 = s.Okpd?.Contains('-') == true ? string.Empty : s.Okpd,
        КлассификаторКода = s.Okpd?.Contains('-') == true ?  КлассификаторКода.КТРУ : КлассификаторКода.ОКПД2,
        РеестровыеЦены = ParsePositions(s.MedPropositions, _nmckMedStoreModel.Calculation.Columns)

      }).ToList();
    }

    /// <summary>
    /// Null positions give an empty list. A missing MedSupply gives zero quantity and prices and a
    /// null registry number.
    /// </summary>
    private List<РеестроваяЦенаМедИзделия> ParsePositions(List<NmckMedPropositionDto> positions, List<NmckMedColumnDto> columnInfos)
    {
      if (positions == null)
      {
        return new List<РеестроваяЦенаМедИзделия>();
      }

      return positions.Select(s => new РеестроваяЦенаМедИзделия
      {
        Количество = s.MedSupply?.Quantity ?? 0,
        РеестровыйНомер = s.MedSupply?.RegNumber,
        ЦенаИзКонтракта = s.MedSupply?.Price ?? 0,
        ЦенаБезНдс = s.MedSupply?.PriceWithoutVAT ?? 0,
        СтавкаНдс = РасчетНДСHelper.ЧислоСтавкойНдс(s.MedSupply?.VATRate),
        Источник = string.IsNullOrEmpty(s.MedSupply?.SupplyId) ? ИсточникЦены.ИзКП : ИсточникЦены.ИзЕИС,
        КоммерческоеПредложение = string.IsNullOrEmpty(s.MedSupply?.SupplyId) ? columnInfos.Count >= s.ColumnNumber && s.ColumnNumber >= 1 ? columnInfos[s.ColumnNumber - 1].Name : string.Empty : string.Empty,

      }).ToList();
    }

    public string GetНазваниеОтчетаОбоснования()
    {
      // The report title falls back to a default text, whereas GetНазваниеЗакупки can return null.
      return _nmckMedStoreModel?.Calculation?.CalculationName ?? "Расчет НМЦК";
    }

    public string GetНазваниеЗакупки()
    {
      return _nmckMedStoreModel?.Calculation?.CalculationName;
    }

    public НМЦКМедИзделияСпособРасчетаЦены GetСпособРасчетаЦены()
    {
      // With no calculation, and for any unmapped function, the method is Среднее.
      if (_nmckMedStoreModel?.Calculation == null)
      {
        return НМЦКМедИзделияСпособРасчетаЦены.Среднее;
      }
      switch (_nmckMedStoreModel.Calculation.AggregationFunc)
      {
        case AggregationFunc.Avg:
          return НМЦКМедИзделияСпособРасчетаЦены.Среднее;
        case AggregationFunc.Mean:
          return НМЦКМедИзделияСпособРасчетаЦены.Средневзвешенная;
        case AggregationFunc.Min:
          return НМЦКМедИзделияСпособРасчетаЦены.Минимум;
        default:
          return НМЦКМедИзделияСпособРасчетаЦены.Среднее;
      }
    }

    /// <summary>
    /// Reverse of GetСпособРасчетаЦены. Any unmapped method becomes Avg.
    /// </summary>
    public AggregationFunc GetСпособРасчетаЦеныReverted(НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
    {
      switch (способРасчетаЦены)
      {
        case НМЦКМедИзделияСпособРасчетаЦены.Средневзвешенная: return AggregationFunc.Mean;
        case НМЦКМедИзделияСпособРасчетаЦены.Среднее: return AggregationFunc.Avg;
        case НМЦКМедИзделияСпособРасчетаЦены.Минимум: return AggregationFunc.Min;
        default: return AggregationFunc.Avg;

      }
    }

    public string GetХарактеристикиОбъектовЗакупки()
    {
      return string.Empty;
    }

    public DateTime GetДатаРасчета()
    {
      // Gives the date part of Created, but the fallback keeps the current time of day.
      return _nmckMedStoreModel?.Calculation?.Created.Date ?? DateTime.Now;
    }

    public void Init(NmckMedStoreModel nmckMedStoreModel)
    {
      _nmckMedStoreModel = nmckMedStoreModel;
    }

    /// <summary>
    /// Returns 0 when no stored item matches. The aggregated price is net of VAT and is multiplied
    /// by 1 + rate/100: 100 at rate 20 gives 120.00. A null rate gives factor 1, and rounding away
    /// from zero turns 10.005 into 10.01.
    /// </summary>
    public decimal? GetЦенаЗаЕдиницу(СтрокаРасчетаНМЦКМедИзделия строка, НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
    {
      var item = _nmckMedStoreModel.Calculation.NmckMedItems.FirstOrDefault(x => x.Order == строка.ПорядковыйНомер);
      if (item == null)
      {
        return 0;
      }


      decimal result = NmckMedEeoCalculator.AggregatedPrice(item, GetСпособРасчетаЦеныReverted(способРасчетаЦены)) ?? 0;

      decimal vatRate = 1m + (decimal)item.VatRate.GetValueOrDefault() / 100;

      decimal? withVatPrice = result * vatRate;

      return Math.Round(withVatPrice ?? 0, 2, MidpointRounding.AwayFromZero);
    }

    public decimal? GetСумма(СтрокаРасчетаНМЦКМедИзделия строка, НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
    {
      var item = _nmckMedStoreModel.Calculation.NmckMedItems.FirstOrDefault(x => x.Order == строка.ПорядковыйНомер);
      if (item == null)
      {
        return 0;
      }


      // A missing VAT rate is passed as 0.
      return NmckMedEeoCalculator.NMCK(item, GetСпособРасчетаЦеныReverted(способРасчетаЦены), item.VatRate.GetValueOrDefault());
    }
  }
}
