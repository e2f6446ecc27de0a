/*
 * Writes one customer-requirement XML element for a purchase being sent, reading mostly from
 * отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки and the send-level values on
 * ОтправкаЗакупкиInfo. Generate opens the element and calls the private writers in a fixed order.
 * Each writer appends to the shared XmlConstructor, so that call order is the element order of the
 * output. A Features value given at construction switches optional parts on or off, which lets the
 * per-notice wrappers share one body. Many parts are skipped, not written empty, when their source
 * data is null, zero or empty.
 */
#nullable enable
using Costs.Decree;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.GeneratorHelpers;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using MoreLinq;
using Mirivex.Domain;
using System;
using System.Linq;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.UniversalGens {
    class CustomerRequirementUniversalTypeGenerator {
        private readonly XmlConstructor constructor;
        /// <summary>
        /// This is a struct copied in at construction, so later changes to the caller's Features
        /// value do not reach this generator.
        /// </summary>
        private readonly Features _features;

        public CustomerRequirementUniversalTypeGenerator(XmlConstructor constructor, Features features) {
            this.constructor = constructor;
            _features = features;
        }

        public void Generate(string element, Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупки) {
            using (constructor.AutoTag(element)) {
                NotificationXmlGeneratorHelper.OrganizationRef(constructor, "customer", отправкаЗакупки.Закупка.Заказчик);

                if (_features.applicationGuarantee) {
                    ApplicationGuarantee(отправкаЗакупки);
                }

                // Neither call is gated by Features. ContractGuarantee still writes nothing when
                // there is no guarantee or Нмцк is not positive.
                ContractGuarantee(отправкаЗакупки);
                ContractConditionsInfo(отправкаЗакупки);

                WarrantyInfoTypeGenerator.WarrantyInfoType(constructor, отправкаЗакупки);

                // ProvisionWarranty returns early when ОбеспечениеГарантииКачества is null, so
                // provisionWarranty can be absent from the output.
                ProvisionWarranty(отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества,
                                  отправкаЗакупки.Нмцк,
                                  отправкаЗакупки.КодПоступленияДляОбеспеченияГарантииКачества);

                constructor.NotEmpty.NodeValue("addInfo", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребованияДопИнфо);

                // bankSupportContractRequiredInfo is written only for a first send. When
                // SendingChanges is true it is left out.
                if (!отправкаЗакупки.SendingChanges) {
                    BankSupportContractRequiredInfo2020TypeGenerator.BankSupportContractRequiredInfo2020Type(constructor,
                                                                                 "bankSupportContractRequiredInfo",
                                                                                 отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки
                                                                                                .БанкКазначСопровождениеКонтракта);
                }

                // Needs both the feature flag and УказатьФормулуЦены. A null УказатьФормулуЦены
                // counts as false.
                if (_features.contractPriceFormula) {
                    ContractPriceFormula(отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки,
                                         отправкаЗакупки.УказатьФормулуЦены ?? false);
                }
            }
        }

        /// <summary>
        /// Writes only when ОбеспечениеЗаявок is set and РазмерОбеспеченияЗаявкиСумма is above
        /// zero. A null sum counts as 0, so the ! below is reached only with a value. For example,
        /// a sum of 1500 with a guarantee set is written, while a null or 0 sum writes nothing.
        /// </summary>
        void ApplicationGuarantee(Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупки) {
            var guarantee = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок;

            if (guarantee != null && (отправкаЗакупки.РазмерОбеспеченияЗаявкиСумма ?? 0) > 0) {
                NotificationXmlGeneratorHelper.ApplicationGuaranteePaymentInfo(constructor, "applicationGuarantee", отправкаЗакупки.РазмерОбеспеченияЗаявкиСумма!.Value, guarantee,
                    отправкаЗакупки.КодПоступленияДляОбеспеченияЗаявки);
            }
        }

        /// <summary>
        /// Writes contractGuarantee only when ОбеспечениеИсполненияКонтракта is set and Нмцк is
        /// above zero. It passes Нмцк and three groups of УказыватьВДолях flag, Доля and Сумма;
        /// each null flag becomes false.
        /// </summary>
        void ContractGuarantee(Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупки) {
            var guarantee = отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта;

            if (guarantee != null && отправкаЗакупки.Нмцк > 0) {
                ContractGuaranteePaymentInfoTypeGenerator.ContractGuaranteePaymentInfo(constructor, "contractGuarantee", guarantee,
                    отправкаЗакупки.Нмцк, отправкаЗакупки.ОбеспечениеКонтрактаУказыватьВДолях ?? false,
                    отправкаЗакупки.ОбеспечениеКонтрактаДоля, отправкаЗакупки.ОбеспечениеКонтрактаСумма,
                    отправкаЗакупки.ОбеспечениеДоставкиУказыватьВДолях ?? false, отправкаЗакупки.ОбеспечениеДоставкиДоля,
                    отправкаЗакупки.ОбеспечениеДоставкиСумма, отправкаЗакупки.ОбеспечениеОбслуживанияУказыватьВДолях ?? false,
                    отправкаЗакупки.ОбеспечениеОбслуживанияДоля, отправкаЗакупки.ОбеспечениеОбслуживанияСумма,
                    отправкаЗакупки.КодПоступленияДляГарантииИсполнения);
            }
        }

        void ContractConditionsInfo(Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупки) {
            var закупка = отправкаЗакупки.Закупка;

            using (constructor.AutoTag("contractConditionsInfo")) {
                NotificationXmlGeneratorHelper.MaxPriceInfo(constructor, "maxPriceInfo", отправкаЗакупки.Нмцк);

                if (_features.mustPublicDiscussion) {
                    constructor.Bool("mustPublicDiscussion",
                                     закупка.ExplicitSpecifiedПланированиеЗакупки.ОбщественноеОбсуждениеОбязательно);
                }

                // Needs a unit other than Нет and a non-null РазмерАванса. The value is always
                // requested from GetРазмерАванса with Проценты as the unit argument, whatever unit
                // is stored.
                if (закупка.ExplicitSpecifiedПланированиеЗакупки.ЕдиницаИзмеренияРазмераАванса != ЕдиницаИзмеренияРазмераАванса.Нет &&
                    закупка.ExplicitSpecifiedПланированиеЗакупки.РазмерАванса != null) {
                    using (constructor.AutoTag("advancePaymentSum")) {
                        constructor.Decimal("sumInPercents", закупка.ExplicitSpecifiedПланированиеЗакупки.GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса.Проценты)
                        );
                    }
                }

                // ИнформацияОбИнтеграцииСООС may be null. IKZInfo then gets null and writes
                // nothing, and TenderPlan2020Info receives null plan numbers.
                IKZInfo(отправкаЗакупки.Закупка.ИнформацияОбИнтеграцииСООС?.ИКЗ);

                TenderPlan2020InfoTypeGenerator.TenderPlan2020Info(constructor,"tenderPlan2020Info", отправкаЗакупки.Закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерПланаГрафикаЯвный, отправкаЗакупки.Закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерППГ);

                ContractExecutionPaymentPlan(отправкаЗакупки);

                BOInfo(закупка.ExplicitSpecifiedПланированиеЗакупки);

                // Prefers СрокиПоставкиВДнях and otherwise parses СрокиПоставки as an integer. For
                // example, with СрокиПоставкиВДнях null and СрокиПоставки "30", value is 30 and
                // deliveryTime is written. With "30 days" the parse fails, value is 0 and nothing
                // is written, the same as for zero or negative values.
                if (_features.deliveryTime) {
                    int value;
                    if (закупка.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставкиВДнях != null) {
                        value = закупка.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставкиВДнях.Value;
                    }
                    else if (!int.TryParse(закупка.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки, out value)) {
                        value = 0;
                    }

                    if (value > 0) {
                        constructor.NodeValue("deliveryTime", value);
                    }
                }

                if (_features.deliveryPlacesInfo) {
                    МестоПоставкиИКодКладрHelper.WriteМестаПоставки(constructor, закупка);
                }

                if (_features.deliveryTerm) {
                    constructor.NodeValue("deliveryTerm", закупка.ExplicitSpecifiedПланированиеЗакупки.СрокиПоставки);
                }

                // When IsOneSideRejectionSt95Enabled is true, only isOneSideRejectionSt95 can
                // appear, and only when NewВозможностьОдностороннегоОтказа is true; false or null
                // writes nothing. Otherwise ИнфОВозможностиОдностороннегоОтказа is written as text
                // under oneSideRejectionSt95 or oneSideRejection, depending on the st95 feature.
                if (отправкаЗакупки.IsOneSideRejectionSt95Enabled) {
                    if (закупка.ExplicitSpecifiedПланированиеЗакупки?.NewВозможностьОдностороннегоОтказа == true) {
                        constructor.Bool("isOneSideRejectionSt95", true);
                    }
                }
                else {
                    if (_features.st95) {
                        constructor.NodeValue("oneSideRejectionSt95", закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки?.ИнфОВозможностиОдностороннегоОтказа);
                    }
                    else {
                        constructor.NodeValue("oneSideRejection", закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки?.ИнфОВозможностиОдностороннегоОтказа);
                    }
                }
            }
        }

        /// <summary>
        /// Skips null or empty text; otherwise it parses the text with ИКЗ.Parse and writes the
        /// whole code plus two zero-padded parts. If ПорядковыйНомерВПЗ is the integer 7 it becomes
        /// 0007, and a ПорядковыйНомерВПГ of 12 becomes 012. The pattern sets a minimum width, so
        /// larger numbers keep all their digits.
        /// </summary>
        private void IKZInfo(string? икзText) {
            if (!string.IsNullOrEmpty(икзText)) {
                var икз = Domain.ИКЗInfo.ИКЗ.Parse(икзText);

                using (constructor.AutoTag("IKZInfo")) {
                    constructor.NodeValue("purchaseCode", икз.ToString());
                    constructor.NodeValue("purchaseNumber", $"{икз.ПорядковыйНомерВПЗ:0000}");
                    constructor.NodeValue("purchaseOrderNumber", $"{икз.ПорядковыйНомерВПГ:000}");
                }
            }
        }

        /// <summary>
        /// Writes the terms, financing sources and budgetFinancings every time. stagesInfo is
        /// written only when ЭтапыИсполненияВИзвещении has an entry. targetArticlesInfo is written
        /// only when ФормироватьЦелевыеСтатьи is set and the plan gives at least one target-article
        /// group.
        /// </summary>
        private void ContractExecutionPaymentPlan(Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупкиInfo) {
            var план = отправкаЗакупкиInfo.Закупка.ExplicitSpecifiedПланированиеЗакупки;
            using (constructor.AutoTag("contractExecutionPaymentPlan")) {
                RelativeAndNotRelativeTerms2022TypeGenerator.RelativeAndNotRelativeTermsType(constructor, "contractExecutionTermsInfo", план);

                FinancingSourcesInfoTypeGenerator.FinancingSourcesInfoType(constructor, "financingSourcesInfo", отправкаЗакупкиInfo);

                if (план.ЭтапыИсполненияВИзвещении.Any()) {
                    StagesInfoTypeGenerator.StagesInfoType(constructor,
                                                           "stagesInfo",
                                                           план,
                                                           отправкаЗакупкиInfo.CurrentYear,
                                                           отправкаЗакупкиInfo.БюджетноеАвтономноеУнитарноеУчреждение ?? false,
                                                           отправкаЗакупкиInfo.ФормироватьЦелевыеСтатьи,
                                                           отправкаЗакупкиInfo.ВыгружатьКодПоступления,
                                                           отправкаЗакупкиInfo.ВыгружатьКодОксОни());
                }

                BOBudgetFinancingsTypeGenerator.BOBudgetFinancings(constructor, "budgetFinancings", отправкаЗакупкиInfo.CurrentYear, план);
                if (отправкаЗакупкиInfo.ФормироватьЦелевыеСтатьи) {
                    var группыПоЦелевойСтатье = план.GetПланыОплатыГруппыПоЦелевойСтатье();

                    if (группыПоЦелевойСтатье.Any()) {
                        NotificationXmlGeneratorHelper.TargetArticleFinancings(constructor,
                                                                               "targetArticlesInfo",
                                                                               группыПоЦелевойСтатье, отправкаЗакупкиInfo.CurrentYear
                        );
                    }
                }
            }
        }

        private void BOInfo(Domain.Закупки.ПланированиеЗакупки планированиеЗакупки) {
            var number = планированиеЗакупки.НомерБюджетногоОбязательства;
            var date = планированиеЗакупки.ДатаБюджетногоОбязательства;

            BO2020InfoTypeGenerator.BO2020InfoType(constructor, "BOInfo", number, date);
        }

        private void ProvisionWarranty(Domain.Закупки.ОбеспечениеЗакупки? обеспечениеГарантии, decimal нмцк, string? кодПоступления) {
            if (обеспечениеГарантии == null) {
                return;
            }

            PaymentGuaranteeInfoTypeGenerator.CmnPaymentGuaranteeInfoType(constructor, "provisionWarranty", обеспечениеГарантии, нмцк, кодПоступления);
        }

        /// <summary>
        /// Writes ФормулаЦены only when указатьФормулуЦены is true, through NotEmpty.LimitedString
        /// with a limit of 2000 and an explicit namespace argument.
        /// </summary>
        private void ContractPriceFormula(Domain.Закупки.ПланированиеЗакупки планированиеЗакупки, bool указатьФормулуЦены) {
            if (указатьФормулуЦены) {
                constructor.NotEmpty.LimitedString("contractPriceFormula", планированиеЗакупки.ФормулаЦены, 2000, "http://zakupki.gov.ru/oos/EPtypes/1");
            }
        }

        /// <summary>
        /// A field left out of an object initializer stays false, so each wrapper lists only what
        /// it turns on. st95 does not gate an element; it only picks the one-side rejection element
        /// name when IsOneSideRejectionSt95Enabled is false.
        /// </summary>
        internal struct Features {
            public bool applicationGuarantee;
            public bool mustPublicDiscussion;
            public bool deliveryTime;
            public bool deliveryPlacesInfo;
            public bool deliveryTerm;
            public bool contractPriceFormula;
            public bool st95;
        }
    }
}
