/*
 * Matches the specifications of a purchase against one decree, supplied as an
 * IПостановлениеChecker, and sorts them into matched and not matched. CheckPurchase calls
 * CheckSpecification for each specification. CheckSpecification picks the code to test, either the
 * КТРУ item found through the lookup service or the ОКПД2 code, and takes the date from
 * GetДатаПроверяемой. It keeps a specification only when the checker reports a Direct match that
 * is not marked NotActualYet.
 */
using Costs.Decree;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using System;
using System.Linq;

namespace Costs.ПостановленияValidators.Standard
{
    public class ПроверкаСпецификацийНаПостановления
    {
        private IПостановлениеChecker checker;
        private readonly IКтруLookupService ктруLookupService;

        public ПроверкаСпецификацийНаПостановления(IПостановлениеChecker checker, IКтруLookupService ктруLookupService)
        {
            this.checker = checker;
            this.ктруLookupService = ктруLookupService;
        }


        /// <summary>
        /// Picks the date that decrees are checked against. ИнформацияОЗакупки, and a Закупка
        /// without a contract, use GetДатаПубликацииEnd. A Закупка with a contract uses the
        /// contract's ДатаЗаключения, then ДатаПубликации. Any other entity, and any date that is
        /// missing, falls back to local DateTime.Now. Example: a Закупка with a contract but no
        /// ДатаЗаключения uses ДатаПубликации, not GetДатаПубликацииEnd.
        /// </summary>
        public DateTime GetДатаПроверяемой(IИнформацияОЗакупке проверяемая)
        {
            if (проверяемая.ПроверяемаяСущность == ПроверяемаяСущность.ИнформацияОЗакупки)
            {
                return проверяемая.GetДатаПубликацииEnd() ?? DateTime.Now;
            }
            else if (проверяемая.ПроверяемаяСущность == ПроверяемаяСущность.Закупка
                && проверяемая.Закупка?.Контракт != null)
            {
                return проверяемая.Закупка?.Контракт?.ДатаЗаключения ?? проверяемая.ДатаПубликации ?? DateTime.Now;
            }
            else if (проверяемая.ПроверяемаяСущность == ПроверяемаяСущность.Закупка)
                return проверяемая.GetДатаПубликацииEnd() ?? DateTime.Now;
            else
                return DateTime.Now;
        }


        /// <summary>
        /// Returns null when the specification does not match, which includes an unknown КТРУ item
        /// and a missing code; CheckPurchase treats null as not matched.
        /// </summary>
        public SpecificationCheckResult CheckSpecification(IИнформацияОЗакупке закупка, IСпецификацияДляПостановлений спецификация)
        {            
            if (спецификация.ИспользуетсяКТРУ )
            {
                // The КТРУ path tests the whole КТРУ item, mapped with the KtruOkpd2 dictionary,
                // and takes the first Direct entry from MatchedCodes; if only indirect matches are
                // found, the result is null.
                var справочницКтруОкпд2 = ПостановлениеCheckerCommonLogic.GetСправочник(Okpd2DictionaryType.KtruOkpd2);
                var ктру = ктруLookupService.LookupКтруWoChars(спецификация.КТРУ);
                if (ктру == null)
                {
                    return null;
                }
                var codeCheckResult = checker.CheckDecree(KtruToDecreeKtruMapper.Map(ктру, справочницКтруОкпд2), GetДатаПроверяемой(закупка), ЗаконEnum.НеУказан);
                var matchedCode = codeCheckResult?.MatchedCodes?.FirstOrDefault(x => x.MatchType == CodeMatchTypeEnum.Direct);
                if (codeCheckResult?.NotActualYet == true 
                    || matchedCode == null)
                {
                    return null;
                }
                return new SpecificationCheckResult
                {
                    Specification = спецификация,
                    MatchedCode = matchedCode
                };
            }
            else
            {
                // In this branch ИспользуетсяКТРУ is false, so GetКодОКПД returns ОКПД when
                // ИспользуетсяОКПД2 is set and null otherwise.
                var код = GetКодОКПД(спецификация);
                if (код == null) return null;
                // The ОКПД2 path reads the single MatchedCode and requires it to be Direct.
                var codeCheckResult = checker.CheckDecree(new КодОкпд2(код), GetДатаПроверяемой(закупка), ЗаконEnum.НеУказан);
                var matchedCode = codeCheckResult?.MatchedCode;
                if (codeCheckResult?.NotActualYet == true 
                    || matchedCode == null 
                    || matchedCode.MatchType != CodeMatchTypeEnum.Direct)
                {
                    return null;
                }
                return new SpecificationCheckResult
                {
                    Specification = спецификация,
                    MatchedCode = codeCheckResult?.MatchedCode
                };
            }
        }

        private string GetКодОКПД(IСпецификацияДляПостановлений спецификация)
        {
            if (спецификация.ИспользуетсяКТРУ)
            {
                return ктруLookupService.LookupКтруWoChars(спецификация.КТРУ)?.КодОКПД;
            }
            else if (спецификация.ИспользуетсяОКПД2)
            {
                return спецификация.ОКПД;
            }
            return null;
        }

        public PurchaseCheckResult CheckPurchase(IИнформацияОЗакупке закупка)
        {
            var result = new PurchaseCheckResult();
            // CheckSpecification runs twice per specification, once for each list, so the lookup
            // and the decree check are repeated. A specification lands in NotMatchedSpecifications
            // when the second call returns null.
            result.MatchedSpecifications = закупка.GetСпецификации().Select(x => CheckSpecification(закупка, x)).Where(x => x != null).ToList();
            result.NotMatchedSpecifications = закупка.GetСпецификации().Where(x => CheckSpecification(закупка, x) == null).ToList();
            return result;
        }
    }
}
