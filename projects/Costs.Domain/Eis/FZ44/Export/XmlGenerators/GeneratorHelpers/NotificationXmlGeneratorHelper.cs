/*
 * Extension methods on XmlConstructor that write pieces of a notification XML document for export:
 * purchase identifiers, placing way, trading platform, payment and budget details, finance
 * breakdowns by year, requirements, control-authority prescriptions and court decisions. Each
 * method appends elements at the constructor's current position, so the caller controls nesting
 * and the order of calls sets the order of elements in the output. Larger builders call smaller
 * ones: Notification2020TypeInnerElements composes a notification body,
 * ApplicationGuaranteePaymentInfo combines PaymentPropertys and AccountBudgetInfo, and the KVR,
 * KOKS and target-article methods reduce payment plans to per-year sums. Many helpers return
 * without writing anything when their input is null or empty.
 */
using Costs.Domain;
using Costs.Domain.ПланыОплат;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
using Mirivex.Clr;
using Mirivex.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Изменения = Costs.Domain.Изменения;
using Закупки = Costs.Domain.Закупки;
using Costs.Eis.ExportXmlGenerators.XmlGenerators;

namespace Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers
{
    /// <summary>
    /// Holds no state of its own; the only state shared between calls is the XmlConstructor passed
    /// in, whose open tags must be closed in order by each method.
    /// </summary>
    internal static class NotificationXmlGeneratorHelper
    {
        /// <summary>
        /// Writes the id element only when the version is flagged as having failed control and an
        /// id is also present; if either condition fails, nothing is written.
        /// </summary>
        public static void IdНеПрошедшийКонтроль(this XmlConstructor constructor, Costs.Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупки, string ns = null)
        {
            if (отправкаЗакупки.ВерсияНеПрошедшаяКонтроль)
            {
                if (отправкаЗакупки.IDВерсииНеПрошедшейКонтроль.HasValue)
                {
                    constructor.NodeValue("id", отправкаЗакупки.IDВерсииНеПрошедшейКонтроль, ns);
                }
            }
        }

        /// <summary>
        /// A null purchase writes nothing; a purchase without integration info passes a null number
        /// to the NotEmpty writer.
        /// </summary>
        public static void PurchaseNumber(this XmlConstructor constructor, Закупки.Закупка закупка, string ns)
        {
            if (закупка == null)
            {
                return;
            }

            string регистрационныйНомерЗакупки = null;
            if (закупка.ИнформацияОбИнтеграцииСООС != null)
            {
                регистрационныйНомерЗакупки = закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки;
            }

            constructor
                .NotEmpty
                .NodeValue("purchaseNumber", регистрационныйНомерЗакупки, ns);
        }

        /// <summary>
        /// Writes isGOZ only when the flag is true, so a false value produces no element rather
        /// than a false one.
        /// </summary>
        public static void IsGOZ(this XmlConstructor constructor, Закупки.Закупка закупка, string ns)
        {
            if (закупка.ExplicitSpecifiedПланированиеЗакупки.ГосОборонЗаказ)
            {
                constructor.Bool("isGOZ", закупка.ExplicitSpecifiedПланированиеЗакупки.ГосОборонЗаказ, ns);
            }
        }

        /// <summary>
        /// An explicitly passed code is used as is; only a null code triggers the lookup, which
        /// takes the last of the purchase method's codes.
        /// </summary>
        public static void PlacingWay(this XmlConstructor constructor, СпособЗакупки способЗакупки, string placingWayCode = null)
        {
            if (placingWayCode == null)
            {
                placingWayCode = способЗакупки.GetВсеКодыВЕис().LastOrDefault();
            }

            // Covers both a lookup that returned no code (LastOrDefault on an empty sequence gives
            // null) and an explicitly passed empty string, so the placingWay element is never
            // written with an empty code.
            if (string.IsNullOrEmpty(placingWayCode))
            {
                throw new InvalidOperationException("Неизвестный способ закупки");
            }

            constructor
                .OpenTag("placingWay", "http://zakupki.gov.ru/oos/EPtypes/1")
                .NodeValue("code", placingWayCode, "http://zakupki.gov.ru/oos/base/1")
                .CloseTag();
        }

