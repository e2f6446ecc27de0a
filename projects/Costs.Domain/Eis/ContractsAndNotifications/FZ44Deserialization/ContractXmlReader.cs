/*
 * Turns deserialized 44-FZ contract and contract-cancellation schema objects into the domain
 * Контракт attached to a Закупка. ReadContractAndДопs reads every contract document of a batch
 * through ReadContract, hands the resulting versions to the combiner, and then lets the newest
 * cancellation remove the contract. ReadContract calls a fixed chain of section readers for
 * suppliers, price, execution stages, finances, products, foundation, payment details, security
 * and guarantees, and several of them read what an earlier one wrote, so their order matters. Each
 * product becomes a specification whose drug block is read along either a directory-reference path
 * or a free-text path, each merging current and obsolete schema fields. Payment plans come from
 * budget, extrabudget and financing-plan stages, and VAT is then spread over them using the
 * specifications. Most problems become warnings or errors in the shared validationResult instead
 * of stopping the read, though a few cases throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.ПГ;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.СправочникиНСИ;
using Costs.Domain.EisMappings;
using Costs.Domain.Extensions;
using Costs.Domain.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.ContractsAndNotifications.Допсоглашения;
using Costs.Eis.Scheme;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using CodesMapping = Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.XMLImport;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Tools.Core;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Invalid = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization {
    /// <summary>
    /// Inherits from the supplier reader, so ReadПоставщикВКонтракте, Warn, WarnReturn, TryMethod,
    /// TryParseDecimal, TryParseAmount, CheckCurrency, InitNewMerge and the validationResult field
    /// come from the base class. Every reader method here writes its messages into that one field,
    /// so warnings from all methods called on one instance collect in the same place and are
    /// returned together by ReadContractAndДопs.
    /// </summary>
    public class ContractXmlReader : ПоставщикВКонтрактеXmlReader
    {
        /// <summary>
        /// The provider is invoked on every lookup rather than once, so ReadPlacing and both
        /// ReadSingleCustomer overloads ask it for the list again each time. ReadPlacing may call
        /// it twice for a single code: once for the fallback method and once for the final match.
        /// </summary>
        private readonly Func<IList<СпособЗакупки>> _всеСпособыЗакупкиProvider;
        /// <summary>
        /// Used only by GetCountryName, to replace a product's origin country name from the
        /// document with the name from the country directory when the directory knows the code.
        /// </summary>
        private readonly СтраныService _страныService;
        /// <summary>
        /// Kept here as well as handed to the base reader. GetСпецификацияКонтракта uses it to
        /// resolve a specification's unit of measure from the first drug's dosage OKEI code when
        /// the product itself has no unit.
        /// </summary>
        private readonly OkeiService _okeiService;
        private readonly ПоставщикВКонтрактеXmlReader _поставщикВКонтрактеReader;
        /// <summary>
        /// Reads suppliers from the older suppliers element of the contract. ReadContract uses it
        /// only when suppliersInfo is absent; the newer element goes through the inherited
        /// ReadПоставщикВКонтракте instead.
        /// </summary>
        private readonly ПоставщикВКонтрактеXmlReaderOld _поставщикВКонтрактеReaderOld;

        public ContractXmlReader(Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider,
            ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, СтраныService страныService,
            OkeiService okeiService) : base(оргПравоваяФормаService, okeiService)
        {
            _всеСпособыЗакупкиProvider = всеСпособыЗакупкиProvider;
            _страныService = страныService;
            _okeiService = okeiService;
            // Both nested supplier readers are built from the same legal-form and OKEI services
            // that are passed to the base constructor.
            _поставщикВКонтрактеReader = new ПоставщикВКонтрактеXmlReader(оргПравоваяФормаService, okeiService);
            _поставщикВКонтрактеReaderOld = new ПоставщикВКонтрактеXmlReaderOld(оргПравоваяФормаService, okeiService);
        }

        /// <summary>
        /// Загружает контракт и все дс'ки
        /// </summary>
        internal Invalid ReadContractAndДопs(Закупка закупка, IList<ImportDocumentWrapper> docs,
            bool загружатьЦелевуюСтатью)
        {
            // Called before any document is read. The validationResult returned at the end of this
            // method is the same field that every section reader below writes its warnings and
            // errors into.
            InitNewMerge(null);
            // A deferred query over the wrapped source objects. It is enumerated twice, once for
            // contract documents and once for cancellations; OfType drops sources of any other
            // schema type as well as null sources.
            var docObjs = docs.Select(x => x.Source);
            var contractsAndAdds = docObjs.OfType<zfcs_contract2015Type>().ToList();
            // With no contract document in the batch, the purchase keeps whatever Контракт it
            // already had, and the cancellation step below can still clear it.
            if (contractsAndAdds.Any())
            {
                // Each document is read independently with the same загружатьЦелевуюСтатью flag,
                // and all resulting versions, in batch order, are passed to
                // CombineКонтрактVersions as one list.
                var контракты = contractsAndAdds
                    .Select(contract => ReadContract(contract, загружатьЦелевуюСтатью))
                    .ToList();
                // Every contract document in the batch is read on its own, and the versions are
                // then combined into one contract.
                закупка.Контракт = ДопсоглашенияCreator.CombineКонтрактVersions(контракты);
            }

            // Only the most recently published cancellation is applied.
            var информацияОбАннулированииКонтракта = docObjs
                .OfType<zfcs_contractCancel2015Type>()
                .OrderByDescending(x => x.publishDate)
                .FirstOrDefault();

            // A batch without any cancellation document leaves the contract exactly as read above.
            if (информацияОбАннулированииКонтракта != null)
            {
                // If the purchase ends up with no contract at this point, the cancellation only
                // adds a warning and changes nothing.
                MergeContractCancel(закупка, информацияОбАннулированииКонтракта);
            }

            // Returns the shared result rather than a fresh one, so it carries messages from every
            // contract read and from the cancellation step of this batch.
            return validationResult;
        }

        /// <summary>
        /// Maps a placing enum value to a permanent purchase method. The EIS code is the Name of
        /// the value's XmlEnum attribute, which the code mapper translates into a СпособЗакупки.
        /// That method is then matched, ignoring its name, against the permanent entries from the
        /// provider, so the returned object comes from the provider's list and not from the mapper.
        /// </summary>
        private СпособЗакупки ReadPlacing<T>(T someEnum) where T : struct, Enum
        {
            var xmlEnumAttribute = someEnum.GetAttribute<XmlEnumAttribute>();
            var enumCode = xmlEnumAttribute.With(x => x.Name);

            // An unknown placing code produces a warning and falls back to the permanent
            // commercial-offer method before the final lookup.
            if (!CodesMapping.СпособОпределенияПоставщикаКодMapper.TryGetValue(enumCode, out СпособЗакупки способОпределенияПоставщика))
            {
                // The warning carries the raw code, so an unmapped placing value shows up in the
                // import result and can be added to the mapper.
                validationResult.AddWarningFormat("Неизвестный способ закупки: {0}", enumCode);
                способОпределенияПоставщика = _всеСпособыЗакупкиProvider()
                    .FirstOrDefault(x => x.Перманентный && x.Закон == Закон.КоммерческаяЗакупка && x.ТипРазмещения == ТипРазмещения.КоммерческоеПредложение);
            }

            // The result is always re-resolved to a permanent entry from the provider. If no
            // permanent entry equals the mapped method, null is returned.
            return _всеСпособыЗакупкиProvider().FirstOrDefault(x => x.Перманентный && способОпределенияПоставщика.EqualsБезНаименования(x));
        }

        /// <summary>
        /// Returns null when the product has no drug block, and a result with an empty drug list
        /// when the block is present but yields no drug. GetСпецификацияКонтракта checks for null
        /// first and adds drugs only when the list is non-empty, so both cases leave the
        /// specification without drugs; the second case reports a warning.
        /// </summary>
        public ЛпКонтрактаLoadResult LoadЛекарственныйПрепарат(СпецификацияКонтракта спецификацияКонтракта,
            zfcs_contract2015DrugPurchaseInfoType drugPurchaseObjectInfo)
        {
            if (drugPurchaseObjectInfo == null)
            {
                // Null means the product has no drug block, and no warning is given.
                return null;
            }

            // The choice item tells the two schema forms apart: a reference to the drug directory,
            // or drug data given as free text.
            switch (drugPurchaseObjectInfo.Item)
            {
                case zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfo drug:
                    return LoadЛекарственныйПрепаратUsingReference(спецификацияКонтракта, drug);
                case zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextForm drugTextInfo:
                    return LoadЛекарственныйПрепаратUsingTextForm(спецификацияКонтракта, drugTextInfo);
                default:
                    // An unrecognised drug form produces a warning and an empty result instead of
                    // null.
                    return WarnReturn("Не удалось загрузить информацию о лекарственном препарате", new ЛпКонтрактаLoadResult());
            }
        }

        /// <summary>
        /// Reads a directory-referenced drug block. The expiry date is read first and stays in the
        /// result even when no MNN is present. Drugs come from the current MNNsInfo list when it
        /// exists, otherwise from the single obsolete MNNInfo; afterwards every drug gets the ЖНВЛП
        /// flag and only the first one is completed from the obsolete trade-name fields.
        /// </summary>
        private ЛпКонтрактаLoadResult LoadЛекарственныйПрепаратUsingReference(СпецификацияКонтракта спецификацияКонтракта,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfo drug)
        {
            var result = new ЛпКонтрактаLoadResult();
            result.СрокГодности = LoadExpirationDate(drug.expirationDateCustomFormatInfo);

            // используется актуальная версия формата
            if (drug.MNNsInfo != null)
            {
                // May be an empty collection, for example when the MNN has no trade names; the
                // loop and the obsolete step below then do nothing.
                result.Лпs = LoadRefMNNsInfo(drug.MNNsInfo);
            }
            else
            {
                var mnnInfo = drug.MNNInfo;
                if (mnnInfo != null)
                {
                    // The obsolete block yields exactly one drug that carries only the MNN code,
                    // external code and name.
                    var лп = LoadRefMNNInfoObsolete(спецификацияКонтракта, mnnInfo);
                    result.Лпs = new[] { лп };
                }
                else
                {
                    Warn("Отсутствует информация о лекарственном препарате.");
                    // Returns the result with its initial empty drug list but with the expiry date
                    // already set.
                    return result;
                }
            }

            foreach (var лп in result.Лпs)
            {
                // ЖНВЛП is set on every loaded drug before the obsolete trade-name fields are
                // applied.
                лп.ЯвляетсяЖНВЛП = drug.isZNVLP;
            }

            // попытка загрузить информацию о торговых наименования из полей, доступных в устаревшем формате
            var лпTemplate = result.Лпs.FirstOrDefault();
            // Obsolete-format trade-name fields are applied only to the first drug.
            if (лпTemplate != null)
            {
                // These fields are written over values loaded from the current format, with null
                // or 0m where the obsolete entry lacks them, and the packaging quantity goes to
                // the specification rather than the drug. Nothing happens when positionsTradeName
                // is null or empty.
                LoadRefPositionsTradeNamesObsolete(лпTemplate, спецификацияКонтракта, drug.positionsTradeName);
            }                

            return result;
        }

        /// <summary>
        /// Every field is copied as given, so a missing source value stays null. The ЖНВЛП flag is
        /// not set here; the caller sets it on all loaded drugs afterwards.
        /// </summary>
        private ЛекарственныйПрепарат4Контракт LoadRefMNNInfoObsolete(СпецификацияКонтракта спецификацияКонтракта,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo2 mnnInfo)
        {
            // устаревший формат выгрузки
            return new ЛекарственныйПрепарат4Контракт
            {
                КодМНН = mnnInfo?.MNNDrugCode,
                ВнешнийКодМНН = mnnInfo?.MNNExternalCode,
                НаименованиеМНН = mnnInfo?.MNNName,
            };
        }

        /// <summary>
        /// Парсит сведения о сроке годности из формата: (0-N)
        /// - expirationDateCustomFormatInfo_v2017.esklp
        /// </summary>
        private DateTime? LoadExpirationDate(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoExpirationDateCustomFormatInfo expirationDateCustomFormatInfo)
        {
            // No expiry block means no date. An Item of any kind other than a full date or a
            // month-and-year value also yields null, without a warning.
            if (expirationDateCustomFormatInfo == null)
            {
                return null;
            }

            // A full date is returned unchanged, including any time part it carries.
            if (expirationDateCustomFormatInfo.Item is DateTime)
            {
                return (DateTime?) expirationDateCustomFormatInfo.Item;
            }

            if (expirationDateCustomFormatInfo.Item is zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoExpirationDateCustomFormatInfoExpirationDateMonthYear expirationDateMonthYear)
            {
                // A month-and-year expiry is turned into the last day of that month: take the
                // first day, add one month, subtract one day. For month 2 in a non-leap year this
                // gives day 28.
                var expirationDate = new DateTime(expirationDateMonthYear.year, (int)expirationDateMonthYear.month, 1);
                // Example: month 12 starts at the first day of December, moves to the first of
                // January of the next year, then steps back to day 31 of December. A month value
                // outside 1 to 12 makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                expirationDate = expirationDate.AddMonths(1);
                expirationDate = expirationDate.AddDays(-1);

                return expirationDate;
            }

            return null;
        }

        /// <summary>
        /// Грузим выгрузку ЛП из формата не ниже 27.11.2017
        /// </summary>
        public ICollection<ЛекарственныйПрепарат4Контракт> LoadRefMNNsInfo(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo[] mNNsInfo)
        {
            // A missing or empty MNN list produces a warning and an empty drug collection.
            if (mNNsInfo.WithEnumerable().Count() == 0)
            {
                Warn("Отсутствует информация о лекарственном препарате.");
                // Returns an empty array, never null, so callers can count or iterate the result
                // without a null check.
                return Array.Empty<ЛекарственныйПрепарат4Контракт>().ToArray();
            }

            // Only the first MNN is loaded, and any further ones are reported.
            if (mNNsInfo.Length > 1)
            {
                Warn("Встретилось несколько МНН. Будет загружен только первый");
            }

            // Index 0 exists here because the count check above returned for empty or missing
            // input.
            var mnnInfo = mNNsInfo[0];
            return LoadMnnInfo(mnnInfo);
        }

        /// <summary>
        /// Builds one MNN template and expands it into one drug per trade name. Items and
        /// ItemsElementName are the paired choice arrays of the schema type, and each
        /// ParseParallelArray call is given the element kind it should pick out of them.
        /// </summary>
        private ICollection<ЛекарственныйПрепарат4Контракт> LoadMnnInfo(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfo mnnInfo)
        {
            var mnn = new ЛекарственныйПрепарат4Контракт();
            // The text form of an MNN excludes the coded fields. In that case only the name and
            // change reason are read.
            var MNNTextForm = mnnInfo.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoMNNTextForm, ItemsChoiceType6>(mnnInfo.ItemsElementName, ItemsChoiceType6.MNNTextForm);
            // The text form and the coded fields are alternatives, so when the text form is
            // present the codes and the dosage unit stay unset on the template.
            if (MNNTextForm != null)
            {
                mnn.НаименованиеМНН = MNNTextForm.MNNName;
                mnn.ПричинаИзмененияCode = MNNTextForm.drugChangeInfo?.drugChangeReason?.code;
            }
            else
            {
                // Each coded value is looked up separately, so any of the external code, drug code
                // and name may be null independently of the others.
                mnn.ВнешнийКодМНН = mnnInfo.Items.ParseParallelArrayClass<string, ItemsChoiceType6>(mnnInfo.ItemsElementName, ItemsChoiceType6.MNNExternalCode);
                mnn.КодМНН = mnnInfo.Items.ParseParallelArrayClass<string, ItemsChoiceType6>(mnnInfo.ItemsElementName, ItemsChoiceType6.MNNDrugCode);
                mnn.НаименованиеМНН = mnnInfo.Items.ParseParallelArrayClass<string, ItemsChoiceType6>(mnnInfo.ItemsElementName, ItemsChoiceType6.MNNName);
                var mnnDosageUser0 = mnnInfo.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoDosageUser, ItemsChoiceType6>(mnnInfo.ItemsElementName, ItemsChoiceType6.dosageUser);
                if (mnnDosageUser0 != null)
                {
                    // Only the OKEI code of the dosage unit is taken from the MNN. Dosage value
                    // and full dosage form come later from each trade name and may replace this
                    // unit code.
                    mnn.ЕдиницаИзмеренияДозировкиКодОКЕИ = mnnDosageUser0.dosageUserOKEI?.code;
                }
            }
            // One drug is produced for each trade name. With no trade names the result is empty,
            // with a warning.
            return LoadTradeNames(mnn, mnnInfo.positionsTradeName).ToArray();
        }


        /// <summary>
        /// An iterator: nothing here runs, not even the missing-trade-name warning, until the
        /// sequence is enumerated, which LoadMnnInfo forces with ToArray. Enumerating it a second
        /// time would build fresh drug instances and add the warning again.
        /// </summary>
        private IEnumerable<ЛекарственныйПрепарат4Контракт> LoadTradeNames(
            ЛекарственныйПрепарат4Контракт лекарственныйПрепаратTemplate,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName[] positionsTradeName)
        {
            if (positionsTradeName == null || positionsTradeName.Length == 0)
            {
                Warn("Отсутствует информация о торговом наименовании (МНН: " + лекарственныйПрепаратTemplate.НаименованиеМНН + ")");
                yield break;
            }

            // Trade names are processed in document order, and the produced drugs keep that order
            // in the specification.
            foreach (var tn in positionsTradeName)
            {
                // Each trade-name position is read once; the MNN name is passed in only so that
                // warnings can name the drug.
                var загрузитьТорговоеНаименование = LoadRefTradeName(tn, лекарственныйПрепаратTemplate.НаименованиеМНН);

                // Each trade name starts from a copy of the MNN template, so the trade names do
                // not share one instance.
                var лекарственныйПрепарат = new ЛекарственныйПрепарат4Контракт(лекарственныйПрепаратTemplate);       // копируем уже выгруженную информацию (МНН, ЖНВЛП)
                // и асайнимся из исходного объекта
                лекарственныйПрепарат.AssignFrom(лекарственныйПрепаратTemplate);

                // Trade-name values are copied last, so they override the template's values.
                загрузитьТорговоеНаименование.CopyTo(лекарственныйПрепарат);

                yield return лекарственныйПрепарат;
            }
        }

        /// <summary>
        /// Chooses between the free-text trade name and the coded form of one position and fills a
        /// fresh ЛПТорговоеНаименование accordingly. The two paths never both run for the same
        /// position.
        /// </summary>
        private ЛПТорговоеНаименование LoadRefTradeName(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName tn, string наименованиеМНН)
        {
            var positionTradeNameUsingTextForm = tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextForm, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.positionTradeNameUsingTextForm);

            var тн = new ЛПТорговоеНаименование();
            if (positionTradeNameUsingTextForm != null)
            {
                PositionTradeNameUsingTextForm(тн, positionTradeNameUsingTextForm, наименованиеМНН);
            }
            else
            {
                LoadRefTnNotTnTextForm(тн, tn);
            }

            return тн;
        }

        /// <summary>
        /// Fills a trade name from the coded form. For registration number, trade name, dosage form
        /// and certificate holder the plain element wins and the edited one is only reached through
        /// ?? when the plain one yields null. The block-valued parts further down are applied the
        /// other way round.
        /// </summary>
        private void LoadRefTnNotTnTextForm(ЛПТорговоеНаименование тн, zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeName tn)
        {
            // These local helpers capture тн and write straight into it. Each returns without
            // touching тн when its block or packaging element is null, so a missing block keeps
            // any value set earlier.
            void packagingsInfoEdited(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfo g)
            {
                var packagingInfo = g?.packagingInfo;
                if (packagingInfo == null)
                    return;

                тн.НазваниеУпаковки = packagingInfo.primaryPackagingInfo?.primaryPackagingName;
                тн.КолвоУпаковкиПервичное = packagingInfo.packaging1Quantity;
                тн.КолвоУпаковкиВторичное = packagingInfo.packaging2Quantity;
                // SumaryPackagingQuantity becomes null when the element is not marked specified,
                // replacing any value from the plain block, while Количество below keeps its
                // previous value in that case.
                тн.SumaryPackagingQuantity = packagingInfo.sumaryPackagingQuantitySpecified
                    ? new decimal?(packagingInfo.sumaryPackagingQuantity)
                    : null;
                тн.КомплектностьУпаковки = packagingInfo.completeness;
                if (packagingInfo.drugQuantitySpecified)
                {
                    тн.Количество = packagingInfo.drugQuantity;
                }
            }

            // The same field mapping as the edited variant, applied to the plain packaging block
            // before the edited one.
            void packagingsInfo(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfo r)
            {
                var packagingInfo = r?.packagingInfo;
                if (packagingInfo == null)
                    return;
                тн.НазваниеУпаковки = packagingInfo.primaryPackagingInfo?.primaryPackagingName;
                тн.КолвоУпаковкиПервичное = packagingInfo.packaging1Quantity;
                тн.КолвоУпаковкиВторичное = packagingInfo.packaging2Quantity;
                тн.SumaryPackagingQuantity = packagingInfo.sumaryPackagingQuantitySpecified
                    ? new decimal?(packagingInfo.sumaryPackagingQuantity)
                    : null;
                тн.КомплектностьУпаковки = packagingInfo.completeness;
                if (packagingInfo.drugQuantitySpecified)
                {
                    тн.Количество = packagingInfo.drugQuantity;
                }
            }

            // Writes the manufacturer name and then replaces the country. The country becomes null
            // when the block has no OKSM reference, so an edited manufacturer block without a
            // country clears a country taken from the plain block.
            void manufacturerInfo(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameManufacturerInfo x)
            {
                if (x == null)
                    return;
                тн.Производитель = x.manufacturerName;
                OKSM(x);
            }

            void manufacturerInfoEdited(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedManufacturerInfo y)
            {
                if (y == null)
                    return;
                тн.Производитель = y.manufacturerName;
                OKSMEdited(y);
            }

            // Takes the GRLS value as the full dosage form, whereas the text-form reader fills the
            // same field from dosageName.
            void dosageInfo(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameDosageInfo drugsDosageInfo)
            {
                if (drugsDosageInfo == null)
                    return;

                тн.ЗначениеДозировки = drugsDosageInfo.dosageValue;
                тн.ЕдиницаИзмеренияДозировкиКодОКЕИ = drugsDosageInfo.dosageOKEI?.code;
                тн.ПолнаяФормаДозировки = drugsDosageInfo.dosageGRLSValue;
            }

            void dosageInfoEdited(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedDosageInfo drugsDosageInfo)
            {
                if (drugsDosageInfo == null)
                    return;

                тн.ЗначениеДозировки = drugsDosageInfo.dosageValue;
                тн.ЕдиницаИзмеренияДозировкиКодОКЕИ = drugsDosageInfo.dosageOKEI?.code;
                тн.ПолнаяФормаДозировки = drugsDosageInfo.dosageGRLSValue;
            }

            // A new Страна is built from the code and full name in the document; it is not looked
            // up in the country directory, unlike product origin countries.
            void OKSM(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameManufacturerInfo @as)
            {
                zfcs_OKSMRef maufacturerOKSM = @as.manufacturerOKSM;
                тн.СтранаПроизводителя = maufacturerOKSM == null
                    ? null
                    : new Страна
                    {
                        Код = maufacturerOKSM.countryCode,
                        Наименование = maufacturerOKSM.countryFullName
                    };
            }

            void OKSMEdited(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedManufacturerInfo @do)
            {
                zfcs_OKSMRef maufacturerOKSM = @do.manufacturerOKSM;
                тн.СтранаПроизводителя = maufacturerOKSM == null
                    ? null
                    : new Страна
                    {
                        Код = maufacturerOKSM.countryCode,
                        Наименование = maufacturerOKSM.countryFullName
                    };
            }

            // Sid comes from the struct variant of the helper and is assigned as a nullable, so an
            // absent sid stays null rather than becoming 0.
            тн.ExternalSid = tn.Items.ParseParallelArrayClass<string, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.externalSid);
            тн.Sid = tn.Items.ParseParallelArrayStruct<long, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.sid);

            тн.ВнешнийКодТН = tn.Items.ParseParallelArrayClass<string, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.positionTradeNameExternalCode);
            тн.КодТН = tn.Items.ParseParallelArrayClass<string, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.drugCode);
#pragma warning disable 612
            var tradeInfo = tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameTradeInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.tradeInfo)?.tradeName
                     ?? tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedTradeInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.editedTradeInfo)?.tradeName;
#pragma warning restore 612
            тн.ТорговоеНаименование = tradeInfo;
#pragma warning disable 612
            var certificateNumber = tn.Items.ParseParallelArrayClass<string, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.certificateNumber)
                                    ?? tn.Items.ParseParallelArrayClass<string, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.editedCertificateNumber);
#pragma warning restore 612
            тн.НомерРегУдостоверения = certificateNumber;

            var medicamentalFormInfo = tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameMedicamentalFormInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.medicamentalFormInfo)?.medicamentalFormName
#pragma warning disable 612
                                ?? tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedMedicamentalFormInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.editedMedicamentalFormInfo)?.medicamentalFormName;
#pragma warning restore 612
            тн.ЛекарственнаяФорма = medicamentalFormInfo;

            // Both the regular and the edited blocks are applied in turn, so when both are present
            // the edited values win.
            dosageInfo(
                tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameDosageInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.dosageInfo));
            dosageInfoEdited(
                tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedDosageInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.editedDosageInfo));
            тн.ВладелецРегУдостоверения = tn.Items.ParseParallelArrayClass<string, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.certificateKeeperName)
                                    ?? tn.Items.ParseParallelArrayClass<string, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.editedCertificateKeeperName);

            manufacturerInfo(
                tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameManufacturerInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.manufacturerInfo));
            manufacturerInfoEdited(
                tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedManufacturerInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.editedManufacturerInfo));
            packagingsInfo(
                tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePackagingsInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.packagingsInfo));
            packagingsInfoEdited(
                tn.Items.ParseParallelArrayClass<zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNameEditedPackagingsInfo, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.editedPackagingsInfo));
            // A missing modified flag counts as false.
            тн.IsИзмененное = tn.Items.ParseParallelArrayStruct<bool, ItemsChoiceType7>(tn.ItemsElementName, ItemsChoiceType7.isEdited).GetValueOrDefault();
        }

        /// <summary>
        /// Fills a trade name from the free-text form. A missing dosage or manufacturer block
        /// leaves those fields as they were, a missing packaging block adds a warning naming the
        /// MNN, and sid becomes null when it is not marked as specified.
        /// </summary>
        public void PositionTradeNameUsingTextForm(ЛПТорговоеНаименование тн,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextForm positionTradeNameUsingTextForm,
            string наименованиеМНН)
        {
            if (positionTradeNameUsingTextForm == null)
                return;

            тн.Sid = positionTradeNameUsingTextForm.sidSpecified
                ? positionTradeNameUsingTextForm.sid
                : new long?();
            тн.ExternalSid = positionTradeNameUsingTextForm.externalSid;
            тн.ВладелецРегУдостоверения = positionTradeNameUsingTextForm.certificateKeeperName;
            тн.НомерРегУдостоверения = positionTradeNameUsingTextForm.certificateNumber;
            // The dosage form comes either as a reference with a name or as a plain string.
            if (positionTradeNameUsingTextForm.dosageFormInfo?.Item is medicamentalFormRef)
            {
                var medicamentalFormRef = positionTradeNameUsingTextForm.dosageFormInfo?.Item as medicamentalFormRef;
                тн.ЛекарственнаяФорма = medicamentalFormRef.name;
            }
            else
            {
                // When dosageFormInfo is null the cast is applied to null and the dosage form is
                // set to null.
                тн.ЛекарственнаяФорма = (string)positionTradeNameUsingTextForm.dosageFormInfo?.Item;
            }
            

            // These helpers take interface types, so any schema block implementing
            // IZfcsDrugsDosageInfo or IZfcsDrugsManufacturerInfo can be passed to them.
            void dosageInfo(IZfcsDrugsDosageInfo drugsDosageInfo)
            {
                if (drugsDosageInfo == null)
                    return;

                тн.ЗначениеДозировки = drugsDosageInfo.dosageValue;
                тн.ЕдиницаИзмеренияДозировкиКодОКЕИ = drugsDosageInfo.dosageOKEI?.code;
                тн.ПолнаяФормаДозировки = drugsDosageInfo.dosageName;
            }

            void manufacturerInfo(IZfcsDrugsManufacturerInfo f)
            {
                if (f == null)
                    return;

                тн.Производитель = f.manufacturerName;
                zfcs_OKSMRef maufacturerOKSM = f.manufacturerOKSM;
                тн.СтранаПроизводителя = maufacturerOKSM == null
                    ? null
                    : new Страна
                    {
                        Код = maufacturerOKSM.countryCode,
                        Наименование = maufacturerOKSM.countryFullName
                    };
            }

            // Unlike the coded-form helpers, a missing packaging block is reported here, with the
            // MNN name in the message.
            void LoadPackagingsInfo(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoMNNInfoPositionTradeNamePositionTradeNameUsingTextFormPackagingInfo packagingInfo)
            {
                if (packagingInfo == null)
                {
                    Warn("Отсутствует информация об упаковке (МНН: " + наименованиеМНН + ")");
                    return;
                }

                тн.НазваниеУпаковки = packagingInfo.primaryPackagingInfo?.primaryPackagingName;
                тн.КолвоУпаковкиПервичное = packagingInfo.packaging1Quantity;
                тн.КолвоУпаковкиВторичное = packagingInfo.packaging2Quantity;
                тн.SumaryPackagingQuantity = packagingInfo.sumaryPackagingQuantitySpecified
                    ? new decimal?(packagingInfo.sumaryPackagingQuantity)
                    : null;
                тн.КомплектностьУпаковки = packagingInfo.completeness;
                if (packagingInfo.drugQuantitySpecified)
                {
                    тн.Количество = packagingInfo.drugQuantity;
                }
            }

            // The trade name becomes null when tradeInfo is absent; it is set before the dosage,
            // manufacturer and packaging blocks.
            тн.ТорговоеНаименование = positionTradeNameUsingTextForm.tradeInfo?.tradeName;
            dosageInfo(positionTradeNameUsingTextForm.dosageInfo);
            manufacturerInfo(positionTradeNameUsingTextForm.manufacturerInfo);

            // Only the first packaging block is loaded, and any others are reported.
            if (positionTradeNameUsingTextForm.packagingsInfo?.Length > 1)
            {
                Warn("Присутствует информация о нескольких упаковках. Будет загружена первая (МНН: " + наименованиеМНН + ")");
            }

            // A null packagingsInfo array gives null here, which LoadPackagingsInfo turns into the
            // missing-packaging warning.
            var pkg = positionTradeNameUsingTextForm.packagingsInfo?.FirstOrDefault();

            LoadPackagingsInfo(pkg);
            // The change reason is read last and does not depend on any of the blocks above.
            тн.ПричинаИзмененияCode = positionTradeNameUsingTextForm.drugChangeInfo?.drugChangeReason?.code;
        }

        /// <summary>
        /// Completes one drug from the obsolete positionsTradeName list of a reference-form block,
        /// reading only the first entry. Every field is assigned, so values already on the drug are
        /// replaced even by null, and a missing dosage value becomes 0m rather than null.
        /// </summary>
        private void LoadRefPositionsTradeNamesObsolete(ЛекарственныйПрепарат4Контракт лекарственныйПрепарат, СпецификацияКонтракта спецификацияКонтракта,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeName[] tradeNames)
        {
            var count = tradeNames.WithEnumerable().Count();
            if (count == 0)
            {
                return;
            }

            if (count > 1)
            {
                Warn("В спецификации контракта присутствует несколько торговых наименований лекарственных препаратов. Загружен будет первый");
            }

            var trade = tradeNames[0];
            лекарственныйПрепарат.ТорговоеНаименование = trade.tradeInfo?.tradeName;
            лекарственныйПрепарат.КодТН = trade.drugCode;

            лекарственныйПрепарат.ВнешнийКодТН = trade.positionTradeNameExternalCode;
            лекарственныйПрепарат.НомерРегУдостоверения = trade.certificateNumber;
            лекарственныйПрепарат.ЗначениеДозировки = trade.dosageInfo?.dosageValue ?? 0m;
            лекарственныйПрепарат.ВладелецРегУдостоверения = trade.certificateKeeperName;
            лекарственныйПрепарат.ЛекарственнаяФорма = trade.medicamentalFormInfo?.medicamentalFormName;
            лекарственныйПрепарат.ЕдиницаИзмеренияДозировкиКодОКЕИ = trade.dosageInfo?.dosageOKEI?.code;
            лекарственныйПрепарат.ПолнаяФормаДозировки = trade.dosageInfo?.dosageName;
            // Manufacturer country and name both come from the same optional manufacturerInfo
            // block; without it both become null.
            zfcs_OKSMRef maufacturerOKSM = trade.manufacturerInfo?.manufacturerOKSM;
            лекарственныйПрепарат.СтранаПроизводителя = maufacturerOKSM == null
                ? null
                : new Страна
                {
                    Код = maufacturerOKSM.countryCode,
                    Наименование = maufacturerOKSM.countryFullName
                };
            лекарственныйПрепарат.Производитель = trade.manufacturerInfo?.manufacturerName;

            // package info
            AssignPackagingInfo(спецификацияКонтракта, лекарственныйПрепарат, trade?.packagingsInfo?.packagingInfo);
        }

        /// <summary>
        /// Copies packaging name and counts to the drug, with SumaryPackagingQuantity null when
        /// unspecified; the warning names the MNN currently on the drug.
        /// </summary>
        private void AssignPackagingInfo(СпецификацияКонтракта спецификацияКонтракта,
            ЛекарственныйПрепарат4Контракт лекарственныйПрепарат4контракт,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingReferenceInfoPositionTradeNamePackagingsInfoPackagingInfo packagingInfo)
        {
            if (packagingInfo == null)
            {
                Warn("Отсутствует информация об упаковке (МНН: " + лекарственныйПрепарат4контракт.НаименованиеМНН + ")");
                return;
            }

            лекарственныйПрепарат4контракт.НазваниеУпаковки = packagingInfo.primaryPackagingInfo?.primaryPackagingName;
            лекарственныйПрепарат4контракт.КолвоУпаковкиПервичное = packagingInfo.packaging1Quantity;
            лекарственныйПрепарат4контракт.КолвоУпаковкиВторичное = packagingInfo.packaging2Quantity;
            лекарственныйПрепарат4контракт.SumaryPackagingQuantity = packagingInfo.sumaryPackagingQuantitySpecified
                ? new decimal?(packagingInfo.sumaryPackagingQuantity)
                : null;
            лекарственныйПрепарат4контракт.КомплектностьУпаковки = packagingInfo.completeness;
            // In this format the drug quantity goes to the specification, not to the drug.
            if (packagingInfo.drugQuantitySpecified)
            {
                спецификацияКонтракта.Количество = packagingInfo.drugQuantity;
            }
        }

        /// <summary>
        /// Builds exactly one drug from a text-form block, whatever the number of MNNs or trade
        /// names, and returns it together with the expiry date.
        /// </summary>
        private ЛпКонтрактаLoadResult LoadЛекарственныйПрепаратUsingTextForm(СпецификацияКонтракта спецификацияКонтракта, zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextForm drugTextInfo)
        {
            var лп = new ЛекарственныйПрепарат4Контракт();
            // Order matters here. Obsolete trade-name fields load first and are overwritten by the
            // current MNN list. After that, an obsolete MNN name, if present, overwrites the MNN
            // name again.
            лп.ЯвляетсяЖНВЛП = drugTextInfo.isZNVLP;

            // Read before the drug fields; a missing or unrecognised expiry block yields null
            // without a warning.
            var expirationDate = LoadExpirationDate(drugTextInfo.expirationDateCustomFormatInfo);

            // попытка загрузить информацию о торговых наименования из полей, доступных в устаревшем формате
            LoadTxtPositionsTradeNamesObsolete(лп, спецификацияКонтракта, drugTextInfo);

            // грузим информауию из актуального формата
            LoadUsingTextFormMNNsInfo(лп, спецификацияКонтракта, drugTextInfo.MNNsInfo);

            // грузим информацию из устаревшего формата
            LoadUsingTextFormMNNInfoObsolete(лп, drugTextInfo.MNNInfo);

            return new ЛпКонтрактаLoadResult
            {
                СрокГодности = expirationDate,
                Лпs = new[] { лп }
            };
        }

        /// <summary>
        /// Парсит сведения о сроке годности из формата: (0-N)
        /// - expirationDateCustomFormatInfo_type.esklp
        /// </summary>
        private DateTime? LoadExpirationDate(zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormExpirationDateCustomFormatInfo expirationDateCustomFormatInfo)
        {
            // Same shape as the reference-form overload but for the text-form schema type; the
            // compiler picks the overload from the argument's type.
            if (expirationDateCustomFormatInfo == null)
            {
                return null;
            }

            if (expirationDateCustomFormatInfo.Item is DateTime)
            {
                return (DateTime?)expirationDateCustomFormatInfo.Item;
            }

            if (expirationDateCustomFormatInfo.Item is zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormExpirationDateCustomFormatInfoExpirationDateMonthYear expirationDateMonthYear)
            {
                // This is the same last-day-of-month rule as the reference-form reader.
                var expirationDate = new DateTime(expirationDateMonthYear.year, (int)expirationDateMonthYear.month, 1);
                expirationDate = expirationDate.AddMonths(1);
                expirationDate = expirationDate.AddDays(-1);

                return expirationDate;
            }

            return null;
        }

        /// <summary>
        /// Reads only the MNN name from the obsolete block. Since it runs last in the text-form
        /// path, its name replaces one read from MNNsInfo.
        /// </summary>
        private void LoadUsingTextFormMNNInfoObsolete(ЛекарственныйПрепарат4Контракт лекарственныйПрепарат, zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfo2 mnnInfo)
        {
            if (mnnInfo == null)
            {
                return;
            }

            лекарственныйПрепарат.НаименованиеМНН = mnnInfo.MNNName;

            // The warning is added whenever the obsolete block is present, even if the current
            // MNNsInfo list was read as well.
            Warn("Устаревший формат выгрузки ЛП. Загружаются не все данные");
        }

        /// <summary>
        /// Loads only the first MNN of a text-form block and then its first trade name into the
        /// single drug.
        /// </summary>
        private void LoadUsingTextFormMNNsInfo(ЛекарственныйПрепарат4Контракт лекарственныйПрепарат,
            СпецификацияКонтракта спецификацияКонтракта,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfo[] mnnsInfo)
        {
            // count is a nullable int, so a missing array gives null and an empty one gives 0;
            // both leave the drug and specification untouched.
            var count = mnnsInfo?.Count();
            // Null and empty lists are both treated as having no MNN, and no warning is given.
            if (count == 0 || count == null)
            {
                return;
            }

            if (count > 1)
            {
                Warn("Обнаружено несколько МНН лекарственных препаратов. В спецификацию будет загружен только первый");
            }

            var mnnInfo = mnnsInfo[0];

            // Overwrites any MNN name set before, including by the obsolete trade-name step that
            // ran earlier.
            лекарственныйПрепарат.НаименованиеМНН = mnnInfo?.MNNName;
            LoadTextFormMNNsTns(лекарственныйПрепарат, спецификацияКонтракта, mnnInfo);
        }

        /// <summary>
        /// Fills the drug from the first trade name of the chosen MNN, replacing values the
        /// obsolete trade-name step may have set, including with null or 0m.
        /// </summary>
        private void LoadTextFormMNNsTns(ЛекарственныйПрепарат4Контракт лекарственныйПрепарат4контракт, СпецификацияКонтракта спецификацияКонтракта, zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfo mnnInfo)
        {
            // Only the first trade name and its first packaging block are loaded. Any extra ones
            // are reported as warnings.
            var count = mnnInfo.positionsTradeName.WithEnumerable().Count();
            if (count == 0)
            {
                // This warning and the two packaging warnings below go straight to
                // validationResult with a format string, carrying the MNN name that was just read.
                validationResult.AddWarningFormat("Отсутствует информация о торговом наименовании (МНН: {0})",
                    лекарственныйПрепарат4контракт.НаименованиеМНН);
                return;
            }

            if (count > 1)
            {
                Warn("В спецификации контракта присутствует несколько торговых наименований лекарственных препаратов. Загружено будет первое");
            }

            var trade = mnnInfo.positionsTradeName[0];
            лекарственныйПрепарат4контракт.ТорговоеНаименование = trade.tradeInfo?.tradeName;

            лекарственныйПрепарат4контракт.НомерРегУдостоверения = trade.certificateNumber;
            лекарственныйПрепарат4контракт.ЛекарственнаяФорма = trade.dosageFormInfo?.dosageFormName;
            // A missing dosage block gives 0m, not null, for the dosage value.
            лекарственныйПрепарат4контракт.ЗначениеДозировки = trade.dosageInfo?.dosageValue ?? 0m;
            лекарственныйПрепарат4контракт.ВладелецРегУдостоверения = trade.certificateKeeperName;
            лекарственныйПрепарат4контракт.ЕдиницаИзмеренияДозировкиКодОКЕИ = trade.dosageInfo?.dosageOKEI?.code;
            лекарственныйПрепарат4контракт.ПолнаяФормаДозировки = trade.dosageInfo?.dosageName;
            zfcs_OKSMRef maufacturerOKSM = trade.manufacturerInfo?.manufacturerOKSM;
            лекарственныйПрепарат4контракт.СтранаПроизводителя = maufacturerOKSM == null
                ? null
                : new Страна
                {
                    Код = maufacturerOKSM.countryCode,
                    Наименование = maufacturerOKSM.countryFullName
                };
            лекарственныйПрепарат4контракт.Производитель = trade.manufacturerInfo?.manufacturerName;

            // package info
            var count2 = trade.packagingsInfo.WithEnumerable().Count();
            if (count2 == 0)
            {
                validationResult.AddWarningFormat("Отсутствует информация об упаковке (МНН: {0})"
                    , лекарственныйПрепарат4контракт.НаименованиеМНН);
                return;
            }

            if (count2 > 1)
            {
                validationResult.AddWarningFormat("В спецификации контракта присутствует несколько блоков сведения об упаковке. Загружен будет первый (МНН: {0})", лекарственныйПрепарат4контракт.НаименованиеМНН);
            }

            // Index 0 exists because of the count check; only this first block reaches the drug
            // and may set the specification quantity.
            AssignPackagingInfo(спецификацияКонтракта, лекарственныйПрепарат4контракт, trade.packagingsInfo[0]);
        }

        /// <summary>
        /// Called only after its caller has checked that at least one packaging block exists, so
        /// there is no null check on the block. Drug quantity, when specified, goes to the
        /// specification and replaces any value set there before.
        /// </summary>
        private void AssignPackagingInfo(СпецификацияКонтракта спецификацияКонтракта,
            ЛекарственныйПрепарат4Контракт лекарственныйПрепарат4контракт,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormMNNInfoPositionTradeNamePackagingInfo packagingInfo)
        {
            лекарственныйПрепарат4контракт.НазваниеУпаковки = packagingInfo.primaryPackagingInfo?.primaryPackagingName;
            лекарственныйПрепарат4контракт.КолвоУпаковкиПервичное = packagingInfo.packaging1Quantity;
            лекарственныйПрепарат4контракт.КолвоУпаковкиВторичное = packagingInfo.packaging2Quantity;
            лекарственныйПрепарат4контракт.SumaryPackagingQuantity = packagingInfo.sumaryPackagingQuantitySpecified
                ? new decimal?(packagingInfo.sumaryPackagingQuantity)
                : null;
            лекарственныйПрепарат4контракт.КомплектностьУпаковки = packagingInfo.completeness;
            if (packagingInfo.drugQuantitySpecified)
            {
                спецификацияКонтракта.Количество = packagingInfo.drugQuantity;
            }
        }

        /// <summary>
        /// Applies the first entry of the obsolete text-form trade-name list. It runs before
        /// MNNsInfo is read, so anything it sets can be replaced by the current format.
        /// </summary>
        private void LoadTxtPositionsTradeNamesObsolete(ЛекарственныйПрепарат4Контракт лекарственныйПрепарат, СпецификацияКонтракта спецификацияКонтракта,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextForm drug)
        {
            var count = drug.positionsTradeName.WithEnumerable().Count();
            if (count == 0)
            {
                return;
            }

            if (count > 1)
            {
                Warn("В спецификации контракта присутствует несколько торговых наименований лекарственных препаратов. Загружен будет первый");
            }

            var trade = drug.positionsTradeName[0];
            лекарственныйПрепарат.ТорговоеНаименование = trade.tradeInfo?.tradeName;

            лекарственныйПрепарат.НомерРегУдостоверения = trade.certificateNumber;
            лекарственныйПрепарат.ЛекарственнаяФорма = trade.dosageFormInfo?.dosageFormName;
            лекарственныйПрепарат.ЗначениеДозировки = trade.dosageInfo?.dosageValue ?? 0m;
            лекарственныйПрепарат.ВладелецРегУдостоверения = trade.certificateKeeperName;
            лекарственныйПрепарат.ЕдиницаИзмеренияДозировкиКодОКЕИ = trade.dosageInfo?.dosageOKEI?.code;
            лекарственныйПрепарат.ПолнаяФормаДозировки = trade.dosageInfo?.dosageName;
            zfcs_OKSMRef maufacturerOKSM = trade.manufacturerInfo?.manufacturerOKSM;
            лекарственныйПрепарат.СтранаПроизводителя = maufacturerOKSM == null
                ? null
                : new Страна
                {
                    Код = maufacturerOKSM.countryCode,
                    Наименование = maufacturerOKSM.countryFullName
                };
            лекарственныйПрепарат.Производитель = trade.manufacturerInfo?.manufacturerName;

            // package info
            if (trade.packagingsInfo?.packagingInfo == null)
            {
                validationResult.AddWarningFormat("Отсутствует информация об упаковке (МНН: {0})", лекарственныйПрепарат.НаименованиеМНН);
                return;
            }

            AssignPackagingInfo(спецификацияКонтракта, лекарственныйПрепарат, trade.packagingsInfo.packagingInfo);
        }

        /// <summary>
        /// The third packaging overload, for the obsolete text-form schema type. The mapping
        /// matches the other two, and drug quantity again goes to the specification rather than the
        /// drug.
        /// </summary>
        private void AssignPackagingInfo(СпецификацияКонтракта спецификацияКонтракта,
            ЛекарственныйПрепарат4Контракт лекарственныйПрепарат4контракт,
            zfcs_contract2015DrugPurchaseInfoTypeDrugInfoUsingTextFormPositionTradeNamePackagingsInfoPackagingInfo packagingInfo)
        {
            лекарственныйПрепарат4контракт.НазваниеУпаковки = packagingInfo.primaryPackagingInfo?.primaryPackagingName;
            лекарственныйПрепарат4контракт.КолвоУпаковкиПервичное = packagingInfo.packaging1Quantity;
            лекарственныйПрепарат4контракт.КолвоУпаковкиВторичное = packagingInfo.packaging2Quantity;
            лекарственныйПрепарат4контракт.SumaryPackagingQuantity = packagingInfo.sumaryPackagingQuantitySpecified
                ? new decimal?(packagingInfo.sumaryPackagingQuantity)
                : null;
            лекарственныйПрепарат4контракт.КомплектностьУпаковки = packagingInfo.completeness;
            if (packagingInfo.drugQuantitySpecified)
            {
                спецификацияКонтракта.Количество = packagingInfo.drugQuantity;
            }
        }

        /// <summary>
        /// Public, and guards against a null cancellation itself, which leaves the purchase
        /// unchanged.
        /// </summary>
        public void MergeContractCancel(Закупка mergeIn, zfcs_contractCancel2015Type информацияОбАннулированииКонтракта)
        {
            if (информацияОбАннулированииКонтракта == null)
            {
                return;
            }

            if (mergeIn.Контракт == null)
            {
                Warn("Аннулируется контракт, который не был заключен");
                return;
            }

            // Cancelling drops the whole contract from the purchase. A cancellation with no
            // contract present only produces a warning.
            mergeIn.Контракт = null;
        }

        /// <summary>
        /// Builds a financing source from the contract-level budget funds. A missing block or
        /// budget element gives null, and callers pass that null on as the source of the plans they
        /// build.
        /// </summary>
        private ИсточникФинансирования GetИсточникФинансирования(zfcs_contract2015TypeFinancesBudgetFunds бюджетныеСредства)
        {
            if (бюджетныеСредства == null)
            {
                return null;
            }

            if (бюджетныеСредства.budget == null)
            {
                return null;
            }

            // The budget level is optional; CalcВидБюджета returns НеУказан when it is not marked
            // specified or its code is not known to the mapper.
            var видБюджета = CalcВидБюджета(бюджетныеСредства);

            return СоздатьИсточникФинансирования(бюджетныеСредства.budget.name, видБюджета);
        }

        private ИсточникФинансирования GetИсточникФинансирования(zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceExtrabudgetFunds extraBudgetSource)
        {
            // The extrabudget element is passed to the zfcs_extraBudgetFundsContract2015 overload
            // of CalcВидБюджета, which maps by its code element.
            if (extraBudgetSource?.extrabudget == null)
            {
                return null;
            }

            var видБюджета = CalcВидБюджета(extraBudgetSource.extrabudget);

            return СоздатьИсточникФинансирования(extraBudgetSource.extrabudget.name, видБюджета);
        }

        /// <summary>
        /// The same rule as the contract-level overload, for the budget source inside one financing
        /// plan.
        /// </summary>
        private ИсточникФинансирования GetИсточникФинансирования(zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceBudgetFunds budgetSource)
        {
            if (budgetSource == null)
            {
                return null;
            }

            if (budgetSource.budget == null)
            {
                return null;
            }

            var видБюджета = CalcВидБюджета(budgetSource);

            return СоздатьИсточникФинансирования(budgetSource.budget.name, видБюджета);
        }

        /// <summary>
        /// Reads the XmlEnum name of the budget level and maps it. Contains is checked before Get,
        /// so only known codes reach Get and every other code keeps НеУказан.
        /// </summary>
        private static ВидБюджета CalcВидБюджета(zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceBudgetFunds budgetSource)
        {
            var budgetType = ВидБюджета.НеУказан;
            if (budgetSource.budgetLevelSpecified)
            {
                var type = budgetSource.budgetLevel.GetAttribute<XmlEnumAttribute>().With(x => x.Name);
                if (ВидБюджетаКодMapper.Contains(type))
                {
                    budgetType = ВидБюджетаКодMapper.Get(type);
                }
            }
            return budgetType;
        }

        private static ВидБюджета CalcВидБюджета(zfcs_contract2015TypeFinancesBudgetFunds бюджетныеСредства)
        {
            var budgetType = ВидБюджета.НеУказан;
            if (бюджетныеСредства.budgetLevelSpecified)
            {
                var type = бюджетныеСредства.budgetLevel.GetAttribute<XmlEnumAttribute>().With(x => x.Name);
                if (ВидБюджетаКодMapper.Contains(type))
                {
                    budgetType = ВидБюджетаКодMapper.Get(type);
                }
            }
            return budgetType;
        }

        /// <summary>
        /// Maps the extrabudget code element directly, since this type carries a code rather than a
        /// budget-level enum.
        /// </summary>
        private static ВидБюджета CalcВидБюджета(zfcs_extraBudgetFundsContract2015 внебюджетныеСредства)
        {
            var type = внебюджетныеСредства.code;
            var budgetType = ВидБюджета.НеУказан;
            if (ВидБюджетаКодMapper.Contains(type))
            {
                budgetType = ВидБюджетаКодMapper.Get(type);
            }

            return budgetType;
        }

        /// <summary>
        /// The name goes to the constructor and the budget kind is set afterwards on the new
        /// object.
        /// </summary>
        private ИсточникФинансирования СоздатьИсточникФинансирования(string наименование, ВидБюджета видБюджета)
        {
            var иф = new ИсточникФинансирования(наименование);
            иф.ВидБюджета = видБюджета;

            return иф;
        }

        private ИсточникФинансирования GetИсточникФинансирования(zfcs_extraBudgetFundsContract2015 бюджетныеСредства)
        {
            if (бюджетныеСредства == null)
            {
                return null;
            }

            var видБюджета = CalcВидБюджета(бюджетныеСредства);

            return СоздатьИсточникФинансирования(бюджетныеСредства.name, видБюджета);
        }

        /// <summary>
        /// Compares with InvariantCultureIgnoreCase, so two names that differ only in letter case
        /// count as equal.
        /// </summary>
        private bool EqualsByName(ИсточникФинансирования иф, zfcs_contract2015TypeFinancesBudgetFunds бюджетныеСредстваКонтракта)
        {
            return string.Equals(иф.Наименование, бюджетныеСредстваКонтракта.budget.name, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// The same case-insensitive comparison, against the name of extrabudget funds.
        /// </summary>
        private bool EqualsByName(ИсточникФинансирования иф, zfcs_extraBudgetFundsContract2015 внебюджетныеСредстваКонтракта)
        {
            return string.Equals(иф.Наименование, внебюджетныеСредстваКонтракта.name, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Reads one contract document into a new Контракт and returns null only for a null
        /// document. The section readers below run in a fixed order and all write into the same
        /// object, so moving a call can change which value wins or what data a later step sees.
        /// </summary>
        public Контракт ReadContract(zfcs_contract2015Type contract, bool загружатьЦелевуюСтатью)
        {
            if (contract == null)
            {
                return null;
            }

            // An unspecified sign date becomes new DateTime(), which equals DateTime.MinValue,
            // rather than null.
            var контракт = new Контракт
            {
                CustomerRegnum = contract.customer?.regNum,
                ДатаЗаключения = contract.signDateSpecified ? contract.signDate : new DateTime(),
            };
            // Версия keeps the default of the type when versionNumber is not specified.
            if (contract.versionNumberSpecified)
            {
                контракт.Версия = contract.versionNumber;
            }

            // suppliersInfo takes priority. The old suppliers list is read only when suppliersInfo
            // is absent.
            if (contract.suppliersInfo != null)
            {
                foreach (var s in contract.suppliersInfo)
                {
                    // The inherited reader handles the current supplier schema; a null result is
                    // skipped instead of being added.
                    var поставщик = ReadПоставщикВКонтракте(s);
                    if (поставщик != null)
                    {
                        контракт.Поставщики.Add(поставщик);
                    }
                }
            }
            else if (contract.suppliers != null)
            {
                foreach (var s in contract.suppliers)
                {
                    // Older supplier entries go through the separate legacy reader, with null
                    // results skipped in the same way.
                    var поставщик = _поставщикВКонтрактеReaderOld.ReadПоставщикВКонтракте(s);
                    if (поставщик != null)
                    {
                        контракт.Поставщики.Add(поставщик);
                    }
                }
            }

            // ДатаПубликации stays at its default when publishDate is not marked specified.
            if (contract.publishDateSpecified)
            {
                контракт.ДатаПубликации = new DateTime?(contract.publishDate);
            }

            if (contract.suppliers != null && contract.suppliers.Any())
            {
                // Supplier status is read from the old supplier list when it is non-empty, and
                // otherwise from suppliersInfo. The status is wrapped in TryMethod with a null
                // fallback, so an unsupported status does not abort the whole read.
                контракт.СтатусПоставщика = TryMethod(() => ExtractСтатусПоставщика(contract.suppliers), () => null
                );
            }
            else
            {
                контракт.СтатусПоставщика = TryMethod(() => ExtractСтатусПоставщика(contract.suppliersInfo), () => null
                );
            }

            // EisXmlId is null when id is not specified, never 0.
            контракт.EisXmlId = contract.idSpecified ? new long?(contract.id) : new long?();
            контракт.РеестровыйНомерКонтракта = contract.regNum;
            // The number is stored with word joiners removed.
            контракт.НомерДоговора = RemoveWordJoiner(contract.number);
            контракт.ОснованиеЗаключения = contract.documentBase;
            контракт.ПредметКонтракта = contract.contractSubject;
            контракт.НомерОборонногоКонтракта = contract.defenseContractNumber;
            контракт.ОдностороннийОтказ = contract.isUnilateralRefusal;
            // Subcontractor share, advance and execution stages are read before finances; none of
            // them depends on another section.
            MergeSubcontractors(контракт, contract.subContractorsSum);
            ReadAdvancePaymentSum(контракт, contract.advancePaymentSum);
            ReadExecutionPeriod(контракт, contract.executionPeriod);
            // ReadFinances clears and rebuilds the explicit payment plans, which the VAT step
            // further down reads.
            ReadFinances(контракт, contract.finances, загружатьЦелевуюСтатью);
            ReadPriceInfo(контракт, contract.priceInfo);
            ReadDeliveryPlaceInfo(контракт, contract.deliveryPlaceInfo);
            // The specifications built here, with their drugs and VAT rates, are what the VAT step
            // and the drug-packaging step below work on.
            ReadProducts(контракт, contract.products);
            // This must run after ReadFinances and ReadProducts, because it needs both the payment
            // plans and the specifications.
            ЗаполнитьНдсПоПланамОплат(контракт, contract.priceInfo);
            // ReadFoundation may add an error, and for an unsupported FCS order kind it throws
            // NotSupportedException, which is not caught in this method, so the remaining steps do
            // not run.
            ReadFoundation(контракт, contract.foundation);
            ReadAccountsDetails(контракт, contract);
            // Security is the last plain section; an unsupported security kind only adds a
            // warning.
            ReadEnforcement(контракт, contract.enforcement);

            // Read through TryMethod with a null fallback, the same pattern as the supplier status
            // above.
            контракт.ГарантииКачестваТРУ = TryMethod(() => LoadГарантииКачестваТРУ(contract.qualityGuaranteeInfo), () => null
            );
            контракт.Modification = ReadModification(contract.modification);
            // This runs after ReadAccountsDetails, which replaces the details list. Supplier
            // details are appended to that new list, so they follow the customer and counterparty
            // entries.
            GetSupplierAccountsDetailsFromSuppliers(контракт.УниверсальныеПлатежныеРеквизитыВКонтракте, контракт);
            // This runs after ReadProducts, since it updates the drugs already attached to
            // specifications.
            SetКоличествоВУпаковкеДляЛп(контракт, contract.addInformationFromClassifiers?.drugDictionary);
            // Bank and treasury support come last; without the block both keep their defaults.
            ReadБанковскоеИКазначейскоеСопровождение(контракт, contract.bankSupportCRNewInfo);
            return контракт;
        }

        private void ReadБанковскоеИКазначейскоеСопровождение(Контракт контракт, bankSupportContractRequiredInfo2020Type bankSupportCRNewInfo)
        {
            if (bankSupportCRNewInfo == null)
                return;
            // БанковскоеСопровождение is written only when the flag is marked specified, so an
            // unspecified flag keeps the default value.
            if (bankSupportCRNewInfo.bankSupportContractRequiredSpecified)
            {
                контракт.БанковскоеСопровождение = bankSupportCRNewInfo.bankSupportContractRequired;
            }

            var treasurySupport = bankSupportCRNewInfo.treasurySupportContractInfo;
            // The treasury support type is read only when treasury support is flagged as required.
            if (treasurySupport != null && treasurySupport.treasurySupportContractRequired)
            {
                // The treasury support type code is converted into the domain enum through
                // MapEisCode.
                контракт.ТипКазначейскогоСопровождения = treasurySupport.treasurySupportContractType.MapEisCode<ТипКазначейскогоСопровождения>();
            }
        }

        /// <summary>
        /// Builds a new list and assigns it to the contract. Customer accounts come first, then
        /// counterparty accounts in document order; supplier accounts are appended later by
        /// ReadContract.
        /// </summary>
        private void ReadAccountsDetails(Контракт контракт, zfcs_contract2015Type contract)
        {
            var счета = new List<УниверсальныеПлатежныеРеквизитыВКонтракте>();
            ReadCustomerAccountsDetails(счета, contract.customer);
            ReadCounterpartyAccountsDetails(счета, contract.counterpartiesInfo);

            контракт.УниверсальныеПлатежныеРеквизитыВКонтракте = счета;
        }

        /// <summary>
        /// Appends into the list it is given, which ReadContract passes as the contract's own list,
        /// so supplier entries land after customer and counterparty entries, in supplier order.
        /// </summary>
        private void GetSupplierAccountsDetailsFromSuppliers(ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте> универсальныеПлатежныеРеквизитыs,Контракт контракт)
        {
            foreach (var поставщик in контракт.Поставщики)
            {
                // Each supplier's temporary details are moved into the contract-level details
                // list.
                foreach (var реквизить in поставщик.УниверсальныеПлатежныеРеквизитыВКонтрактеВременные.WithEnumerable())
                {
                    универсальныеПлатежныеРеквизитыs.Add(реквизить);
                }
            }
        }

        /// <summary>
        /// Only the customer accounts-details kind adds entries, one per account, each with the
        /// Заказчик purpose. A missing customer or item adds nothing.
        /// </summary>
        private void ReadCustomerAccountsDetails(List<УниверсальныеПлатежныеРеквизитыВКонтракте> универсальныеПлатежныеРеквизитыs, zfcs_contract2015TypeCustomer customer)
        {
            switch (customer?.Item)
            {
                case null:
                    return;
                // Customers given through separate-department details add no accounts.
                case separateDepartmentAccountsDetailsForContractsType _:
                    break;
                case zfcs_contract2015TypeCustomerCustomerAccountsDetails customerDetails:
                    {
                        foreach (var account in customerDetails.customerAccountDetails.WithEnumerable())
                        {
                            var parsed = new УниверсальныеПлатежныеРеквизитыВКонтракте();
                            ReadAccountDetail(parsed, account, НазначениеПлатежныхРеквизитов.Заказчик);
                            универсальныеПлатежныеРеквизитыs.Add(parsed);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Fills one payment-details entry from an account element and marks its purpose; the
        /// purpose then decides whether the counterparty name, ОКТМО and КБК are read. Example:
        /// accountType Item03 gives РасчетныйСчетВБанке.
        /// </summary>
        private void ReadAccountDetail(УниверсальныеПлатежныеРеквизитыВКонтракте универсальныеПлатежныеРеквизиты,
            accountDetailsType accountDetail,
            НазначениеПлатежныхРеквизитов назначениеПлатежныхРеквизитов)
        {
            // An unknown account type maps to null rather than to a default type.
            универсальныеПлатежныеРеквизиты.ТипЛицевогоСчета = accountDetail.accountType switch
            {
                accountTypeType.Item01 => ТипЛицевогоСчета.ЛицевойСчетВФК,
                accountTypeType.Item02 => ТипЛицевогоСчета.ЛицевойСчетВФО,
                accountTypeType.Item03 => ТипЛицевогоСчета.РасчетныйСчетВБанке,
                accountTypeType.Item04 => ТипЛицевогоСчета.СчетЭскроу,
                accountTypeType.Item05 => ТипЛицевогоСчета.СчетДляДенежныхСредств,
                accountTypeType.Item06 => ТипЛицевогоСчета.СчетДляНалогов,
                _ => default(ТипЛицевогоСчета?)
            };
            // Account numbers, BIK and correspondent account are copied for every purpose without
            // checks.
            универсальныеПлатежныеРеквизиты.НомерЛицевогоСчета = accountDetail.personalAccountNumber;
            универсальныеПлатежныеРеквизиты.НомерБанковскогоСчета = accountDetail.bankAccountNumber;
            универсальныеПлатежныеРеквизиты.БИКБанка = accountDetail.bik;
            универсальныеПлатежныеРеквизиты.КоррСчетБанка = accountDetail.corrAccountNumber;
            универсальныеПлатежныеРеквизиты.НазначениеПлатежныхРеквизитов = назначениеПлатежныхРеквизитов;

            // For customer details, the counterparty name is left empty when the account type is
            // one of the ignored customer types. Details for every other purpose always get a
            // name.
            if (назначениеПлатежныхРеквизитов != НазначениеПлатежныхРеквизитов.Заказчик ||
                !универсальныеПлатежныеРеквизиты.ТипЛицевогоСчета.ОдинИзИгнорируемыхТиповЛицевогоСчетаЗаказчика())
            {
#pragma warning disable 612
                // The newer name field is preferred, and the obsolete one is used only when it is
                // missing.
                универсальныеПлатежныеРеквизиты.НаименованиеКонтрагента = 
                    accountDetail.counterparty160Name ?? accountDetail.counterpartyName;
#pragma warning restore 612
            }

            // ОКТМО and КБК are taken only for penalty and tax payment details. For other purposes
            // they stay unset.
            if (назначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.ШтрафыПени ||
                назначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Налоги)
            {
                // Only an ОКТМО given as a reference yields a code. Any other form leaves it null.
                универсальныеПлатежныеРеквизиты.ОКТМО = (accountDetail.OKTMOInfo?.Item as OKTMORef)?.code;
                универсальныеПлатежныеРеквизиты.КБК = accountDetail.KBK;
            }
        }

        /// <summary>
        /// Adds one entry per account of each counterparty; a null counterparty or one with no
        /// accounts list is skipped without a warning.
        /// </summary>
        private void ReadCounterpartyAccountsDetails(List<УниверсальныеПлатежныеРеквизитыВКонтракте> универсальныеПлатежныеРеквизитыs, counterpartyForPayingPenaltiesAndTaxesType[] counterpartiesInfo)
        {
            if (counterpartiesInfo == null)
            {
                return;
            }

            foreach (var counterpartyInfo in counterpartiesInfo)
            {
                if (counterpartyInfo?.counterpartyAccountsDetails == null)
                {
                    continue;
                }

                foreach (var account in counterpartyInfo.counterpartyAccountsDetails)
                {
                    var reqs = new УниверсальныеПлатежныеРеквизитыВКонтракте();

                    // A counterparty that is neither a penalty nor a tax payee still adds details,
                    // but without INN, KPP or account fields.
                    switch (counterpartyInfo.Item)
                    {
                        case counterpartyForPayingPenaltiesAndTaxesTypePayingPenaltiesInfo penalty:
                            reqs.ИНН = penalty.inn;
                            reqs.КПП = penalty.kpp;
                            // СПЗ is taken from regNum of the penalty block; СВР is filled only
                            // when the comparison below holds.
                            reqs.СПЗ = penalty.regNum;
                            // When the customer registry number equals the fixed value compared
                            // here, the number is flagged as absent and the consolidated registry
                            // number is stored in its place.
                            var isСПЗОтсутствует = reqs.СПЗ == "00000000000"; 
                            reqs.СПЗОтсутствует = isСПЗОтсутствует;
                            if (isСПЗОтсутствует)
                            {
                                reqs.СВР = penalty.consRegistryNum;
                            }

                            // ReadAccountDetail runs after ИНН and КПП are set and, for the
                            // penalty purpose, also fills ОКТМО, КБК and the counterparty name.
                            ReadAccountDetail(reqs, account, НазначениеПлатежныхРеквизитов.ШтрафыПени);
                            break;

                        case counterpartyForPayingPenaltiesAndTaxesTypePayingTaxesInfo taxes:
                            reqs.ИНН = taxes.inn;
                            reqs.КПП = taxes.kpp;
                            ReadAccountDetail(reqs, account, НазначениеПлатежныхРеквизитов.Налоги);
                            break;
                    }

                    // The entry is added even for a counterparty kind that matches neither case
                    // above.
                    универсальныеПлатежныеРеквизитыs.Add(reqs);
                }
            }
        }
        
        /// <summary>
        /// Adds one delivery place per recognised item kind, in document order; unrecognised kinds
        /// are skipped without a warning.
        /// </summary>
        private void ReadDeliveryPlaceInfo(Контракт контракт, deliveryPlaceInfoType deliveryPlaceInfo)
        {
            if (deliveryPlaceInfo == null || !deliveryPlaceInfo.Items.Any())
                return;

            foreach (var item in deliveryPlaceInfo.Items)
            {
                МестоПоставкиИКодКладр info = null;
                switch (item)
                {
                    case deliveryPlaceInfoTypeByOKTMOInfo oktmoInfo:
                        info = CreateМестоПоставкиИКодКладр(oktmoInfo);
                        break;
                    case deliveryPlaceInfoTypeByKLADRInfo kladrInfo:
                        info = CreateМестоПоставкиИКодКладр(kladrInfo);
                        break;
                    case byGALLAVOWithSidECInfoType gallavoInfo:
                        info = CreateМестоПоставкиИКодКладр(gallavoInfo);
                        break;
                }

                if (info != null)
                {
                    контракт.AddМестоПоставкиИКодКладр(info);
                }
            }
        }

        /// <summary>
        /// The OKTMO code is stored in the КодКладр field, so that field holds either a KLADR or an
        /// OKTMO code depending on the item kind.
        /// </summary>
        private МестоПоставкиИКодКладр CreateМестоПоставкиИКодКладр(deliveryPlaceInfoTypeByOKTMOInfo byOKTMOInfo)
        {
            return new МестоПоставкиИКодКладр
            {
                МестоПоставки = byOKTMOInfo.deliveryPlace,
                КодКладр = byOKTMOInfo.OKTMOInfo?.code,
                GALLAVOGuid = byOKTMOInfo.GALLAVOInfo?.GALLAVOGuid,
                GALLAVOAddress = byOKTMOInfo.GALLAVOInfo?.GALLAVOAddress
            };
        }

        /// <summary>
        /// Only the KLADR code or the foreign country code is filled from the choice item; GALLAVO
        /// fields stay unset for this kind.
        /// </summary>
        private МестоПоставкиИКодКладр CreateМестоПоставкиИКодКладр(deliveryPlaceInfoTypeByKLADRInfo byKLADRInfo)
        {
            var info = new МестоПоставкиИКодКладр
            {
                МестоПоставки = byKLADRInfo.deliveryPlace
            };

            switch (byKLADRInfo.Item)
            {
                case deliveryPlaceInfoTypeByKLADRInfoKLADRInfo kladr:
                    info.КодКладр = kladr.kladrCode;
                    break;
                // A KLADR block gives either a KLADR code or a country code, never both.
                case OKSMRef oksm:
                    info.КодСтраныНеРФ = oksm.countryCode;
                    break;
            }

            return info;
        }

        /// <summary>
        /// GALLAVO items carry no KLADR or OKTMO code, only the GALLAVO identifiers and an optional
        /// foreign country code.
        /// </summary>
        private МестоПоставкиИКодКладр CreateМестоПоставкиИКодКладр(byGALLAVOWithSidECInfoType gallavo)
        {
            return new МестоПоставкиИКодКладр
            {
                МестоПоставки = gallavo.deliveryPlace,
                GALLAVOGuid = gallavo.GALLAVOInfo?.GALLAVOGuid,
                GALLAVOAddress = gallavo.GALLAVOInfo?.GALLAVOAddress,
                КодСтраныНеРФ = gallavo.countryInfo?.countryCode,
            };
        }

        /// <summary>
        /// Reads a contract-change modification into the document date, the change reason and the
        /// document base text.
        /// </summary>
        private КонтрактModification ReadModification(zfcs_contract2015TypeModification modification)
        {
            // Only the contract-change kind of modification is read. Any other kind yields null.
            if (!(modification?.Item is zfcs_contract2015TypeModificationContractChange contractChange))
            {
                return null;
            }

            var контрактModification = new КонтрактModification();
            // A missing document is treated like an unspecified date, so ДатаДокумента stays
            // unset.
            if (contractChange.document?.documentDateSpecified ?? false)
            {
                контрактModification.ДатаДокумента = new DateTime?(contractChange.document.documentDate);
            }

            // When several change reasons are listed, only the last one is used.
            var причинаИзменения = contractChange.reason?.LastOrDefault();

            // A missing reason list passes a null code to the mapper.
            контрактModification.ПричинаИзмененияКонтракта = CodesMapping.КодПричиныИзмененияКонтрактаMapper.Get(причинаИзменения?.code);
            // Unknown reason codes map to Нет and produce a warning that includes the code and
            // name.
            if (контрактModification.ПричинаИзмененияКонтракта == ПричинаИзмененияУсловийКонтракта.Unknown)
            {
                validationResult.AddWarningFormat("Неизвестная причина изменения контракта ({0}) {1}", причинаИзменения?.code, причинаИзменения?.name);
            }

            // @base is the escaped C# keyword used as the element name; a missing document gives a
            // null description.
            контрактModification.Описание = contractChange.document?.@base;
            return контрактModification;
        }

        private string RemoveWordJoiner(string s)        //http://www.fileformat.info/info/unicode/char/2060/index.htm
        {
            // Null and empty strings are returned unchanged, so a missing contract number stays
            // null.
            if (string.IsNullOrEmpty(s))
                return s;
            // This removes the invisible U+2060 word joiner, which would otherwise make otherwise
            // equal contract numbers differ.
            return s.Replace("\u2060", "");
        }

        /// <summary>
        /// Мапинг информации об обеспечении из документа в объект контракта
        /// </summary>
        public ГарантииКачестваТРУ LoadГарантииКачестваТРУ([CanBeNull] zfcs_contract2015TypeQualityGuaranteeInfo qualityGuaranteeInfo)
        {
            // A missing guarantee block gives null rather than an empty object.
            if (qualityGuaranteeInfo == null)
            {
                return null;
            }

            // The two requirement texts are copied even when nothing else in the block is filled.
            var гарантииКачестваТРУ = new ГарантииКачестваТРУ
            {
                ТребованияКГарантийномуОбслуживаниюТовара = qualityGuaranteeInfo.warrantyReqsText,
                ТребованияКГарантииПроизводителяТовара = qualityGuaranteeInfo.manufacturerWarrantyReqsText
            };

            // Dates and free-text period come from the same choice arrays; each may be null, and
            // no period is read when Item is of another kind.
            if (qualityGuaranteeInfo.Item is zfcs_contract2015TypeQualityGuaranteeInfoProvidedPeriod period)
            {
                гарантииКачестваТРУ.СрокС = period.Items
                    .ParseParallelArrayStruct<DateTime, ItemsChoiceType5>(period.ItemsElementName, ItemsChoiceType5.fromDate);
                гарантииКачестваТРУ.СрокДо = period.Items
                    .ParseParallelArrayStruct<DateTime, ItemsChoiceType5>(period.ItemsElementName, ItemsChoiceType5.toDate);
                гарантииКачестваТРУ.СрокТекстом = period.Items
                    .ParseParallelArrayClass<string, ItemsChoiceType5>(period.ItemsElementName, ItemsChoiceType5.otherPeriodText);
            }

            гарантииКачестваТРУ.ТребуетсяОбеспечениеИсполненияОбязательств = null;

            // Without the specified flag, the requirement stays null, meaning unknown, rather than
            // false.
            if (qualityGuaranteeInfo.isQAEnsuramceRequiredSpecified)
            {
                гарантииКачестваТРУ.ТребуетсяОбеспечениеИсполненияОбязательств = qualityGuaranteeInfo.isQAEnsuramceRequired;
            }


            // ВидОбеспечения is set only for a bank guarantee or for a cash deposit whose amount
            // parses to a positive number; a zero, negative or unparsable amount leaves both the
            // kind and the sum unset.
            var ensuringWay = qualityGuaranteeInfo.execObligationsGuaranteeInfo?.ensuringWay;
            if (ensuringWay != null)
            {
                if (ensuringWay.Item is zfcs_contract2015TypeQualityGuaranteeInfoExecObligationsGuaranteeInfoEnsuringWayBankGuarantee bankGuarantee)  
                {
                    гарантииКачестваТРУ.ВидОбеспечения = ВидОбеспеченияГарантии.БанковскаяГарантия;

                    // A bank guarantee sets the kind even without a registry number. The number is
                    // stored only when it is a non-empty string.
                    if (bankGuarantee.Item is string guaranteeNumber && !string.IsNullOrEmpty(guaranteeNumber))
                    {
                        гарантииКачестваТРУ.РеестровыйНомерБГ = guaranteeNumber;                        
                    }
                }
                else if (ensuringWay.Item is zfcs_contract2015TypeQualityGuaranteeInfoExecObligationsGuaranteeInfoEnsuringWayCashAccount cashAccount
                            && TryParseDecimal(cashAccount.amount, out var guaranteeAmount)
                            && guaranteeAmount > 0)
                {
                    гарантииКачестваТРУ.ВидОбеспечения = ВидОбеспеченияГарантии.ВнесениеДенежныхСредств;
                    гарантииКачестваТРУ.СуммаОбеспечения = guaranteeAmount;
                }
            }
            
            return гарантииКачестваТРУ;
        }

        /// <summary>
        /// Reads contract security as either a bank guarantee or a cash deposit; a missing block
        /// changes nothing.
        /// </summary>
        private void ReadEnforcement(Контракт контракт, zfcs_contract2015EnforcementType zfcs_contract2015TypeEnforcement)
        {
            if (zfcs_contract2015TypeEnforcement == null)
            {
                return;
            }

            // Security is either a bank guarantee or a cash deposit. Any other kind produces a
            // warning and leaves the security unset.
            var enforcement0 = zfcs_contract2015TypeEnforcement.Item as zfcs_contract2015EnforcementTypeBankGuarantee;
            var cashAccountItem = zfcs_contract2015TypeEnforcement.Item as zfcs_contract2015EnforcementTypeCashAccount;

            if (enforcement0 != null)
            {
                var enforcement = enforcement0;
                ReadBankGuarantee(контракт, enforcement);
            }
            else if (cashAccountItem != null)
            {
                var enforcement2 = cashAccountItem;
                ReadCashAccount(контракт, enforcement2);
            }
            else
            {
                Warn("Не удалось загрузить обеспечение контракта");
            }
        }

        private void ReadCashAccount(Контракт контракт, zfcs_contract2015EnforcementTypeCashAccount cashAccount)
        {
            контракт.ВидОбеспеченияКонтракта = ВидОбеспеченияКонтракта.ВнесениеСредств;

            // For a non-ruble currency the security kind is still set to a deposit, but no amount
            // is stored.
            if (!CheckCurrency(cashAccount.currency, false))
            {
                Warn("Загрузка обеспечения в валюте отличной от RUB (российский рубль) не поддерживается");
                return;
            }

            var суммаОбеспеченияКонтракта = cashAccount.amount;
            // An unparsable amount leaves СуммаОбеспеченияКонтракта as it was and reports the raw
            // text.
            if (TryParseDecimal(суммаОбеспеченияКонтракта, out var sum))
            {
                контракт.СуммаОбеспеченияКонтракта = sum;
            }
            else
            {
                // A missing amount is printed as the text null in the warning.
                validationResult.AddWarningFormat("Некорректно указана сумма внесения обеспечения контракта на счет: {0}", суммаОбеспеченияКонтракта ?? "null");
            }
        }

        /// <summary>
        /// A non-string Item leaves the registry number null, while the security kind is still set
        /// to bank guarantee.
        /// </summary>
        private void ReadBankGuarantee(Контракт контракт, zfcs_contract2015EnforcementTypeBankGuarantee bankGuarantee)
        {
            string bankguarantee = null;
            if (bankGuarantee.Item is string)
            {
                bankguarantee = (string)bankGuarantee.Item;
            }

            контракт.ВидОбеспеченияКонтракта = ВидОбеспеченияКонтракта.БанковскаяГарантия;
            контракт.РеестровыйНомерБанковскойГарантии = bankguarantee;
            // The guarantee amount may be null when it cannot be parsed.
            контракт.СуммаОбеспеченияБанковскойГарантии = TryParseAmount(bankGuarantee.guaranteeAmount);
        }

        /// <summary>
        /// A missing block leaves the subcontracting percentage as it was.
        /// </summary>
        private void MergeSubcontractors(Контракт mergeInКонтракт,
            zfcs_contract2015TypeSubContractorsSum subContractorsSum)
        {
            if (subContractorsSum == null)
            {
                return;
            }

            // The percent value is converted from a floating-point number to decimal.
            mergeInКонтракт.ПроцентРаботПоСубподряду = new decimal?((decimal)subContractorsSum.sumInPercents);
        }

        /// <summary>
        /// Looks only at Russian legal entities and Russian individuals across all suppliers; other
        /// supplier kinds never give a status in the old format.
        /// </summary>
        private СтатусПоставщика? ExtractСтатусПоставщика(zfcs_contract2015SupplierType[] suppliers)
        {
            if (suppliers == null)
            {
                return null;
            }

            // In the old format, a Russian legal entity's status wins. A Russian individual's
            // status is used only when no legal entity has a specified status.
            var om = suppliers.SelectMany(x => (object[])x.Items).OfType<zfcs_contract2015SupplierTypeLegalEntityRF>().FirstOrDefault();

            var status = null as zfcs_participantStatusContract2015Type?;
            if (om != null && om.statusSpecified)
            {
                status = om.status;
            }
            else
            {
                var individual = suppliers.SelectMany(x => (object[])x.Items)
                    .OfType<zfcs_contract2015SupplierTypeIndividualPersonRF>().FirstOrDefault();
                if (individual != null && individual.statusSpecified)
                {
                    status = individual.status;
                }
            }

            // A null status gives null; a value outside the mapping throws NotSupportedException.
            return ParseStatus(status);
        }

        /// <summary>
        /// Walks all items of all suppliers in order and returns the first non-null status;
        /// unlisted item kinds are skipped.
        /// </summary>
        private СтатусПоставщика? ExtractСтатусПоставщика(zfcs_contract2015SupplierInfoType[] suppliers)
        {
            if (suppliers == null)
            {
                return null;
            }


            // The first supplier item that yields a status decides the result. Unknown item kinds
            // are skipped.
            foreach (var op in suppliers.SelectMany(x => x.Items.WithEnumerable()))
            {
                СтатусПоставщика? status;

                switch (op)
                {
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonForeignState indForeign:
                        // When the foreign registration block is absent, the status counts as
                        // unspecified, so the result comes from statusInfo. The company default is
                        // never used on its own.
                        status = ParseStatus(indForeign.statusInfo, indForeign.registerInRFTaxBodies?.status ?? zfcs_participantStatusContract2015Type.company,
                            indForeign.registerInRFTaxBodies?.statusSpecified ?? false);
                        break;
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonForeignStateisCulture indForeign:
                        // The culture variant follows the same rule as the plain foreign
                        // individual above.
                        status = ParseStatus(indForeign.statusInfo, indForeign.registerInRFTaxBodies?.status ?? zfcs_participantStatusContract2015Type.company,
                            indForeign.registerInRFTaxBodies?.statusSpecified ?? false);
                        break;
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonRF individualPerson:
                        // Russian individuals carry the status fields on the item itself.
                        status = ParseStatus(individualPerson.statusInfo, individualPerson.status, individualPerson.statusSpecified);
                        break;
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntr individualPerson:
                        // Russian individual entrepreneurs keep their status fields in otherInfo.
                        status = ParseStatus(individualPerson.otherInfo.statusInfo, individualPerson.otherInfo.status, individualPerson.otherInfo.statusSpecified);
                        break;
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonRFIndEntrisCulture individualPerson:
                        status = ParseStatus(individualPerson.otherInfo?.statusInfo,
                            individualPerson.otherInfo?.status ?? zfcs_participantStatusContract2015Type.company, individualPerson.otherInfo?.statusSpecified ?? false);
                        break;
                    case zfcs_contract2015SupplierInfoTypeIndividualPersonRFisCulture individual:
                        status = ParseStatus(individual.statusInfo, individual.status, individual.statusSpecified);
                        break;
                    case zfcs_contract2015SupplierInfoTypeLegalEntityForeignState legalEntityForeignState:
                        status = ParseStatus(legalEntityForeignState.statusInfo, legalEntityForeignState.status,
                            legalEntityForeignState.statusSpecified);
                        break;
                    case zfcs_contract2015SupplierInfoTypeLegalEntityRF legalEntityRf:
                        // For Russian legal entities a missing otherInfo means no specified status
                        // and no reference code, so only the converter's result for a null code is
                        // returned.
                        status = ParseStatus(legalEntityRf.otherInfo?.statusInfo, legalEntityRf.otherInfo?.status ?? zfcs_participantStatusContract2015Type.company,
                            legalEntityRf.otherInfo?.statusSpecified ?? false);
                        break;

                    default:
                        status = null;
                        continue;
                }

                // A null status from one item, for example with both flag and reference missing,
                // does not stop the loop.
                if (status != null)
                {
                    return status;
                }
            }

            return null;
        }

        /// <summary>
        /// Callers pass company and false when the holding block is missing, so with those values
        /// only the reference code is used.
        /// </summary>
        private СтатусПоставщика? ParseStatus(supplierStatusRef statusInfo, zfcs_participantStatusContract2015Type status = zfcs_participantStatusContract2015Type.company,
            bool statusSpecified = false)
        {
            // An explicitly specified status enum wins over the status reference code.
            if (statusSpecified)
                return ParseStatus(status);
            
            return ParseStatusRef(statusInfo);
        }

        /// <summary>
        /// A null reference passes a null code to the converter.
        /// </summary>
        private СтатусПоставщика? ParseStatusRef(supplierStatusRef statusInfo)
        {
            return СтатусПоставщикаConverter.FromNsiSupplierStatusCode(statusInfo?.code);
        }

        /// <summary>
        /// Example: individualEntrepreneur gives ИП and individual gives ФЛ; null gives null.
        /// </summary>
        private static СтатусПоставщика? ParseStatus(zfcs_participantStatusContract2015Type? status)
        {
            if (status ==  null)
            {
                return null;
            }

            if (status != null)
            {
                switch (status.GetValueOrDefault())
                {
                    case zfcs_participantStatusContract2015Type.company:
                        return СтатусПоставщика.ЮЛ;
                    case zfcs_participantStatusContract2015Type.individual:
                        return СтатусПоставщика.ФЛ;
                    case zfcs_participantStatusContract2015Type.individualEntrepreneur:
                        return СтатусПоставщика.ИП;
                    case zfcs_participantStatusContract2015Type.non_governamentalOrganization:
                        return СтатусПоставщика.НП;
                    case zfcs_participantStatusContract2015Type.rightHolderOfObject:
                        return СтатусПоставщика.ПППРИрИБ;
                    case zfcs_participantStatusContract2015Type.subjectOfPropertyRight:
                        return СтатусПоставщика.ФДИГ;
                }
            }

            // Any status outside the listed values throws NotSupportedException.
            throw new NotSupportedException(string.Format("Статус поставщика {0} не поддерживается", status));
        }


        /// <summary>
        /// Reads price, price type, formula and two flags from the price choice arrays; a missing
        /// block changes nothing.
        /// </summary>
        private void ReadPriceInfo(Контракт контракт, zfcs_contract2015TypePriceInfo priceInfo)
        {
            if (priceInfo == null)
            {
                return;
            }

            // Both flags become false when their elements are absent.
            контракт.СуммыБудутУменьшеныНаРазмерНалогов = priceInfo.Items.ParseParallelArrayStruct<bool, ItemsChoiceType4>(priceInfo.ItemsElementName, ItemsChoiceType4.amountsReducedByTaxes).GetValueOrDefault();
            контракт.УдержаниеНеустоек = priceInfo.Items.ParseParallelArrayStruct<bool, ItemsChoiceType4>(priceInfo.ItemsElementName, ItemsChoiceType4.isWithHoldingUnfulfilledClaimsPenalties).GetValueOrDefault();
            // The price without VAT is preferred over the plain price. If neither parses, the
            // contract price becomes 0.
            var sum = TryParseAmount(priceInfo.Items.ParseParallelArrayClass<string, ItemsChoiceType4>(priceInfo.ItemsElementName, ItemsChoiceType4.PriceWithoutVAT))
                      ?? TryParseAmount(priceInfo.Items.ParseParallelArrayClass<string, ItemsChoiceType4>(priceInfo.ItemsElementName, ItemsChoiceType4.price));
            // The parsed price type is nullable; comparing null with an enum member is false, so a
            // missing element matches neither branch.
            var optionalPriceType = priceInfo.Items.ParseParallelArrayStruct<electronicContractPriceType, ItemsChoiceType4>(priceInfo.ItemsElementName, ItemsChoiceType4.PriceType);
            // If the price type is absent or not one of these two values, ТипЦены keeps its
            // current value.
            if (optionalPriceType == electronicContractPriceType.max)
            {
                контракт.ТипЦены = ТипЦеныКонтракта.МаксимальнаяЦена;
            }
            else if (optionalPriceType == electronicContractPriceType.unit)
            {
                контракт.ТипЦены = ТипЦеныКонтракта.ЕдиничнаяРасценка;
            }

            // Example: PriceWithoutVAT absent and price parsing to 1200.50 gives 1200.50.
            контракт.ЦенаКонтракта = sum ?? 0m;
            // The formula becomes null when the element is absent.
            контракт.ФормулаЦеныКонтракта = priceInfo.Items.ParseParallelArrayClass<string, ItemsChoiceType4>(priceInfo.ItemsElementName, ItemsChoiceType4.priceFormula);
        }

        /// <summary>
        /// Заполняет информацию о НДС в планах оплаты контракта на основании сведений, хранящихся в спецификации
        /// </summary>
        private void ЗаполнитьНдсПоПланамОплат(Контракт контракт, zfcs_contract2015TypePriceInfo priceInfo)
        {
            // There is nothing to fill without explicit payment plans.
            var планыОплаты = (контракт.ExplicitSpecifiedПланОплаты.WithEnumerable()).ToList();
            if (!планыОплаты.Any())
                return;

            // The contract's VAT total is read from the priceVAT element of the price block.
            var priceInfoPriceWithVATSum = TryParseAmount(
                priceInfo?.Items.ParseParallelArrayClass<string, ItemsChoiceType4>(
                    priceInfo?.ItemsElementName, ItemsChoiceType4.priceVAT));
            // Payment plans are matched to specifications first. Only the plans left unmatched
            // take part in the contract-level split below, and the VAT already assigned by
            // matching is subtracted from the contract VAT total.
            var (оставшиесяПланыОплаты, sumVATIsFromEis) = ЗаполнитьНдсПоПланамОплатИзСпецификаций(контракт.Спецификации, планыОплаты);

            // When every plan was matched to specifications, the contract total is not used.
            if (!оставшиесяПланыОплаты.Any())
                return;

            // Stays null when the contract has no parsable VAT total; the split below then does
            // nothing.
            decimal? sumPriceIsExplicitSpecified = null;

            if (priceInfoPriceWithVATSum.HasValue)
            {
                // The contract VAT total minus the VAT already given to matched plans. Example:
                // total VAT 300.00, with 200.00 already assigned from matched specifications,
                // leaves 100.00 for the remaining plans.
                sumPriceIsExplicitSpecified = priceInfoPriceWithVATSum.Value - sumVATIsFromEis;
                // If the matched VAT exceeds the declared total, the remainder is set to null
                // rather than distributed as a negative value, and the remaining plans get no VAT.
                if (sumPriceIsExplicitSpecified < 0)
                {
                    sumPriceIsExplicitSpecified = null;
                }
            }

            var НДСДляКонтракта = sumPriceIsExplicitSpecified;

            // Only the plans left unmatched are passed on.
            РаспределитьНДСПоПланамОплат(НДСДляКонтракта, оставшиесяПланыОплаты);
        }

        /// <summary>
        /// Example: specifications of 1000.00 with VAT 200.00 and 500.00 with VAT 0.00, and plans
        /// of 1000.00 and 500.00: the first pass binds each plan to its single equal specification,
        /// sets VAT 200.00 and 0.00, and returns an empty list with 200.00.
        /// </summary>
        private (List<ПланОплатыКонтракта>, decimal) ЗаполнитьНдсПоПланамОплатИзСпецификаций(
            IEnumerable<СпецификацияКонтракта> спецификации,
            IEnumerable<ПланОплатыКонтракта> планыОплаты)
        {
            // Specifications with a zero or negative sum, or without a corrected VAT value, are
            // left out of matching. Plans with a zero or negative ruble sum are left out as well.
            var исходныеСпецификации =
                спецификации.WithEnumerable().Where(x => x.Сумма > 0).Where(x => x.CalcEisCorrectedVATSum() != null).ToList();
            // Plans with a zero or negative sum are not in the returned list either, so no step of
            // the VAT fill touches them.
            var исходныеПланыОплаты = планыОплаты.WithEnumerable().Where(x => x.СуммаВРублях > 0).ToList();

            var объемПоДоговорамБезНДС = 0m;

            // The list is iterated over a copy because the loop removes items from it.
            foreach (var ппо in исходныеПланыОплаты.ToList())
            {
                // Take(2) is only used to detect ambiguity. A plan is bound to a specification
                // only when exactly one specification has an equal sum; two or more candidates
                // leave the plan for the grouping pass.
                var спецификациисСуммойРавнойПлануОплаты = исходныеСпецификации.Where(x => СуммыРавны(x.Сумма, ппо.СуммаВРублях)).Take(2).ToList();

                if (спецификациисСуммойРавнойПлануОплаты.Count == 1)
                {
                    var спецификация = спецификациисСуммойРавнойПлануОплаты.Single();

                    // Value is present because specifications with a null corrected VAT were
                    // filtered out above.
                    var значениеНДС = спецификация.CalcEisCorrectedVATSum().Value;
                    УстановитьНДС(ппо, значениеНДС);
                    объемПоДоговорамБезНДС += значениеНДС;

                    // Removing the matched specification and plan keeps them from being matched
                    // again, in this pass or in the grouping pass.
                    исходныеСпецификации.Remove(спецификация);
                    исходныеПланыОплаты.Remove(ппо);
                }
            }

            // In the second pass, specifications are grouped by VAT rate, and a plan is bound only
            // when exactly one group's total sum equals the plan sum. All specifications of that
            // group are then consumed.
            foreach (var ппо in исходныеПланыОплаты.ToList())
            {
                // Example: specifications of 300.00 and 700.00 at one rate form a group of
                // 1000.00, so a plan of 1000.00 gets their summed VAT when no other group totals
                // 1000.00. Groups are rebuilt for every plan because earlier matches remove
                // specifications.
                var группыСпецификаций = исходныеСпецификации.GroupBy(x => x.СтавкаНДС)
                    .Select(x => new
                    {
                        Сумма = x.Sum(y => y.Сумма),
                        СуммаНДС = x.Sum(y => y.CalcEisCorrectedVATSum().GetValueOrDefault()),
                        Спецификации = x.ToList()
                    })
                    .Where(x => СуммыРавны(x.Сумма, ппо.СуммаВРублях)).ToList();

                if (группыСпецификаций.Count == 1)
                {
                    var группаСпецификаций = группыСпецификаций.Single();

                    УстановитьНДС(ппо, группаСпецификаций.СуммаНДС);
                    объемПоДоговорамБезНДС += группаСпецификаций.СуммаНДС;

                    foreach (var спецификация in группаСпецификаций.Спецификации)
                    {
                        исходныеСпецификации.Remove(спецификация);
                    }

                    исходныеПланыОплаты.Remove(ппо);
                }
            }

            // Returns the working list after removals, together with the VAT total already
            // assigned.
            return (исходныеПланыОплаты, объемПоДоговорамБезНДС);
        }

        /// <summary>
        /// Sets the VAT as a ruble amount, replacing any previous value and calculation method.
        /// </summary>
        private void УстановитьНДС(ПланОплатыКонтракта планОплаты, decimal значениеНДС)
        {
            планОплаты.НДС.ЗначениеНДС = значениеНДС;
            планОплаты.НДС.СпособРасчетаНДС = СпособРасчетаНДС.Рубли;
        }

        private bool СуммыРавны(decimal x, decimal y)
        {
            // Sums are compared with a tolerance of one kopeck. Example: 100.00 and 100.01 count
            // as equal, but 100.00 and 100.02 do not.
            return Math.Abs(x - y) <= 0.01m;
        }

        /// <summary>
        /// Spreads the remaining contract VAT over unmatched plans. With one plan it gets the whole
        /// remainder, for example 100.00; with several, each plan's VAT is recomputed from a common
        /// percentage.
        /// </summary>
        private void РаспределитьНДСПоПланамОплат(
            decimal? ндсДляКонтракта, IEnumerable<ПланОплатыКонтракта> планыОплаты)
        {
            // If no contract VAT total is known, the unmatched plans keep whatever VAT they
            // already had.
            if (!ндсДляКонтракта.HasValue)
                return;

            // определяет способ расчета для контракта, если известна сумма НДС и присутствует только
            // один план оплаты, то способ расчета базируется на передаваемой сумме
            if (планыОплаты.Count() == 1)
            {
                планыОплаты.First().НДС.ЗначениеНДС = ндсДляКонтракта.Value;
                планыОплаты.First().НДС.СпособРасчетаНДС = СпособРасчетаНДС.Рубли;
                return;
            }

            // With several plans, one percentage is derived from the remaining VAT over the plans'
            // total sum, and each plan's ruble VAT is recomputed from its own sum at that rate.
            // The last argument, 9, is passed through as given.
            var ставкаНДСВПроцентах = РасчетНДСHelper.ИзРублейВПроценты(планыОплаты.Sum(x => x.СуммаВРублях), ндсДляКонтракта);
            // Every remaining plan is switched to the ruble method, whatever it had before.
            foreach (var планОплаты in планыОплаты)
            {
                планОплаты.НДС.ЗначениеНДС = РасчетНДСHelper.ИзПроцентовВРубли(планОплаты.СуммаВРублях, ставкаНДСВПроцентах, 9);
                планОплаты.НДС.СпособРасчетаНДС = СпособРасчетаНДС.Рубли;
            }
        }

        /// <summary>
        /// A missing block leaves the advance unit and size unchanged.
        /// </summary>
        private void ReadAdvancePaymentSum(Контракт контракт, zfcs_contract2015TypeAdvancePaymentSum advancePaymentSum)
        {
            if (advancePaymentSum == null)
            {
                return;
            }

            // A percentage size takes precedence. Otherwise the advance is read as a ruble amount,
            // which may be null if it cannot be parsed.
            if (advancePaymentSum.sumInPercentsSpecified)
            {
                контракт.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Проценты;
                // The percentage is cast to decimal as given.
                контракт.РазмерАванса = (decimal)advancePaymentSum.sumInPercents;
            }
            else
            {
                контракт.ЕдиницаИзмеренияРазмераАванса = ЕдиницаИзмеренияРазмераАванса.Рубли;
                контракт.РазмерАванса = TryParseAmount(advancePaymentSum.priceValue);
            }
        }

        /// <summary>
        /// Public; dispatches on the foundation kind, and only the FCS order kind is read further.
        /// </summary>
        public void ReadFoundation(Контракт контракт, zfcs_contract2015TypeFoundation foundation)
        {
            if (foundation == null)
            {
                return;
            }

            switch (foundation.Item)
            {
                case zfcs_contract2015TypeFoundationOosOrder oosOrder:
                    // Contracts based on a 94-FZ order are reported as an error, not a warning,
                    // and nothing else from the foundation is read.
                    validationResult.AddError("Загрузка контрактов по 94-ФЗ не поддерживается.");
                    return;

                case zfcs_contract2015TypeFoundationFcsOrder fcsOrder:
                    ReadFcsOrder(контракт, fcsOrder);
                    return;

                default:
                    Warn("Неизвестное основание заключения контракта");
                    return;
            }
        }

        /// <summary>
        /// Dispatches on the three FCS order kinds; each branch fills a different set of foundation
        /// fields.
        /// </summary>
        private void ReadFcsOrder(Контракт контракт, zfcs_contract2015TypeFoundationFcsOrder foundationFcsOrder)
        {
            switch (foundationFcsOrder.Item)
            {
                case zfcs_contract2015TypeFoundationFcsOrderNotOosOrder notOosOrder:
                    ReadNotOosOrder(контракт, notOosOrder);
                    return;

                case zfcs_contract2015TypeFoundationFcsOrderOrder fcsOrderOrder:
                    ReadFcsOrderOrder(контракт, fcsOrderOrder);
                    return;

                case zfcs_contract2015TypeFoundationFcsOrderSingleCustomer fcsOrderSingleCustomer:
                    ReadFcsOrderSingleCustomer(контракт, fcsOrderSingleCustomer);
                    return;

            default:
                // An unexpected foundation kind throws instead of producing a warning.
                throw new NotSupportedException(string.Format("Тип не поддерживается: {0}",
                    foundationFcsOrder.Item.GetType().Name));
            }
        }

        /// <summary>
        /// For this order kind only plan-schedule info is handled, and the placing enum is always
        /// read, with no specified flag.
        /// </summary>
        private void ReadNotOosOrder(Контракт контракт, zfcs_contract2015TypeFoundationFcsOrderNotOosOrder notOosOrder)
        {
            контракт.FoundationPurchaseCode = notOosOrder.purchaseCode;
            switch (notOosOrder.Item)
            {
                case tenderPlan2020InfoType planInfo:
                    контракт.ТипПланаГрафика = ТипПланаГрафика.ВнеПлана;
                    // A blank plan number leaves the existing explicit registry number unchanged.
                    if (!string.IsNullOrWhiteSpace(planInfo.plan2020Number))
                    {
                        контракт.РеестровыйНомерПланаГрафикаЯвный = planInfo.plan2020Number;
                    }
                    // The position number is the choice Item only when its tag is
                    // Plan2020Position; a blank value leaves the existing number.
                    if (planInfo.ItemElementName == ItemChoiceType14.Plan2020Position && !string.IsNullOrWhiteSpace(planInfo.Item))
                    {
                        контракт.НомерПозицииВПланеГрафике = planInfo.Item;
                    }
                    break;
            }

            контракт.Placing = ReadPlacing(notOosOrder.placing);
        }

        /// <summary>
        /// Placing is read only when it is flagged as specified.
        /// </summary>
        private void ReadFcsOrderOrder(Контракт контракт, zfcs_contract2015TypeFoundationFcsOrderOrder fcsOrderOrder)
        {
            контракт.NotificationNumber = fcsOrderOrder.notificationNumber;
            контракт.SingleCustomerReasonCode = fcsOrderOrder.singleCustomer?.reason?.code;
            контракт.FoundationPurchaseCode = fcsOrderOrder.purchaseCode;

            if (fcsOrderOrder.placingSpecified)
            {
                контракт.Placing = ReadPlacing(fcsOrderOrder.placing);
            }

            if (fcsOrderOrder.singleCustomer != null)
            {
                ReadSingleCustomer(контракт, fcsOrderOrder.singleCustomer);
            }

            // Plan-schedule values are copied as a group only when PlanInfo is present; null
            // members are copied as null.
            if (fcsOrderOrder.PlanInfo != null)
            {
                контракт.ТипПланаГрафика = fcsOrderOrder.PlanInfo.ТипПГ;
                контракт.НомерПозицииВПланеГрафике = fcsOrderOrder.PlanInfo.PositionNumber;
                контракт.РеестровыйНомерПланаГрафикаЯвный = fcsOrderOrder.PlanInfo.PlanNumber;
            }
        }

        /// <summary>
        /// Unlike the order reader, position and plan number are written even without PlanInfo,
        /// which sets them to null, while the plan type is set only when PlanInfo exists.
        /// </summary>
        private void ReadFcsOrderSingleCustomer(Контракт контракт, zfcs_contract2015TypeFoundationFcsOrderSingleCustomer fcsOrderSingleCustomer)
        {
            контракт.FoundationPurchaseCode = fcsOrderSingleCustomer.purchaseCode;
            контракт.НомерПозицииВПланеГрафике = fcsOrderSingleCustomer.PlanInfo?.PositionNumber;
            контракт.РеестровыйНомерПланаГрафикаЯвный = fcsOrderSingleCustomer.PlanInfo?.PlanNumber;
            if (fcsOrderSingleCustomer.PlanInfo != null)
            {
                контракт.ТипПланаГрафика = fcsOrderSingleCustomer.PlanInfo.ТипПГ;
            }

            ReadSingleCustomer(контракт, fcsOrderSingleCustomer);
        }

        /// <summary>
        /// An unmapped reason code, or one mapping to no grounds, leaves
        /// ОснованиеЗаключенияКонтрактаЕП unchanged.
        /// </summary>
        private void ReadSingleCustomer(Контракт контракт, zfcs_contract2015TypeFoundationFcsOrderSingleCustomer fcsOrderSingleCustomer)
        {
            if (fcsOrderSingleCustomer == null)
            {
                return;
            }

            // The single-customer method is looked up by this fixed pattern. It is null when the
            // provider has no equal entry.
            var placing = new СпособЗакупки(Закон.КоммерческаяЗакупка, ТипРазмещения.ЗакупкаДляЦелейКапитальногоСтроительства, СлучайРазмещения.НеУказан, false, true);
            контракт.SingleCustomerPlacing = _всеСпособыЗакупкиProvider().FirstOrDefault(x => placing.EqualsБезНаименования(x));

            контракт.РеквизитыОтчета = fcsOrderSingleCustomer.reportBase;
            if (CodesMapping.КодОснованияЗаключенияКонтрактаЕПMapper.TryGetValue(fcsOrderSingleCustomer.reason.code, out var основаниеЗаключения)
                && основаниеЗаключения.Any())
            {
                // When a reason code maps to several grounds, the one with the smallest enum value
                // is chosen, so the choice does not depend on the mapping's order.
                контракт.ОснованиеЗаключенияКонтрактаЕП = основаниеЗаключения.OrderBy(x => (int)x).First();
            }
        }
        
        /// <summary>
        /// The same logic for zfcs_contract2015SingleCustomerNewType; the compiler picks the
        /// overload from the argument's declared type.
        /// </summary>
        private void ReadSingleCustomer(Контракт контракт, zfcs_contract2015SingleCustomerNewType singleCustomer)
        {
            if (singleCustomer == null)
            {
                return;
            }

            var способ = new СпособЗакупки(Закон.КоммерческаяЗакупка, ТипРазмещения.ЗакупкаДляЦелейКапитальногоСтроительства, СлучайРазмещения.НеУказан, false, true);
            контракт.SingleCustomerPlacing = _всеСпособыЗакупкиProvider().FirstOrDefault(x => способ.EqualsБезНаименования(x));


            контракт.РеквизитыОтчета = singleCustomer.reportBase;
            if (CodesMapping.КодОснованияЗаключенияКонтрактаЕПMapper.TryGetValue(singleCustomer.reason.code, out var основаниеЗаключения)
                && основаниеЗаключения.Any())
            {
                // The same smallest-value rule as in the other single-customer reader.
                контракт.ОснованиеЗаключенияКонтрактаЕП = основаниеЗаключения.OrderBy(x => (int)x).First();
            }
        }

        /// <summary>
        /// Product changes are written into the notes before the products themselves are read.
        /// </summary>
        private void ReadProducts(Контракт контракт, zfcs_contract2015TypeProducts products)
        {
            if (products == null)
            {
                return;
            }

            ReadProductsChange(контракт, products.productsChange);
            // Quantity counts as undefined only when the flag is both specified and true.
            var quantityundefind = products.quantityUndefinedSpecified && products.quantityUndefined;
            // Stored on the contract and passed down, where it suppresses the quantity and sum of
            // every product.
            контракт.НевозможноОпределитьКоличество = quantityundefind;
            ReadProduct(контракт, products.product, quantityundefind);
        }

        /// <summary>
        /// Each product becomes one specification; the sequence is lazy and is evaluated inside
        /// SetСпецификации.
        /// </summary>
        private void ReadProduct(Контракт контракт, zfcs_contract2015TypeProductsProduct[] productArray,
            bool невозможноОпределитьКоличество)
        {
            if (productArray == null)
            {
                return;
            }

            var спецификации = productArray.Select(x => GetСпецификацияКонтракта(x, невозможноОпределитьКоличество));
            контракт.SetСпецификации(спецификации);
        }

        /// <summary>
        /// Example: two stages without start dates: the earlier-ending one starts at the period's
        /// startDate, the later one at the earlier stage's end date.
        /// </summary>
        private void ReadExecutionPeriod(Контракт контракт, zfcs_contract2015TypeExecutionPeriod executionPeriod)
        {
            if (executionPeriod == null)
            {
                return;
            }

            // Existing stages are cleared, so a later contract version fully replaces the earlier
            // stage list.
            контракт.ЭтапыИсполнения.Clear();
            DateTime? startDate = null;
            // Stages are ordered by end date so that a stage without its own start date can start
            // where the previous stage ended.
            foreach (var zfcsContract2015TypeExecutionPeriodStage in executionPeriod.stages.WithEnumerable().OrderBy(x => x.endDate))
            {
                var item = new ЭтапИсполненияВКонтракте
                {
                    SID = zfcsContract2015TypeExecutionPeriodStage.sidSpecified
                        ? new long?(zfcsContract2015TypeExecutionPeriodStage.sid)
                        : new long?(),
                    ExternalSid = zfcsContract2015TypeExecutionPeriodStage.externalSid,
                    StartDate = zfcsContract2015TypeExecutionPeriodStage.startDateSpecified
                        ? zfcsContract2015TypeExecutionPeriodStage.startDate
                        : startDate ?? executionPeriod.startDate,
                    EndDate = zfcsContract2015TypeExecutionPeriodStage.endDate,
                    НаименованиеЭтапа = zfcsContract2015TypeExecutionPeriodStage.stageName
                };

                контракт.ЭтапыИсполнения.Add(item);
                // This end date is carried to the next stage even when this stage had its own
                // start date.
                startDate = zfcsContract2015TypeExecutionPeriodStage.endDate;
            }
        }

        /// <summary>
        /// Used by ReadFinancesBudgetFunds when budget funds or their stages are missing.
        /// </summary>
        private void СброситьБюджетныеСредства(Контракт контракт)
        {
            контракт.БюджетныеСредства.ResetValues();
        }

        /// <summary>
        /// Overwrites packaging data of drugs already attached to specifications with values from
        /// the classifier dictionary; a missing or empty dictionary changes nothing.
        /// </summary>
        private void SetКоличествоВУпаковкеДляЛп(Контракт контракт, zfcs_contract2015TypeAddInformationFromClassifiersPackagingInfo[] drugDictionaryField)
        {
            if (drugDictionaryField == null || !drugDictionaryField.Any())
            {
                return;
            }

            foreach (var спецификацияКонтракта in контракт.Спецификации)
            {
                if (спецификацияКонтракта.СпецификацияСЛекарственнымПрепаратом())
                {
                    foreach (var лекарственныйПрепарат4контракт in спецификацияКонтракта.ЛекарственныеПрепараты)
                    {
                        // A dictionary entry is matched to a drug by external trade-name code. Its
                        // packaging values overwrite those taken from the specification.
                        // Unspecified package counts become 0, not null.
                        var блокПоВсемУпаковкамВSmev2VersKontraktloader = drugDictionaryField.FirstOrDefault(c => c.positionTradeNameExternalCode == лекарственныйПрепарат4контракт.ВнешнийКодТН);
                        if (блокПоВсемУпаковкамВSmev2VersKontraktloader != null)
                        {
                            лекарственныйПрепарат4контракт.НазваниеУпаковки = блокПоВсемУпаковкамВSmev2VersKontraktloader.primaryPackagingInfo?.primaryPackagingName;
                            // A missing primary package count becomes 0m and a missing secondary
                            // count becomes 0.
                            лекарственныйПрепарат4контракт.КолвоУпаковкиПервичное = блокПоВсемУпаковкамВSmev2VersKontraktloader.packaging1QuantitySpecified ? блокПоВсемУпаковкамВSmev2VersKontraktloader.packaging1Quantity : 0m;
                            лекарственныйПрепарат4контракт.КолвоУпаковкиВторичное = блокПоВсемУпаковкамВSmev2VersKontraktloader.packaging2QuantitySpecified ? блокПоВсемУпаковкамВSmev2VersKontraktloader.packaging2Quantity : 0;
                            лекарственныйПрепарат4контракт.SumaryPackagingQuantity = блокПоВсемУпаковкамВSmev2VersKontraktloader.sumaryPackagingQuantitySpecified
                                ? new decimal?(блокПоВсемУпаковкамВSmev2VersKontraktloader.sumaryPackagingQuantity)
                                : null;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Загружает планы оплаты
        /// </summary>
        private void ReadFinances(Контракт контракт, zfcs_contract2015TypeFinances contract2015TypeFinances, bool загружатьЦелевуюСтатью)
        {
            // A missing finances block leaves existing plans and budget values untouched, because
            // it returns before the list is cleared.
            if (contract2015TypeFinances == null)
            {
                return;
            }

            // Plans are rebuilt from scratch on each read. Budget funds are added first, then
            // extrabudget funds, then each financing plan, in document order.
            контракт.ExplicitSpecifiedПланОплаты.Clear();

            // Budget funds come first: they set БюджетныеСредства and ВНацПроект, or reset
            // БюджетныеСредства when absent.
            ReadFinancesBudgetFunds(контракт, contract2015TypeFinances.budgetFunds, загружатьЦелевуюСтатью);
            MergeExtrabudgetFunds(контракт, contract2015TypeFinances.extrabudgetFunds);

            foreach (var finance in contract2015TypeFinances.financingPlan.WithEnumerable())
            {
                MergeFinancingPlan(контракт, finance, загружатьЦелевуюСтатью);
            }
        }

        /// <summary>
        /// A financing plan without a source or stages adds nothing.
        /// </summary>
        private void MergeFinancingPlan(Контракт контракт, zfcs_contract2015TypeFinancesFinancingPlan financingPlan, bool загружатьЦелевуюСтатью)
        {
            if (financingPlan?.financeSource == null
                || financingPlan.stages == null)
                return;

            // Called before any plan of this financing plan is added.
            контракт.EnsureExplicitSpecifiedПланОплаты();

            ИсточникФинансирования иф = null;
            // Only budget and extrabudget sources are supported. Any other source kind adds no
            // plans and leaves БюджетныеСредства untouched.
            var budgets = financingPlan.financeSource.Item as zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceBudgetFunds;
            if (budgets != null)
            {
                иф = GetИсточникФинансирования(budgets);
            }
            else
            {
                var extraBudgetSource = financingPlan.financeSource.Item as zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceExtrabudgetFunds;
                if (extraBudgetSource != null)
                {
                    иф = GetИсточникФинансирования(extraBudgetSource);
                }
                else
                {
                    return;
                }
            }

            // Plans from this financing plan are appended after those already on the contract.
            var (загрузитьПланыОплаты, вНацПроект) = LoadПланыОплатыИзЭтаповПоБюджетам(загружатьЦелевуюСтатью, иф, financingPlan.stages);
            foreach (var планОплаты in загрузитьПланыОплаты)
            {
                контракт.ExplicitSpecifiedПланОплаты.Add(планОплаты);
            }
            // ВНацПроект is overwritten by every financing plan, so the last one read decides the
            // value.
            контракт.ВНацПроект = вНацПроект;

            // Budget values are taken only from budget-funded financing plans.
            if (financingPlan.financeSource.Item is zfcs_contract2015TypeFinancesFinancingPlanFinanceSourceBudgetFunds throughBuget)
            {
                var budgetFunds = throughBuget.budget;
                // Budget values from a later financing plan replace those from budget funds or an
                // earlier plan.
                контракт.БюджетныеСредства.SetValues(budgetFunds.code, budgetFunds.name);
            }
        }

        private void ReadFinancesBudgetFunds(Контракт контракт, zfcs_contract2015TypeFinancesBudgetFunds contract2015TypeFinancesBudgetFunds, bool загружатьЦелевуюСтатью)
        {
            if (contract2015TypeFinancesBudgetFunds == null || contract2015TypeFinancesBudgetFunds.stages == null)
            {
                // Without budget funds or their stages, the contract's budget values are reset
                // rather than kept from a previous read.
                СброситьБюджетныеСредства(контракт);
                return;
            }

            // Null when the budget element is missing; plans are then created with a null source.
            var иф = GetИсточникФинансирования(contract2015TypeFinancesBudgetFunds);
            
            var (загрузитьПланыОплаты, содержитЦелевуюСтатью) = LoadПланыОплатыИзЭтаповПоБюджетам(contract2015TypeFinancesBudgetFunds, загружатьЦелевуюСтатью, иф);
            foreach (var планОплаты in загрузитьПланыОплаты)
            {
                контракт.ExplicitSpecifiedПланОплаты.Add(планОплаты);
            }
            // This can later be overwritten by financing plans that are read after the budget
            // funds.
            контракт.ВНацПроект = содержитЦелевуюСтатью;

            var budgetFunds = contract2015TypeFinancesBudgetFunds.budget;
            контракт.БюджетныеСредства.SetValues(budgetFunds.code, budgetFunds.name);
        }

        /// <summary>
        /// Turns financing-plan stages into payment plans through FundsBuilder and returns them
        /// with FundsBuilder.ContainsArticle() from the same builder.
        /// </summary>
        private (List<ПланОплатыКонтракта> загрузитьПланыОплаты, bool содержитЦелевуюСтатью) LoadПланыОплатыИзЭтаповПоБюджетам(
            bool загружатьЦелевуюСтатью,
            ИсточникФинансирования иф,
            zfcs_contract2015TypeFinancesFinancingPlanStages[] stages)
        {
            var fundsBuilder = new FundsBuilder();

            if (stages != null)
            {

                foreach (var stage in stages)
                {
                    var endDate = stage.endDate;
                    // An unspecified start date is passed as null; the end date is always used.
                    var startDate = stage.startDateSpecified ? new DateTime?(stage.startDate) : null;

                    foreach (var p in stage.payments)
                    {
                        // The receipt code is read once per payment and shared by all its yearly
                        // entries.
                        var receiptCode = ReadКодПоступления(p);
                        var code = p.Items.ParseParallelArrayClass<string, ItemsChoiceType3>(p.ItemsElementName, ItemsChoiceType3.KBKToDate2016);
                        var code2016 = p.Items.ParseParallelArrayClass<string, ItemsChoiceType3>(p.ItemsElementName, ItemsChoiceType3.KBKTo2016);
                        var codekvr = p.Items.ParseParallelArrayClass<string, ItemsChoiceType3>(p.ItemsElementName, ItemsChoiceType3.KVR);
                        var noneBudgetOrNone = p.Items.ParseParallelArrayStruct<bool, ItemsChoiceType3>(p.ItemsElementName, ItemsChoiceType3.NoneBudgetOrNone);
                        var codeGoalItem = p.Items.ParseParallelArrayClass<string, ItemsChoiceType3>(p.ItemsElementName, ItemsChoiceType3.GoalItem);

                        FundsBuilder.PaymentInfoType paymentInfoType;
                        string _code;
                        // The order of precedence when several codes are present is: KBK before
                        // 2016, KBK from 2016, KVR, the none-budget flag, and then the goal item.
                        // A payment that has none of them, or has only a goal item while goal
                        // items are disabled, is skipped.
                        if (code != null)
                        {
                            paymentInfoType = FundsBuilder.PaymentInfoType.КБКДо2016;
                            _code = code;
                        }
                        else if (code2016 != null)
                        {
                            paymentInfoType = FundsBuilder.PaymentInfoType.КБКС2016;
                            _code = code2016;
                        }
                        else if (codekvr != null)
                        {
                            paymentInfoType = FundsBuilder.PaymentInfoType.КВР;
                            _code = codekvr;
                        }
                        else if (noneBudgetOrNone != null)
                        {
                            paymentInfoType = FundsBuilder.PaymentInfoType.NotSpecified;
                            // When only the none-budget flag is present, the payment is recorded
                            // with an empty code and the NotSpecified type.
                            _code = String.Empty;
                        }
                        else if (codeGoalItem != null && загружатьЦелевуюСтатью)
                        {
                            _code = codeGoalItem;
                            paymentInfoType = FundsBuilder.PaymentInfoType.TargetArticle;
                        }
                        else
                        {
                            continue;
                        }

                        // Yearly breakdowns, when present, replace the payment's own sum and year.
                        // Each year is added as a separate entry.
                        if (p.paymentYearsInfo != null)
                        {
                            foreach (var paymentYearInfo0 in p.paymentYearsInfo)
                            {
                                if (!TryParseDecimal(paymentYearInfo0.paymentSum, out var paymentSum))
                                {
                                    validationResult.AddWarningFormat("Не удалось определить сумму плана оплаты (тэг paymentSum = {0})", paymentYearInfo0.paymentSum);
                                    continue;
                                }

                                // Zero sums are dropped so they never create empty plans.
                                // Unparseable sums are also dropped, with a warning.
                                if (paymentSum == 0) continue;
                                // The month enum is cast to int, or null when unspecified.
                                var month = paymentYearInfo0.paymentMonthSpecified ? new int?((int)paymentYearInfo0.paymentMonth) : new int?();
                                // A year text that int.TryParse rejects yields null.
                                var paymentYear = int.TryParse(paymentYearInfo0.paymentYear, out var _paymentYear)
                                    ? new int?(_paymentYear)
                                    : new int?();
                                // An entry whose year cannot be parsed as an integer is skipped
                                // without a warning.
                                if (paymentYear != null)
                                    fundsBuilder.AddFundsInfo(_code, startDate, endDate, paymentInfoType, paymentSum, month, paymentYear.Value, p.comment, receiptCode);
                            }
                        }
                        else
                        {
                            if (!TryParseDecimal(p.paymentSum, out var paymentSum))
                            {
                                validationResult.AddWarningFormat("Не удалось определить сумму плана оплаты (тэг paymentSum = {0})", p.paymentSum);
                                continue;
                            }

                            if (paymentSum == 0) continue;
                            var month = p.paymentMonthSpecified ? new int?((int)p.paymentMonth) : new int?();

                            fundsBuilder.AddFundsInfo(_code, startDate, endDate, paymentInfoType,
                                paymentSum, month, p.paymentYear, p.comment, receiptCode);
                        }

                    }
                }
            }

            return (fundsBuilder.InferПланыОплаты(validationResult, иф, загружатьЦелевуюСтатью), fundsBuilder.ContainsArticle());
        }
        
        /// <summary>
        /// Reads contract-level budget stages, where each payment carries a single code whose kind
        /// is given by ItemElementName.
        /// </summary>
        private (List<ПланОплатыКонтракта> загрузитьПланыОплаты, bool содержитЦелевуюСтатью) LoadПланыОплатыИзЭтаповПоБюджетам(
            zfcs_contract2015TypeFinancesBudgetFunds contract2015TypeFinancesBudgetFunds, bool загружатьЦелевуюСтатью,
            ИсточникФинансирования иф)
        {
            var fundsBuilder = new FundsBuilder();

            foreach (var stage in contract2015TypeFinancesBudgetFunds.stages)
            {
                var endDate = stage.endDate;
                var startDate = stage.startDateSpecified ? new DateTime?(stage.startDate) : null;


                foreach (var p in stage.payments)
                {
                    // This overload always returns null for budget-fund payments.
                    var receiptCode = ReadКодПоступления(p);

                    FundsBuilder.PaymentInfoType paymentInfoType;

                    // Unlike the financing-plan reader, the code kind here comes from a single
                    // choice element. Goal items are loaded only when загружатьЦелевуюСтатью is
                    // true.
                    switch (p.ItemElementName)
                    {
                        case ItemChoiceType15.KBKToDate2016:
                            paymentInfoType = FundsBuilder.PaymentInfoType.КБКДо2016;
                            break;
                        case ItemChoiceType15.KBKTo2016:
                            paymentInfoType = FundsBuilder.PaymentInfoType.КБКС2016;
                            break;
                        case ItemChoiceType15.KVR:
                            paymentInfoType = FundsBuilder.PaymentInfoType.КВР;
                            break;
                        case ItemChoiceType15.GoalItem:
                            if (!загружатьЦелевуюСтатью)
                                continue;
                            paymentInfoType = FundsBuilder.PaymentInfoType.TargetArticle;
                            break;
                        default:
                            continue;
                    }

                    if (!TryParseDecimal(p.paymentSum, out var paymentSum))
                    {
                        validationResult.AddWarningFormat("Не удалось определить сумму плана оплаты (тэг paymentSum = {0})", p.paymentSum);
                        continue;
                    }

                    if (paymentSum == 0) continue;
                    var month = p.paymentMonthSpecified ? new int?((int)p.paymentMonth) : new int?();


                    // The code passed on is the choice Item itself.
                    fundsBuilder.AddFundsInfo(p.Item, startDate, endDate, paymentInfoType, paymentSum, month,
                        p.paymentYear, p.comment, receiptCode);


                }
            }

            return (fundsBuilder.InferПланыОплаты(validationResult, иф, загружатьЦелевуюСтатью), fundsBuilder.ContainsArticle());
        }

        /// <summary>
        /// Returns null when neither receipt-code element exists.
        /// </summary>
        private static КодПоступленияСредств? ReadКодПоступления(zfcs_contract2015TypeFinancesFinancingPlanStagesPayments payment)
        {
            // The current receipt-code element is tried first, and the obsolete one only when it
            // is absent.
            var код = payment.Items.ParseParallelArrayClass<receiptCodesRef, ItemsChoiceType3>(payment.ItemsElementName, ItemsChoiceType3.FinancingReceiptCode);
            if (код == null)
            {
#pragma warning disable 612
                код = payment.Items.ParseParallelArrayClass<receiptCodesRef, ItemsChoiceType3>(payment.ItemsElementName, ItemsChoiceType3.ReceiptCode);
#pragma warning restore 612
            }
            return код?.code.MapEisCode<КодПоступленияСредств>();
        }

        private static КодПоступленияСредств? ReadКодПоступления(zfcs_contract2015TypeFinancesBudgetFundsStagesPayments payment)
        {
            // Budget-funds payments never carry a receipt code here. Their plans always get a null
            // code.
            return null;
        }

        /// <summary>
        /// Public; appends and does not clear, which is why ReadFinances clears first.
        /// </summary>
        public void MergeExtrabudgetFunds(Контракт контракт, zfcs_contract2015TypeFinancesExtrabudgetFunds планОплатыКонтрактаИзВнебюджетныхСредств)
        {
            if (планОплатыКонтрактаИзВнебюджетныхСредств == null)
            {
                return;
            }

            if (планОплатыКонтрактаИзВнебюджетныхСредств.stages == null)
            {
                return;
            }

            // This guard lets extrabudget plans be merged even when the list was never created.
            if (контракт.ExplicitSpecifiedПланОплаты == null)
            {
                контракт.ExplicitSpecifiedПланОплаты = new List<ПланОплатыКонтракта>();
            }


            var списокПланОплат = контракт.ExplicitSpecifiedПланОплаты;
            // One financing source is built for all plans of this block.
            var иф = GetИсточникФинансирования(планОплатыКонтрактаИзВнебюджетныхСредств.extrabudget);
            foreach (var stage in планОплатыКонтрактаИзВнебюджетныхСредств.stages.WithEnumerable())
            {
                foreach (var payment in stage.payments.WithEnumerable())
                {
                    ТипКБК типКбк;
                    string код;
                    switch (payment.ItemElementName)
                    {
                        case ItemChoiceType16.KBKTo2016:
                            типКбк = ТипКБК.После2016;
                            // For this element kind no code is taken from the document, and the
                            // fixed code shown here is used instead.
                            код = "000";
                            break;
                        case ItemChoiceType16.KBKTo2016First3Number:
                            типКбк = ТипКБК.После2016;
                            // A non-string Item gives a null code.
                            код = payment.Item as string;
                            break;
                        case ItemChoiceType16.KBKToDate2016:
                            типКбк = ТипКБК.До2016;
                            код = payment.Item as string;
                            break;
                        default:
                            // G formats the enum value as its member name.
                            validationResult.AddWarningFormat("Не поддерживается: {0}", payment.ItemElementName.ToString("G"));
                            continue;
                    }

                    if (!TryParseDecimal(payment.paymentSum, out var суммаВРублях))
                    {
                        validationResult.AddWarningFormat("Не удалось определить сумму плана оплаты (тэг paymentSum = {0})", payment.paymentSum);
                        continue;
                    }

                    if (суммаВРублях == 0)
                        continue;

                    КБК кбк;
                    Статья статья;
                    // A code that КБКLoader cannot parse skips only that payment, with a warning
                    // that includes its sum.
                    try
                    {
                        // Both calls parse the same code; a FormatException from either skips the
                        // payment.
                        кбк = КБКLoader.GetКБК(код, типКбк);
                        статья = КБКLoader.GetСтатья(код, типКбк);
                    }
                    catch (FormatException exp)
                    {
                        validationResult.AddWarningFormat("Ошибка загрузки плана оплаты контракта (сумма={1:0.00}). {0}", exp.Message, суммаВРублях);
                        continue;
                    }

                    // Each payment becomes one plan tagged with its stage dates; Подразделение and
                    // ГодИзБюджета are left null.
                    списокПланОплат.Add(new ПланОплатыКонтракта
                                            {
                                                Примечание = payment.comment,
                                                СуммаВРублях = суммаВРублях,
                                                КБК = кбк,
                                                Статья = статья,
                                                ИсточникФинансирования = иф,
                                                Год = payment.paymentYear,
                                                Месяц = payment.paymentMonthSpecified ? new int?((int)payment.paymentMonth) : new int?(),
                                                Подразделение = null,
                                                ГодИзБюджета = null,
                                                ЭтапKey = new ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey
                                                               {
                                                                   StartDate = stage.startDateSpecified ? new DateTime?(stage.startDate) : null, 
                                                                   EndDate = stage.endDate
                                                               }
                                            });
                }
            }
        }

        /// <summary>
        /// Public; builds one specification from a product, including drugs, unit of measure and
        /// origin countries.
        /// </summary>
        public СпецификацияКонтракта GetСпецификацияКонтракта(zfcs_contract2015TypeProductsProduct contract2015TypeProductsProduct, bool невозможноОпределитьКоличество)
        {
            // When quantity cannot be determined, the numeric quantity and the sum are both
            // suppressed.
            var quantyuti = !невозможноОпределитьКоличество && contract2015TypeProductsProduct.quantitySpecified
                ? new decimal?(contract2015TypeProductsProduct.quantity)
                : new decimal?();
            // The unit price is read even when the quantity is undetermined.
            var nullable1 = contract2015TypeProductsProduct.price.ToDecimalNull();
            var nullable2 = !невозможноОпределитьКоличество
                ? contract2015TypeProductsProduct.sum.ToDecimalNull() : new decimal?();
            // The VAT reference is matched by EIS code; an unmatched or missing code gives the
            // zero rate.
            var value = ParseСтавкаНдс(contract2015TypeProductsProduct.VATRateInfo);
            // Only a KTRU item fills КТРУ and УточнениеОКПД2; any other item kind leaves both
            // null.
            var item = contract2015TypeProductsProduct.Item as zfcs_contract2015PurchaseObjectInfoTypeKTRU;
            string УточнениеОКПД2;
            string КТРУ;
            if (item != null)
            {
                УточнениеОКПД2 = item.OKPD2?.code;
                КТРУ = item.code;
            }
            else
            {
                КТРУ = null;
                УточнениеОКПД2 = null;
            }


            var новаяСпецификация = new СпецификацияКонтракта
            {
                ЦенаЗаЕдиницу = nullable1,
                Количество = quantyuti,
                КоличествоТекстом = contract2015TypeProductsProduct.volumeTextForm,
                Описание = contract2015TypeProductsProduct.name,
                ОКПД = GetОКПД(contract2015TypeProductsProduct.Item as zfcs_OKPDRef),
                КТРУ = КТРУ,
                УточнениеОКПД2 = УточнениеОКПД2,
                МедИзделие = contract2015TypeProductsProduct.isMedicalProductSpecified &&
                             contract2015TypeProductsProduct.isMedicalProduct
                    ? МедИзделиеEnum.МедИзделие
                    : МедИзделиеEnum.НеМедИзделие,
                НКМИ = contract2015TypeProductsProduct.medicalProductInfo?.medicalProductCode,
                КлассификаторКода = GetКлассификаторКода(contract2015TypeProductsProduct.ItemElementName),
                ЕдиницаИзмерения = GetЕдиницаИзмеренияContractOkei(contract2015TypeProductsProduct.OKEI),
                SID = contract2015TypeProductsProduct.sidSpecified
                    ? contract2015TypeProductsProduct.sid
                    : new long?(),
                ExternalSid = contract2015TypeProductsProduct.externalSid,
                СтавкаНДС = value,
                ТипОбъектаЗакупки = contract2015TypeProductsProduct.typeSpecified
                    ? ParseТипОбъектаЗакупки(contract2015TypeProductsProduct.type)
                    : ТипОбъектаЗакупки.НеВыбрано,
                PurchaseObjectSid = contract2015TypeProductsProduct.purchaseObjectSidSpecified
                    ? contract2015TypeProductsProduct.purchaseObjectSid
                    : new long?()
            };
            var спецификацияКонтракта = новаяСпецификация;
            // The flag keeps its default when the method is not marked specified.
            if (contract2015TypeProductsProduct.volumeSpecifyingMethodSpecified)
            {
                // This is true only when the volume is specified by value.
                спецификацияКонтракта.ОбъемМожетБытьУказанВКоличественномВыражении = contract2015TypeProductsProduct.volumeSpecifyingMethod == volumeSpecifyingMethodEnum.Value;
            }
            var nullable2_1 = спецификацияКонтракта.Количество;
            // The text quantity is used only when there is no numeric quantity.
            спецификацияКонтракта.ИспользоватьКоличествоТекстом = !nullable2_1.HasValue && !string.IsNullOrEmpty(спецификацияКонтракта.КоличествоТекстом);
            // Example: quantity undetermined and price 50.00 gives Сумма 50.00; with no sum and a
            // determined quantity Сумма keeps its default.
            if (nullable2.HasValue)
            {
                спецификацияКонтракта.Сумма = nullable2.Value;
            }
            else if (невозможноОпределитьКоличество && nullable1.HasValue)
            {
                // With an undetermined quantity, the unit price is used as the specification sum.
                спецификацияКонтракта.Сумма = nullable1.Value;
            }
            // Drug loading may set Количество from packaging data before the restore step below.
            var лпLoadResult = LoadЛекарственныйПрепарат(спецификацияКонтракта, contract2015TypeProductsProduct.drugPurchaseObjectInfo);
            if (лпLoadResult != null)
            {
                if (лпLoadResult.Лпs?.Count > 0)
                {
                    foreach (var instance in лпLoadResult.Лпs)
                    {
                        спецификацияКонтракта.ЛекарственныеПрепараты.Add(instance);
                    }
                    спецификацияКонтракта.СрокГодности = лпLoadResult.СрокГодности;
                    // The unit lookup uses only the first drug.
                    var спецификацияКонтракта1 = спецификацияКонтракта;
                    // When the product has no unit of measure, the unit is taken from the first
                    // drug's dosage OKEI code.
                    if (спецификацияКонтракта1.ЕдиницаИзмерения == null)
                        спецификацияКонтракта1.ЕдиницаИзмерения = _okeiService.FindЕдиницаИзмерения(лпLoadResult.Лпs.First().ЕдиницаИзмеренияДозировкиКодОКЕИ);
                }
            }

            // Drug loading may overwrite Количество with a packaging quantity. If that quantity is
            // zero, negative or null, the product's own positive quantity is restored.
            nullable2_1 = спецификацияКонтракта.Количество;
            // Example: packaging quantity 0 and product quantity 5 gives 5; when both are null it
            // stays null, since !(x > 0m) is true for null.
            if (!(nullable2_1 > 0m))
            {
                nullable2_1 = quantyuti;
                if (nullable2_1 > 0m)
                    спецификацияКонтракта.Количество = quantyuti;
            }
            // Origin countries are taken from the product only when none are set yet.
            if (спецификацияКонтракта.СтраныПроизводителяТовара == null || спецификацияКонтракта.СтраныПроизводителяТовара.Count == 0)
            {
                if (contract2015TypeProductsProduct.originCountry != null)
                {
                    спецификацияКонтракта.СтраныПроизводителяТовара =
                        contract2015TypeProductsProduct.originCountry.Select(x => new СтранаПроизводителяТовара
                        {
                            Код = x.countryCode,
                            Наименование = GetCountryName(x.countryCode, x.countryFullName)
                        }).ToList();
                }
            }

            // Drug manufacturer countries are used only when the product lists no origin country.
            // Drugs without a country are skipped.
            if ((спецификацияКонтракта.СтраныПроизводителяТовара == null || спецификацияКонтракта.СтраныПроизводителяТовара.Count == 0) && спецификацияКонтракта.СпецификацияСЛекарственнымПрепаратом())
            {
                спецификацияКонтракта.СтраныПроизводителяТовара =
                    спецификацияКонтракта.ЛекарственныеПрепараты.Select(x => x.СтранаПроизводителя).Where(x => x != null).Select(x => СтранаПроизводителяТовара.FromСтрана(x)).ToList();
            }
            // The reason is mapped by its code, and the free-text other reason is copied as given.
            if (contract2015TypeProductsProduct.KTRUNotUsingReason != null)
            {
                спецификацияКонтракта.ПричинаИзмененияЕдизм = ПричинаИзмененияЕдиницыИзмеренияHelper.GetElement(contract2015TypeProductsProduct.KTRUNotUsingReason.code);
                спецификацияКонтракта.ИнаяПричинаИзмененияЕдизм = contract2015TypeProductsProduct.KTRUNotUsingReason.anotherKTRUNotUsingReason;
            }
            return спецификацияКонтракта;
        }

        
        private string GetCountryName(string countryCode, string countryFullName)
        {
            // The name from the country directory wins over the name in the document.
            return _страныService.GetЭлемент(countryCode)?.Наименование
                 ?? countryFullName;
        }

        /// <summary>
        /// An unknown product type maps to НеВыбрано.
        /// </summary>
        private ТипОбъектаЗакупки ParseТипОбъектаЗакупки(productTypeEnumType type)
        {
            switch (type)
            {
                case productTypeEnumType.Tovar:
                    return ТипОбъектаЗакупки.Товар;
                case productTypeEnumType.Work:
                    return ТипОбъектаЗакупки.Работа;
                case productTypeEnumType.Uslug:
                    return ТипОбъектаЗакупки.Услуга;
                default:
                    return ТипОбъектаЗакупки.НеВыбрано;
            }
        }

        /// <summary>
        /// Example: Item20 gives _20.
        /// </summary>
        private СтавкиНДС ParseСтавкаНдс(VATRateEnum vatRate)
        {
            switch (vatRate)
            {
                case VATRateEnum.Item10:
                    return Domain.Контракты.СтавкиНДС._10;
                case VATRateEnum.Item20:
                    return Domain.Контракты.СтавкиНДС._20;
                case VATRateEnum.n:
                    return Domain.Контракты.СтавкиНДС.БезНДС;
                case VATRateEnum.Расчетная:
                    return Domain.Контракты.СтавкиНДС.Расчетная0;
                case VATRateEnum.Item0:
                    return Domain.Контракты.СтавкиНДС._0;
                default:
                    // Unlisted rates are treated as zero VAT, the same as БезНДС0.
                    return Domain.Контракты.СтавкиНДС._0;
            }
        }

        /// <summary>
        /// Returns the first rate, in the order Enum.GetValues gives them, whose EisCode equals the
        /// document code.
        /// </summary>
        private СтавкиНДС ParseСтавкаНдс(VATRef vatRef)
        {
            // A VAT code with no matching enum attribute, or a missing VAT reference, falls back
            // to БезНДС0.
            foreach (СтавкиНДС item in Enum.GetValues(typeof(СтавкиНДС)))
            {
                if (item.GetAttribute<EisCodeAttribute>().Code == vatRef?.VATCode)
                {
                    return item;
                }
            }

            return Domain.Контракты.СтавкиНДС._0;
        }

        private void ReadProductsChange(Контракт контракт, zfcs_contract2015TypeProductsProductsChange productsChange)
        {
            if (productsChange == null)
            {
                return;
            }

            // Each change is appended to the notes on a new line, so repeated reads add repeated
            // lines.
            контракт.Примечания += string.Format("\r\nИзменение спецификации: {0}", productsChange.changeInfo);
        }

        /// <summary>
        /// Result of loading one drug block: the expiry date and the drugs found.
        /// </summary>
        public class ЛпКонтрактаLoadResult
        {
            /// <summary>
            /// Null when no expiry date is given or its form is not recognised.
            /// </summary>
            public DateTime? СрокГодности;
            /// <summary>
            /// This starts empty rather than null, so callers can count the drugs without a null
            /// check.
            /// </summary>
            public ICollection<ЛекарственныйПрепарат4Контракт> Лпs = Array.Empty<ЛекарственныйПрепарат4Контракт>();
        }
    }
}
