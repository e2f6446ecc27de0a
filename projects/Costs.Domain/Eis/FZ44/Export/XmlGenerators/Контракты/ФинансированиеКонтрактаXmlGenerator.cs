/*
 * Writes the "finances" section of a contract export as XML, built from a procurement, its
 * contract and its customer. GenerateNode checks its inputs, stores whether receipt codes may be
 * written, and then builds financingPlan in three parts: the finance source, flags that mark
 * changes between the procurement's standard payment plans and the contract's, and stage elements
 * holding aggregated payments. Budget-funded and extrabudget payment plans go through parallel
 * paths. Tags are written through the base class, so each OpenTag needs its matching CloseTag or
 * an AutoTag scope. The receipt-code field is shared state, so the private writers are only
 * meaningful inside a GenerateNode call.
 */
using System;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
    public class ФинансированиеКонтрактаXmlGenerator : КонтрактXmlGeneratorBase
    {
        /// <summary>
        /// Set at the start of every GenerateNode call and read only by AddReceiptCode; it decides
        /// whether any payments element gets a receiptCode.
        /// </summary>
        private bool выгружатьКодПоступления;

        public ФинансированиеКонтрактаXmlGenerator([NotNull] XmlConstructor outputConstructor) : base(outputConstructor)
        {
        }

        /// <summary>
        /// A null procurement or a null contract throws before any tag is opened, so no partial
        /// "finances" element is written. Both optional flags are passed unchanged to
        /// CreateKbkKvrChanges and only affect the targetArticlesChange element.
        /// </summary>
        public void GenerateNode(Закупка закупка, bool выгружатьЦелевуюСтатью = false, bool targetArticleChanged = false)
        {
            if (закупка == null)
            {
                throw new ArgumentNullException("Закупка");
            }

            if (закупка.Контракт == null)
            {
                throw new ArgumentNullException("Контракт");
            }

            // This must run before CreateFinancingPlanNode, because every payments writer reads
            // the flag through AddReceiptCode.
            выгружатьКодПоступления = закупка.IsКодПоступленияПланОплатыКонтрактаAllowed();
            OpenTag("finances");
            CreateFinancingPlanNode(закупка, выгружатьЦелевуюСтатью, targetArticleChanged);
            CloseTag();
        }

        /// <summary>
        /// Writes the budget code and name from the contract and the customer's OKTMO.
        /// fundsBudgetLevel is written only when budget-funded plans exist and their budget kind is
        /// one of the four levels accepted by CreateFundsBudgetLevelNode.
        /// </summary>
        private void CreateBudgetFundsNode(Закупка закупка)
        {
            var контракт = закупка.Контракт;
            var планыОплат = контракт.ПланыОплатИзБюджетныхСредств().ToList();

            OpenTag("budgetFunds");
            Bool("isBudgetFunds", true);
            CreateBudgetNode(контракт);
            CreateOKTMONode(закупка.Заказчик);

            if (планыОплат.Any())
            {
                CreateFundsBudgetLevelNode(CalculateВидБюджета(планыОплат));
            }

            CloseTag();
        }

        /// <summary>
        /// Reached only when the contract has no budget-funded plans, so the contract may have no
        /// extrabudget plans either; in that case only the isExtrabudgetFunds flag is written.
        /// </summary>
        private void CreateExtrabudgetFundsNode(Контракт контракт)
        {
            var планыОплат = контракт.ПланыОплатИзВнеБюджетныхСредств().ToList();

            OpenTag("extrabudgetFunds");
            Bool("isExtrabudgetFunds", true);

            if (планыОплат.Any())
            {
                CreateExtraBudgetNode(CalculateВидБюджета(планыОплат));
            }

            CloseTag();
        }

        /// <summary>
        /// Child order is fixed: financeSource, then the change flags, then the stages. The AutoTag
        /// scope closes financingPlan when the using block ends.
        /// </summary>
        private void CreateFinancingPlanNode(Закупка закупка,
            bool выгружатьЦелевуюСтатью,
            bool targetArticleChanged)
        {
            using (outputConstructor.AutoTag("financingPlan"))
            {
                CreateFinanceSourceNode(закупка);
                CreateKbkKvrChanges(закупка, выгружатьЦелевуюСтатью, targetArticleChanged);
                CreateStagesNode(
                    контракт: закупка.Контракт,
                    бюджетноеАвтономноеУнитарное: закупка.Заказчик.БюджетноеАвтономноеУнитарное,
                    этапs: закупка.Контракт.ЭтапыИсполнения);
            }
        }

        private void CreateFinanceSourceNode(Закупка закупка)
        {
            OpenTag("financeSource");

            // The choice is exclusive. A single budget-funded plan sends the whole source to
            // budgetFunds, even if extrabudget plans also exist.
            if (закупка.Контракт.ПланыОплатИзБюджетныхСредств().Any())
            {
                CreateBudgetFundsNode(закупка);
            }
            else
            {
                CreateExtrabudgetFundsNode(закупка.Контракт);
            }

            CloseTag();
        }

        private void GenerateTargetArticleCHangeNode(Закупка закупка, bool выгружатьЦелевуюСтатью, bool бюджетноеАвтономноеУнитарное, bool targetArticleChanged)
        {
            // All three conditions must hold; otherwise no element is written at all, rather than
            // a false value.
            if (выгружатьЦелевуюСтатью && бюджетноеАвтономноеУнитарное && targetArticleChanged)
            {
                Bool("targetArticlesChange", true);
            }
        }

        /// <summary>
        /// Создать узел для сравнений изменения данных КБК и КВР.
        /// </summary>
        private void CreateKbkKvrChanges(
            Закупка закупка,
            bool выгружатьЦелевуюСтатью,
            bool targetArticleChanged)
        {
            // No change flags are written when the procurement has no explicit planning or no
            // payment plans at all.
            if (закупка.ExplicitSpecifiedПланированиеЗакупки == null ||
                !закупка.GetПланыОплаты().Any())
            {
                return;
            }

            var типовыеПланыОплат = закупка.GetПланыОплаты()
                .Where(x => x.ИсточникФинансирования.БюджетныеСредства())
                .ToList();

            // If this list is empty, every standard code counts as a difference below, so the
            // change flag is written whenever a standard plan has a code.
            var планыОплатКонтракта = закупка.Контракт.ПланыОплатИзБюджетныхСредств().ToList();
            // Standard plans with only non-budget sources give nothing to compare, so the method
            // returns before any flag is written.
            if (!типовыеПланыОплат.Any())
            {
                return;
            }

            // KBK codes are compared only for customers that this helper reports as not budget,
            // autonomous or unitary. A flag is set when the symmetric difference is non-empty.
            // Example: standard {A, B} and contract {B, C} give union {A, B, C} and intersection
            // {B}, which leaves {A, C}, so KBKsChange is written. Null or empty codes are dropped,
            // so a plan without a KBK never triggers the flag.
            if (!ТипОрганизацииЕИСHelper.БюджетноеАвтономноеУнитарное(закупка.Заказчик))
            {
                var КБКИзТиповыхПлановОплат = типовыеПланыОплат
                    .Select(x => x.КБК?.Код)
                    .Where(x => !string.IsNullOrEmpty(x))
                    .Distinct()
                    .ToList();

                var КБКИзПланаОплатыКонтракта = планыОплатКонтракта
                    .Select(x => x.КБК?.Код)
                    .Where(x => !string.IsNullOrEmpty(x))
                    .Distinct()
                    .ToList();

                if (КБКИзТиповыхПлановОплат.Union(КБКИзПланаОплатыКонтракта)
                        .Except(КБКИзТиповыхПлановОплат.Intersect(КБКИзПланаОплатыКонтракта))
                        .Any())
                {
                    Bool("KBKsChange", true);
                }
            }

            // This check reads the customer's own БюджетноеАвтономноеУнитарное property, while the
            // KBK and KVR branches ask ТипОрганизацииЕИСHelper.
            GenerateTargetArticleCHangeNode(
                закупка: закупка,
                выгружатьЦелевуюСтатью: выгружатьЦелевуюСтатью,
                бюджетноеАвтономноеУнитарное: закупка.Заказчик.БюджетноеАвтономноеУнитарное,
                targetArticleChanged: targetArticleChanged);

            // This is the same symmetric-difference test, applied to КодКОСГУИлиКВР. It is the
            // opposite branch of the KBK test, so at most one of KBKsChange and KVRsChange is
            // written.
            if (ТипОрганизацииЕИСHelper.БюджетноеАвтономноеУнитарное(закупка.Заказчик))
            {
                var КВРИзТиповыхПлановОплат = типовыеПланыОплат.Select(x => x.КБК?.КодКОСГУИлиКВР)
                    .Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
                var КВРИзПланаОплатыКонтракта = планыОплатКонтракта.Select(x => x.КБК?.КодКОСГУИлиКВР)
                    .Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();

                if (КВРИзТиповыхПлановОплат.Union(КВРИзПланаОплатыКонтракта)
                        .Except(КВРИзТиповыхПлановОплат.Intersect(КВРИзПланаОплатыКонтракта)).Any())
                {
                    Bool("KVRsChange", true);
                }
            }
        }

        private void CreateBudgetNode(Контракт контракт)
        {
            OpenTag("budget")
                .NodeValue("code", контракт.БюджетныеСредства.КодБюджетныхСредств)
                .NodeValue("name", контракт.БюджетныеСредства.НаименованиеБюджетныхСредств)
                .CloseTag();
        }

        /// <summary>
        /// Nothing is written when the mapper has no code for the budget kind, so an unmapped kind
        /// leaves extrabudgetFunds holding only its flag.
        /// </summary>
        private void CreateExtraBudgetNode(ВидБюджета видБюджета)
        {
            if (ВидБюджетаКодMapper.Contains(видБюджета))
            {
                OpenTag("extrabudget")
                    .NodeValue("code", ВидБюджетаКодMapper.Get(видБюджета))
                    .NodeValue("name", ((ВидБюджета)видБюджета).GetDescription())
                    .CloseTag();
            }
        }

        private void CreateOKTMONode(Заказчик заказчик)
        {
            OpenTag("OKTMO")
                .NodeValue("code", заказчик.ОКТМО)
                .CloseTag();
        }

        private void CreateFundsBudgetLevelNode(ВидБюджета видБюджета)
        {
            // Only these four budget kinds produce fundsBudgetLevel; any other kind, including
            // НеУказан, writes nothing.
            if (видБюджета == ВидБюджета.МСБ
                || видБюджета == ВидБюджета.МестныйБюджет
                || видБюджета == ВидБюджета.ФедеральныйБюджет
                || видБюджета == ВидБюджета.БюджетСубъектаРоссийскойФедерации)
            {
                NodeValue(
                    "fundsBudgetLevel",
                    ВидБюджетаКодMapper.Get(видБюджета));
            }
        }

        /// <summary>
        /// Takes the first distinct budget kind in plan order and ignores the rest. Example: plan
        /// kinds [null, ФедеральныйБюджет] give null first, so the result is НеУказан even though a
        /// later plan is federal. An empty list also gives НеУказан.
        /// </summary>
        private ВидБюджета CalculateВидБюджета(List<ПланОплатыКонтракта> планыОплат)
        {
            var видБюджета = ВидБюджета.НеУказан;

            if (планыОплат.Any())
            {
                var видБюджетаВРегистрации = планыОплат
                    .Select(x => x.ИсточникФинансирования.ВидБюджета)
                    .Distinct()
                    .First();

                if (видБюджетаВРегистрации.HasValue)
                {
                    видБюджета = видБюджетаВРегистрации.Value;
                }
            }

            return видБюджета;
        }

        private void CreateStagesNode(
            Контракт контракт, bool бюджетноеАвтономноеУнитарное, IEnumerable<ЭтапИсполненияВКонтракте> этапs)
        {
            // A stage matches a payment group only when both its start and end dates are equal to
            // the key's. A null stage list or no match gives null, and that group is then skipped
            // without output.
            ЭтапИсполненияВКонтракте getЭтап(ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey vs) 
                => этапs?.FirstOrDefault(x => x.EndDate == vs.EndDate && x.StartDate == vs.StartDate);

            var планыОплатИзБюджетных = контракт.ПланыОплатИзБюджетныхСредств().ToList();
            var планыОплатИзВнеБюджетных = контракт.ПланыОплатИзВнеБюджетныхСредств().ToList();

            if (!планыОплатИзБюджетных.Any() && !планыОплатИзВнеБюджетных.Any())
            {
                return;
            }

            // GroupBy yields unique keys, so ToDictionary cannot fail on duplicates; each entry
            // holds every plan that shares one stage key.
            var группированныеПланыОплатИзБюджетныхСредствПоЭтапу = планыОплатИзБюджетных
                .GroupBy(x => x.ЭтапKey).ToDictionary(a => a.Key, b => b.ToList());

            var группированныеПланыОплатИзВнеБюджетныхСредствПоЭтапу = планыОплатИзВнеБюджетных
                .GroupBy(x => x.ЭтапKey).ToDictionary(a => a.Key, b => b.ToList());

            if (!группированныеПланыОплатИзБюджетныхСредствПоЭтапу.Any() &&
                !группированныеПланыОплатИзВнеБюджетныхСредствПоЭтапу.Any())
            {
                return;
            }

            // All budget groups are written before all extrabudget groups. A stage that has both
            // kinds of plans therefore gets separate stages elements, and each group can add a
            // further stages element for target-article payments.
            foreach (var оплатыПоЭтапу in группированныеПланыОплатИзБюджетныхСредствПоЭтапу)
            {
                // The second argument is true for budget groups and false for extrabudget groups;
                // these aggregates feed CreateКБКPaymentNode.
                var оплатыПоКбкПоМесяцу = АгрегаторПланаОплатыКонтракта
                    .Агрегировать(оплатыПоЭтапу.Value, true, бюджетноеАвтономноеУнитарное).ToList();

                var этап = getЭтап(оплатыПоЭтапу.Key);
                if (этап != null)
                {
                    using (outputConstructor.AutoTag("stages"))
                    {
                        CreateStageElements(этап);

                        foreach (var aggregatedОплатаПоМесяцу in оплатыПоКбкПоМесяцу)
                        {
                            CreateКБКPaymentNode(aggregatedОплатаПоМесяцу, бюджетноеАвтономноеУнитарное);
                        }
                    }

                    CreateTargetArticlePaymentNode(оплатыПоЭтапу.Value, этап);
                }
            }

            foreach (var оплатыПоЭтапу in группированныеПланыОплатИзВнеБюджетныхСредствПоЭтапу)
            {
                var оплатыПоКосгуКврПоМесяцу = АгрегаторПланаОплатыКонтракта
                    .Агрегировать(оплатыПоЭтапу.Value, false, бюджетноеАвтономноеУнитарное).ToList();

                var этап = getЭтап(оплатыПоЭтапу.Key);
                if (этап != null)
                {
                    using (outputConstructor.AutoTag("stages"))
                    {
                        CreateStageElements(этап);

                        foreach (var aggregatedОплатаПоМесяцу in оплатыПоКосгуКврПоМесяцу)
                        {
                            CreateКосгуКврPaymentNode(aggregatedОплатаПоМесяцу);
                        }
                    }

                    CreateTargetArticlePaymentNode(оплатыПоЭтапу.Value, этап);
                }
            }
        }

        private void CreateStageElements(ЭтапИсполненияВКонтракте этап)
        {
            NotEmpty.NodeValue("externalSid", этап.ExternalSid);
            NotEmpty.Date("startDate", этап.StartDate);
            NotEmpty.NodeValue("sid", этап.SID);
            // endDate is always written; a missing end date becomes DateTime.MinValue. The three
            // fields above go through the NotEmpty writer instead.
            Date("endDate", этап.EndDate ?? DateTime.MinValue);
        }

        private void CreateКБКPaymentNode(
            АгрегатПланаОплатыКонтракта планОплатыКонтракта,
            bool бюджетноеАвтономноеУнитарное)
        {
            OpenTag("payments");

            // The element name depends on the code type and the customer: pre-2016 KBK types
            // always use KBK; newer ones use KVR for budget, autonomous or unitary customers and
            // KBK2016 for the others. The value is the same aggregate code in every case.
            if (планОплатыКонтракта.ТипКБК == ТипКБК.До2016)
            {
                NodeValue("KBK", планОплатыКонтракта.КодКБКилиКВРилиКосгу);
            }
            else
            {
                if (бюджетноеАвтономноеУнитарное)
                {
                    NodeValue("KVR", планОплатыКонтракта.КодКБКилиКВРилиКосгу);
                }
                else
                {
                    NodeValue("KBK2016", планОплатыКонтракта.КодКБКилиКВРилиКосгу);
                }
            }

            AddReceiptCode(планОплатыКонтракта.КодПоступления);
            
            using (outputConstructor.AutoTag("paymentYearsInfo"))
            {
                using (outputConstructor.AutoTag("paymentYearInfo"))
                {
                    NotEmpty
                        .NodeValue("paymentMonth", планОплатыКонтракта.Месяц);

                    NodeValue("paymentYear", планОплатыКонтракта.Год);
                    // paymentSum and paymentSumRUR both receive the rouble amount.
                    Decimal("paymentSum", планОплатыКонтракта.СуммаВРублях);
                    Decimal("paymentSumRUR", планОплатыКонтракта.СуммаВРублях);
                }
            }

            CloseTag();
        }

        private void CreateTargetArticlePaymentNode(List<ПланОплатыКонтракта> оплатыПоЭтапу, ЭтапИсполненияВКонтракте этап)
        {
            // Only aggregates with a non-empty target article and a positive sum are kept; zero or
            // negative totals are dropped. When nothing remains, no extra stages element is
            // written for the stage.
            var планыОплатКонтрактаПоТимКБК = АгрегаторПланаОплатыКонтракта.АгрегироватьПоTargetArticle(оплатыПоЭтапу)
                .Where(c => !string.IsNullOrEmpty(c.TargetArticle) && c.СуммаВРублях > 0).ToList();

            if (планыОплатКонтрактаПоТимКБК.Count > 0)
            {
                using (outputConstructor.AutoTag("stages"))
                {
                    CreateStageElements(этап);

                    foreach (var item in планыОплатКонтрактаПоТимКБК)
                    {
                        CreateTargetArticlePaymentNode(item);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one payments element for a single target-article aggregate. It uses the same
        /// month, year and sum layout as the KBK and KVR writers, but the code element is
        /// targetArticle.
        /// </summary>
        private void CreateTargetArticlePaymentNode(АгрегатПланаОплатыКонтракта планОплатыКонтракта)
        {
            OpenTag("payments");

            NodeValue("targetArticle", планОплатыКонтракта.TargetArticle);
            AddReceiptCode(планОплатыКонтракта.КодПоступления);

            using (outputConstructor.AutoTag("paymentYearsInfo"))
            {
                using (outputConstructor.AutoTag("paymentYearInfo"))
                {
                    NotEmpty
                        .NodeValue("paymentMonth", планОплатыКонтракта.Месяц);

                    NodeValue("paymentYear", планОплатыКонтракта.Год);
                    Decimal("paymentSum", планОплатыКонтракта.СуммаВРублях);
                    Decimal("paymentSumRUR", планОплатыКонтракта.СуммаВРублях);
                }
            }

            CloseTag();
        }

        /// <summary>
        /// Extrabudget payments always use the KVR element, whatever the code type or customer
        /// kind.
        /// </summary>
        private void CreateКосгуКврPaymentNode(АгрегатПланаОплатыКонтракта агрегатПланОплатыКонтракта)
        {
            OpenTag("payments");

            var код = агрегатПланОплатыКонтракта.КодКБКилиКВРилиКосгу;
            NodeValue("KVR", код);
            AddReceiptCode(агрегатПланОплатыКонтракта.КодПоступления);

            using (outputConstructor.AutoTag("paymentYearsInfo"))
            {
                using (outputConstructor.AutoTag("paymentYearInfo"))
                {
                    NotEmpty
                        .NodeValue("paymentMonth", агрегатПланОплатыКонтракта.Месяц);

                    NodeValue("paymentYear", агрегатПланОплатыКонтракта.Год);
                    Decimal("paymentSum", агрегатПланОплатыКонтракта.СуммаВРублях);
                    Decimal("paymentSumRUR", агрегатПланОплатыКонтракта.СуммаВРублях);
                }
            }

            CloseTag();
        }

        private void AddReceiptCode(КодПоступленияСредств? кодПоступления)
        {
            // Receipt codes are skipped when the procurement does not allow them or when the
            // aggregate has none.
            if (!выгружатьКодПоступления || кодПоступления == null)
            {
                return;
            }
            
            // The exported value is the Code of the enum value's EisCodeAttribute; it is null when
            // the attribute is absent.
            NotificationXmlGeneratorHelper.ReceiptCodesRef(
                outputConstructor,
                "receiptCode",
                кодПоступления.Value.GetAttribute<Domain.EisMappings.EisCodeAttribute>()?.Code);
        }
    }
}