        /// <summary>
        /// A null platform writes nothing; otherwise code, name and url are written in that order
        /// without empty-value checks.
        /// </summary>
        public static void ETP(this XmlConstructor constructor, Закупки.ЭлектронноТорговаяПлощадка электронноТорговаяПлощадка)
        {
            if (электронноТорговаяПлощадка == null)
            {
                return;
            }

            constructor
                .OpenTag("ETP", "http://zakupki.gov.ru/oos/EPtypes/1")
                .NodeValue("code", электронноТорговаяПлощадка.Code, "http://zakupki.gov.ru/oos/base/1")
                .NodeValue("name", электронноТорговаяПлощадка.Name, "http://zakupki.gov.ru/oos/base/1")
                .NodeValue("url", электронноТорговаяПлощадка.Url, "http://zakupki.gov.ru/oos/base/1")
                .CloseTag();
        }


        /// <summary>
        /// Always writes the same fixed currency code and name, whatever purchase is being
        /// exported; only the wrapping element name and its namespace vary.
        /// </summary>
        public static void CurrencyRef(this XmlConstructor constructor, string elementName, string ns = null)
        {
            constructor
                .OpenTag(elementName, ns)
                .NodeValue("code", "RUB", "http://zakupki.gov.ru/oos/base/1")
                .NodeValue("name", "Российский рубль", "http://zakupki.gov.ru/oos/base/1")
                .CloseTag();
        }

        /// <summary>
        /// Writes the customer's registry number as regNum and its name as fullName, with no null
        /// checks on the customer.
        /// </summary>
        public static void OrganizationRef(this XmlConstructor constructor, string elementName, Заказчик заказчик, string ns = null)
        {
            constructor
                .OpenTag(elementName, ns)
                .NodeValue("regNum", заказчик.РеестровыйНомерВСПЗ, "http://zakupki.gov.ru/oos/base/1")
                .NodeValue("fullName", заказчик.Наименование, "http://zakupki.gov.ru/oos/base/1")
                .CloseTag();
        }

        /// <summary>
        /// A null set of payment details writes nothing, not even the wrapping element.
        /// </summary>
        public static void PaymentPropertys(this XmlConstructor constructor, string elementName, ПлатежныеРеквизитыValue платежныеРеквизиты, string кодПоступления = null)
        {
            if (платежныеРеквизиты == null)
            {
                return;
            }

            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                // bik and settlementAccount are written as they are, while personalAccount goes
                // through NotEmpty.
                constructor.NodeValue("bik", платежныеРеквизиты.БИК);
                constructor.NodeValue("settlementAccount", платежныеРеквизиты.НомерРасчетногоСчета);
                constructor.NotEmpty.NodeValue("personalAccount", платежныеРеквизиты.НомерЛицевогоСчета);
                // Adds receiptCode only when a code was passed, since ReceiptCodesRef returns
                // early on null or empty.
                ReceiptCodesRef(constructor, "receiptCode", кодПоступления);
            }
        }

