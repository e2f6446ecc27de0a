/*
 * Copies the fields of a deserialized 223-FZ contract into an FZ223ContractImportData record. Fill
 * writes scalar values directly and copies optional values only when their Specified flag is set.
 * It hands customer and supplier data to CustomerFiller and SupplierFiller. Positions, yearly sums
 * and change documents are converted into the record's own nested types, and purchase-method and
 * object-type codes are mapped to enums by small switch helpers.
 */
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Eis.Scheme.Scheme223.Current;
using Costs.Eis.Scheme.SchemeInterfaces223;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Contract
{
    public class FZ223ContractImportDataFiller
    {
		public void Fill(IcontractDataType c, FZ223ContractImportData d)
		{
			d.Guid = c.guid;
            d.PublishDate = c.publicationDate;
            // Optional values are copied only when their Specified flag is true; otherwise the
            // target keeps whatever value it already had.
            if (c.versionSpecified)
			{
				d.Version = c.version;
			}

			if (c.currency != null)
			{
				d.ВалютаDigitalCode = c.currency.digitalCode;
			}

			d.ДатаЗаключенияДоговора = c.contractDate;

			if (c.startExecutionDateSpecified)
			{
				d.ДатаНачалаИсполненияКонтракта = c.startExecutionDate;
			}
			if (c.endExecutionDateSpecified)
			{
				d.ДатаОкончанияИсполненияКонтракта = c.endExecutionDate;
			}

			if (c.notice44Specified)
			{
				d.ИзвещениеПо44Фз = c.notice44;
			}
			// The 44-FZ notice number is used only when notice44 is present and true. Otherwise
			// the 223-FZ number is taken from purchaseNoticeInfo if it exists; with neither, both
			// numbers stay untouched.
			if (c.notice44Specified && c.notice44)
			{
				d.НомерИзвещенияПо44Фз = c.notice44Num;
			}
			else if (c.purchaseNoticeInfo != null)
			{
				d.НомерИзвещенияПо223 = c.purchaseNoticeInfo.purchaseNoticeNumber;
			}

			CustomerFiller.FillCustomerImportData(d.ИнформацияОЗаказчике, c.customer);
			// The supplier field is passed by ref, so the filler may replace the object itself and
			// not only its members.
			SupplierFiller.FillSupplierInfo(ref d.ИнформацияОПоставщике, c.supplierInfo);

			if (c.exchangeRateSpecified)
			{
				d.КурсВалюты = c.exchangeRate;
			}
			d.НомерДоговора = c.name;
			d.ПредметДоговора = c.subjectContract;
			d.РеестровыйНомерДоговора = c.contractRegNumber;

			// Positions are appended to the existing list, which must already be non-null.
			FillContractPositions(d.Спецификации, c.contractPositions);

			if (c.purchaseTypeInfo != null)
			{
				d.СпособЗакупкиПо223 = GetСпособЗакупки(c.purchaseTypeInfo);
	    	}

			d.ЦенаДоговора = c.price;

			if (c.rubPriceSpecified)
			{
				d.СуммаВРублевомЭквиваленте = c.rubPrice;
			}
			d.УчастникамиМогутБытьСубъектыМалогоИСреднегоПредпринимательства = c.provider;
			d.ЕстьСубподрядчикиСМСП = c.ЕстьСубподрядчикиСМСП;
			d.СуммаДоговоровССубподрядчикамиСМСП = c.СуммаДоговоровССубподрядчикамиСМСП;

		    if (!string.IsNullOrWhiteSpace(c.urlEIS))
		    {
		        d.urlEIS = c.urlEIS.TrimLength(250);
		    }

			if (c.longTermContractVolumes is longTermContractVolumesType rvol)
			{
				if (rvol.details != null && rvol.details.Length > 0)
				{
					foreach (var x in rvol.details)
					{
						// A detail with year 0 is dropped, and so is one with a year but no
						// specified sum; the remaining details are appended to YearSumms without
						// clearing it first.
						if (x.summSpecified && x.year != 0)
						{
							d.YearSumms.Add(new FZ223YearSumm { Summ = x.summ, Year = x.year});
						}
					}
				}
			}

			d.modificationDescription = c.modificationDescription;
			d.changeContract = c.changeContract;
			d.approveDate = c.approveDate;
			// позицияПланаЗакупок must already exist; a missing planPosition yields a null
			// position number.
			d.позицияПланаЗакупок.НомерПозиции = c?.planPosition?.positionNumber;

			// contractChangeDocs becomes null, not an empty list, when the source has no
			// change-document list.
			d.contractChangeDocs = c.contractChangeDocList?.Select(x => new FZ223ContractImportData.ContractChangeDoc
			{
				additionalInfo = x.additionalInfo,
				docDate = x.docDate,
				docNum = x.docNum
			}).ToList();
		}

		/// <summary>
		/// Maps the purchase type code: 11011 gives Конкурс, 12012 gives Аукцион, 30000 gives ЕП,
		/// and any other code, null included, gives Иной. Null is never returned despite the
		/// nullable return type.
		/// </summary>
		private FZ223ContractImportData.СпособЗакупки? GetСпособЗакупки(IcontractDataTypePurchaseTypeInfo purchaseTypeInfo)
		{
		    switch (purchaseTypeInfo.code)
		    {
                case "11011":
                    return FZ223ContractImportData.СпособЗакупки.Конкурс;
                case "12012":
                    return FZ223ContractImportData.СпособЗакупки.Аукцион;
		        case "30000":
                    return FZ223ContractImportData.СпособЗакупки.ЕП;
                default:
                    return FZ223ContractImportData.СпособЗакупки.Иной;
		    }
		}

		private void FillContractPositions(List<FZ223ContractImportData.Спецификация> спецификации,
			IpositionType[] contractPositions)
		{
			// A null array leaves the list as it was.
			if (contractPositions == null)
			{
				return;
			}
			спецификации.AddRange(contractPositions.Select(CreateСпецификаця));
		}

		private FZ223ContractImportData.Спецификация CreateСпецификаця(IpositionType p)
		{
			// A missing okei leaves both unit-of-measure fields null.
			var r = new FZ223ContractImportData.Спецификация
			{
				ordinalNumber = p.ordinalNumber,
				ЕдиницаИзмеренияOkeiCode = p.okei?.code,
				ЕдиницаИзмеренияOkeiName = p.okei?.name,
				Количество = p.qty,
				Наименование = p.name,
				PositionGuid = p.guid,
				UnitPrice = p.UnitPrice,
				ТипОбъекта = ConvertТипОбъектаЗакупки(p.typeObjectPurchaseCode),
				СтраныПроисхождения = ReadСтраны(p.countriesOfOrigin)
			};
			if (p.country != null)
			{
				r.КодСтраныПроизводителя = p.country.digitalCode;
			}
			if (p.impossibleToDetermineAttrSpecified)
			{
				r.НевозможноОпределитьКоличество = p.impossibleToDetermineAttr;
			}
			var okpd2 = p.Okpd2;
			if (okpd2 != null)
			{
				r.ОКПД2 = okpd2.code;
			}
			if (p.producerCountrySpecified)
			{
				r.УказываетсяСтранаПроизводителя = p.producerCountry;
			}
			return r;
		}

		private List<FZ223ContractImportData.Страна> ReadСтраны(IEnumerable<IcountryType> countriesOfOrigin)
		{
			// Returns an empty list rather than null, so СтраныПроисхождения is always set.
			if (countriesOfOrigin == null) return new List<FZ223ContractImportData.Страна>();
			return countriesOfOrigin.Select(x => new FZ223ContractImportData.Страна
			{
				Code = x.digitalCode,
				Name = x.name
			}).ToList();
		}

		private FZ223ContractImportData.ТипОбъектаЗакупки ConvertТипОбъектаЗакупки(string typeObjectPurchaseCode)
		{
			// G, S and W map to Товар, Услуга and Работа; any other value, a lower-case letter or
			// null gives НеУказано.
			switch (typeObjectPurchaseCode)
			{
				case "G":
					return FZ223ContractImportData.ТипОбъектаЗакупки.Товар;
				case "S":
					return FZ223ContractImportData.ТипОбъектаЗакупки.Услуга;
				case "W":
					return FZ223ContractImportData.ТипОбъектаЗакупки.Работа;
				default:
					return FZ223ContractImportData.ТипОбъектаЗакупки.НеУказано;
			}
		}
	}
}
