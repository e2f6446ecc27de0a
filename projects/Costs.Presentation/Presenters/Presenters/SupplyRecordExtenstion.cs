/*
 * Builds grid column layouts for supply records: one for regular goods, one for medical devices
 * and one for drugs. All three resolve the unit column through the OKEI lookup and the region
 * columns through a region provider supplied by the caller. All three also put a link column after
 * the contract number that calls the supplied handler.
 */
using System;
using Costs.ClientApi.ExternalServices.Interfaces;
using Mirivex.UICommon;
using Mirivex.Controls.GroupList;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain;

namespace Costs.Presentation.Presenters.Presenters
{
	public static class SupplyRecordExtenstion
	{
		#region public
		/// <summary>
		/// Shows the plain price and the aggregated characteristics, with supplier INN and KPP
		/// visible. The medical product code and the country of origin are hidden by default.
		/// </summary>
		public static ColumnBuilder<SupplyRecord> GetColumnBuilderRegular(ObjectHandler<SupplyRecordBase> РеестровыйНомерКонтрактаLinkClick, Func<string, Object> RegionProvider, OkeiService okeiService)
		{
			return new ColumnBuilder<SupplyRecord>()
					.String("Название", x => x.SupplyName).Width(369)
					.String("ОКПД2/КТРУ", x => x.OKPD).Width(72)
					.String("Характеристики", x => x.CharacteristicAggregated).Width(300)
					.Decimal("Цена", x => x.Price, "{0:#,0.00}").Width(72)
					.Decimal("Количество", x => x.Quantity, "{0:#,0.00}").Width(90)
					.Object("Ед. изм.", x => GetЕдиницаИзмерения(x.OKEI, okeiService)).Width(200)
					.Object("Регион поставщика", x => RegionProvider(x.Region)).Width(146)
					.Object("Регион заказчика", x => RegionProvider(x.CustomerRegion)).Width(146)
					.Date("Дата заключения", x => x.SupplyDate).Width(110)
					.String("Ссылка на контракт в ЕИС", x => x.ContractRegNum).Width(123)
					.Link((x) => РеестровыйНомерКонтрактаLinkClick(x, x), false)
					.String("Наименование поставщика", x => x.SupplierName).Width(500)
					.String("Телефон", x => x.Phone).Width(110)
					.String("E-mail", x => x.Email).Width(120)
					.String("ИНН", x => x.INN).Width(120)
					.String("КПП", x => x.KPP).Width(120)
					.HideByDefault().String("НКМИ", x => x.MedicalProductCode)
					.HideByDefault().String("Страна происхождения", x => x.CountryFullName);
		}
		/// <summary>
		/// Replaces the plain price with the price without VAT plus the VAT rate, and drops the
		/// characteristics, INN and KPP. The medical product code is visible here, and only the
		/// country is hidden by default.
		/// </summary>
		public static ColumnBuilder<SupplyRecord> GetColumnBuilderMedIzdelia(ObjectHandler<SupplyRecordBase> РеестровыйНомерКонтрактаLinkClick, Func<string, Object> RegionProvider, OkeiService okeiService)
		{
			return new ColumnBuilder<SupplyRecord>()
					.String("Название", x => x.SupplyName).Width(369)
					.String("ОКПД2/КТРУ", x => x.OKPD).Width(72)
					.Decimal("Цена без НДС", x => x.PriceWithoutVAT, "{0:#,0.00}").Width(72)
					.Decimal("НДС", x => x.VatRate, "{0:#,0.00}").Width(72)
					.Decimal("Количество", x => x.Quantity, "{0:#,0.00}").Width(90)
					.Object("Ед. изм.", x => GetЕдиницаИзмерения(x.OKEI, okeiService)).Width(200)
					.Object("Регион поставщика", x => RegionProvider(x.Region)).Width(146)
					.Object("Регион заказчика", x => RegionProvider(x.CustomerRegion)).Width(146)
					.Date("Дата заключения", x => x.SupplyDate).Width(110)
					.String("Ссылка на контракт в ЕИС", x => x.ContractRegNum).Width(123)
					.Link((x) => РеестровыйНомерКонтрактаLinkClick(x, x), false)
					.String("Наименование поставщика", x => x.SupplierName).Width(500)
					.String("Телефон", x => x.Phone).Width(110)
					.String("E-mail", x => x.Email).Width(120)
					.String("НКМИ", x => x.MedicalProductCode)
					.HideByDefault().String("Страна происхождения", x => x.CountryFullName);
		}
		/// <summary>
		/// Built over drug records: MNN, trade name, form, dosage and package info come first. The
		/// supplier region comes from SupplierRegion rather than Region.
		/// </summary>
		public static ColumnBuilder<SupplyDrugsRecord> GetColumnBuilderDrugs(ObjectHandler<SupplyRecordBase> РеестровыйНомерКонтрактаLinkClick, Func<string, Object> RegionProvider, OkeiService okeiService)
		{
			return new ColumnBuilder<SupplyDrugsRecord>()
					.String("МНН", x => x.MnnName).Width(369)
					.String("ТН", x => x.TnName).Width(200)
					.String("Лекарственная форма", x => x.DrugForm).Width(72)
					.String("Дозировка", x => x.DosageFullForm).Width(72)
					.String("Сведения об упаковке", x => x.PackageInfo).Width(123)
					.Decimal("Цена", x => x.Price, "{0:#,0.00###}").Width(72)
					.Decimal("Количество", x => x.Quantity, "{0:#,0.00}").Width(90)
					.Object("Ед. изм.", x => GetЕдиницаИзмерения(x.OKEI, okeiService)).Width(200)
					.Object("Регион поставщика", x => RegionProvider(x.SupplierRegion)).Width(146)
					.Object("Регион заказчика", x => RegionProvider(x.CustomerRegion)).Width(146)
					.Date("Дата заключения", x => x.SupplyDate).Width(110)
					.String("Ссылка на контракт в ЕИС", x => x.ContractRegNum).Width(123)
					.Link((x) => РеестровыйНомерКонтрактаLinkClick(x, x), false)
					.String("Наименование поставщика", x => x.SupplierName).Width(500)
					.String("Телефон", x => x.Phone).Width(110)
					.String("E-mail", x => x.Email).Width(120)
					.String("НКМИ", x => x.MedicalProductCode)
					.HideByDefault().String("Страна происхождения", x => x.CountryFullName);
		}
		#endregion
		#region private
		/// <summary>
		/// Codes are left-padded with zeros to three characters before the lookup, so "6" is looked
		/// up as "006" and "123" is unchanged. A null code passes null through to GetЭлемент.
		/// </summary>
		private static Object GetЕдиницаИзмерения(String okei, OkeiService okeiService)
		{
			return okeiService.GetЭлемент(okei?.PadLeft(3, '0'));
		}
		#endregion
	}
}
