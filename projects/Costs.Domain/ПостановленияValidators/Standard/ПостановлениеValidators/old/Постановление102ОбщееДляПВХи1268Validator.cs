/*
 * Checks a 44-FZ purchase against the two lists of decree 102 and adds coded items to a
 * ValidationResult describing where its ОКПД2/КТРУ codes fall. One
 * ПроверкаСпецификацийНаПостановления is built for each list, and both share the same КТРУ lookup
 * service. Validate runs both checks on the same purchase and reduces each result to distinct
 * matched and unmatched codes. It then branches on which lists matched. A hit in a single list
 * goes through AddWarning, while hits in both lists are split into codes shared by the two lists
 * and codes found in only one of them.
 */
using System;
using System.Linq;
using Mirivex.Clr.Standard;
using Costs.Domain.Interfaces;
using Costs.Decree.Models;
using Costs.DecreeValidation;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Domain.Standard_1_2;
using Costs.Decree.Dictionary;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление102ОбщееДляПВХи1268Validator : IПостановлениеValidator
    {
        /// <summary>
        /// The first pair of codes is passed to AddWarning when only list 1 matched; the second
        /// pair is used when only list 2 matched.
        /// </summary>
        public const int КодПопалВПеречень1ErrorCode = 126800;
        public const int Перечень1КодыПопадаютВОбаПеречняErrorCode = 126801;
        public const int КодПопалВПеречень2ErrorCode = 82500;
        public const int Перечень2КодПопалВОбаПеречняErrorCode = 82501;

        /// <summary>
        /// These codes are used only in the branch where both lists matched, and
        /// РазныеКодыПопалиВРазныеПеречниErrCode is reused there for two different messages.
        /// </summary>
        public const int ОдинКодПопалВОбаПеречняErrCode = 126802;
        public const int РазныеКодыПопалиВРазныеПеречниErrCode = 126803;

        private readonly IКтруLookupService ктруLookupService;
        /// <summary>
        /// There is one checker per list; both are set once in the constructor and only read
        /// afterwards.
        /// </summary>
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановленияПеречня1;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановленияПеречня2;

        public Постановление102ОбщееДляПВХи1268Validator(IКтруLookupService ктруLookupService)
        {
            // The list-2 decree is created first because the list-1 decree takes it as a
            // constructor argument.
            var decreePerechen2 = new Costs.Decree.Постановления.Постановление102.Постановление102Перечень2();
            var decreePerechen1 = new Costs.Decree.Постановления.Постановление1119.Постановление102Перечень1(decreePerechen2);

            проверкаСпецификацийНаПостановленияПеречня1 = new ПроверкаСпецификацийНаПостановления(decreePerechen1, ктруLookupService);
            проверкаСпецификацийНаПостановленияПеречня2 = new ПроверкаСпецификацийНаПостановления(decreePerechen2, ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        /// <summary>
        /// The закон parameter is not read here; the law is taken from the purchase's own
        /// СпособЗакупки instead.
        /// </summary>
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая, ЗаконEnum закон = default(ЗаконEnum))
        {
            var validationResult = new ValidationResult();

            var law = ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон);

            // The result comes back empty unless the mapped law is ФЗ_44 and
            // ДатаПубликацииПослеПервогоЯнваря2025Года is false.
            if (law != ЗаконEnum.ФЗ_44 || проверяемая.ДатаПубликацииПослеПервогоЯнваря2025Года())
                return validationResult;

            // Check purchase for perechen1 decree
            var checkResultPerechen1 = проверкаСпецификацийНаПостановленияПеречня1.CheckPurchase(проверяемая);
            var matchedPerechen1 = checkResultPerechen1.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).Distinct().ToList();
            // Unlike the matched list, null codes are dropped here, so specifications without a
            // code never appear among the unmatched codes.
            var notMatchedPerechen1 = checkResultPerechen1.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).Where(x => x != null).Distinct().ToList();

            // Check purchase for perechen2 decree
            var checkResultPerechen2 = проверкаСпецификацийНаПостановленияПеречня2.CheckPurchase(проверяемая);
            var matchedPerechen2 = checkResultPerechen2.MatchedSpecifications.Select(x => x.Specification.GetОкпд2OrКтру()).Distinct().ToList();
            var notMatchedPerechen2 = checkResultPerechen2.NotMatchedSpecifications.Select(x => x.GetОкпд2OrКтру()).Where(x => x != null).Distinct().ToList();

            // There are three branches: only list 1 matched, only list 2 matched, or both matched.
            // When neither list matched, no branch runs and the result stays empty.
            if (matchedPerechen1.Any() && !matchedPerechen2.Any())
            {
                AddWarning(проверяемая, "Перечень N 1", КодПопалВПеречень1ErrorCode, Перечень1КодыПопадаютВОбаПеречняErrorCode, matchedPerechen1, notMatchedPerechen1, validationResult);
            }
            else if (!matchedPerechen1.Any() && matchedPerechen2.Any())
            {
                AddWarning(проверяемая, "Перечень N 2", КодПопалВПеречень2ErrorCode, Перечень2КодПопалВОбаПеречняErrorCode, matchedPerechen2, notMatchedPerechen2, validationResult);
            }
            else if (matchedPerechen1.Any() && matchedPerechen2.Any())
            {
                // For example, if matchedPerechen1 is {A, B} and matchedPerechen2 is {B, C}, then
                // the shared codes are {B}, codesFromListOnly1 is {A} and codesFromListOnly2 is
                // {C}.
                var codesInBothDecreasePerechen1andPerechen2 = matchedPerechen1.Intersect(matchedPerechen2).ToList().Distinct().ToList();
                var codesFromListOnly1 = matchedPerechen1.Except(codesInBothDecreasePerechen1andPerechen2).ToList().Distinct().ToList();
                var codesFromListOnly2 = matchedPerechen2.Except(codesInBothDecreasePerechen1andPerechen2).ToList().Distinct().ToList();

                // The suffix is added only when ТипРазмещения is ОтветОТ44ФЗ; otherwise it is
                // empty.
                var warningText = проверяемая.СпособЗакупки.ТипРазмещения == ТипРазмещения.ОтветОТ44ФЗ ? " (исключение - закупки в соответствии с ч.1 ст. 75 44-ФЗ)" : string.Empty;

                // This message is always added in this branch and lists the union of both lists.
                // With the example {A, B} and {B, C}, it lists A, B, C, and the "ы" suffix is used
                // because the count is 3, which is greater than 1.
                validationResult.AddItem(РазныеКодыПопалиВРазныеПеречниErrCode, string.Format("На некоторые изделия, включенные в код{2} {0}, распространяются ограничения допуска в соответствии с ПП РФ N 102{1}. Проверьте наличие вида мед. изделия в ПП РФ N 102 (по КОДУ и НАИМЕНОВАНИЮ). Если и код и наименование совпадают, установите ограничение по ст.14 N 44-ФЗ.", string.Join(", ", matchedPerechen1.Union(matchedPerechen2)), warningText, matchedPerechen1.Union(matchedPerechen2).Count() > 1 ? "ы" : ""));
                // The split message requires codes that are exclusive to each list. In the
                // example, A and C trigger it, but a purchase whose matches are all shared codes
                // would not.
                if (codesFromListOnly1.Any() && codesFromListOnly2.Any())
                {
                    validationResult.AddItem(РазныеКодыПопалиВРазныеПеречниErrCode, string.Format("Согласно ПП РФ N 102 не могут быть предметом одного контракта медицинские изделия, включенные в Перечень N 1 ({0}) и Перечень N 2 ({1}). Необходимо разделить закупку.", string.Join(", ", codesFromListOnly1), string.Join(", ", codesFromListOnly2)));
                }
                // Shared codes, such as B in the example, get their own item telling the user to
                // choose between the lists by name.
                if (codesInBothDecreasePerechen1andPerechen2.Any())
                {
                    validationResult.AddItem(ОдинКодПопалВОбаПеречняErrCode, string.Format("Согласно ПП РФ N 102 не могут быть предметом одного контракта медицинские изделия, включенные в Перечень N 1 ({0}) и не включенные в него. Коды {0} содержатся и в Перечне N 1 и в Перечне N 2 ПП РФ N 102. Выберите код с учетом НАИМЕНОВАНИЯ, если наименования из разных перечней, разделите закупку.", string.Join(", ", codesInBothDecreasePerechen1andPerechen2)));
                }
            }
            return validationResult;
        }

        /// <summary>
        /// The callers pass only a non-empty попавшие list, so the first item is always added. The
        /// second item is added only when the same list's checker also left some codes unmatched.
        /// </summary>
        private void AddWarning(IИнформацияОЗакупке проверяемая, string codeListName, int errCode1, int errCode2, System.Collections.Generic.List<string> попавшие, System.Collections.Generic.List<string> неПопавшие, ValidationResult validationResult)
        {
            var warningText = проверяемая.СпособЗакупки.ТипРазмещения == ТипРазмещения.ОтветОТ44ФЗ ? " (исключение - закупки в соответствии с ч.1 ст. 75 44-ФЗ)" : string.Empty;

            if (попавшие.Any())
            {
                validationResult.AddItem(errCode1, string.Format("На некоторые изделия, включенные в код{2} {0}, распространяются ограничения допуска в соответствии с ПП РФ N 102{1}. Проверьте наличие вида мед. изделия в ПП РФ N 102 (по КОДУ и НАИМЕНОВАНИЮ). Если и код и наименование совпадают, установите ограничение по ст.14 N 44-ФЗ.", string.Join(", ", попавшие), warningText, попавшие.Count() > 1 ? "ы" : ""));
            }
            if (попавшие.Any() && неПопавшие.Any())
            {
                // Placeholder {2} inserts the caller's list name, for example "Перечень N 1", into
                // the split message.
                validationResult.AddItem(errCode2, string.Format("Согласно ПП РФ N 102 не могут быть предметом одного контракта медицинские изделия, включенные в {2} ({0}) и не включенные в него ({1}). Необходимо разделить закупку.", string.Join(", ", попавшие), string.Join(", ", неПопавшие), codeListName));
            }
        }

        /// <summary>
        /// Returns the ОКПД2 part cut from a КТРУ code, and returns the input unchanged when
        /// CutОкпд2FromКтру yields null.
        /// </summary>
        private string ToOKPD2(string ktru)
        {
            return Окпд2илиКтруFormat.CutОкпд2FromКтру(ktru) ?? ktru;
        }
    }
}
