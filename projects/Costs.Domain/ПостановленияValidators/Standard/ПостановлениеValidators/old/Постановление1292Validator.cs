/*
 * Warns when a 44-FZ sole-supplier purchase made on the п11_клуб contract ground contains
 * specification codes that the 1292 decree's list does not cover. The constructor builds one
 * decree object and a specification checker bound to it. Validate filters by law, placement type,
 * checked entity, the decree edition in force on the purchase date and the contract ground. Only
 * after every filter passes does it ask the checker for unmatched specifications. Each early exit
 * returns an empty ValidationResult, so no warning means the purchase is out of scope or no
 * unmatched specification has a code.
 */
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Mirivex.Domain.Standard_1_2;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;

namespace Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old
{
    public class Постановление1292Validator : IПостановлениеValidator
    {
        /// <summary>
        /// Decree data. Validate reads its editions directly to decide whether the decree applies
        /// on the purchase date.
        /// </summary>
        private Постановление1292ОВнесенииИзмененийВПереченьТРУ постановление;
        private readonly IКтруLookupService ктруLookupService;
        private ПроверкаСпецификацийНаПостановления проверкаСпецификацийНаПостановления;

        public Постановление1292Validator(IКтруLookupService ктруLookupService)
        {
            постановление = new Постановление1292ОВнесенииИзмененийВПереченьТРУ();
            // The checker wraps this same decree instance, so the checker's matching and the
            // edition test in Validate use one set of data.
            проверкаСпецификацийНаПостановления = new ПроверкаСпецификацийНаПостановления(постановление,
                ктруLookupService);
            this.ктруLookupService = ктруLookupService;
        }

        /// <summary>
        ///     Проверка по 1292 Постановлению для ФЗ-44
        /// </summary>
        public ValidationResult Validate(IИнформацияОЗакупке проверяемая,
            ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = new ValidationResult();

            // Only 44-FZ purchases placed with a sole supplier go on to the checks below.
            if (ЗаконEnumMapper.Map(проверяемая.СпособЗакупки.Закон) != ЗаконEnum.ФЗ_44
                || проверяемая.СпособЗакупки.ТипРазмещения != ТипРазмещения.ЕдинственныйПоставщик
            )
                return result;


            if (проверяемая.ПроверяемаяСущность != ПроверяемаяСущность.Закупка)
                return result;

            var закупка = проверяемая?.Закупка;

            // An edition applies when its From is strictly before the purchase date and its To is
            // either null (open-ended) or strictly after it, so a date equal to either bound falls
            // outside. For example, an edition with From = D and no To covers any purchase dated
            // after D, but not one dated exactly D.
            if (закупка == null || !постановление.Data.РедакцииПостановлений.Any(r =>
                r.From < проверкаСпецификацийНаПостановления.GetДатаПроверяемой(проверяемая) &&
                (r.To == null || проверкаСпецификацийНаПостановления.GetДатаПроверяемой(проверяемая) < r.To)))
                return result;

            if (закупка.ОснованиеЗаключенияКонтрактаЕП != ОснованиеЗаключенияКонтрактаЕП.п11_клуб)
                return result;

            // Codes come from the unmatched specifications. Nulls are dropped, duplicates removed
            // and each code is wrapped in single quotes. For example, unmatched items coded A, A
            // and null yield the single entry 'A'.
            var spec =
                проверкаСпецификацийНаПостановления.CheckPurchase(проверяемая).NotMatchedSpecifications
                    .Select(x => x.GetОкпд2OrКтру())
                    .Where(x => x != null)
                    .Distinct()
                    .ToList()
                    .Select(x => $"'{x}'");

            if (!spec.Any())
                return result;

            result.AddWarning($"Закупка ТРУ с кодами: {string.Join(", ", spec)} не может быть осуществлена у ед. поставщика по п. 11 ч. 1 ст. 93, так как данные коды отсутствуют в Перечне, утвержденном постановлением Правительство РФ №1292 (в ред ПП РФ №587 от 27.06.2016 г.)");

            return result;
        }
    }
}
