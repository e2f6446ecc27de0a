/*
 * Turns the drug section of a Fz44 purchase notice into a ЛекарственныйПрепаратContainer4Извещение
 * that holds one main drug variant and a list of additional delivery variants. ParseReferenceInfo
 * and ParseTextInfo pick the item shape, then hand each drug entry to a per-shape parser. Each
 * parser builds a ЛекарственныйПрепарат4Закупка and sets an out flag when the entry is the basic
 * unit. For a basic-unit entry it also writes the description, OKPD and unit of measure into the
 * спецификацияЗакупки it receives by ref. Units of measure are resolved through
 * _единицаИзмеренияЛекарстваHelper, with the dosage text as a last resort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Attribute = System.Attribute;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.Scheme.Fz44;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Закупки;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	public partial class NotificationXmlReader : Fz44XmlReader
	{
		/// <summary>
		/// Builds the container from reference-style drug data. Each parsed entry flagged as the
		/// basic unit fills the main slot. Every other entry is copied into an additional variant.
		/// </summary>
		private ЛекарственныйПрепаратContainer4Извещение ParseReferenceInfo(
			СпецификацияЗакупки спецификацияЗакупки,
			zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfo referenceInfo)
		{
			// A missing or empty Items array logs a warning and yields null. The text-form path
			// returns an empty container for some empty inputs instead, so callers must handle
			// both.
			if (referenceInfo?.drugsInfo?.Items == null || referenceInfo.drugsInfo.Items.Length == 0)
			{
				Warn("Не обнаружено информации о лекарственном препарате");
				return null;
			}
			var items = referenceInfo?.drugsInfo.Items
				.OfType<zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo>().ToList();
			var drugInterchangeInfo = referenceInfo?.drugsInfo.Items
				.OfType<zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInterchangeInfo>().FirstOrDefault();
			var лекарственныйПрепарат = new ЛекарственныйПрепаратContainer4Извещение();
			// Plain drugInfo entries take precedence: the interchange block is read only when
			// Items holds none. For Items = [drugInfo A (basic), drugInfo B, interchange], A
			// becomes the main variant, B becomes additional, and the interchange is ignored.
			if (items.Any())
				foreach (var drugInfo in items)
				{
					var result = ParseReferenceForm(drugInfo, ref спецификацияЗакупки, out bool основнойВариантПоставки);
					if (основнойВариантПоставки)
					{
						// If several entries are flagged basic, each one overwrites the previous,
						// so the last one wins. The continue keeps it out of the additional list.
						лекарственныйПрепарат.ЛекарственныйПрепарат = result;
						continue;
					}

					// Non-basic results are copied with AssignFrom into the additional-variant
					// type before being added.
					var pp = new ЛекарственныйПрепарат4ЗакупкаДопВариант();
					pp.AssignFrom(result);
					лекарственныйПрепарат.ДополнительныеВариантыПоставки.Add(pp);
				}
			else if (drugInterchangeInfo != null)
				if (drugInterchangeInfo.Item is drugInterchangeManualInfoType)
					foreach (drugInterchangeManualInfoTypeDrugInfo drugInfo in (drugInterchangeInfo.Item as drugInterchangeManualInfoType).drugInfo)
					{
						// A manual interchange entry's Item may be either a text-form or a
						// reference drug type. The object overload below picks the matching
						// parser.
						var result = ParseReferenceFormInterchange(drugInfo.Item, ref спецификацияЗакупки, out bool основнойВариантПоставки);
						if (основнойВариантПоставки)
						{
							лекарственныйПрепарат.ЛекарственныйПрепарат = result;
							continue;
						}

						var pp = new ЛекарственныйПрепарат4ЗакупкаДопВариант();
						pp.AssignFrom(result);
						лекарственныйПрепарат.ДополнительныеВариантыПоставки.Add(pp);
					}
				else if (drugInterchangeInfo.Item is drugInterchangeReferenceInfoType)
					foreach (drugInterchangeReferenceInfoTypeDrugInfo drugInfo in (drugInterchangeInfo.Item as drugInterchangeReferenceInfoType).drugInfo)
					{
						// Reference interchange entries go through the same dispatch and the same
						// main/additional split as manual ones.
						var result = ParseReferenceFormInterchange(drugInfo.Item, ref спецификацияЗакупки, out bool основнойВариантПоставки);
						if (основнойВариантПоставки)
						{
							лекарственныйПрепарат.ЛекарственныйПрепарат = result;
							continue;
						}

						var pp = new ЛекарственныйПрепарат4ЗакупкаДопВариант();
						pp.AssignFrom(result);
						лекарственныйПрепарат.ДополнительныеВариантыПоставки.Add(pp);
					}

			// НеобходимоУказатьСведенияОбУпаковке is true whenever the mustSpecifyDrugPackage
			// element is present, even if its reason is null.
			лекарственныйПрепарат.ОбоснованиеСведенийОбУпаковке = referenceInfo?.mustSpecifyDrugPackage?.specifyDrugPackageReason;
			лекарственныйПрепарат.НеобходимоУказатьСведенияОбУпаковке = referenceInfo?.mustSpecifyDrugPackage != null;

			return лекарственныйПрепарат;
		}

		/// <summary>
		/// Routes an interchange item by runtime type. drugInfoUsingTextFormType goes to the text
		/// overload, and any other item is passed through an as-cast to the drugInfoType overload.
		/// </summary>
		private ЛекарственныйПрепарат4Закупка ParseReferenceFormInterchange(
			object item,
			ref СпецификацияЗакупки спецификацияЗакупки,
			out bool основнойВариантПоставки)
		{
			if (item is drugInfoUsingTextFormType)
				return ParseReferenceFormInterchange(item as drugInfoUsingTextFormType, ref спецификацияЗакупки, out основнойВариантПоставки);
			return ParseReferenceFormInterchange(item as drugInfoType, ref спецификацияЗакупки, out основнойВариантПоставки);
		}

		/// <summary>
		/// Text-form interchange entry. The unit comes only from manualUserOKEI, with no
		/// dosageUserOKEI fallback, and no external MNN or trade-name codes are set.
		/// </summary>
		private ЛекарственныйПрепарат4Закупка ParseReferenceFormInterchange(
			drugInfoUsingTextFormType drugInfo,
			ref СпецификацияЗакупки спецификацияЗакупки,
			out bool основнойВариантПоставки)
		{
			основнойВариантПоставки = false;
			// The code is resolved first. The helper's reference name is preferred, and the XML
			// name is used only when the helper returns null or empty for that code.
			int? единицаИзмеренияЛекарстваIntКод = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.manualUserOKEI?.code);
			string единицаИзмеренияЛекарстваНаименование = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(единицаИзмеренияЛекарстваIntКод);
			string единицаИзмеренияЛекарстваПоляНаименования = String.IsNullOrEmpty(единицаИзмеренияЛекарстваНаименование)
				? drugInfo.manualUserOKEI?.name
				: единицаИзмеренияЛекарстваНаименование;

			var mnnName = drugInfo.MNNInfo?.MNNName;
			var dosageGRLSValue = drugInfo.dosageInfo?.dosageGRLSValue;

			// An entry counts as the basic unit only when both basicUnitSpecified and basicUnit
			// are true. basicUnit=true without the Specified flag is treated as not basic.
			if (drugInfo.basicUnitSpecified && drugInfo.basicUnit)
			{
				основнойВариантПоставки = true;
				спецификацияЗакупки.Описание = mnnName;
				// OKPD2 code from the XML, or "21" when it is absent.
				спецификацияЗакупки.ОКПД = drugInfo.OKPD2?.OKPDCode ?? "21";
				// With no resolved unit code, the unit is parsed from the dosage string. Otherwise
				// it is built from the code and the chosen name.
				спецификацияЗакупки.ЕдиницаИзмерения = !единицаИзмеренияЛекарстваIntКод.HasValue
					? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(dosageGRLSValue)
					: new ЕдиницаИзмерения(единицаИзмеренияЛекарстваIntКод, единицаИзмеренияЛекарстваПоляНаименования);
			}

			var лекарственныйПрепарат = new ЛекарственныйПрепарат4Закупка();
			лекарственныйПрепарат.НаименованиеМНН = mnnName;
			_единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарственныйПрепарат, dosageGRLSValue);
			// The dosage form is read from the choice element Item by a direct string cast.
			лекарственныйПрепарат.ЛекарственнаяФорма = (string)drugInfo.medicamentalFormInfo?.Item;
			// Missing packaging info leaves both package counts at 0.
			лекарственныйПрепарат.КолвоУпаковкиПервичное = drugInfo.packagingInfo?.packaging1Quantity ?? 0;
			лекарственныйПрепарат.КолвоУпаковкиВторичное = drugInfo.packagingInfo?.packaging2Quantity ?? 0;

			// The trade name is set only when it is non-empty. Otherwise the property keeps its
			// default.
			if (drugInfo?.tradeInfo?.tradeName != null && drugInfo?.tradeInfo.tradeName.Length > 0)
				лекарственныйПрепарат.ТорговоеНаименование = drugInfo.tradeInfo.tradeName;
			return лекарственныйПрепарат;
		}
		
		/// <summary>
		/// Reference-type interchange entry. It differs from the text overload by falling back to
		/// the dosage unit and by filling the external MNN and trade-name codes.
		/// </summary>
		private ЛекарственныйПрепарат4Закупка ParseReferenceFormInterchange(
			drugInfoType drugInfo,
			ref СпецификацияЗакупки спецификацияЗакупки,
			out bool основнойВариантПоставки)
		{
			основнойВариантПоставки = false;
			int? единицаИзмеренияЛекарстваIntКод = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.manualUserOKEI?.code);
			string единицаИзмеренияЛекарстваНаименование = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(единицаИзмеренияЛекарстваIntКод);
			string единицаИзмеренияЛекарстваПоляНаименования = String.IsNullOrEmpty(единицаИзмеренияЛекарстваНаименование)
				? drugInfo.manualUserOKEI?.name
				: единицаИзмеренияЛекарстваНаименование;
			
			// When manualUserOKEI gives no usable code, the unit code and name are retried from
			// dosageInfo.dosageUserOKEI. If that also fails, the basic-unit branch parses the unit
			// from the dosage text.
			if (!единицаИзмеренияЛекарстваIntКод.HasValue)
			{
				единицаИзмеренияЛекарстваIntКод = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.dosageInfo?.dosageUserOKEI?.code);
				единицаИзмеренияЛекарстваНаименование = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(единицаИзмеренияЛекарстваIntКод);
				единицаИзмеренияЛекарстваПоляНаименования = String.IsNullOrEmpty(единицаИзмеренияЛекарстваНаименование)
					? drugInfo.dosageInfo?.dosageUserOKEI?.name
					: единицаИзмеренияЛекарстваНаименование;
			}

			var mnnName = drugInfo.MNNInfo?.MNNName;
			var dosageGRLSValue = drugInfo.dosageInfo?.dosageGRLSValue;

			if (drugInfo.basicUnitSpecified && drugInfo.basicUnit)
			{
				основнойВариантПоставки = true;
				спецификацияЗакупки.Описание = mnnName;
				спецификацияЗакупки.ОКПД = drugInfo.OKPD2?.OKPDCode ?? "21";
				спецификацияЗакупки.ЕдиницаИзмерения = !единицаИзмеренияЛекарстваIntКод.HasValue
					? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(dosageGRLSValue)
					: new ЕдиницаИзмерения(единицаИзмеренияЛекарстваIntКод, единицаИзмеренияЛекарстваПоляНаименования);
			}

			var лекарственныйПрепарат = new ЛекарственныйПрепарат4Закупка();
			// drugInfo is already dereferenced above, so the ?. here only guards MNNInfo.
			лекарственныйПрепарат.ВнешнийКодМНН = drugInfo?.MNNInfo?.MNNExternalCode;
			лекарственныйПрепарат.НаименованиеМНН = mnnName;
			_единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарственныйПрепарат, dosageGRLSValue);
			лекарственныйПрепарат.ЛекарственнаяФорма = drugInfo.medicamentalFormInfo?.medicamentalFormName;
			лекарственныйПрепарат.КолвоУпаковкиПервичное = drugInfo.packagingInfo?.packaging1Quantity ?? 0;
			лекарственныйПрепарат.КолвоУпаковкиВторичное = drugInfo.packagingInfo?.packaging2Quantity ?? 0;

			if (drugInfo?.tradeInfo != null && drugInfo?.tradeInfo.Length > 0)
			{
				// Only the first tradeInfo entry is used. Any further trade names in the array are
				// not read.
				лекарственныйПрепарат.ТорговоеНаименование = drugInfo.tradeInfo[0]?.tradeName;
				лекарственныйПрепарат.ВнешнийКодТН = drugInfo.tradeInfo[0]?.positionTradeNameExternalCode;
			}
			return лекарственныйПрепарат;
		}

		/// <summary>
		/// Builds the container from text-form drug data. Results are gathered into a list first
		/// and then split into main and additional variants in one pass.
		/// </summary>
		private ЛекарственныйПрепаратContainer4Извещение ParseTextInfo(
			СпецификацияЗакупки спецификацияЗакупки,
			zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextForm textInfo)
		{
			if (textInfo?.drugsInfo?.Items == null || textInfo.drugsInfo.Items.Length == 0)
			{
				Warn("Не обнаружено информации о лекарственном препарате");
				return null;
			}
			var лекарственныйПрепарат = new ЛекарственныйПрепаратContainer4Извещение();

			// Only Items[0] decides the path. If it is a text-form drugInfo, every item of that
			// type is parsed. Otherwise Items[0] is treated as an interchange block, and any later
			// items are not read.
			var itemDrugInfos = textInfo.drugsInfo.Items[0] as zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfo;
			var results = new List<(ЛекарственныйПрепарат4Закупка, bool)>();
			if (itemDrugInfos == null)
			{
				var items = textInfo.drugsInfo.Items[0] as drugInterchangeTextFormInfoType;
				// An interchange that is missing or has no entry with drugInfoUsingTextForm
				// returns a fresh empty container. No warning is logged, and the packaging fields
				// are left unset.
				if (items?.drugInfo == null || items.drugInfo.All(x => x.drugInfoUsingTextForm == null))
					return new ЛекарственныйПрепаратContainer4Извещение();
				// Entries without drugInfoUsingTextForm are skipped. Each remaining entry is
				// passed whole to ParseTextFormInterchange.
				foreach (var drugInfos in items.drugInfo.Where(x => x?.drugInfoUsingTextForm != null))
				{
					var result = ParseTextFormInterchange(drugInfos, ref спецификацияЗакупки, out bool основнойВариантПоставки);
					results.Add((result, основнойВариантПоставки));
				}
			}
			else
				foreach (var drugInfo in textInfo.drugsInfo.Items
					.OfType<zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfo>().ToList())
				{
					var result = ParseTextForm(drugInfo, ref спецификацияЗакупки, out bool основнойВариантПоставки);
					results.Add((result, основнойВариантПоставки));
				}

			// Same rule as the reference path: the last basic-flagged result becomes the main
			// variant, and all others are copied into additional variants.
			foreach (var (result, основнойВариантПоставки) in results)
				if (основнойВариантПоставки)
					лекарственныйПрепарат.ЛекарственныйПрепарат = result;
				else
				{
					var pp = new ЛекарственныйПрепарат4ЗакупкаДопВариант();
					pp.AssignFrom(result);
					лекарственныйПрепарат.ДополнительныеВариантыПоставки.Add(pp);
				}

			// Packaging flags are set the same way as in ParseReferenceInfo.
			лекарственныйПрепарат.ОбоснованиеСведенийОбУпаковке = textInfo?.mustSpecifyDrugPackage?.specifyDrugPackageReason;
			лекарственныйПрепарат.НеобходимоУказатьСведенияОбУпаковке = textInfo?.mustSpecifyDrugPackage != null;

			return лекарственныйПрепарат;
		}

		/// <summary>
		/// Parses one reference-style drugInfo entry. It uses the manual unit with a dosage-unit
		/// fallback and fills the external codes from MNNInfo and the first tradeInfo entry.
		/// </summary>
		private ЛекарственныйПрепарат4Закупка ParseReferenceForm(
			zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo drugInfo,
			ref СпецификацияЗакупки спецификацияЗакупки,
			out bool основнойВариантПоставки)
		{
			основнойВариантПоставки = false;
			int? единицаИзмеренияЛекарстваIntКод = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.manualUserOKEI?.code);
			string единицаИзмеренияЛекарстваНаименование = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(единицаИзмеренияЛекарстваIntКод);
			string единицаИзмеренияЛекарстваПоляНаименования = String.IsNullOrEmpty(единицаИзмеренияЛекарстваНаименование)
				? drugInfo.manualUserOKEI?.name
				: единицаИзмеренияЛекарстваНаименование;

			// Fallback to dosageUserOKEI when the manual unit code does not resolve. This matches
			// the drugInfoType interchange overload.
			if (!единицаИзмеренияЛекарстваIntКод.HasValue)
			{
				единицаИзмеренияЛекарстваIntКод = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.dosageInfo?.dosageUserOKEI?.code);
				единицаИзмеренияЛекарстваНаименование = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(единицаИзмеренияЛекарстваIntКод);
				единицаИзмеренияЛекарстваПоляНаименования = String.IsNullOrEmpty(единицаИзмеренияЛекарстваНаименование)
					? drugInfo.dosageInfo?.dosageUserOKEI?.name
					: единицаИзмеренияЛекарстваНаименование;
			}

			var mnnName = drugInfo.MNNInfo?.MNNName;
			var dosageGRLSValue = drugInfo.dosageInfo?.dosageGRLSValue;

			if (drugInfo.basicUnitSpecified && drugInfo.basicUnit)
			{
				основнойВариантПоставки = true;
				спецификацияЗакупки.Описание = mnnName;
				// Unlike the interchange overloads, OKPD is always "21" here and is not read from
				// the XML.
				спецификацияЗакупки.ОКПД = "21";
				спецификацияЗакупки.ЕдиницаИзмерения = !единицаИзмеренияЛекарстваIntКод.HasValue
					? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(dosageGRLSValue)
					: new ЕдиницаИзмерения(единицаИзмеренияЛекарстваIntКод, единицаИзмеренияЛекарстваПоляНаименования);
			}

			var лекарственныйПрепарат = new ЛекарственныйПрепарат4Закупка();
			лекарственныйПрепарат.ВнешнийКодМНН = drugInfo.MNNInfo?.MNNExternalCode;
			лекарственныйПрепарат.НаименованиеМНН = mnnName;
			_единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарственныйПрепарат, dosageGRLSValue);
			лекарственныйПрепарат.ЛекарственнаяФорма = drugInfo.medicamentalFormInfo?.medicamentalFormName;
			лекарственныйПрепарат.КолвоУпаковкиПервичное = drugInfo.packagingInfo?.packaging1Quantity ?? 0;
			лекарственныйПрепарат.КолвоУпаковкиВторичное = drugInfo.packagingInfo?.packaging2Quantity ?? 0;

			// Only tradeInfo[0] supplies the trade name and its external code.
			if (drugInfo?.tradeInfo != null && drugInfo?.tradeInfo.Length > 0)
			{
				лекарственныйПрепарат.ТорговоеНаименование = drugInfo.tradeInfo[0]?.tradeName;
				лекарственныйПрепарат.ВнешнийКодТН = drugInfo.tradeInfo[0]?.positionTradeNameExternalCode;
			}
			return лекарственныйПрепарат;
		}

		/// <summary>
		/// Parses one text-form drugInfo entry. The unit is resolved from manualUserOKEI only, and
		/// no external codes are set.
		/// </summary>
		private ЛекарственныйПрепарат4Закупка ParseTextForm(
			zfcs_purchaseDrugPurchaseObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingTextFormDrugsInfoDrugInfo drugInfo,
			ref СпецификацияЗакупки спецификацияЗакупки,
			out bool основнойВариантПоставки)
		{
			основнойВариантПоставки = false;
			int? единицаИзмеренияЛекарстваIntКод = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.manualUserOKEI?.code);
			string единицаИзмеренияЛекарстваНаименование = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(единицаИзмеренияЛекарстваIntКод);
			string единицаИзмеренияЛекарстваПоляНаименования = String.IsNullOrEmpty(единицаИзмеренияЛекарстваНаименование)
				? drugInfo.manualUserOKEI?.name
				: единицаИзмеренияЛекарстваНаименование;

			var mnnName = drugInfo.MNNInfo?.MNNName;
			var dosageGRLSValue = drugInfo.dosageInfo?.dosageGRLSValue;

			if (drugInfo.basicUnitSpecified && drugInfo.basicUnit)
			{
				основнойВариантПоставки = true;
				спецификацияЗакупки.Описание = mnnName;
				// OKPD is always "21" here as well.
				спецификацияЗакупки.ОКПД = "21";
				спецификацияЗакупки.ЕдиницаИзмерения = !единицаИзмеренияЛекарстваIntКод.HasValue
					? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(dosageGRLSValue)
					: new ЕдиницаИзмерения(единицаИзмеренияЛекарстваIntКод, единицаИзмеренияЛекарстваПоляНаименования);
			}

			var лекарственныйПрепарат = new ЛекарственныйПрепарат4Закупка();
			лекарственныйПрепарат.НаименованиеМНН = mnnName;
			_единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарственныйПрепарат, dosageGRLSValue);
			лекарственныйПрепарат.ЛекарственнаяФорма = drugInfo.medicamentalFormInfo?.medicamentalFormName;
			лекарственныйПрепарат.КолвоУпаковкиПервичное = drugInfo.packagingInfo?.packaging1Quantity ?? 0;
			лекарственныйПрепарат.КолвоУпаковкиВторичное = drugInfo.packagingInfo?.packaging2Quantity ?? 0;
			// The trade name is assigned as is, so a missing tradeInfo or an empty name passes
			// straight through.
			лекарственныйПрепарат.ТорговоеНаименование = drugInfo.tradeInfo?.tradeName;
			return лекарственныйПрепарат;
		}
	}
}