        /// <summary>
        /// Returns early when the security data is null or when КБК, ИНН and КПП are all empty, so
        /// the accountBudget element is omitted entirely instead of being written with blank
        /// children.
        /// </summary>
        public static void AccountBudgetInfo(this XmlConstructor constructor, string elementName, Закупки.ОбеспечениеЗаявок обеспечениеЗаявок, string ns = null)
        {
            if (обеспечениеЗаявок == null)
            {
                return;
            }

            if (обеспечениеЗаявок.КБК.IsNullOrEmpty() && обеспечениеЗаявок.ИНН.IsNullOrEmpty() && обеспечениеЗаявок.КПП.IsNullOrEmpty())
            {
                return;
            }

            using (constructor.AutoTag(elementName, ns, false, "http://zakupki.gov.ru/oos/EPtypes/1"))
            {
                // The admin flag picks both the wrapping element and the marker child:
                // accountBudgetCustomer with customerAdmin, or accountBudgetAdmin with
                // anotherAdmin; INN and KPP follow in either branch, and KBK goes through
                // NotEmpty.
                if (обеспечениеЗаявок.ЗаказчикЯвляетсяАдмином)
                {
                    using (constructor.AutoTag("accountBudgetCustomer", ns, false, "http://zakupki.gov.ru/oos/EPtypes/1"))
                    {
                        constructor.NodeValue("customerAdmin", true);
                        constructor.NodeValue("INN", обеспечениеЗаявок.ИНН);
                        constructor.NodeValue("KPP", обеспечениеЗаявок.КПП);
                        constructor.NotEmpty.NodeValue("KBK", обеспечениеЗаявок.КБК);
                    }
                }
                else
                {
                    using (constructor.AutoTag("accountBudgetAdmin", ns, false, "http://zakupki.gov.ru/oos/EPtypes/1"))
                    {
                        constructor.NodeValue("anotherAdmin", true);
                        constructor.NodeValue("INN", обеспечениеЗаявок.ИНН);
                        constructor.NodeValue("KPP", обеспечениеЗаявок.КПП);
                        constructor.NotEmpty.NodeValue("KBK", обеспечениеЗаявок.КБК);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the price in the given element; the price is written with nonZero set.
        /// </summary>
        public static void MaxPriceInfo(this XmlConstructor constructor, string elementName, decimal нмцк)
        {
            using (constructor.AutoTag(elementName))
            {
                constructor.Decimal("maxPrice", нмцк, "http://zakupki.gov.ru/oos/EPtypes/1", nonZero: true);
            }
        }

        /// <summary>
        /// Same breakdown as CmnFinanceResources; the two differ only in the namespace handed to
        /// FinanceResources for the child elements.
        /// </summary>
        public static void EpFinanceResources(this XmlConstructor constructor, string elementName, int currentYear, IEnumerable<ПланОплатыЗакупки> планыОплаты, string ns = null)
        {
            FinanceResources(constructor, elementName, currentYear, планыОплаты, ns, childrenNs: "http://zakupki.gov.ru/oos/EPtypes/1");
        }

        public static void CmnFinanceResources(this XmlConstructor constructor, string elementName, int currentYear, IEnumerable<ПланОплатыЗакупки> планыОплаты, string ns = null)
        {
            FinanceResources(constructor, elementName, currentYear, планыОплаты, ns, childrenNs: "http://zakupki.gov.ru/oos/common/1");
        }

        /// <summary>
        /// currentYear is written once at the top and then reused by every KVRInfo group, so all
        /// groups slice their years relative to the same value.
        /// </summary>
        public static void KVRFinancings(this XmlConstructor constructor, string elementName, IEnumerable<IGrouping<string, ПланОплатыЗакупки>> кврПланыОплаты, int currentYear, string кодПоступления)
        {
            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                constructor.NodeValue("currentYear", currentYear);
                foreach (var группировкаПоКВР in кврПланыОплаты)
                {
                    // One KVRInfo element per group, in the order the grouping enumerates.
                    KVRFinancing(constructor, "KVRInfo", группировкаПоКВР, currentYear, кодПоступления);
                }
            }
        }

        /// <summary>
        /// The group key becomes the KVR code; the group's plans feed KVRYearsInfo, written after
        /// the receipt code.
        /// </summary>
        public static void KVRFinancing(this XmlConstructor constructor, string elementName, IGrouping<string, ПланОплатыЗакупки> кврПланыОплаты, int currentYear, string кодПоступления)
        {
            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                KVRRef(constructor, "KVR", кврПланыОплаты.Key);
                ReceiptCodesRef(constructor, "receiptCode", кодПоступления);

                CmnFinanceResources(constructor, "KVRYearsInfo", currentYear, кврПланыОплаты);
            }
        }

        /// <summary>
        /// Writes nothing when the code is null or whitespace or when there are no plans, so an
        /// empty KOKS block never appears.
        /// </summary>
        public static void KOKSFinancings(this XmlConstructor constructor, string elementName, string кодОксОни, IEnumerable<ПланОплатыЗакупки> планыОплаты, int currentYear)
        {
            if (string.IsNullOrWhiteSpace(кодОксОни) || планыОплаты.IsEmpty())
            {
                return;
            }

            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                constructor.NodeValue("currentYear", currentYear);
                KOKSFinancing(constructor, "KOKSInfo", кодОксОни, планыОплаты, currentYear);
            }
        }

        /// <summary>
        /// Unlike KOKSFinancings, this has no empty-input check and always opens its element.
        /// </summary>
        public static void KOKSFinancing(this XmlConstructor constructor, string elementName, string кодОксОни, IEnumerable<ПланОплатыЗакупки> планыОплаты, int currentYear)
        {
            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                KOKSRef(constructor, "KOKS", кодОксОни);
                CmnFinanceResources(constructor, "KOKSYearsInfo", currentYear, планыОплаты);
            }
        }

