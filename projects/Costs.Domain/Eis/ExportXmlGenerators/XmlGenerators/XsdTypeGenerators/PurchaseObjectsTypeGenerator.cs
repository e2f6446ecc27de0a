/*
 * Writes one purchaseObject XML element for each purchase specification, all inside the common
 * namespace scope that Generate opens. Each element holds, in call order, the external id, a
 * classifier block (OKPD2 or KTRU), name, unit, price, trademark data, quantity, sum, the medical
 * flag, national-regime data and a software flag. The flag saying that quantity cannot be
 * determined goes from Generate into both Quantity and Sum, and it changes what each of them
 * writes. For KTRU items, the injected delegate supplies extra OKPD2 information.
 */
namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
	using System;
	using System.Collections.Generic;
	using Costs.Domain;
	using Costs.Domain.Закупки;
	using Costs.Eis.FZ44.Export.XmlGenerators;
	using Costs.Eis.FZ44.Export.XmlGenerators.Helpers;
	using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.UniversalGens;

	class PurchaseObjectsTypeGenerator
	{
		private readonly XmlConstructor constructor;
		/// <summary>
		/// Returns the OKPD2 information for a KTRU specification. A null result means no nested
		/// OKPD2 element is written.
		/// </summary>
		private readonly Func<СпецификацияЗакупки, ОкпдInfo> getОкпдInfoByСпецификация;
		private readonly RefKTRUCharacteristicUniversalTypeGenerator refKTRUCharacteristicWithSidsTypeGenerator;

		public PurchaseObjectsTypeGenerator(XmlConstructor constructor, Func<СпецификацияЗакупки, ОкпдInfo> getОкпдInfoByСпецификация)
		{
			this.constructor = constructor;
			this.getОкпдInfoByСпецификация = getОкпдInfoByСпецификация;
			refKTRUCharacteristicWithSidsTypeGenerator = new RefKTRUCharacteristicUniversalTypeGenerator(constructor);
		}

		/// <summary>
		/// The namespace scope wraps the whole loop, so every purchaseObject is written inside it.
		/// An empty sequence writes nothing.
		/// </summary>
		internal void Generate(IEnumerable<СпецификацияЗакупки> спецификации, bool невозможноОпределитьКоличество)
		{
			using (constructor.AutoNamespace("http://zakupki.gov.ru/oos/common/1"))
				foreach (var спецификация in спецификации)
				{
					PurchaseObject(спецификация, невозможноОпределитьКоличество);
				}
		}

		private void PurchaseObject(СпецификацияЗакупки спецификация, bool невозможноОпределитьКоличество)
		{
			using (constructor.AutoTag("purchaseObject"))
			{
				constructor.NotEmpty.NodeValue("externalSid", спецификация.ExternalSid);
				Окпд2ИКтру(спецификация);

				constructor.NotEmpty.LimitedString("name", спецификация.Описание, 2000);
				if (спецификация.ЕдиницаИзмерения != null)
				{
					constructor.OKEI(спецификация.ЕдиницаИзмерения);
				}
				constructor.Decimal("price", спецификация.ЦенаЗаЕдиницу);
				constructor.NotEmpty.NodeValue("serviceMarks", спецификация.ТоварныйЗнак_ЗнакиОбслуживания);
				// trademarkInfo is written only when a trademark string is present. The
				// equivalence element is written only when delivery of an equivalent is allowed,
				// so a false value produces no element at all.
				if (!string.IsNullOrEmpty(спецификация.ТоварныйЗнак_ТоварныйЗнак))
				{
					using (constructor.AutoTag("trademarkInfo"))
					{
						constructor.NodeValue("trademark", спецификация.ТоварныйЗнак_ТоварныйЗнак);
						if (спецификация.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента)
						{
							constructor.NodeValue("isEquivalentDeliveryAllowed", true);
						}
					}
				}
				// Child elements come out in the order of these calls, so reordering the calls
				// changes the sequence of elements in the output.
				Quantity(спецификация, невозможноОпределитьКоличество);
				Sum(спецификация, невозможноОпределитьКоличество);
				MedicalProduct(спецификация);
				НацРежимUniversalGenerator.WriteНацРежим(constructor, спецификация);
				// isSoftware is written only when preinstalled software is true (null counts as
				// false) and the national regime includes a ban or a restriction. A regime holding
				// only the advantage flag writes nothing here.
				if (спецификация.ПредустановленоПО.GetValueOrDefault())
				{
					if (спецификация.НацРежим.HasValue && (спецификация.НацРежим.Value.HasFlag(ОграниченияПоНацРежиму.Запрет)
					|| спецификация.НацРежим.Value.HasFlag(ОграниченияПоНацРежиму.Ограничение)))
					{
						constructor.NodeValue("isSoftware", true);
					}
				}
			}
		}

		private void MedicalProduct(Domain.Закупки.СпецификацияЗакупки спецификация)
		{
			// Only the МедИзделие value writes isMedicalProduct=true. Any other value writes no
			// element.
			if (спецификация.МедИзделие == Domain.Контракты.МедИзделиеEnum.МедИзделие)
				constructor.Bool("isMedicalProduct", true);
		}

		/// <summary>
		/// When quantity cannot be determined, the unit price is written as the sum. For example, a
		/// unit price of 150.00 gives a sum of 150.00 whatever Сумма holds. Otherwise the stored
		/// Сумма is written.
		/// </summary>
		private void Sum(СпецификацияЗакупки спецификация, bool невозможноОпределитьКоличество)
		{
			if (невозможноОпределитьКоличество)
			{
				constructor.Decimal("sum", спецификация.ЦенаЗаЕдиницу);
			} else
			{
				constructor.Decimal("sum", спецификация.Сумма);
			}
		}

		/// <summary>
		/// There are three cases. If quantity cannot be determined, a work or service gets
		/// volumeTextForm 1 and a good gets undefined=true. If quantity is known, a work or service
		/// with the text option gets its quantity text. Everything else gets the numeric
		/// Количество, with null written as 0.
		/// </summary>
		private void Quantity(СпецификацияЗакупки спецификация, bool невозможноОпределитьКоличество)
		{
			using (constructor.AutoTag("quantity"))
			{
				if (невозможноОпределитьКоличество)
				{
					if (спецификация.РаботаИлиУслуга())
					{
						constructor.NodeValue("volumeTextForm", 1);
					} else
					{
						constructor.Bool("undefined", true);
					}
				} else if (спецификация.РаботаИлиУслуга() && спецификация.ИспользоватьКоличествоТекстом)
				{
					constructor.NodeValue("volumeTextForm", спецификация.КоличествоТекстом);
				} else
				{
					constructor.Decimal11Digits("value", спецификация.Количество.GetValueOrDefault());
				}
			}
		}

		/// <summary>
		/// Only ОКПД2 and КТРУ are handled. Any other classifier throws NotImplementedException
		/// carrying the value's name, and this purchase object is not finished.
		/// </summary>
		private void Окпд2ИКтру(СпецификацияЗакупки спецификация)
		{
			switch (спецификация.КлассификаторКода)
			{
				case КлассификаторКода.ОКПД2:
					using (constructor.AutoTag("OKPD2"))
					{
						constructor.NodeValue("OKPDCode", спецификация.ОКПД, "http://zakupki.gov.ru/oos/base/1");
						constructor.NotEmpty.NodeValue("addCharacteristics", спецификация.МинимальныеТребования);
						constructor.Characteristics(спецификация.Характеристики, спецификация.ОбоснованиеТекстовыхХарактеристик, false, false, true);
					}
					break;

				case КлассификаторКода.КТРУ:
					using (constructor.AutoTag("KTRU"))
					{
						constructor.NodeValue("code", спецификация.КТРУ, "http://zakupki.gov.ru/oos/base/1");
						constructor.Characteristics(спецификация.Характеристики, спецификация.ОбоснованиеТекстовыхХарактеристик, true, true, true);
						var окпдInfo = getОкпдInfoByСпецификация(спецификация);
						// The nested OKPD2 is written only when information is returned and its
						// OKPD2 refinement is not the parent code of the KTRU. The element is
						// given the common namespace explicitly because it sits inside KTRU.
						if (окпдInfo != null && !окпдInfo.УточнениеОКПД2ЯвляетсяРодительскимКодомДляКтру)
						{
							using (constructor.AutoTag("OKPD2", "http://zakupki.gov.ru/oos/common/1"))
							{
								constructor.NodeValue("OKPDCode", окпдInfo.ОКПД2, "http://zakupki.gov.ru/oos/base/1");
							}
						}
					}
					break;

				default: throw new NotImplementedException(спецификация.КлассификаторКода.ToString());
			}
		}
	}
}
