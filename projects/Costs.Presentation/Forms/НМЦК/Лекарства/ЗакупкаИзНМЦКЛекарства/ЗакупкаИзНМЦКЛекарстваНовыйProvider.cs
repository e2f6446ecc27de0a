/*
 * Turns a stored drug-pricing calculation model into domain calculation rows for the procurement
 * core. Init stores the model, and every getter reads from it, falling back to defaults while it
 * is null. GetСтрокиРасчета passes each item through ParseСтроку, which builds three prices: a
 * weighted average over contract specifications, a market-analysis price aggregated by minimum or
 * mean, and a ceiling price chosen as the lowest per-unit candidate. Per-unit prices come from
 * GetUnitPrice. It takes the VAT and wholesale markup percentages out of the price, then divides
 * by dosage amount and package quantity where they apply.
 */
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Domain;
using Costs.Domain.Extensions;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Controls.Models;
using NMCKDrugInfoDto = Costs.ClientApi.Interfaces.WebViews.NmckDrugs.NMCKDrugInfoDto;
using NMCKDrugsPropositionDto = Costs.ClientApi.Interfaces.WebViews.NmckDrugs.NMCKDrugsPropositionDto;
using NMCKDrugsSpecificationDto = Costs.ClientApi.Interfaces.WebViews.NmckDrugs.NMCKDrugsSpecificationDto;
using NMCKDrugsSupplyDto = Costs.ClientApi.Interfaces.WebViews.NmckDrugs.NMCKDrugsSupplyDto;
using NMCKDrugsPackageConstants = Costs.ClientApi.Interfaces.WebViews.NmckDrugs.NMCKDrugsPackageConstants;
using Costs.Presentation.Forms.НМЦК.Лекарства.Models;
using Mirivex.Clr.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства {
	/// <summary>
	/// Предоставляет данные для инициализации/сохранения ядра <see cref="ЗакупкаИзНМЦКЛекарстваNew"/> при локальной обработке
	/// </summary>
	public class ЗакупкаИзНМЦКЛекарстваНовыйProvider : IЗакупкаИзНМЦКЛекарстваProvider {
		/// <summary>
		/// Set only by Init. The getters reach it through null-conditional access, so calls made
		/// before Init return the default name, a null report URL or an empty row list.
		/// </summary>
		private NmckDrugsStoreModel _nmckDrugsStoreModel;

		#region Не поддерживаемые методы
		/// <inheritdoc />
		public bool ТребуетсяФайлОбоснования => true;
		#endregion

		/// <inheritdoc />
		public string GetНазваниеЗакупки() => _nmckDrugsStoreModel?.Calculation?.CalculationName ?? "Расчет НМЦК (лек. препараты)";

		/// <inheritdoc />
		public string GetХарактеристикиОбъектовЗакупки() => string.Empty;

		/// <inheritdoc />
		public List<Domain.РасчетНМЦК.Лекарства.СтрокаРасчетаНМЦКДляЛекарств> GetСтрокиРасчета() {
			// An empty list is returned when there is no model, no calculation or no items. Items
			// without DrugInfo are filtered out next, because ParseСтроку dereferences DrugInfo
			// without a check.
			if (_nmckDrugsStoreModel?.Calculation?.Items == null || !_nmckDrugsStoreModel.Calculation.Items.Any()) return new List<Domain.РасчетНМЦК.Лекарства.СтрокаРасчетаНМЦКДляЛекарств>();
			return _nmckDrugsStoreModel.Calculation.Items.Where(x => x.DrugInfo != null).Select(s => ParseСтроку(s, _nmckDrugsStoreModel.Accuracy))
				.ToList();
		}

		/// <inheritdoc />
		public string GetReportUrl() => _nmckDrugsStoreModel?.ReportUrl;

		private СтрокаРасчетаНМЦКДляЛекарств ParseСтроку(NMCKDrugsItemDto drugItem, int accuracy) {
			// Код keeps the text before the first '-' in MnnDrugCode, so "A-B" gives "A". A null
			// code gives null.
			var результат = new СтрокаРасчетаНМЦКДляЛекарств {
				Order = drugItem.Order,
				Количество = drugItem.Count,
				ЕдиницаИзмерения = new ЕдиницаИзмерения(drugItem.DrugInfo.Okei?.Code, drugItem.DrugInfo.Okei?.Name),
				ЯвляетсяЖНВЛП = drugItem.DrugInfo.IsZNVLP,
				НДС = drugItem.ValueAddedTax,
				ОптоваяНадбавка = drugItem.WholesaleAddition,
				ЛекарственныйПрепарат = ParseDrugInfo(drugItem.DrugInfo),
				НаименованиеТРУ = drugItem.DrugInfo.MnnName,
				Код = drugItem.DrugInfo.MnnDrugCode?.Split('-').FirstOrDefault()
			};

			// Both the contract list and the price input include selected and excluded
			// specifications. GetRelativeWeightPrice then keeps only the IsSelected ones, and the
			// price becomes 0 when none of them qualify.
			if (!drugItem.WeightedPriceExcluded) {
				результат.СредневзвешеннаяЦена = new СредневзвешеннаяЦена {
					Контракты = drugItem.Specifications.Select(ParseWeighted).Concat(drugItem.ExcludedSpecifications.Select(ParseWeighted)).ToList(),
					Цена = GetRelativeWeightPrice(drugItem.Specifications.Concat(drugItem.ExcludedSpecifications).ToList(), accuracy) ?? 0
				};
			}
			результат.SetТочность(new DefaultТочностьРасчетаНМЦК(accuracy));
			// Propositions without DrugsSupply come back as null and are dropped. The list is
			// built even when market analysis is excluded, but it is only used when it is not.
			var ценыПоаналогам = drugItem.MarketAnalysis.Select(s => ParseMarketAnalysis(s, accuracy)).Where(x => x != null).ToList();
			if (!drugItem.MarketAnalysisExcluded && ценыПоаналогам.Any()) {
				// Aggregates the per-unit analog prices and rounds the result away from zero. For
				// example, a mean of 10.005 and 10.010 is 10.0075, which becomes 10.01 at accuracy
				// 2. Any aggregation other than Min or Mean throws.
				var value = drugItem.MarketAnalysisAggregationFunc switch {
					AggregationFunc.Min => ценыПоаналогам.Min(x => x.Цена).RoundAwayFromZero(accuracy),
					AggregationFunc.Mean => ценыПоаналогам.Average(x => x.Цена).RoundAwayFromZero(accuracy),
					_ => throw new Exception($"Тип {drugItem.MarketAnalysisAggregationFunc} не поддерживается")
				};
				// Only the single aggregated value is loaded, not each analog price.
				результат.LoadЦены(new List<ЦенаЛекарства> { value });
			}
			var ценыПредельные = new List<ПредельнаяЦенаДляНМЦК>();
			// Per-unit price is MaxPrice divided by ConsumerTotal, or by 1 when ConsumerTotal is
			// null or zero. For example, 500 over 20 gives 25.
			var ценыПредельныеПолучение = drugItem.CeilingPrices.Select(s => new ПредельнаяЦенаДляНМЦК {
				ВладелецРУ = s.Owner,
				ДатаРУ = s.PriceRegistrationDate?.Date ?? DateTime.MinValue,
				НомерРУ = s.CertificateNumber,
				ФормаДозировкаУпаковка = s.FormDosagePackageInfo,
				НомерРешенияРУ = s.PriceRegistrationDecisionNumber,
				КоличествоВУпаковке = s.ConsumerPackageCount,
				КоличествоОбъемаДозировки = s.DosageCount,
				ПредельнаяЦенаИзКонтракта = s.MaxPrice,
				РассчитаннаяЦенаЗаЕдиницу = s.MaxPrice / (s.ConsumerTotal.HasValue && s.ConsumerTotal != 0 ? s.ConsumerTotal.Value : 1)
			}).ToList();
			if (!drugItem.CeilingPriceExcluded && ценыПредельныеПолучение.Any()) {
				// The entry with the lowest raw per-unit price carries the result, and its
				// per-unit price is overwritten with the aggregate of the truncated values. With
				// Mean, 12.349 and 15.001 at accuracy 2 give (12.34 + 15.00) / 2 = 13.67, stored
				// on the 12.349 entry.
				var ценаПредельнаяПолучение = ценыПредельныеПолучение.OrderBy(ob => ob.РассчитаннаяЦенаЗаЕдиницу).First();
				ценаПредельнаяПолучение.РассчитаннаяЦенаЗаЕдиницу = drugItem.CeilingPricesAggregationFunc switch {
					AggregationFunc.Min => ценыПредельныеПолучение.Min(x => x.РассчитаннаяЦенаЗаЕдиницу.Truncate(accuracy)),
					AggregationFunc.Mean => ценыПредельныеПолучение.Average(x => x.РассчитаннаяЦенаЗаЕдиницу.Truncate(accuracy)),
					_ => throw new Exception($"Тип {drugItem.CeilingPricesAggregationFunc} не поддерживается")
				};
				ценыПредельные.Add(ценаПредельнаяПолучение);
			}

			// The maximum ceiling price is added whatever CeilingPriceExcluded says. Its per-unit
			// value is truncated rather than rounded.
			if (drugItem.MaxCeilingPrice != null) {
				ценыПредельные.Add(new ПредельнаяЦенаДляНМЦК {
					ВладелецРУ = drugItem.MaxCeilingPrice.Owner,
					ДатаРУ = drugItem.MaxCeilingPrice.PriceRegistrationDate?.Date ?? DateTime.MinValue,
					НомерРУ = drugItem.MaxCeilingPrice.CertificateNumber,
					ФормаДозировкаУпаковка = drugItem.MaxCeilingPrice.FormDosagePackageInfo,
					НомерРешенияРУ = drugItem.MaxCeilingPrice.PriceRegistrationDecisionNumber,
					КоличествоВУпаковке = drugItem.MaxCeilingPrice.ConsumerPackageCount,
					КоличествоОбъемаДозировки = drugItem.MaxCeilingPrice.DosageCount,
					ПредельнаяЦенаИзКонтракта = drugItem.MaxCeilingPrice.MaxPrice,
					РассчитаннаяЦенаЗаЕдиницу = (drugItem.MaxCeilingPrice.MaxPrice / (drugItem.MaxCeilingPrice.ConsumerTotal.HasValue && drugItem.MaxCeilingPrice.ConsumerTotal != 0 ? drugItem.MaxCeilingPrice.ConsumerTotal.Value : 1)).Truncate(accuracy)
				});
			}
			// The final ceiling price is the candidate with the lowest per-unit price, or null
			// when there are no candidates.
			результат.ПредельнаяЦена = ценыПредельные.OrderBy(x => x.РассчитаннаяЦенаЗаЕдиницу).FirstOrDefault();
			return результат;
		}

		private ЦенаЛекарства ParseMarketAnalysis(NMCKDrugsPropositionDto marketAnalysis, int accuracy) {
			// Null here is the signal that ParseСтроку uses to drop the proposition.
			if (marketAnalysis.DrugsSupply == null) return null;
			var ценаПоаналогу = marketAnalysis.DrugsSupply;
			// An empty SupplyId marks a commercial proposal, whose column name is kept as the
			// proposal name. Otherwise the price is treated as coming from EIS and the proposal
			// name is empty.
			return new ЦенаЛекарства {
				Источник = string.IsNullOrEmpty(ценаПоаналогу.SupplyId) ? ИсточникЦены.ИзКП : ИсточникЦены.ИзЕИС,
				Ндс = ценаПоаналогу.ValueAddedTax ?? 0,
				Цена = GetDrugsSupplyUnitPrice(ценаПоаналогу, accuracy) ?? 0,
				DrugForm = ценаПоаналогу.DrugForm,
				ОптоваяНадбавка = ценаПоаналогу.WholesaleAddition ?? 0,
				ContractRegNum = ценаПоаналогу.ContractRegNum,
				ТорговоеНаименование = ценаПоаналогу.TnName,
				DosageFullForm = ценаПоаналогу.DosageFullForm,
				ЦенаИзКонтракта = ценаПоаналогу.ContractPrice ?? 0,
				ОписаниеЛекарстваИзКонтракта = ценаПоаналогу.TnName,
				КоличествоВУпаковке = ценаПоаналогу.PackageQuantity ?? 0,
				КоммерческоеПредложение = string.IsNullOrEmpty(ценаПоаналогу.SupplyId) ? marketAnalysis.ColumnName : string.Empty
			};
		}

		private decimal? GetDrugsSupplyUnitPrice(NMCKDrugsSupplyDto drugsSupply, int digitsAfterPoint) {
			// isFromContractRegistry stays at its default of false, so a nonzero dosage amount
			// always divides the price here.
			var подсчитаннаяЦена = GetUnitPrice(drugsSupply.ContractPrice, drugsSupply.OkeiCode, drugsSupply.PackageQuantity,
				drugsSupply.ValueAddedTax, drugsSupply.WholesaleAddition, drugsSupply.DosageUnitAmount, drugsSupply.IsPriceFromExecution);
			if (!подсчитаннаяЦена.HasValue) return null;
			// Coefficients multiply in turn when present. For example, 100 × 1.05 × 1.02 gives
			// 107.1 before rounding.
			if (drugsSupply.IncreasePriceRatioCoeff != null) {
				подсчитаннаяЦена = подсчитаннаяЦена * drugsSupply.IncreasePriceRatioCoeff;
			}
			if (drugsSupply.IncreasePricePeriodRatioCoeff != null) {
				подсчитаннаяЦена = подсчитаннаяЦена * drugsSupply.IncreasePricePeriodRatioCoeff;
			}
			if (!подсчитаннаяЦена.HasValue) return null;
			return RoundAwayFromZero(подсчитаннаяЦена.Value, digitsAfterPoint);
		}

		private decimal? RoundAwayFromZero(decimal? value, int digitsAfterPoint) => !value.HasValue ? (decimal?) null : Math.Round(value.Value, digitsAfterPoint, MidpointRounding.AwayFromZero);

		/// <summary>
		/// Converts a contract price into a net unit price. Example: 1100 with VAT 10 becomes 1000,
		/// wholesale 25 makes it 800, dosage amount 4 makes it 200, and a package code with
		/// quantity 10 gives 20. A null contract price returns null.
		/// </summary>
		private decimal? GetUnitPrice(decimal? contractPrice, string okeiCode, decimal? packageQuantity, decimal? valueAddedTax, decimal? wholesaleAddition, decimal? dosageUnitAmount, bool isPriceFromExecution, bool isFromContractRegistry = false) {
			const decimal packageKoef = 1;
			const int decimalDevider = 100;
			if (contractPrice == null) return null;
			// A missing or zero package quantity counts as 1, which keeps the later division
			// defined.
			if (packageQuantity == null || packageQuantity == 0) packageQuantity = packageKoef;
			if (valueAddedTax != null) {
				// A percentage is turned into a divisor: VAT 20 gives 1 + 20/100 = 1.2.
				var ndsValue = (packageKoef + valueAddedTax / decimalDevider);
				contractPrice /= ndsValue;
			}
			if (wholesaleAddition != null) {
				var wholesaleAdditionvalue = packageKoef + (wholesaleAddition / decimalDevider);
				contractPrice /= wholesaleAdditionvalue;
			}
			//цена расчитывается только для договоров полученных из АПИ
			if (!isFromContractRegistry && dosageUnitAmount != null && dosageUnitAmount != 0) {
				contractPrice /= dosageUnitAmount;
			}
			// Package quantity divides the price only for the package or consumer-package OKEI
			// codes, or when the price comes from contract execution.
			if (okeiCode == NMCKDrugsPackageConstants.PackageOkeiCode || okeiCode == NMCKDrugsPackageConstants.ConsumerPackageOkeiCode || isPriceFromExecution) {
				return contractPrice / packageQuantity;
			}
			return contractPrice;
		}

		/// <inheritdoc />
		public decimal? GetRelativeWeightPrice(IList<NMCKDrugsSpecificationDto> specifications, int digitsAfterPoint) {
			// Null or empty input gives null instead of a price.
			if (specifications == null || !specifications.Any()) return null;
			// Only selected specifications count, and only those whose rounded unit price and
			// count are both non-null and nonzero. Unit prices are rounded before weighting.
			var sumsCounts = specifications.Where(x => x.IsSelected).ToList().Select(x => new { Sum = RoundAwayFromZero(GetSpecificationSum(x), digitsAfterPoint), x.Count}).Where(x => x.Sum != null && x.Sum != 0 && x.Count != null && x.Count != 0).ToList();

			// A count-weighted mean: sums 10.00 × 3 and 12.00 × 1 give 42 / 4 = 10.50.
			var numerator = sumsCounts.Sum(x => x.Sum * x.Count);
			var denominator = sumsCounts.Sum(x => x.Count);
			// Reached when no specification qualifies, so the caller receives null.
			if (denominator == 0) return null;
			return RoundAwayFromZero(numerator / denominator, digitsAfterPoint);
		}

		private КонтрактДляСредневзвешенной ParseWeighted(NMCKDrugsSpecificationDto weighted) {
			// The source decides which nested object supplies the contract data. Any other source
			// throws.
			switch (weighted.SpecificationSource) {
				case NMCKDrugsSpecificationSourceEnum.FromEis:
					return ParseEisContractWeighted(weighted);
				case NMCKDrugsSpecificationSourceEnum.FromContractsRegistry:
					return ParseDirectContractWeighted(weighted);
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private КонтрактДляСредневзвешенной ParseDirectContractWeighted(NMCKDrugsSpecificationDto weighted) {
			var контракт = weighted.ContractsRegistryContract;
			// Fields come from the registry contract, and VAT, markup and quantities come from the
			// specification itself. Unlike the EIS variant, ЦенаОчищенная is not set here.
			return new КонтрактДляСредневзвешенной {
				НомерКонтракта = контракт.ContractNumber,
				ЦенаВКонтракте = контракт.Price ?? 0,
				НаименованиеЛпИзКонтракта = контракт.Subject,
				Ндс = weighted.ValueAddedTax ?? 0,
				ОптоваяНадбавка = weighted.WholesaleAddition ?? 0,
				КоличествоВУпаковке = weighted.PackageQuantity ?? 0,
				КоличествоЕдиницДозировки = weighted.DosageUnitAmount ?? 0,
			};
		}
		private КонтрактДляСредневзвешенной ParseEisContractWeighted(NMCKDrugsSpecificationDto weighted) {
			var спецификация = weighted.EisSpec;
			// ЦенаОчищенная holds the computed unit price, or 0 when GetSpecificationSum returns
			// null.
			return new КонтрактДляСредневзвешенной {
				НомерКонтракта = спецификация.ContractNumber,
				Ндс = weighted.ValueAddedTax ?? 0,
				ОптоваяНадбавка = weighted.WholesaleAddition ?? 0,
				КоличествоВУпаковке = weighted.PackageQuantity ?? 0,
				КоличествоЕдиницДозировки = weighted.DosageUnitAmount ?? 0,
				ЦенаВКонтракте = спецификация.ContractPrice ?? 0,
				НаименованиеЛпИзКонтракта = спецификация.MnnName,
				ЦенаОчищенная = GetSpecificationSum(weighted) ?? 0
			};
		}

		private decimal? GetSpecificationSum(NMCKDrugsSpecificationDto specification) {
			// The execution flag is true only for EIS specifications whose EisSpec says so. The
			// registry flag makes GetUnitPrice skip the dosage division. Contract price, OKEI code
			// and package quantity are read through the methods of the same names.
			return GetUnitPrice(specification.ContractPrice(), specification.OkeiCode(),
				specification.PackageQuantity(), specification.ValueAddedTax, specification.WholesaleAddition, specification.DosageUnitAmount,
				specification.SpecificationSource == NMCKDrugsSpecificationSourceEnum.FromEis && specification.EisSpec.IsPriceFromExecution,
				specification.SpecificationSource == NMCKDrugsSpecificationSourceEnum.FromContractsRegistry);
		}

		private ЛекарственныйПрепаратНмцкЛп ParseDrugInfo(NMCKDrugInfoDto drugInfo) {
			// Form, dosage and MNN name get the GRLS variant appended in parentheses when it
			// differs by ordinal comparison. For example, "Tablets" and "Coated tablets" give
			// "Tablets (Coated tablets)".
			return new ЛекарственныйПрепаратНмцкЛп {
				Производитель = drugInfo.ManufacturerName,
				ЗначениеДозировки = drugInfo.DosageValue,
				КомплектностьУпаковки = drugInfo.Completeness,
				ЛекарственнаяФорма = drugInfo.DrugForm + (string.Equals(drugInfo.DrugFormGrls, drugInfo.DrugForm) ? string.Empty : $" ({drugInfo.DrugFormGrls})"),
				НазваниеУпаковки = drugInfo.PrimaryPackagingName,
				ТорговоеНаименование = drugInfo.InventedName,
				ВладелецРегУдостоверения = drugInfo.CertificateOwner,
				КодТН = drugInfo.TnDrugCode,
				НомерРегУдостоверения = drugInfo.CertificateNumber,
				ПолнаяФормаДозировки = drugInfo.DosageFullForm + (string.Equals(drugInfo.DosageFullForm, drugInfo.DosageFullFormGrls) ? string.Empty : $" ({drugInfo.DosageFullFormGrls})"),
				ВнешнийКодТН = drugInfo.TnExternalCode,
				КодМНН = drugInfo.MnnDrugCode,
				НаименованиеМНН = drugInfo.MnnName + (string.Equals(drugInfo.MnnName, drugInfo.MnnNameGrls) ? string.Empty : $" ({drugInfo.MnnNameGrls})"),
				ВнешнийКодМНН = drugInfo.MnnExternalCode,
				ЯвляетсяЖНВЛП = drugInfo.IsZNVLP,
				ДатаОбновленияРегУдостоверения = drugInfo.CertificateUpdateDate?.Date,
				КолвоУпаковкиПервичное = drugInfo.PrimaryPackagingQuantity,
				КолвоУпаковкиВторичное = drugInfo.SecondaryPackagingQuantity,
				ПотребительскаяЕдиницаИзмерения = new ЕдиницаИзмерения(drugInfo.Okei?.Code, drugInfo.Okei?.Name),
				InterchangeableDrugsGroups = drugInfo.interchangeableDrugsGroups,
				SelectedInterchangeableDrugsGroup = drugInfo.SelectedInterchangeableDrugsGroup
			};
		}

		/// <summary>
		/// Replaces any earlier model. The getters return data from it only after this call.
		/// </summary>
		public void Init(NmckDrugsStoreModel nmckDrugsStoreModel) => _nmckDrugsStoreModel = nmckDrugsStoreModel;
	}
}