        /// <summary>
        /// Null or empty codes write nothing, which lets callers pass an optional code straight
        /// through.
        /// </summary>
        public static void ReceiptCodesRef(this XmlConstructor constructor, string elementName, string кодПоступления)
        {
            if (string.IsNullOrEmpty(кодПоступления))
            {
                return;
            }

            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/base/1"))
            {
                constructor.NodeValue("code", кодПоступления);
            }
        }

        public static void KVRRef(this XmlConstructor constructor, string elementName, string квр, string ns = null)
        {
            using (constructor.AutoTag(elementName, ns))
            {
                constructor.NodeValue("code", квр, "http://zakupki.gov.ru/oos/base/1");
            }
        }

        public static void KOKSRef(this XmlConstructor constructor, string elementName, string koks, string ns = null)
        {
            using (constructor.AutoTag(elementName, ns))
            {
                constructor.NodeValue("code", koks, "http://zakupki.gov.ru/oos/base/1");
            }
        }

        /// <summary>
        /// An empty grouping writes nothing; otherwise currentYear is written as a string, followed
        /// by one targetArticleInfo per group.
        /// </summary>
        public static void TargetArticleFinancings(this XmlConstructor constructor, string elementName, IEnumerable<IGrouping<string, ПланОплатыЗакупки>> groupsByArticle, int currentYear, string ns = null)
        {
            if (groupsByArticle.IsEmpty())
            {
                return;
            }

            using (constructor.AutoTag(elementName, ns, false, "http://zakupki.gov.ru/oos/common/1"))
            {
                constructor.NodeValue("currentYear", currentYear.ToString());
                foreach (var groupingByArticle in groupsByArticle)
                {
                    TargetArticleFinancing(constructor, "targetArticleInfo", groupingByArticle, currentYear);
                }
            }

        }

        /// <summary>
        /// Unlike FinanceResources there is no total, and plans dated before currentYear fall into
        /// none of the four sums, so they are left out of the output.
        /// </summary>
        public static void TargetArticleFinancing(this XmlConstructor constructor, string elementName, IGrouping<string, ПланОплатыЗакупки> groupingByArticle, int currentYear, string ns = null)
        {
            using (constructor.AutoTag(elementName, ns, false, "http://zakupki.gov.ru/oos/common/1"))
            {
                constructor.NodeValue("targetArticle", groupingByArticle.Key);
                using (constructor.AutoTag("targetArticleYearsInfo"))
                {
                    // Example: with currentYear = N and plans of 100 for N, 40 for N+1, 25 for N+3
                    // and 5 for N+6, the four elements get 100, 40, 0 and 30; N+2 has no plans, so
                    // secondYear sums to zero.
                    constructor.Decimal("currentYear", groupingByArticle.Where(x => x.Год == currentYear).Sum(x => x.ОбщаяСумма), nonZero: true);
                    constructor.Decimal("firstYear", groupingByArticle.Where(x => x.Год == currentYear + 1).Sum(x => x.ОбщаяСумма), nonZero: true);
                    constructor.Decimal("secondYear", groupingByArticle.Where(x => x.Год == currentYear + 2).Sum(x => x.ОбщаяСумма), nonZero: true);
                    constructor.Decimal("subsecYears", groupingByArticle.Where(x => x.Год > currentYear + 2).Sum(x => x.ОбщаяСумма), nonZero: true);
                }
            }
        }

