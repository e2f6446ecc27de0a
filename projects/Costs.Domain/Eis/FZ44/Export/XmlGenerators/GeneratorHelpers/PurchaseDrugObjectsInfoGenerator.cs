/*
 * Writes one drugPurchaseObjectInfo XML element per purchase specification that has a drug, all
 * through the shared XmlConstructor. Each element's content follows a fixed order: delivery
 * variants, the ZNVLP flag, the quantity and price block, then national regime data. The variants
 * come in reference form when the drug was loaded from the EIS reference, and in text form
 * otherwise. Each form has either a single drug or an interchange group listing a main variant and
 * its additional variants. Elements nest by the scope of the AutoTag using blocks, so the order of
 * calls fixes the order of elements in the output.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers
{
	class PurchaseDrugObjectsInfoGenerator
	{
		public PurchaseDrugObjectsInfoGenerator(XmlConstructor constructor)
		{
			this.constructor = constructor;
		}

		/// <summary>
		/// Shared writer for every method here; each call adds to whichever element is currently
		/// open.
		/// </summary>
		private XmlConstructor constructor;

		internal void Generate(IEnumerable<СпецификацияЗакупки> спецификацияЗакупкиs,
			bool невозможноОпределитьКоличество,
			Domain.Заказчик заказчик,
			bool выводитьТорговоеНаименование,
			Func<ЛекарственныйПрепаратBase, string> getДозировка)
		{
			foreach (var спецификация in спецификацияЗакупкиs)
			{
				using (constructor.AutoTag("drugPurchaseObjectInfo", "http://zakupki.gov.ru/oos/common/1", ns: "http://zakupki.gov.ru/oos/common/1"))
				{
					// A missing container yields a null drug through the null-conditional, and the
					// loop then moves to the next specification.
					var лекарство = спецификация.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат;
					if (лекарство == null) continue;
					constructor.NotEmpty.NodeValue("externalSid", спецификация.ExternalSid);

					// This flag picks the reference form, which writes external codes, or the text
					// form, which writes names, form and dosage.
					if (лекарство.ЗагруженоИзСправочникаЕИС)
					{
						using (constructor.AutoTag("objectInfoUsingReferenceInfo"))
						{
							// With no interchange group the single drug is written with
							// insideInterchange false, so no extra wrapper element is added inside
							// drugInfo.
							if (спецификация.ЛекарственныйПрепаратContainer.ГруппаВзаимозаменяемости == null)
							{
								using (constructor.AutoTag("drugsInfo"))
								{
									СведенияОВариантеПоставкиDrugInfoRef(спецификация, спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат, true, выводитьТорговоеНаименование, false);
								}
							}
							else
							{
								using (constructor.AutoTag("drugsInfo"))
								{
									using (constructor.AutoTag("drugInterchangeInfo"))
									{
										СведенияОВариантеПоставкиСЭквивалентамиDrugInfoRef(спецификация, спецификация.ЛекарственныйПрепаратContainer, выводитьТорговоеНаименование);
									}
								}
							}

							// Written after drugsInfo closes and only when the container asks for
							// package details; the same flag also gates packagingInfo inside each
							// variant.
							MustSpecifyDrugPackage(спецификация);
						}
					}
					else
					{
						using (constructor.AutoTag("objectInfoUsingTextForm"))
						{
							if (спецификация.ЛекарственныйПрепаратContainer.ГруппаВзаимозаменяемости == null)
							{
								using (constructor.AutoTag("drugsInfo"))
								{
									// Dosage is computed here for the main drug only; the
									// interchange branch computes it separately for each variant.
									СведенияОВариантеПоставкиDrugInfoManual(спецификация, спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат, true, выводитьТорговоеНаименование, getДозировка(спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат), false);
								}
							}
							else
							{
								using (constructor.AutoTag("drugsInfo"))
								{
									using (constructor.AutoTag("drugInterchangeInfo"))
									{
										СведенияОВариантеПоставкиСЭквивалентамиDrugInfoManual(спецификация, спецификация.ЛекарственныйПрепаратContainer, выводитьТорговоеНаименование, getДозировка);
									}
								}
							}

							MustSpecifyDrugPackage(спецификация);
						}
					}

					constructor.Bool("isZNVLP", лекарство.ЯвляетсяЖНВЛП);

					// The two quantity forms are mutually exclusive: an undefined quantity writes
					// only the flag and the unit price, and a defined one writes a customer
					// quantity block plus prices.
					if (невозможноОпределитьКоличество)
					{
						using (constructor.AutoTag("quantityUndefined"))
						{
							constructor.Bool("quantityUndefined", true);
							constructor.Decimal11Digits("price", спецификация.ЦенаЗаЕдиницу);
						}
					}
					else
					{
						using (constructor.AutoTag("drugQuantityCustomersInfo"))
						{
							using (constructor.AutoTag("drugQuantityCustomerInfo"))
							{
								// Only the one customer passed in is listed, and it receives the
								// specification's whole quantity.
								NotificationXmlGeneratorHelper.OrganizationRef(constructor, "customer", заказчик);
								constructor.Decimal11Digits("quantity", спецификация.Количество);
							}
						}

						// A null unit price becomes 0 here, and positionPrice is written even when
						// it equals zero.
						constructor.Decimal11Digits("pricePerUnit", спецификация.ЦенаЗаЕдиницу.GetValueOrDefault());
						constructor.Decimal("positionPrice", спецификация.Сумма, forceWriteEvenEqualsZero: true);
					}

					// National regime data is written last, inside this specification's element.
					Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.UniversalGens.НацРежимUniversalGenerator.WriteНацРежим(constructor, спецификация);
				}
			}
		}

		/// <summary>
		/// Emits mustSpecifyDrugPackage with its justification text only when the container's
		/// package flag is set.
		/// </summary>
		private void MustSpecifyDrugPackage(СпецификацияЗакупки спецификация)
		{
			if (спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке)
			{
				using (constructor.AutoTag("mustSpecifyDrugPackage"))
				{
					constructor.NodeValue("specifyDrugPackageReason", спецификация.ЛекарственныйПрепаратContainer.ОбоснованиеСведенийОбУпаковке);
				}
			}
		}

		/// <summary>
		/// Writes one drugInfo for a reference-form variant. Inside an interchange group, its
		/// elements go into a drugInfoUsingReferenceInfo wrapper. drugQuantity is added only when
		/// the specification's quantity can be determined and the variant has a quantity.
		/// </summary>
		private void СведенияОВариантеПоставкиDrugInfoRef(СпецификацияЗакупки спецификация, ЛекарственныйПрепарат4Закупка лекарственныйПрепарат4Закупка, bool основнойВариантПоставки, bool выводитьТорговоеНаименование, bool insideInterchange)
		{
			var невозможноОпределитьКоличество = спецификация.НевозможноОпределитьКоличество;
			using (constructor.AutoTag("drugInfo"))
			{
				if (insideInterchange)
				{
					using (constructor.AutoTag("drugInfoUsingReferenceInfo"))
					{
						CmnDrugInfoTypeInnerElements(спецификация, лекарственныйПрепарат4Закупка, основнойВариантПоставки, выводитьТорговоеНаименование);
					}
				}
				else
				{
					CmnDrugInfoTypeInnerElements(спецификация, лекарственныйПрепарат4Закупка, основнойВариантПоставки, выводитьТорговоеНаименование);
				}

				if (!невозможноОпределитьКоличество)
				{
					if (лекарственныйПрепарат4Закупка.Количество.HasValue)
					{
						constructor.Decimal11Digits("drugQuantity", лекарственныйПрепарат4Закупка.Количество);
					}
				}
			}
		}

		/// <summary>
		/// Writes the interchange header, then the main variant with basicUnit, then each
		/// additional variant without it, all in reference form.
		/// </summary>
		private void СведенияОВариантеПоставкиСЭквивалентамиDrugInfoRef(СпецификацияЗакупки спецификация,
		ЛекарственныйПрепаратContainer4Извещение лекарственныйПрепаратContainer4Извещение,
		bool выводитьТорговоеНаименование)
		{
			using (constructor.AutoTag("drugInterchangeReferenceInfo"))
			{
				constructor.NodeValue("isInterchange", true);

				// Group details are written only when HasValues reports that the group has them;
				// isInterchange and the variants are written either way.
				if (лекарственныйПрепаратContainer4Извещение.ГруппаВзаимозаменяемости.HasValues())
				{
					using (constructor.AutoTag("interchangeGroupInfo"))
					{
						constructor.NodeValue("groupCode", лекарственныйПрепаратContainer4Извещение.ГруппаВзаимозаменяемости.GroupCode);
						constructor.NodeValue("groupName", лекарственныйПрепаратContainer4Извещение.ГруппаВзаимозаменяемости.GroupName);

						using (constructor.AutoTag("groupOKEI"))
						{
							constructor.NodeValue("name", лекарственныйПрепаратContainer4Извещение.ГруппаВзаимозаменяемости.MeasurementsUnit);
							// The OKEI element is built from the group's dosage unit code with an
							// empty name.
							constructor.OKEI(new Domain.ReadonlyСправочники.ЕдиницаИзмерения(лекарственныйПрепаратContainer4Извещение.ГруппаВзаимозаменяемости.ЕдиницаИзмеренияДозировкиКодОКЕИ, string.Empty));
						}
					}
				}

				СведенияОВариантеПоставкиDrugInfoRef(спецификация, лекарственныйПрепаратContainer4Извещение.ЛекарственныйПрепарат, true, выводитьТорговоеНаименование, true);

				foreach (var доп in лекарственныйПрепаратContainer4Извещение.ДополнительныеВариантыПоставки)
				{
					СведенияОВариантеПоставкиDrugInfoRef(спецификация, доп, false, выводитьТорговоеНаименование, true);
				}
			}
		}

		/// <summary>
		/// Text-form counterpart of the reference variant writer. It also writes quantityMultiplier
		/// whenever a multiplicity coefficient is set, even when the quantity cannot be determined.
		/// </summary>
		private void СведенияОВариантеПоставкиDrugInfoManual(СпецификацияЗакупки спецификация,
			ЛекарственныйПрепарат4ЗакупкаBase лекарственныйПрепарат4ЗакупкаBase,
			bool основнойВариантПоставки,
			bool выводитьТорговоеНаименование,
			string дозировка,
			bool insideInterchange)
		{
			var невозможноОпределитьКоличество = спецификация.НевозможноОпределитьКоличество;
			using (constructor.AutoTag("drugInfo"))
			{
				if (insideInterchange)
				{
					using (constructor.AutoTag("drugInfoUsingTextForm"))
					{
						CmnDrugInfoUsingTextFormTypeInnerElements(спецификация, лекарственныйПрепарат4ЗакупкаBase, основнойВариантПоставки, выводитьТорговоеНаименование, дозировка);
					}
				}
				else
				{
					CmnDrugInfoUsingTextFormTypeInnerElements(спецификация, лекарственныйПрепарат4ЗакупкаBase, основнойВариантПоставки, выводитьТорговоеНаименование, дозировка);
				}

				if (!невозможноОпределитьКоличество)
				{
					if (лекарственныйПрепарат4ЗакупкаBase.Количество.HasValue)
					{
						constructor.Decimal11Digits("drugQuantity", лекарственныйПрепарат4ЗакупкаBase.Количество);
					}
				}

				if(лекарственныйПрепарат4ЗакупкаBase.КоэффициентКратности != null)
					constructor.Decimal5Digits("quantityMultiplier", лекарственныйПрепарат4ЗакупкаBase.КоэффициентКратности);
			}
		}

		private void СведенияОВариантеПоставкиСЭквивалентамиDrugInfoManual(
		СпецификацияЗакупки спецификация,
		ЛекарственныйПрепаратContainer4Извещение лекарственныйПрепаратContainer4Извещение,
		bool выводитьТорговоеНаименование,
		Func<ЛекарственныйПрепаратBase, string> getДозировка)
		{
			using (constructor.AutoTag("drugInterchangeManualInfo"))
			{
				constructor.NodeValue("isInterchange", true);

				// The main variant and every extra variant each get the dosage computed from
				// their own drug.
				СведенияОВариантеПоставкиDrugInfoManual(спецификация,
					спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат,
					true,
					выводитьТорговоеНаименование,
					getДозировка(спецификация.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат),
					true);

				foreach (var доп in лекарственныйПрепаратContainer4Извещение.ДополнительныеВариантыПоставки)
				{
					СведенияОВариантеПоставкиDrugInfoManual(спецификация,
						доп,
						false,
						выводитьТорговоеНаименование,
						getДозировка(доп),
						true);
				}
			}
		}

		/// <summary>
		/// Writes reference-form variant content in this order: sid and externalSid when present,
		/// the MNN external code, the trade name code if requested, packaging if required, and
		/// basicUnit for the main variant only.
		/// </summary>
		private void CmnDrugInfoTypeInnerElements(СпецификацияЗакупки спецификация, ЛекарственныйПрепаратBase лекарство, bool основнойВариантПоставки, bool выводитьТорговоеНаименование)
		{
			if (лекарство.Sid != null)
				constructor.NodeValue("sid", лекарство.Sid.Value);

			if (!лекарство.ExternalSid.IsNullOrEmpty())
				constructor.NodeValue("externalSid", лекарство.ExternalSid);

			using (constructor.AutoTag("MNNInfo"))
			{
				constructor.NodeValue("MNNExternalCode", лекарство.ВнешнийКодМНН);
			}

			if (выводитьТорговоеНаименование)
			{
				using (constructor.AutoTag("tradeInfo", forceFullEmpty: true))
				{
					constructor.NotEmpty.NodeValue("positionTradeNameExternalCode", лекарство.ВнешнийКодТН);
				}
			}

			if (спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке)
			{
				using (constructor.AutoTag("packagingInfo"))
				{
					// Primary and summary packaging quantities are forced out even at zero; the
					// secondary quantity goes through NodeValue.
					constructor.Decimal("packaging1Quantity", лекарство.КолвоУпаковкиПервичное, forceWriteEvenEqualsZero: true);
					constructor.NodeValue("packaging2Quantity", лекарство.КолвоУпаковкиВторичное);
					constructor.Decimal("sumaryPackagingQuantity", лекарство.FinalPackagingQuantity, forceWriteEvenEqualsZero: true);
				}
			}

			if (основнойВариантПоставки)
			{
				constructor.Bool("basicUnit", true);
			}
		}

		/// <summary>
		/// Writes text-form variant content in schema order: MNN, optional trade name, dosage form,
		/// dosage, packaging, measurement unit, change info, identifiers, and basicUnit for the
		/// main variant.
		/// </summary>
		private void CmnDrugInfoUsingTextFormTypeInnerElements(
			СпецификацияЗакупки спецификация,
			ЛекарственныйПрепарат4ЗакупкаBase лекарство,
			bool основнойВариантПоставки,
			bool выводитьТорговоеНаименование,
			string дозировка)
		{
			using (constructor.AutoTag("MNNInfo"))
			{
				if (лекарство.ПричинаИзменения == null)
				{
					constructor.NodeValue("MNNName", лекарство.НаименованиеМНН);
				}
				else
				{
					// When a change reason object is present, a space is appended to the name; for
					// example, "X" is written as "X ".
					constructor.NodeValue("MNNName", лекарство.НаименованиеМНН + " ");
				}
				// Change info can be written three times: inside MNNInfo, inside tradeInfo, and at
				// variant level. Each call writes nothing unless both the reason code and the
				// reason object are present.
				DrugChangeInfoType("drugChangeInfo", лекарство);
			}

			// tradeInfo is skipped when the trade name is empty, even if trade names were
			// requested.
			if (выводитьТорговоеНаименование && !лекарство.ТорговоеНаименование.IsNullOrEmpty())
			{
				using (constructor.AutoTag("tradeInfo"))
				{
					constructor.NodeValue("tradeName", лекарство.ТорговоеНаименование);
					DrugChangeInfoType("drugChangeInfo", лекарство);
				}
			}

			using (constructor.AutoTag("medicamentalFormInfo"))
			{
				constructor.NodeValue("medicamentalFormName", лекарство.ЛекарственнаяФорма);
			}

			using (constructor.AutoTag("dosageInfo"))
			{
				constructor.NodeValue("dosageGRLSValue", дозировка);
			}

			if (спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке)
			{
				using (constructor.AutoTag("packagingInfo"))
				{
					constructor.Decimal("packaging1Quantity", лекарство.КолвоУпаковкиПервичное, forceWriteEvenEqualsZero: true);
					constructor.NodeValue("packaging2Quantity", лекарство.КолвоУпаковкиВторичное);
					constructor.Decimal("sumaryPackagingQuantity", лекарство.FinalPackagingQuantity, forceWriteEvenEqualsZero: true);
				}
			}

			// A missing unit falls back to code "000" named "-", written under manualUserOKEI.
			constructor.OKEI(спецификация.ЕдиницаИзмерения ?? new Domain.ReadonlyСправочники.ЕдиницаИзмерения("000", "-"), "manualUserOKEI");

			DrugChangeInfoType("drugChangeInfo", лекарство);

			if (лекарство.Sid != null)
				constructor.NodeValue("sid", лекарство.Sid.Value);

			if (!лекарство.ExternalSid.IsNullOrEmpty())
				constructor.NodeValue("externalSid", лекарство.ExternalSid);

			if (основнойВариантПоставки)
			{
				constructor.Bool("basicUnit", true);
			}
		}

		/// <summary>
		/// Returns without output unless the reason code is non-empty and the reason object is set.
		/// Otherwise it writes the code in the base namespace, plus "-" for the comment or request
		/// number and for the drug reference when the reason requires them.
		/// </summary>
		private void DrugChangeInfoType(string elementName, ЛекарственныйПрепаратBase лекарство)
		{
			if (string.IsNullOrEmpty(лекарство.ПричинаИзмененияCode) || лекарство.ПричинаИзменения == null)
			{
				return;
			}

			using (constructor.AutoTag(elementName))
			{
				using (constructor.AutoTag("drugChangeReason", ns: "http://zakupki.gov.ru/oos/base/1"))
				{
					constructor.NodeValue("code", лекарство.ПричинаИзмененияCode);
				}

				if (лекарство.ПричинаИзменения.MustSpecifyCommentOrRequestNumber)
				{
					constructor.NodeValue("commentOrRequestNumber", "-");
				}

				if (лекарство.ПричинаИзменения.MustSpecifyDrugRef)
				{
					constructor.NodeValue("drugRef", "-");
				}
			}
		}
	}
}
