/*
 * Writes the "executions" part of a contract execution export: payment documents and delivery
 * documents, all into one XmlConstructor stream. The drug-line generator built in the constructor
 * writes to that same stream. GenerateNode opens "executions" and writes the stage, the ordinal
 * number and the final-stage flag. It then writes one "execution" per payment document and one per
 * delivery document. For each delivery document, the type service is looked up by document code.
 * Acceptance types get a "docAcceptance" block with tax and penalty reductions, supplier account
 * and files, plus a per-line quantity block; other types get a short "docExecution" block. Every
 * write goes straight to the stream, so the order of calls here is the order of elements in the
 * output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Services;
using Costs.Eis.FZ44.Export.XmlGenerators.Generic;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    /// <summary>
    /// Keeps no state between calls besides its collaborators. Open and closed tags live in _xml,
    /// so each OpenTag below must be matched by exactly one CloseTag, or an AutoTag scope must end,
    /// before the caller continues.
    /// </summary>
    internal class ПоставкиОплатыXmlGenerator
    {
        [NotNull] private readonly XmlConstructor _xml;
        private readonly ЛекарственныеПрепаратыИсполнениеXmlGenerator лекарственныеПрепаратыXmlGenerator;
        private readonly ПрикрепленныйДокументОбИсполненииListXmlGenerator документыXmlGenerator;
        /// <summary>
        /// Culture-independent number format for the "N" specifier: a "." separator, no grouping
        /// and two decimals. For example, 1234567.891 becomes "1234567.89" whatever the thread
        /// culture.
        /// </summary>
        private readonly IFormatProvider _decimalFormat;
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;

        public ПоставкиОплатыXmlGenerator(
            [NotNull] XmlConstructor outputConstructor, 
            ПрикрепленныйДокументОбИсполненииListXmlGenerator документыXmlGenerator, 
            OkeiService okeiService,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService)
        {
            this.документыXmlGenerator = документыXmlGenerator;
            if (outputConstructor == null)
            {
                throw new ArgumentNullException("outputConstructor");
            }
            _xml = outputConstructor;
            // Built on the same _xml, so drug lines are written at the current position inside the
            // open "execution" element.
            лекарственныеПрепаратыXmlGenerator = new ЛекарственныеПрепаратыИсполнениеXmlGenerator(_xml, okeiService);
            _decimalFormat = new NumberFormatInfo
            {
                NumberDecimalDigits = 2,
                NumberDecimalSeparator = ".",
                NumberGroupSeparator=""
            };
            _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
        }
        
        /// <summary>
        /// ordinalNumber is written as given. The two flags are only passed down to the per-line
        /// quantity output of delivery documents.
        /// </summary>
        public void GenerateNode([NotNull] Контракт контракт, [NotNull] ИнформацияОбИсполнении информацияОбИсполнении, int ordinalNumber, bool невозможноОпределитьКоличество, bool omitRegistrationCountry = false)
        {
            if (контракт == null)
            {
                throw new ArgumentNullException("контракт");
            }
            if (информацияОбИсполнении == null)
            {
                throw new ArgumentNullException("информацияОбИсполнении");
            }

            // When there are no delivery and no payment documents, nothing is written, not even an
            // empty "executions" element.
            if (информацияОбИсполнении.ДокументыОПоставке.IsEmpty() && информацияОбИсполнении.ДокументыОбОплате.IsEmpty())
                return;//информация по исполнению отсутствует, повторять нет смысла
            
            using (_xml.AutoTag("executions"))
            {
                // FindЭтап may give null; StageNode then writes no "stage" element.
                var этап = контракт.FindЭтап(информацияОбИсполнении);
                StageNode(_xml,этап);
                _xml.NodeValue("ordinalNumber", ordinalNumber);
                _xml.Bool("finalStageExecution", информацияОбИсполнении.ИсполнениеЗавершено);
                // Payments are written before deliveries, and both sit side by side inside the
                // same "executions" element.
                ExecutionPayNodes(_xml, информацияОбИсполнении.ДокументыОбОплате);
                ExecutionПоставкаNodes(_xml, информацияОбИсполнении.ДокументыОПоставке, контракт.Спецификации, невозможноОпределитьКоличество, omitRegistrationCountry, контракт.СуммыБудутУменьшеныНаРазмерНалогов, контракт.УдержаниеНеустоек);
            }
        }

        /// <summary>
        /// Writes a "stage" element with the stage identifiers and end date, or nothing when the
        /// stage is null.
        /// </summary>
        private void StageNode(XmlConstructor xmlConstructor, ЭтапИсполненияВКонтракте этап)
        {
            if(этап == null)
                return;

            xmlConstructor.OpenTag("stage");
            xmlConstructor.NotEmpty.NodeValue("sid", этап.SID);
            xmlConstructor.NotEmpty.NodeValue("externalSid", этап.ExternalSid);
            // A missing end date is still written, as DateTime.MinValue, rather than left out.
            xmlConstructor.Date("endDate", этап.EndDate ?? DateTime.MinValue);
            xmlConstructor.CloseTag();
        }

        /// <summary>
        /// Writes one "execution" per payment document, in the order of the collection: the payDoc
        /// block, a RUB currency, the paid amount, then optional VAT and improper-execution text.
        /// </summary>
        private void ExecutionPayNodes(XmlConstructor xmlConstructor, ICollection<ДокументОбОплате> документыОбОплате)
        {
            foreach (var документОбОплате in документыОбОплате)
            {
                using (xmlConstructor.AutoTag("execution"))
                {
                    PayDocNode(xmlConstructor, документОбОплате);
                    CurrencyNode(xmlConstructor);
                    xmlConstructor.NodeValue("paid", документОбОплате.ФактическиОплачено.ToString("N", _decimalFormat));

                    if (документОбОплате.ЗначениеНДСВРублях != null)
                    {
                        // VAT is written only when present. It is converted to decimal and
                        // formatted like "paid", so 20 becomes "20.00".
                        xmlConstructor.NodeValue("paidVAT", Convert.ToDecimal(документОбОплате.ЗначениеНДСВРублях).ToString("N", _decimalFormat));
                    }
                    
                    xmlConstructor.NotEmpty.NodeValue("improperExecutionText", документОбОплате.ИнформацияОНенадлежащемИсполнении);
                }
            }
        }

        /// <summary>
        /// Lookup by type code through the service. A code the service does not resolve yields
        /// null, and callers use ?. so such a document counts as non-acceptance and gets a null
        /// name.
        /// </summary>
        private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
        {
            return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
        }

        private void ExecutionПоставкаNodes(XmlConstructor xmlConstructor, 
            ICollection<ДокументОПоставке> документыОПоставке,
            ICollection<СпецификацияКонтракта> спецификации,
            bool невозможноОпределитьКоличество,
            bool omitRegistrationCountry,
            bool суммыБудутУменьшеныНаРазмерНалогов,
            bool удержаниеНеустоек)
        {
            // One "execution" per delivery document. Inside it, the order is: document block,
            // currency, improper-execution text, then the quantity block.
            foreach (var документОПоставке in документыОПоставке)
            {
                using (xmlConstructor.AutoTag("execution"))
                {
                    // An acceptance type produces "docAcceptance"; any other type, or an unknown
                    // code, produces "docExecution".
                    if (GetТипДокумента(документОПоставке.КодТипаДокумента)?.ДокументОПриемке == true)
                    {
                            ПоставкаDocAcceptanceNode(xmlConstructor, документОПоставке, суммыБудутУменьшеныНаРазмерНалогов, удержаниеНеустоек);
                            
                    }
                    else
                    {
                            ПоставкаDocExecutionNode(xmlConstructor, документОПоставке, спецификации);
                    }

                    CurrencyNode(xmlConstructor);

                    //Если не указано количество, то obenTag не будет отображен
                    xmlConstructor.NotEmpty.NodeValue("improperExecutionText", документОПоставке.ИнформацияОНенадлежащемИсполнении);
                    // Writes nothing unless the document is an acceptance type with at least one
                    // volume line.
                    ProductQuantityNode(xmlConstructor, документОПоставке, спецификации, невозможноОпределитьКоличество, omitRegistrationCountry);
                }
            }
        }

        private void ProductQuantityNode(XmlConstructor xmlConstructor, ДокументОПоставке документОПоставке, ICollection<СпецификацияКонтракта> спецификации, 
            bool невозможноОпределитьКоличество, bool omitRegistrationCountry)
        {
            var объемыПоСпецификациям = документОПоставке.ОбъемыПоСпецификациям;

            // Documents without volume lines get no "quantityContractSubjects" element at all.
            if (!объемыПоСпецификациям.Any())
                return;

            if (GetТипДокумента(документОПоставке.КодТипаДокумента)?.ДокументОПриемке == true)
            {
                    QuantityContractSubjects(xmlConstructor, объемыПоСпецификациям, спецификации, невозможноОпределитьКоличество, omitRegistrationCountry);
            }
        }

        private void QuantityContractSubjects(XmlConstructor xmlConstructor, 
            ICollection<ОбъемПоставленногоТовара> объемыПоСпецификациям,
            ICollection<СпецификацияКонтракта> спецификации, 
            bool невозможноОпределитьКоличество,
            bool omitRegistrationCountry)
        {
            // The helper decides from the lines and specifications whether to use the drug format.
            // omitRegistrationCountry is not passed to the drug generator.
            if (ВыгрузкаЛпHelper.ВыгружатьКакЛекарства(объемыПоСпецификациям, спецификации))
            {
                лекарственныеПрепаратыXmlGenerator.GenerateNode(объемыПоСпецификациям, спецификации,
                    невозможноОпределитьКоличество);
            }
            else
            {
                QuantityContractSubjectsNode(xmlConstructor, объемыПоСпецификациям, спецификации, невозможноОпределитьКоличество, omitRegistrationCountry);
            }
        }

        /// <summary>
        /// Writes one "quantityContractSubject" per delivered volume line. Each has identification,
        /// the amount as a number or as text, an optional nomenclature, countries, costs and, in
        /// some cases, a unit price.
        /// </summary>
        private void QuantityContractSubjectsNode(XmlConstructor xmlConstructor,
            ICollection<ОбъемПоставленногоТовара> объемыПоСпецификациям, ICollection<СпецификацияКонтракта> спецификации,
            bool невозможноОпределитьКоличество, bool omitRegistrationCountry)
        {
            xmlConstructor.OpenTag("quantityContractSubjects");
            foreach (var объем in объемыПоСпецификациям)
            {
                xmlConstructor.OpenTag("quantityContractSubject");
                // If the GUID does not match any specification, the specification stays null. The
                // branches below check for null before they read спецификация.
                var спецификация = спецификации.WithEnumerable().FirstOrDefault(x => x.GUID == объем.GuidСпецификации);
                
                // Writes the identifying part of the line from the matched specification, which
                // may be null.
                SidOrProductInfoHelper.SidOrProductInfoChoice(спецификация, невозможноОпределитьКоличество, xmlConstructor);

                // When the quantity cannot be determined, a number goes to "quantity" only for
                // goods, or for specs flagged as countable. Otherwise text wins. For example, a
                // service spec without the flag, an empty text and a volume of 5 puts 5 into
                // "volumeTextForm".
                if (невозможноОпределитьКоличество)
                {
                    if (объем.ОбъемПоставки != null && спецификация != null && (спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар ||
                                                        спецификация.ОбъемМожетБытьУказанВКоличественномВыражении == true))
                    {
                        xmlConstructor.Decimal11Digits("quantity", объем.ОбъемПоставки);
                    }
                    else if (!string.IsNullOrEmpty(объем.ОбъемПоставкиТекстом))
                    {
                        xmlConstructor.NodeValue("volumeTextForm", объем.ОбъемПоставкиТекстом);
                    }
                    else if (объем.ОбъемПоставки != null)
                    {
                        xmlConstructor.Decimal11Digits("volumeTextForm", объем.ОбъемПоставки);
                    }
                }
                else if (спецификация != null && спецификация.ИспользоватьКоличествоТекстом)
                {
                    if (!string.IsNullOrEmpty(объем.ОбъемПоставкиТекстом))
                    {
                        xmlConstructor.NodeValue("volumeTextForm", объем.ОбъемПоставкиТекстом);
                    }
                    else if (объем.ОбъемПоставки != null)
                    {
                        xmlConstructor.Decimal11Digits("volumeTextForm", объем.ОбъемПоставки);
                    }
                }
                else if (объем.ОбъемПоставки != null)
                {
                    xmlConstructor.Decimal11Digits("quantity", объем.ОбъемПоставки);
                }
                else if (!string.IsNullOrEmpty(объем.ОбъемПоставкиТекстом))
                {
                    xmlConstructor.NodeValue("volumeTextForm", объем.ОбъемПоставкиТекстом);
                }

                if (!string.IsNullOrEmpty(объем.ОбъектЗакупкиПоДокументу))
                {
                    // The document's item name is cut to at most 2000 characters.
                    xmlConstructor.LimitedString("nomenclature", объем.ОбъектЗакупкиПоДокументу, 2000);
                }

                string кодСтраныПроиcхождения = null;

                // Country elements are written only for goods specs that list at least one
                // manufacturer country.
                if (спецификация != null &&
                    спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар &&
                    спецификация.СтраныПроизводителяТовара != null &&
                    спецификация.СтраныПроизводителяТовара.Count > 0)
                {
                    // With exactly one country on the spec, that code is used whatever the line
                    // says. With several, the line's own country is used. If the line has none, no
                    // country elements are written.
                    var одинСтранОпределен = спецификация.СтраныПроизводителяТовара.Count == 1;

                    if (одинСтранОпределен)
                    {
                        кодСтраныПроиcхождения = спецификация.СтраныПроизводителяТовара.First().Код;
                    }
                    else if (объем.СтранаПроиcхождения != null &&
                             спецификация != null &&
                             спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар)
                    {
                        кодСтраныПроиcхождения = объем.СтранаПроиcхождения.Код;
                    }

                    if (кодСтраныПроиcхождения != null)
                    {
                        xmlConstructor.OpenTag("originCountry");
                        xmlConstructor.NodeValue("countryCode", кодСтраныПроиcхождения);
                        xmlConstructor.CloseTag();

                        // "registrationCountry" repeats the origin code. It is left out only when
                        // the spec has one country and omitRegistrationCountry is true. With two
                        // countries, it is written even if the flag is set.
                        if (!одинСтранОпределен || !omitRegistrationCountry)
                        {
                            xmlConstructor.OpenTag("registrationCountry");
                            xmlConstructor.NodeValue("countryCode", кодСтраныПроиcхождения);
                            xmlConstructor.CloseTag();
                        }
                    }
                }

                // Both cost elements get the same delivered sum, which agrees with the fixed RUB
                // currency.
                xmlConstructor.Decimal("fulfilledCost", объем.ПоставленоНаСумму);
                xmlConstructor.Decimal("fulfilmentCostRUR", объем.ПоставленоНаСумму);

                // A unit price is written only when the quantity cannot be determined, the spec
                // was found, the object is a service or research, and a price is set.
                if (невозможноОпределитьКоличество && спецификация != null)
                {
                    if (спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Услуга ||
                        спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.НаучноеИсследование)
                    {
                        if (спецификация.ЦенаЗаЕдиницу != null)
                        {
                            xmlConstructor.Decimal("unitPrice", спецификация.ЦенаЗаЕдиницу);
                        }
                    }
                }

                xmlConstructor.CloseTag();
            }
            // Closes "quantityContractSubjects", which was opened before the loop.
            xmlConstructor.CloseTag();
        }

        /// <summary>
        /// Writes the payment document's name, date and number, then its optional type info, all
        /// inside "payDoc".
        /// </summary>
        private void PayDocNode(XmlConstructor xmlConstructor, ДокументОбОплате документОбОплате)
        {
            xmlConstructor.OpenTag("payDoc");
            xmlConstructor.NodeValue("documentName", документОбОплате.НазваниеДокумента);
            xmlConstructor.Date("documentDate", документОбОплате.Дата);
            xmlConstructor.NodeValue("documentNum", документОбОплате.НомерДокумента);
           PayDocTypeInfooNode(xmlConstructor,документОбОплате);
            xmlConstructor.CloseTag();
        }

        private void PayDocTypeInfooNode(XmlConstructor xmlConstructor, ДокументОбОплате документОбОплате)
        {
            // Type info is skipped only for non-advance payments with no linked deliveries. For
            // example, a non-advance payment with two linked deliveries gets "docAcceptancePayDoc"
            // with two "docAcceptance" references.
            if (документОбОплате.ОплатаАванса == false && (документОбОплате.ДокументыОПоставке == null || !документОбОплате.ДокументыОПоставке.Any()))
                return;

            xmlConstructor.OpenTag("payDocTypeInfo");
            if (документОбОплате.ОплатаАванса == true)
            {
                xmlConstructor.OpenTag("advancePaymentPayDoc");
                xmlConstructor.Bool("isAdvancePaymentPayDoc", true);
                xmlConstructor.CloseTag();
            }
            else
            {
                xmlConstructor.OpenTag("docAcceptancePayDoc");
                xmlConstructor.Bool("isDocAcceptancePayDoc", true);
                xmlConstructor.OpenTag("payDocToDocAcceptanceCompliances");
                foreach (var документОПоставке in документОбОплате.ДокументыОПоставке)
                {
                    xmlConstructor.OpenTag("docAcceptance");
                    // The sid is preferred over the externalSid. If neither is set, an empty
                    // "docAcceptance" element is still written.
                    if (документОПоставке != null && документОПоставке.SID.HasValue)
                    {
                        xmlConstructor.NodeValue("sid", документОПоставке.SID);
                    }
                    else if(!string.IsNullOrEmpty(документОПоставке?.ExternalSid))
                    {
                        xmlConstructor.NodeValue("externalSid", документОПоставке.ExternalSid);
                    }
                    xmlConstructor.CloseTag();
                }
                // These two closes end "payDocToDocAcceptanceCompliances" and then
                // "docAcceptancePayDoc". The close after the if/else ends "payDocTypeInfo".
                xmlConstructor.CloseTag();
                xmlConstructor.CloseTag();
            }
            
            xmlConstructor.CloseTag();
        }

        /// <summary>
        /// Non-acceptance delivery document: code, type name from the lookup, date and number only.
        /// </summary>
        private void ПоставкаDocExecutionNode(XmlConstructor xmlConstructor, 
            ДокументОПоставке документОПоставке, 
            ICollection<СпецификацияКонтракта> спецификации)
        {
            using (xmlConstructor.AutoTag("docExecution"))
            {
                xmlConstructor.NodeValue("code", документОПоставке.КодТипаДокумента);
                xmlConstructor.NodeValue("name", GetТипДокумента(документОПоставке.КодТипаДокумента)?.Название);
                xmlConstructor.Date("documentDate", документОПоставке.Дата);
                xmlConstructor.NodeValue("documentNum", документОПоставке.НомерДокумента);
            }
        }

        /// <summary>
        /// Acceptance delivery document: identifier, code, name, date, number, signing date, and
        /// optional tax, penalty and supplier-account blocks, then the attached acceptance files,
        /// in that order.
        /// </summary>
        private void ПоставкаDocAcceptanceNode(XmlConstructor xmlConstructor, 
            ДокументОПоставке документОПоставке, 
            bool суммыБудутУменьшеныНаРазмерНалогов,
            bool удержаниеНеустоек)
        {
            using (xmlConstructor.AutoTag("docAcceptance"))
            {
                if (документОПоставке.SID != null)
                {
                    xmlConstructor.NodeValue("sid", документОПоставке.SID);
                }
                else if (!string.IsNullOrEmpty(документОПоставке.ExternalSid))
                {
                    xmlConstructor.NodeValue("externalSid", документОПоставке.ExternalSid);
                }
                xmlConstructor.NodeValue("code", документОПоставке.КодТипаДокумента);
                xmlConstructor.NodeValue("name", GetТипДокумента(документОПоставке.КодТипаДокумента)?.Название);
                xmlConstructor.Date("documentDate", документОПоставке.Дата);
                xmlConstructor.NodeValue("documentNum", документОПоставке.НомерДокумента);

                // The signing date is written only when it is set.
                if (документОПоставке.ДатаПодписания != null &&
                    GetТипДокумента(документОПоставке.КодТипаДокумента)?.ДокументОПриемке == true)
                {
                    xmlConstructor.Date("deliveryAcceptDate", документОПоставке.ДатаПодписания.Value);
                }

                // The reduction blocks are written only when the contract flags ask for them. Each
                // block also skips itself when its collection is null or empty.
                if (суммыБудутУменьшеныНаРазмерНалогов == true)
                    GenerateAmountsReducedByTaxesInfo(документОПоставке.СуммыУменьшенияНаНалог);

                if (удержаниеНеустоек == true)
                    GenerateHoldingUnfulfilledClaimsPenaltiesSumsInfo(документОПоставке.СуммыУменьшенияНаНеустойку);

                GenerateSupplierAccountsDetailContractInfo(документОПоставке);

                // Only files marked as acceptance documents are exported, one per distinct file
                // hash, so the same file attached twice appears once.
                документыXmlGenerator.GenerateNodes(документОПоставке.Файлы
                    .Where(x => x.ТипПрикрепленногоДокументаОбИсполнении == ТипПрикрепленногоДокументаОбИсполнении.Приемка)
                    .Distinct(x => x.FileInfo.Hash)
                    .Select(x=>new ПрикрепленныйДокументОбИсполнении(x)));
            }
        }

        private void GenerateSupplierAccountsDetailContractInfo(ДокументОПоставке документОПоставке)
        {
            // A supplier account sid that is null or 0 writes nothing.
            if (документОПоставке.ПлатежныеРеквизитыПоставщикаSid.GetValueOrDefault() == 0)
                return;

            using (_xml.AutoTag("supplierAccountsDetailContractInfo"))
            {
                _xml.NodeValue("sid", документОПоставке.ПлатежныеРеквизитыПоставщикаSid.Value);
            }
        }
         
        /// <summary>
        /// Writes one entry per penalty reduction: the penalty type code, the customer's claim
        /// document (name, number, date) and the amount.
        /// </summary>
        private void GenerateHoldingUnfulfilledClaimsPenaltiesSumsInfo(ICollection<СуммаУменьшенияНаНеустойку> суммыУменьшенияНаНеустойку)
        {
            if (суммыУменьшенияНаНеустойку == null || !суммыУменьшенияНаНеустойку.Any())
                return;

            using (_xml.AutoTag("holdingUnfulfilledClaimsPenaltiesSumsInfo"))
            {
                foreach (var суммаУменьшенияНаНеустойку in суммыУменьшенияНаНеустойку)
                {
                    using (_xml.AutoTag("holdingUnfulfilledClaimsPenaltiesSumInfo"))
                    {
                        _xml.NodeValue("penaltyType", суммаУменьшенияНаНеустойку.ТипВзыскания.GetEisCode());

                        using (_xml.AutoTag("penaltyDocumentInfo"))
                        {
                            _xml.NodeValue("documentName", суммаУменьшенияНаНеустойку.НаименованиеДокументаТребованияЗаказчика);
                            _xml.NodeValue("documentNum", суммаУменьшенияНаНеустойку.НомерДокументаТребованияЗаказчика);
                            _xml.Date("documentDate", суммаУменьшенияНаНеустойку.ДатаДокументаТребованияЗаказчика);
                        }

                        _xml.Decimal("amount", суммаУменьшенияНаНеустойку.Сумма);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one entry per tax reduction: the tax code in the base namespace, optional
        /// other-tax text and the sum.
        /// </summary>
        private void GenerateAmountsReducedByTaxesInfo(ICollection<СуммаУменьшенияНаНалог> суммыУменьшенияНаНалог)
        {
            if(суммыУменьшенияНаНалог == null || !суммыУменьшенияНаНалог.Any())
                return;

            using (_xml.AutoTag("amountsReducedByTaxesInfo"))
            {
                foreach (var суммаУменьшенияНаНалог in суммыУменьшенияНаНалог)
                {
                    using (_xml.AutoTag("amountsReducedByTaxeInfo"))
                    {
                        using (_xml.AutoTag("taxeInfo", "http://zakupki.gov.ru/oos/base/1"))
                        {
                            _xml.NodeValue("code", суммаУменьшенияНаНалог.Налог.GetEisCode());
                        }
                        
                        // Free text for other taxes is written only for the "other taxes" kind
                        // with non-blank text, and is cut to 1000 characters.
                        if (суммаУменьшенияНаНалог.Налог == КодВидаДокументаНалога.ДругиеНалоги && !string.IsNullOrWhiteSpace(суммаУменьшенияНаНалог.ДругиеНалогиИВзносы))
                        {
                            _xml.NodeValue("otherTaxes", суммаУменьшенияНаНалог.ДругиеНалогиИВзносы.TrimLength(1000));
                        }

                        _xml.Decimal("sum", суммаУменьшенияНаНалог.Сумма);
                    }
                }
            }
        }

        /// <summary>
        /// Adds volume times unit price over the document's lines. Lines without a spec GUID, or
        /// with no matching spec, add 0. A null volume or price gives a null product, which Sum
        /// skips. For example, 3×100 plus 2×null gives 300.
        /// </summary>
        private decimal? СуммаПоставкиЧерезСпецификацию(ДокументОПоставке документ, ICollection<СпецификацияКонтракта> спецификации)
        {
            return документ.ОбъемыПоСпецификациям.Sum(doc =>
            {
                if (string.IsNullOrEmpty(doc.GuidСпецификации))
                {
                    return 0;
                }
                var спецификация = спецификации.FirstOrDefault(spec => string.Equals(doc.GuidСпецификации, spec.GUID));
                if (спецификация == null)
                {
                    return 0;
                }
                return doc.ОбъемПоставки  * спецификация.ЦенаЗаЕдиницу;
            });
        }

        /// <summary>
        /// The currency is always written as RUB; no document field is read.
        /// </summary>
        private void CurrencyNode(XmlConstructor xmlConstructor)
        {
            xmlConstructor.OpenTag("currency");
            xmlConstructor.NodeValue("code", "RUB");
            xmlConstructor.CloseTag();
        }
    }
}
