/*
 * Copies a deserialized 223-FZ purchase notice into a Закупка domain object.
 * MergeNotice223Intermediate picks one lot, resolves the procurement method from the notice type,
 * fills the planning fields, and builds a specification for each lot item that applies to this
 * customer, including national-regime flags. It then sets the estimated initial price and, if the
 * procurement has no payment plan yet, adds a single whole-year plan. Lot-selection errors go into
 * validationResult, which InitNewMerge recreates at the start of each non-null merge. The steps
 * must run in order: specifications are added before the price fallback and the payment plan,
 * because both read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Extensions;
using Costs.Domain.ПланыОплат;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using Newtonsoft.Json.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Domain.Standard_1_2;
using static Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice.Notification223Type;

namespace Costs.Eis.ContractsAndNotifications.FZ223Merge
{
    public class Fz223ИзвещениеMerger
    {
        /// <summary>
        /// Replaced by InitNewMerge on each merge. A null notice returns before that call, so the
        /// previous merge's result is kept.
        /// </summary>
        protected ValidationResult validationResult;
        /// <summary>
        /// Invoked on every method lookup, so each resolution reads the catalogue afresh.
        /// </summary>
        readonly Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider;
        readonly OkeiService _okeiService;

        public Fz223ИзвещениеMerger(
                Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider,
                OkeiService okeiService)
        {
            this.всеСпособыЗакупкиProvider = всеСпособыЗакупкиProvider;
            this._okeiService = okeiService;
        }

        /// <summary>
        /// номерЛота is consulted only when the notice has other than exactly one lot. With a
        /// single lot it is ignored.
        /// </summary>
        public void MergeNotice223Intermediate(Закупка закупка, Notice223Intermediate notice, int? номерЛота)
        {
            if (notice == null)
                return;
            InitNewMerge();
            Notice223LotIntermediate lot = null;
            // With exactly one lot, that lot is used whatever номерЛота is. Otherwise the lot is
            // matched by OrdinalNumber. If no lot matches, the error is recorded and the method
            // returns before any field of закупка changes.
            if (notice.Lots.Count == 1)
                lot = notice.Lots.First();
            else
                lot = notice.Lots.FirstOrDefault(x => x.OrdinalNumber == номерЛота);
            if (lot == null)
            {
                validationResult.AddError($"Не удалось определить лот закупки");
                return;
            }

            // The procurement method is resolved first. The planning section is created if
            // missing, since every later assignment writes into
            // ExplicitSpecifiedПланированиеЗакупки.
            MergeСпособЗакупки(закупка, notice);
            закупка.EnsureExplicitSpecifiedПланированиеЗакупки();
            // True only when the placer and the customer share INN and KPP, and both equal
            // закупка's own customer. For example, a joint purchase placed by our own customer
            // gives Организатор, a joint purchase placed by someone else gives Участник, and a
            // non-joint purchase gives Нет.
            var sameCustomerAndPlacer = notice.Placer != null && notice.Customer != null && notice.Placer.Inn == notice.Customer.Inn && notice.Placer.Kpp == notice.Customer.Kpp &&
                закупка.Заказчик.ИНН == notice.Placer.Inn && закупка.Заказчик.КПП == notice.Placer.Kpp;
            закупка.ExplicitSpecifiedПланированиеЗакупки.СовместныеТорги = notice.JointPurchase ? sameCustomerAndPlacer ? СовместныеТорги.Организатор : СовместныеТорги.Участник : СовместныеТорги.Нет;

            закупка.ExplicitSpecifiedПланированиеЗакупки.Название = notice.Name;
            // Publication date precedence is the planned date, then the delivery start, then the
            // actual publication time.
            закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации = notice.PublicationPlannedDate ?? notice.DeliveryStartDateTime ?? notice.PublicationDateTime;
            закупка.ExplicitSpecifiedПланированиеЗакупки.AddМестоПоставкиИКодКладр(lot.DeliveryPlace);
            // Collects distinct non-empty OKVED2 codes of the selected lot's items, joined with ";
            // ". For example, items coded 01.11, 01.11 and 02.10 give "01.11; 02.10".
            закупка.ExplicitSpecifiedПланированиеЗакупки.ОКВЭД = String.Join("; ", lot.LotItemListType.Items.Select(x => x.Okved2?.Code).Where(x => !String.IsNullOrEmpty(x)).Distinct());
            // This flag and the next two scan all lots, not just the selected one. Each becomes
            // true if any lot has it set to true, and false otherwise.
            закупка.ExplicitSpecifiedПланированиеЗакупки.Требования223.НеВключениеВПланЗакупки = notice.Lots?.Where(x => x.ExcludePurchaseFromPlan.GetValueOrDefault()).Select(x => x.ExcludePurchaseFromPlan).FirstOrDefault() ?? false;
            закупка.ExplicitSpecifiedПланированиеЗакупки.Требования223.ТолькоСмпИСсп = notice.Lots?.Where(x => x.ForSmallOrMiddle.GetValueOrDefault()).Select(x => x.ForSmallOrMiddle).FirstOrDefault() ?? false;
            закупка.ExplicitSpecifiedПланированиеЗакупки.Требования223.ПривлекающимСМП = notice.Lots?.Where(x => x.SubcontractorsRequirement.GetValueOrDefault()).Select(x => x.SubcontractorsRequirement).FirstOrDefault() ?? false;
            закупка.ExplicitSpecifiedПланированиеЗакупки.Требования223.ОтсутствиеВРеестреНедобросовестных = notice.NotDishonest.GetValueOrDefault();
            закупка.ЗакупкаОтменена = notice.IsCancelled;
            if (закупка.ИнформацияОбИнтеграцииСООС == null)
                закупка.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки = notice.RegistrationNumber;
            закупка.ИнформацияОбИнтеграцииСООС.НомерПланаЗакупок = lot.PlanRegistrationNumber;
            закупка.ИнформацияОбИнтеграцииСООС.НомерЗакупкиВРамкахППЗ = lot.PositionNumber;

            // The customer's own price is taken from the first item that is either not joint or
            // belongs to this customer by INN and KPP. This filter is the same one the loop below
            // uses.
            var planNmck = lot.LotItemListType.Items
                .Where(x => !x.IsJointLotItem || (x.CustomerData.Inn == закупка.Заказчик.ИНН && x.CustomerData.Kpp == закупка.Заказчик.КПП))
                .FirstOrDefault()?.CustomerData?.Nmck;

            foreach (var item in lot.LotItemListType.Items.Where(x => !x.IsJointLotItem || (x.CustomerData.Inn == закупка.Заказчик.ИНН && x.CustomerData.Kpp == закупка.Заказчик.КПП)))
            {
                MergeСпецификация(закупка, lot.LotItemListType, item);
            }
            // The price is set only when the lot has one. For a joint purchase, the customer's
            // share planNmck is used instead of the lot total, and nothing is set if that share is
            // null.
            if (lot.Nmck != null)
            {
                if (notice.JointPurchase)
                {
                    if (planNmck != null)
                        закупка.ExplicitSpecifiedПланированиеЗакупки.ОриентировочнаяНМЦК = planNmck.Value;
                }
                else
                {
                    закупка.ExplicitSpecifiedПланированиеЗакупки.ОриентировочнаяНМЦК = lot.Nmck.Value;
                }
            }
            if (закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.Any())
            {
                // When every specification sum is zero, the first specification receives the whole
                // price. For a non-joint purchase that price is lot.Nmck, or 0 if the lot has
                // none.
                if (закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.Sum(x => x.Сумма) == 0.0M)
                {
                    if (notice.JointPurchase)
                    {
                        if (planNmck != null)
                            закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.First().Сумма = planNmck.Value;
                    }
                    else
                    {
                        закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.First().Сумма = lot.Nmck ?? 0.0M;
                    }
                }
            }

            // The planning-level flag is true if any specification has no determinable quantity.
            закупка.ExplicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество = закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.Any(x => x.НевозможноОпределитьКоличество);

            // Must follow the specification and price steps, because the payment plan is built
            // from CalculateНМЦК.
            MergeПланОплат(закупка, lot);
        }

        /// <summary>
        /// Adds a payment plan only when the lot has a price and no plan exists yet, so merging
        /// again does not duplicate it. The year comes from the publication date, or the current
        /// year if there is none. The plan has one whole-year element holding CalculateНМЦК.
        /// </summary>
        void MergeПланОплат(Закупка закупка, Notice223LotIntermediate lot)
        {
            if (lot.Nmck == null)
                return;
            if (закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Any())
                return;
            закупка.ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Add(new ПланОплатыЗакупки(закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year
                                                                                                                            ?? DateTime.Now.Year,
                                                                                                                               null, null)
            {
                СуммыПоПериодам = new List<ЭлементЛимита>() {new ЭлементЛимита(закупка.ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК(), ЧастьГода.ВесьГод)}
            });
        }

        /// <summary>
        /// Builds one specification from a lot item. The sum prefers the rouble price, then the
        /// item price, then 0. A quantity of 0 is stored as null and marks the quantity as
        /// undeterminable. The description is the OKPD2 name, or the OKVED2 name if there is none.
        /// </summary>
        void MergeСпецификация(Закупка закупка, Notice223IotItemListTypeIntermediate notice223IotItemListTypeIntermediate, Notice223LotItemIntermediate item)
        {
            var result = new СпецификацияЗакупки()
            {
                Сумма = item.CommodityItemPriceRub ?? item.CommodityItemPrice ?? 0,
                Количество = item.Qty != 0 ? item.Qty : (decimal?)null,
                Описание = item.Okpd2?.Name ?? item.Okved2?.Name,
                МинимальныеТребования = item.AdditionalInfo,
                НевозможноОпределитьКоличество = item.Qty == 0,
                Order = item.OrdinalNumber
            };
            // The unit of measure and the OKPD2 classifier are set only when the item provides
            // them. Otherwise they keep their defaults.
            if (item.Okei != null)
            {
                result.ЕдиницаИзмерения = new ЕдиницаИзмерения(item.Okei.Code, item.Okei.Name);
            }
            if (item.Okpd2 != null)
            {
                result.КлассификаторКода = КлассификаторКода.ОКПД2;
                result.ОКПД = item.Okpd2.Code;
            }
            MergeНацРежим(result, item, notice223IotItemListTypeIntermediate.SuperiorityNationalRegime);

            закупка.ExplicitSpecifiedПланированиеЗакупки.AddСпецификация(result);
        }

        /// <summary>
        /// Combines the national-regime flags into a bit set. A null flag and a false flag both
        /// leave the bit clear. For example, prohibition true, constraint null and superiority true
        /// give Запрет | Преимущество. The superiority flag comes from the item list, so it is the
        /// same for every item in the lot.
        /// </summary>
        void MergeНацРежим(СпецификацияЗакупки спецификацияЗакупки, Notice223LotItemIntermediate item, bool? superiorityNationalRegime)
        {
            ОграниченияПоНацРежиму ограничения = 0;

            if (item.ProhibitionNationalRegime.HasValue)
            {
                if (item.ProhibitionNationalRegime.Value)
                {
                    ограничения |= ОграниченияПоНацРежиму.Запрет;
                }
            }
            if (item.ConstraintNationalRegime.HasValue)
            {
                if (item.ConstraintNationalRegime.Value)
                {
                    ограничения |= ОграниченияПоНацРежиму.Ограничение;
                }
            }
            if (superiorityNationalRegime.HasValue)
            {
                if (superiorityNationalRegime.Value)
                {
                    ограничения |= ОграниченияПоНацРежиму.Преимущество;
                }
            }

            спецификацияЗакупки.НацРежим = ограничения;
            спецификацияЗакупки.ИсключенияНацРежим = item.ExceptionNationalRegime;
            // Joins the non-null justification parts with a newline. If both parts are null, the
            // justification field is left unchanged.
            var сomponents = Enumerable.Empty<string>()
                .Append(item.SubstantiationNationalRegimeValue)
                .Append(item.SubstantiationInfoNationalRegime)
                .Where(c => c != null);

            if (сomponents.Count() > 0)
            {
                спецификацияЗакупки.ИсключенияНацРежимОбоснование = string.Join(Environment.NewLine, сomponents);
            }
        }

        private void MergeСпособЗакупки(Закупка закупка, Notice223Intermediate notice)
        {
            // The generic PurchaseNotice type carries no fixed method, so it is resolved by its
            // code name. Every other type uses the fixed mapping.
            var способЗакупки = (notice.NotificationType == PurchaseNotice)
                ? ИзвлечьНеизвестныйСпособЗакупки(notice)
                : ИзвлечьИзвестныйСпособЗакупки(notice);
            закупка.СпособЗакупки = способЗакупки;
        }

        private СпособЗакупки ИзвлечьИзвестныйСпособЗакупки(Notice223Intermediate notice)
        {
            // Maps each specific notice type to a placement type, subtype, case and
            // electronic-form flag. Any type not listed falls back to Иной223, not electronic.
            var (типРазмещения, подтипРазмещения, случайРазмещения, вЭлектроннойФорме) = notice.NotificationType switch
            {
                PurchaseNoticeEP => (ТипРазмещения.ЕдинственныйПоставщик, default(ПодтипРазмещения), default(СлучайРазмещения), false),
                PurchaseNoticeZKESMBO => (ТипРазмещения.ЗапросКотировок, ПодтипРазмещения.СМСП, default, true),
                PurchaseNoticeKESMBO => (ТипРазмещения.Конкурс, ПодтипРазмещения.СМСП, default, true),
                PurchaseNoticeAESMBO => (ТипРазмещения.Аукцион, ПодтипРазмещения.СМСП, default, true),
                PurchaseNoticeZPESMBO => (ТипРазмещения.ЗапросПредложений, ПодтипРазмещения.СМСП, default, true),
                _ => (ТипРазмещения.Иной223, default, default, false)
            };

            // Only permanent 223-FZ methods are searched. If none matches all four values, the
            // result is null.
            return всеСпособыЗакупкиProvider().Where(x => x.Закон == Закон.ФЗ_223 && x.Перманентный)
                .FirstOrDefault(x => x.ТипРазмещения == типРазмещения
                                          && x.ПодтипРазмещения == подтипРазмещения
                                          && x.СлучайРазмещения == случайРазмещения
                                          && x.ВЭлектроннойФорме == вЭлектроннойФорме);
        }

        /// <summary>
        /// Resolves the method by trying three lookups in turn: an exact match on Наименование,
        /// then a match on ToString(false), then the generic Иной223 entry with default subtype and
        /// case. The result of CreateCopy is renamed to the notice's code name, so the entry in the
        /// fetched list is not modified. If PurchaseCodeName is empty, the name becomes empty as
        /// well.
        /// </summary>
        private СпособЗакупки ИзвлечьНеизвестныйСпособЗакупки(Notice223Intermediate notice)
        {
            var list = всеСпособыЗакупкиProvider().Where(x => x.Закон == Закон.ФЗ_223).ToList();

            СпособЗакупки способЗакупки = null;

            if (!string.IsNullOrEmpty(notice.PurchaseCodeName))
            {
                способЗакупки = list.FirstOrDefault(x => x.Наименование == notice.PurchaseCodeName);
                if (способЗакупки == null)
                {
                    способЗакупки = list.FirstOrDefault(x => x.ToString(false) == notice.PurchaseCodeName);
                }
            }

            if (способЗакупки == null)
            {
                способЗакупки = list.FirstOrDefault(x => x.ТипРазмещения == ТипРазмещения.Иной223
                                                       && x.ПодтипРазмещения == default(ПодтипРазмещения)
                                                       && x.СлучайРазмещения == default(СлучайРазмещения));
            }

            способЗакупки = способЗакупки.CreateCopy();
            способЗакупки.Наименование = notice.PurchaseCodeName;

            return способЗакупки;
        }

        /// <summary>
        /// Must be called before anything writes to validationResult, so that errors from a
        /// previous merge are discarded.
        /// </summary>
        protected void InitNewMerge()
        {
            validationResult = new ValidationResult();
        }
    }
}
