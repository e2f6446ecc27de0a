/*
 * Adapts the stored calculation model into the rows, names, date and price method read by the
 * procurement creator. Init stores the model, and every getter reads it at call time. A missing
 * model or calculation gives empty rows or fallback values instead of failing. Each item's
 * proposals become registry prices, scaled by the supply's increase coefficients.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Presentation.Controls.Models;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК {
    public class ЗакупкаИзНМЦКНовыйProvider: IЗакупкаИзНМЦКProvider {
        /// <summary>
        /// Set only by Init and null until then.
        /// </summary>
        private NmckStoreModel _nmckStoreModel;

        public List<СтрокаРасчетаНМЦКАнализРынка> GetСтрокиРасчета() {
            // A null model, calculation or item list, or an empty list, all give a new empty list.
            if (_nmckStoreModel?.Calculation?.NmckItems?.Any() != true) {
                return new List<СтрокаРасчетаНМЦКАнализРынка>();
            }

            return _nmckStoreModel.Calculation.NmckItems
                                  .Where(x => x != null)
                                  .Select(x => new СтрокаРасчетаНМЦКАнализРынка {
                                      Код               = x.Okpd,
                                      Количество        = x.Count,
                                      ПорядковыйНомер   = x.Order,
                                      ОКПД2 = !(x.Okpd?.Contains('-') ?? false) ? x.Okpd : string.Empty,
                                      КТРУ  = x.Okpd?.Contains('-') ?? false ? x.Okpd : string.Empty,
                                      НаименованиеТРУ   = x.Name,
                                      ЕдиницаИзмерения  = new ЕдиницаИзмерения(x.Okei?.Code, x.Okei?.Name),
                                      РеестровыеЦены    = x.Propositions.Where(e => e != null).Select(p => new РеестроваяЦенаАнализРынка {
                                          Источник                = string.IsNullOrEmpty(p.Supply?.SupplyId) ? ИсточникЦены.ИзКП : ИсточникЦены.ИзЕИС,
                                          Цена                    = CalcedPrice(p.Supply),
                                          РеестровыйНомер = p.Supply?.RegNumber
                                      }).ToList(),
                                      ProcurementPreparationPositionId = x.ProcurementPreparationPositionId
                                  }).ToList();
        }

        /// <summary>
        /// Returns null when the supply or its price is missing. A null or zero coefficient counts
        /// as 1, so price 100 with ratio coefficient 1.1 and period coefficient 0 gives 110.00. The
        /// product is rounded to 2 places with midpoints away from zero, so 10.005 becomes 10.01.
        /// </summary>
        private decimal? CalcedPrice(NMCKSupply dto) {
            if (!(dto?.Price).HasValue) {
                return dto?.Price;
            }

            decimal coeff = decimal.One;
            if (dto.IncreasePriceRatioCoeff.HasValue) {
                if (dto.IncreasePriceRatioCoeff.Value != decimal.Zero) {
                    coeff = dto.IncreasePriceRatioCoeff.Value;
                }
            }

            decimal periodCoeff = decimal.One;
            if (dto.IncreasePricePeriodRatioCoeff.HasValue) {
                if (dto.IncreasePricePeriodRatioCoeff.Value != decimal.Zero) {
                    periodCoeff = dto.IncreasePricePeriodRatioCoeff.Value;
                }
            }

            return System.Math.Round(coeff * periodCoeff * dto.Price.Value, 2, System.MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Falls back to a fixed report title when there is no name, whereas GetНазваниеЗакупки
        /// returns null in that case.
        /// </summary>
        public string GetНазваниеОтчетаОбоснования() => _nmckStoreModel?.Calculation?.CalculationName ?? "Расчет НМЦК";

        public string GetНазваниеЗакупки() => _nmckStoreModel?.Calculation?.CalculationName;

        public НМЦКАнализРынкаСпособРасчетаЦены GetСпособРасчетаЦены() {
            // Every branch, including a missing calculation, yields Среднее.
            if (_nmckStoreModel?.Calculation == null) return НМЦКАнализРынкаСпособРасчетаЦены.Среднее;

            return _nmckStoreModel.Calculation.AggregationFunc switch {
                AggregationFunc.Avg => НМЦКАнализРынкаСпособРасчетаЦены.Среднее,
                AggregationFunc.Mean => НМЦКАнализРынкаСпособРасчетаЦены.Среднее,
                _ => НМЦКАнализРынкаСпособРасчетаЦены.Среднее,
            };
        }

        /// <summary>
        /// Always empty, so the planning note and the contract remarks set from it become empty
        /// strings.
        /// </summary>
        public string GetХарактеристикиОбъектовЗакупки() => string.Empty;

        /// <summary>
        /// Uses the date part of the creation time. When there is no calculation, it uses the
        /// current time including its clock part.
        /// </summary>
        public System.DateTime GetДатаРасчета() => _nmckStoreModel?.Calculation?.Created.Date ?? System.DateTime.Now;

        public void Init(NmckStoreModel nmckStoreModel) {
            _nmckStoreModel = nmckStoreModel;
        }
    }
}