        /// <summary>
        /// Writes the requirement reference by its short name, its content through NotEmpty, an
        /// optional reqValue and an optional list of nested requirements.
        /// </summary>
        public static void Requirement2020WithAddReqs(this XmlConstructor constructor, string elementName, RequirementInfo requirement, string actualShortName, Func<Требования, string> getNestedCode, bool generateReqValue)
        {
            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                PrefsReqsRef(constructor, "preferenseRequirementInfo", actualShortName);
                constructor.NotEmpty.NodeValue("content", requirement.Content);

                // reqValue needs both the caller's switch and a stored value; either one missing
                // leaves the element out.
                if (generateReqValue)
                {
                    if (requirement.ReqValue.HasValue)
                    {
                        constructor.Decimal("reqValue", requirement.ReqValue.Value, nonZero: true);
                    }
                }

                // Handles a null nested collection as well as an empty one; in both cases no
                // addRequirements wrapper is written.
                var hasNestedРебования = requirement.NestedТребование?.Any() == true;

                if (hasNestedРебования)
                {
                    using (constructor.AutoTag("addRequirements"))
                    {
                        foreach (var ребование in requirement.NestedТребование)
                        {
                            using (constructor.AutoTag("addRequirement"))
                            {
                                // The caller's delegate decides which code identifies each nested
                                // requirement; the result goes through NotEmpty.
                                var code = getNestedCode(ребование);

                                constructor.NotEmpty.NodeValue("shortName", code);
                            }
                        }
                    }
                }
            }
        }

        public static void PrefsReqsRef(this XmlConstructor constructor, string elementName, string actualShortName)
        {
            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/base/1"))
            {
                constructor.NodeValue("shortName", actualShortName);
            }
        }

        /// <summary>
        /// Local functions capture the constructor, so both prescription shapes write into the
        /// element opened below.
        /// </summary>
        public static void AuthorityPrescription(this XmlConstructor constructor, string elementName, Изменения.ПредписаниеОрганаКонтроля предписание)
        {
            void ExternalPrescription(Изменения.ПредписаниеОтсутствуетВРеестре предписаниеОтсутствуетВРеестре)
            {
                constructor
                    .OpenTag("externalPrescription")
                    .NodeValue("authorityName", предписаниеОтсутствуетВРеестре.НаименованиеКонтролирующегоОргана)
                    .NodeValue("authorityType", предписаниеОтсутствуетВРеестре.ВидКонтролирующегоОргана)
                    .OpenTag("prescriptionProperty")
                    .NodeValue("docName", предписаниеОтсутствуетВРеестре.НаименованиеДокумента, "http://zakupki.gov.ru/oos/common/1")
                    .NodeValue("docNumber", предписаниеОтсутствуетВРеестре.НомерДокумента, "http://zakupki.gov.ru/oos/common/1")
                    .Date("docDate", предписаниеОтсутствуетВРеестре.ДатаДокумента, "http://zakupki.gov.ru/oos/common/1")
                    .CloseTag()
                    .CloseTag();
            }

            // Registry prescriptions carry only the control result number and an optional
            // prescription number.
            void ReestrPrescription(Изменения.ДанныеОПредписании данныеОПредписании)
            {
                constructor
                    .OpenTag("reestrPrescription")
                    .NodeValue("regNumber", данныеОПредписании.НомерРезультатаКонтроля)
                    .NotEmpty.NodeValue("prescriptionNumber", данныеОПредписании.НомерПредписания)
                    .CloseTag();
            }

            using (constructor.AutoTag(elementName))
            {
                // Registry data takes precedence; the external description is used only when no
                // registry data is attached.
                if (предписание.ДанныеОПредписании != null)
                {
                    ReestrPrescription(предписание.ДанныеОПредписании);
                }
                else
                {
                    ExternalPrescription(предписание.ПредписаниеОтсутствуетВРеестре);
                }
            }
        }

        /// <summary>
        /// Writes courtName and then a decisionProperty element with the document's name, number
        /// and date.
        /// </summary>
        public static void CourtDecision(this XmlConstructor constructor, string elementName, Изменения.РешениеСуда решениеСуда)
        {
            using (constructor.AutoTag(elementName))
            {
                constructor.NodeValue("courtName", решениеСуда.НаименованиеСудебногоОргана);

                using (constructor.AutoTag("decisionProperty", ns: "http://zakupki.gov.ru/oos/common/1"))
                {
                    constructor.NodeValue("docName", решениеСуда.НаименованиеДокумента)
                    .NodeValue("docNumber", решениеСуда.НомерДокумента)
                    .Date("docDate", решениеСуда.ДатаДокумента ?? throw new InvalidOperationException("Не указана дата решения суда"));
                }
            }

        }

        /// <summary>
        /// Writes the body of a notification in a fixed order: optional control id, optional
        /// version number, commonInfo, purchaseResponsibleInfo and attachmentsInfo.
        /// </summary>
        public static void Notification2020TypeInnerElements(this XmlConstructor constructor,
                                                             Закупки.ОтправкаЗакупкиInfo отправкаЗакупки,
                                                             Notification2020CommonInfoTypeGenerator notification2020CommonInfoTypeGenerator,
                                                             AttachmentGenerator attachmentGenerator,
                                                             AttachmentListWithKindTypeGenerator.nsiEPDocTypeObjectName objectName,
                                                             string placingWayCode = null)
        {
            constructor.IdНеПрошедшийКонтроль(отправкаЗакупки);

            if (отправкаЗакупки.Изменение != null)
            {
                // versionNumber appears only for a change; a first submission has no Изменение and
                // omits it.
                constructor.NodeValue("versionNumber", отправкаЗакупки.Изменение.Number);
            }
            using (constructor.AutoTag("commonInfo"))
            {
                // Called while commonInfo is open, so anything it writes comes before
                // purchaseObjectInfo.
                notification2020CommonInfoTypeGenerator.Generate(отправкаЗакупки.Закупка, placingWayCode);
                constructor.NodeValue("purchaseObjectInfo", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Название);
            }
            using (constructor.AutoTag("purchaseResponsibleInfo"))
            {
                // The resolved result supplies both the organization written as responsibleOrgInfo
                // and the role written as responsibleRole.
                var уо = отправкаЗакупки.Закупка.Заказчик.ResolveУполномоченныйОрган();
                using (constructor.AutoTag("responsibleOrgInfo"))
                {
                    OrganizationTypeGenerator.OrganizationType(constructor, уо.Заказчик);
                }
                ResponsibleRoleEPTypeGenerator.ResponsibleRoleEpType(constructor, уо.Роль, "responsibleRole");
                using (constructor.AutoTag("responsibleInfo"))
                {
                    // Contact details combine the resolved organization with the purchase's own
                    // responsible person.
                    ContactInfoTypeGenerator.ContactInfoType(constructor, уо.Заказчик, отправкаЗакупки.Закупка.ОтветственноеЛицо);
                }
                // specializedOrgInfo is written only when the customer has a specialized
                // organization.
                if (отправкаЗакупки.Закупка.Заказчик.СпециализированнаяОрганизация != null)
                {
                    using (constructor.AutoTag("specializedOrgInfo"))
                    {
                        OrganizationTypeGenerator.OrganizationType(constructor, отправкаЗакупки.Закупка.Заказчик.СпециализированнаяОрганизация);
                    }
                }
            }

            using (constructor.AutoTag("attachmentsInfo", isArray: true))
            {
                // A new attachment list generator is built per call around the same constructor,
                // so it writes inside attachmentsInfo.
                var generator = new AttachmentListWithKindTypeGenerator(attachmentGenerator, constructor, objectName);
                generator.Generate(отправкаЗакупки.ПрикрепленныеФайлы);
            }
        }

        /// <summary>
        /// The security may be null: the null-conditional accesses pass null on, PaymentPropertys
        /// and AccountBudgetInfo then write nothing, and procedureInfo receives null.
        /// </summary>
        public static void ApplicationGuaranteePaymentInfo(this XmlConstructor constructor, string elementName, decimal размерОбеспеченияЗаявкиСумма, Закупки.ОбеспечениеЗаявок обеспечениеЗаявок, string кодПоступленияCode)
        {
            using (constructor.AutoTag(elementName))
            {
                constructor.Decimal("amount", размерОбеспеченияЗаявкиСумма, nonZero: true);

                PaymentPropertys(constructor, "account", обеспечениеЗаявок?.ПлатежныеРеквизиты, кодПоступленияCode);
                AccountBudgetInfo(constructor, "accountBudget", обеспечениеЗаявок);

                constructor.NodeValue("procedureInfo", обеспечениеЗаявок?.ПорядокВнесенияДенежныхСредств);
            }
        }

        /// <summary>
        /// maxPrice, currency and the optional formula flag sit inside maxPriceInfo, while
        /// standardContractNumber is written after it, outside that element.
        /// </summary>
        public static void ContractConditions2020Type(this XmlConstructor constructor, decimal ориентировочнаяНМЦК, bool указатьФормулуЦены, string номерТиповогоКонтракта)
        {
            using (constructor.AutoTag("maxPriceInfo"))
            {
                constructor.Decimal("maxPrice", ориентировочнаяНМЦК, nonZero: true);
                constructor.CurrencyRef("currency");

                // The formula flag is written only as true; when no formula is wanted the element
                // is left out.
                if (указатьФормулуЦены)
                {
                    constructor.Bool("isContractPriceFormula", true);
                }
            }

            constructor.NotEmpty.NodeValue("standardContractNumber", номерТиповогоКонтракта);
        }

        /// <summary>
        /// Produces total plus four year slices relative to currentYear; plans dated before
        /// currentYear count only in total.
        /// </summary>
        private static void FinanceResources(XmlConstructor constructor, string elementName, int currentYear, IEnumerable<ПланОплатыЗакупки> планыОплаты, string rootNs, string childrenNs)
        {
            using (constructor.AutoTag(elementName, rootNs, false, childrenNs))
            {
                // Materialized once so the five sums below enumerate a list rather than the source
                // sequence five times.
                var planyОплаты = планыОплаты.WithEnumerable().ToList();

                // total is the only child given the children namespace explicitly; the year slices
                // pass ns: null.
                constructor.Decimal("total", planyОплаты.Sum(x => x.ОбщаяСумма), childrenNs, nonZero: true);
                // Example: with currentYear = N and plans of 100 for N, 50 for N+1, 20 for N+3, 10
                // for N+5 and 7 for N-1, total is 187, currentYear 100, firstYear 50, secondYear 0
                // and subsecYears 30.
                constructor.Decimal("currentYear", planyОплаты.Where(x => x.Год == currentYear).Sum(x => x.ОбщаяСумма), ns: null, nonZero: true);
                constructor.Decimal("firstYear", planyОплаты.Where(x => x.Год == currentYear + 1).Sum(x => x.ОбщаяСумма), ns: null, nonZero: true);
                constructor.Decimal("secondYear", planyОплаты.Where(x => x.Год == currentYear + 2).Sum(x => x.ОбщаяСумма), ns: null, nonZero: true);
                constructor.Decimal("subsecYears", planyОплаты.Where(x => x.Год > currentYear + 2).Sum(x => x.ОбщаяСумма), ns: null, nonZero: true);
            }
        }
    }
}
