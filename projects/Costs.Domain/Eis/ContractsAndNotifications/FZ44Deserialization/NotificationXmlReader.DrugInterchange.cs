/*
 * Converts drug entries from a purchase notification's drug-object XML into drug containers, and
 * fills the given purchase specification's quantity, description, classification code and unit
 * along the way. A plain drug entry goes through MergeDrugInfo. An interchange entry goes through
 * MergeDrugInfoInterchange, which picks the reference or the manual variant by its payload type.
 * Both variants convert every listed drug, choose one main position whose data fills the
 * specification, and attach the rest as extra supply options. All three paths resolve the unit in
 * the same order: the manual unit code, then the dosage unit code, then parsing the dosage form
 * text.
 */
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr;
using Mirivex.Domain;


namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    public partial class NotificationXmlReader : Fz44XmlReader
    {
        /// <summary>
        /// Builds one drug from a single drugInfo entry and returns it in a new container. It also
        /// writes quantity, description, classification code and unit into the specification passed
        /// in, so the caller's specification changes even though only the container is returned.
        /// </summary>
        private ЛекарственныйПрепаратContainer4Извещение MergeDrugInfo(СпецификацияЗакупки спецификацияЗакупки, purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInfo drugInfo)
        {
            var lpc = new ЛекарственныйПрепаратContainer4Извещение();
            var лекарство = new ЛекарственныйПрепарат4Закупка();
            // Sid is copied only when its specified flag is set, so an absent sid leaves the
            // drug's default value rather than writing zero.
            if (drugInfo.sidSpecified)
            {
                лекарство.Sid = drugInfo.sid;
            }
            лекарство.ExternalSid = drugInfo.externalSid;
            лекарство.ВнешнийКодМНН = drugInfo.MNNInfo.With(x => x.MNNExternalCode);
            лекарство.НаименованиеМНН = drugInfo.MNNInfo.With(x => x.MNNName);

            // When no quantity is specified, any quantity already on the specification stays as it
            // was.
            if (drugInfo.drugQuantitySpecified)
            {
                спецификацияЗакупки.Количество = drugInfo.drugQuantity;
            }
            // The description is always overwritten with the MNN name, even when that name is
            // absent.
            спецификацияЗакупки.Описание = лекарство.НаименованиеМНН;
            спецификацияЗакупки.ОКПД = drugInfo.OKPD2?.OKPDCode ?? "21";// в случае отсутствия данных, можно предположить, что это фарм-препарат

            // Keep this call ahead of the unit resolution below, because its last fallback reads
            // ПолнаяФормаДозировки from this same drug object.
            _единицаИзмеренияЛекарстваHelper.TryParseDosage(лекарство, drugInfo.dosageInfo.With(x => x.dosageGRLSValue));
            
            // The numeric code is looked up to get a catalogue name. When the lookup gives an
            // empty name, the name written in the XML is used, so a code with no catalogue entry
            // keeps its number and the XML's own label.
            var codeUnit = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.manualUserOKEI.With(x => x.code));
            var nameUnit = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(codeUnit);
            var updateName = string.IsNullOrEmpty(nameUnit) ? drugInfo.manualUserOKEI.With(x => x.name) : nameUnit;

            // If the manual unit code yields no number, the unit from the dosage block is tried
            // with the same code-then-name rule, replacing both values found above.
            if (!codeUnit.HasValue)
            {
                codeUnit = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(drugInfo.dosageInfo.With(x => x.dosageUserOKEI).With(x => x.code));
                nameUnit = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(codeUnit);
                updateName = string.IsNullOrEmpty(nameUnit) ? drugInfo.dosageInfo.With(x => x.dosageUserOKEI).With(x => x.name) : nameUnit;
            }
            

            // With no numeric code from either source, the unit is parsed from the dosage form
            // text instead of being built from a code and name.
            спецификацияЗакупки.ЕдиницаИзмерения = codeUnit == null
                ? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(лекарство.ПолнаяФормаДозировки)
                : new ЕдиницаИзмерения(codeUnit, updateName);

            лекарство.ЛекарственнаяФорма = drugInfo.medicamentalFormInfo.With(x => x.medicamentalFormName);
            // Each packaging count is copied only when packagingInfo exists and the matching
            // specified flag is true, so a missing packaging block leaves all three counts unset.
            if (drugInfo.packagingInfo?.packaging1QuantitySpecified ?? false)
            {
                лекарство.КолвоУпаковкиПервичное = drugInfo.packagingInfo.packaging1Quantity;
            }
            if (drugInfo.packagingInfo?.packaging2QuantitySpecified ?? false)
            {
                лекарство.КолвоУпаковкиВторичное = drugInfo.packagingInfo.packaging2Quantity;
            }
            if (drugInfo.packagingInfo?.sumaryPackagingQuantitySpecified ?? false)
            {
                лекарство.SumaryPackagingQuantity = drugInfo.packagingInfo.sumaryPackagingQuantity;
            }
            lpc.ЛекарственныйПрепарат = лекарство;
            // With no trade entries the container is returned without trade name fields. Otherwise
            // only the first trade entry is read and any further ones are ignored.
            if (drugInfo.With(x => x.tradeInfo) == null || drugInfo.With(x => x.tradeInfo).Length == 0)
            {
                return lpc;
            }
            лекарство.ТорговоеНаименование = drugInfo.tradeInfo[0].With(x => x.tradeName);
            лекарство.ВнешнийКодТН = drugInfo.tradeInfo[0].With(x => x.positionTradeNameExternalCode);
            return lpc;
        }

        /// <summary>
        /// Dispatches on the runtime type of the interchange payload: a manual payload goes to the
        /// manual variant and a reference payload to the reference variant.
        /// </summary>
        private ЛекарственныйПрепаратContainer4Извещение MergeDrugInfoInterchange(СпецификацияЗакупки спецификацияЗакупки, purchaseDrugObjectsInfoTypeDrugPurchaseObjectInfoObjectInfoUsingReferenceInfoDrugsInfoDrugInterchangeInfo drugInterchangeInfo)
        {
            switch (drugInterchangeInfo.Item)
            {
                case drugInterchangeManualInfoType manual:
                    return MergeDrugInterchangeManualInfoType(спецификацияЗакупки, manual);
                case drugInterchangeReferenceInfoType refInterchange:
                    return MergeDrugInterchangeReferenceInfoType(спецификацияЗакупки, refInterchange);
            }
            // Any other payload type, or a null payload, matches neither case and gives null, with
            // the specification left untouched.
            return null;
            
        }
        /// <summary>
        /// Handles the reference form of an interchange block. It returns null when there are no
        /// drug entries or when no entry survives per-entry conversion.
        /// </summary>
        private ЛекарственныйПрепаратContainer4Извещение MergeDrugInterchangeReferenceInfoType(СпецификацияЗакупки спецификацияЗакупки, drugInterchangeReferenceInfoType refInterchange)
        {
            if (refInterchange.drugInfo == null || refInterchange.drugInfo.Length == 0)
            {
                return null;
            }
            var result = new ЛекарственныйПрепаратContainer4Извещение();
            var drugInterchangeReferenceInfoTypeDrugInfos = refInterchange.drugInfo
                .Select(x => MergeDrugInterchangeReferenceInfoTypeDrugInfo(x))
                .Where(x => x != null)
                .ToList();

            // определение главной позиции
            var basicUnitDrugMergeInfo = drugInterchangeReferenceInfoTypeDrugInfos
                .FirstOrDefault(x => x.basic);
            // The main position is the first converted entry flagged basic. Without such a flag,
            // the first converted entry is used. For entries A, B(basic), C the main one is B; for
            // A, B, C with no flag it is A.
            if (basicUnitDrugMergeInfo == null)
            {
                basicUnitDrugMergeInfo = drugInterchangeReferenceInfoTypeDrugInfos
                    .FirstOrDefault();
            }
            if (basicUnitDrugMergeInfo == null)
            {
                return null;
            }

            // заполнение спецификации из главной поизиции
            var basicDrugInfo = basicUnitDrugMergeInfo.typeDrugInfo;

            // From here the specification is filled only from the main position, so the data of
            // the other entries never reaches the specification.
            if (basicDrugInfo.drugQuantitySpecified)
            {
                спецификацияЗакупки.Количество = basicDrugInfo.drugQuantity;
            }
            спецификацияЗакупки.Описание = basicUnitDrugMergeInfo.лекарство.НаименованиеМНН;


            string okpd2 = null;
            // The classification code is read from whichever of the two drug info shapes the main
            // entry carries. For any other shape it stays null and the fallback code below
            // applies.
            if (basicDrugInfo.Item is drugInfoType basicDrugInfoType)
            {
                okpd2 = basicDrugInfoType?.OKPD2?.OKPDCode;
            }
            else if (basicDrugInfo.Item is drugInfoUsingTextFormType basicDrugInfoUsingTextFormType)
            {
                okpd2 = basicDrugInfoUsingTextFormType?.OKPD2?.OKPDCode;
            }
            спецификацияЗакупки.ОКПД = okpd2 ?? "21";// в случае отсутствия данных, можно предположить, что это фарм-препарат

            // Same unit resolution order as in MergeDrugInfo, applied to the OKEI data of the main
            // position.
            var codeUnit = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(basicUnitDrugMergeInfo.manualUserOKEI.With(x => x.code));
            var nameUnit = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(codeUnit);
            var updateName = string.IsNullOrEmpty(nameUnit) ? basicUnitDrugMergeInfo.manualUserOKEI.With(x => x.name) : nameUnit;

            if (!codeUnit.HasValue)
            {
                codeUnit = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(basicUnitDrugMergeInfo.dosageUserOKEI.With(x => x.code));
                nameUnit = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(codeUnit);
                updateName = string.IsNullOrEmpty(nameUnit) ? basicUnitDrugMergeInfo.dosageUserOKEI.With(x => x.name) : nameUnit;
            }

            спецификацияЗакупки.ЕдиницаИзмерения = codeUnit == null
                ? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(basicUnitDrugMergeInfo.лекарство.ПолнаяФормаДозировки)
                : new ЕдиницаИзмерения(codeUnit, updateName);


            result.ЛекарственныйПрепарат = basicUnitDrugMergeInfo.лекарство;

            // Entries are excluded by reference. For A, B(basic), C this keeps A and C in their
            // original order as extra supply options.
            var other = drugInterchangeReferenceInfoTypeDrugInfos
                .Where(x => x != basicUnitDrugMergeInfo)
                .ToList();
            // When the main position is the only entry, ДополнительныеВариантыПоставки is not
            // assigned and keeps whatever the new container starts with.
            if (other.Any())
            {
                result.ДополнительныеВариантыПоставки = other.Select(x=> ReadДопЛекарство(x)).ToList();
            }
            
            // The interchange group is filled from the group info in the XML only when that info
            // is present. Its unit name and OKEI code come from groupOKEI.
            if (refInterchange?.interchangeGroupInfo != null)
            {
                result.ГруппаВзаимозаменяемости = new ГруппаВзаимозаменяемости();
                result.ГруппаВзаимозаменяемости.GroupCode = refInterchange.interchangeGroupInfo.groupCode;
                result.ГруппаВзаимозаменяемости.GroupName = refInterchange.interchangeGroupInfo.groupName;
                result.ГруппаВзаимозаменяемости.MeasurementsUnit = refInterchange.interchangeGroupInfo.groupOKEI.name;
                result.ГруппаВзаимозаменяемости.ЕдиницаИзмеренияДозировкиКодОКЕИ = refInterchange.interchangeGroupInfo.groupOKEI.OKEI.code;
            }
            return result;
        }

        /// <summary>
        /// Handles the manual form of an interchange block with the same main-position and
        /// specification logic as the reference form. It differs only in how the interchange group
        /// is set.
        /// </summary>
        private ЛекарственныйПрепаратContainer4Извещение MergeDrugInterchangeManualInfoType(СпецификацияЗакупки спецификацияЗакупки, drugInterchangeManualInfoType manual)
        {
            if (manual.drugInfo == null || manual.drugInfo.Length == 0)
            {
                return null;
            }
            var result = new ЛекарственныйПрепаратContainer4Извещение();
            var drugInterchangeManualInfoTypeDrugInfos = manual.drugInfo
                .Select(x => MergeDrugInterchangeManualInfoTypeDrugInfo(x))
                .Where(x=> x !=null)
                .ToList();
            
            // определение главной позиции
            var basicUnitDrugMergeInfo = drugInterchangeManualInfoTypeDrugInfos
                .FirstOrDefault(x => x.basic);            
            if (basicUnitDrugMergeInfo == null)
            {
                basicUnitDrugMergeInfo = drugInterchangeManualInfoTypeDrugInfos
                    .FirstOrDefault();
            }
            if(basicUnitDrugMergeInfo == null)
            {
                return null;
            }

            // заполнение спецификации из главной поизиции
            var basicDrugInfo = basicUnitDrugMergeInfo.typeManualDrugInfo;

            if (basicDrugInfo.drugQuantitySpecified)
            {
                спецификацияЗакупки.Количество = basicDrugInfo.drugQuantity;
            }
            спецификацияЗакупки.Описание = basicUnitDrugMergeInfo.лекарство.НаименованиеМНН;

            string okpd2 = null;
            if (basicDrugInfo.Item is drugInfoType basicDrugInfoType)
            {
                okpd2 = basicDrugInfoType?.OKPD2?.OKPDCode;
            }
            else if (basicDrugInfo.Item is drugInfoUsingTextFormType basicDrugInfoUsingTextFormType)
            {
                okpd2 = basicDrugInfoUsingTextFormType?.OKPD2?.OKPDCode;
            }
            спецификацияЗакупки.ОКПД = okpd2 ?? "21";// в случае отсутствия данных, можно предположить, что это фарм-препарат

            var codeUnit = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(basicUnitDrugMergeInfo.manualUserOKEI.With(x => x.code));
            var nameUnit = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(codeUnit);
            var updateName = string.IsNullOrEmpty(nameUnit) ? basicUnitDrugMergeInfo.manualUserOKEI.With(x=>x.name) : nameUnit;

            if (!codeUnit.HasValue)
            {
                codeUnit = _единицаИзмеренияЛекарстваHelper.TryGetIntКод(basicUnitDrugMergeInfo.dosageUserOKEI.With(x => x.code));
                nameUnit = _единицаИзмеренияЛекарстваHelper.TryGetНаименование(codeUnit);
                updateName = string.IsNullOrEmpty(nameUnit) ? basicUnitDrugMergeInfo.dosageUserOKEI.With(x => x.name) : nameUnit;
            }

            спецификацияЗакупки.ЕдиницаИзмерения = codeUnit == null
                ? _единицаИзмеренияЛекарстваHelper.TryParseFromDosage(basicUnitDrugMergeInfo.лекарство.ПолнаяФормаДозировки)
                :  new ЕдиницаИзмерения(codeUnit, updateName);



            result.ЛекарственныйПрепарат = basicUnitDrugMergeInfo.лекарство;

            var other = drugInterchangeManualInfoTypeDrugInfos
                .Where(x => x != basicUnitDrugMergeInfo)
                .ToList();
            if (other.Any())
            {
                result.ДополнительныеВариантыПоставки = other.Select(x => ReadДопЛекарство(x)).ToList();
            }

            // The manual form carries no group details, so an empty group object only marks the
            // entry as interchangeable.
            if (manual.isInterchange)
            {
                result.ГруппаВзаимозаменяемости = new ГруппаВзаимозаменяемости();
            }
            return result;
        }
        /// <summary>
        /// Wraps the converted drug of a non-main position as an extra supply variant.
        /// </summary>
        private static ЛекарственныйПрепарат4ЗакупкаДопВариант ReadДопЛекарство(DrugMergeInfo drugMergeInfo)
        {
            return new ЛекарственныйПрепарат4ЗакупкаДопВариант(drugMergeInfo.лекарство);
        }        
    }
}
