/*
 * Validates a contract's payment plans before export. Validate runs four checks in order, and each
 * only adds errors to the inherited result. The checks are: a budget must be named when
 * budget-funded plans exist; budget-funded plans must share one budget type; off-budget plans must
 * share one budget type; and every explicit plan's funding source must have a budget type.
 */
using System.Collections.Generic;
using System.Linq;

using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;

using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.FZ44.Export.Validators
{
    public class ЭкспортФинансированияКонтрактаValidator : ЭкспортValidatorBase
    {
        public ValidationFailsResult Validate(Контракт контракт)
        {
            ValidateУказаныБюджетныеСредстваКонтракта(контракт);
            // Budget and off-budget plans are checked separately, so the two groups may use
            // different budget types.
            ValidateВсеБюджетныеОплатыОдногоУровняФинансирования(контракт);
            ValidateВсеВнеБюджетныеОплатыОдногоУровняФинансирования(контракт);
            ValidateВидБюджетаУказан(контракт.ExplicitSpecifiedПланОплаты);

            return result;
        }

        private void ValidateВидБюджетаУказан(ICollection<ПланОплатыКонтракта> планыОплаты)
        {
            if (планыОплаты == null)
                return;

            // Plans with no funding source are skipped. Because the sources are not deduplicated,
            // two plans sharing one source without a budget type produce two errors.
            foreach (var источникФинансирования in
                планыОплаты.Select(x=>x.ИсточникФинансирования).Where(x=> x != null && (x.ВидБюджета == null || x.ВидБюджета == ВидБюджета.НеУказан)).ToList())
            {
                result.AddEntityError(источникФинансирования, "Необходимо указать вид бюджета");
            }             
        }

        private void ValidateУказаныБюджетныеСредстваКонтракта(Контракт контракт)
        {
            var бюджетныеСредства = контракт.БюджетныеСредства;

            // The check is only made when at least one plan is paid from budget funds; otherwise
            // an empty budget is allowed.
            if ( контракт.ПланыОплатИзБюджетныхСредств().Any() && бюджетныеСредства.IsEmpty)
            {
                result.AddEntityError(контракт, "Для контракта необходимо указать наименование бюджета, для этого в контракте на вкладке \"Описание\" выберите \"Бюджетные средства\"");
            }
        }

        private void ValidateВсеБюджетныеОплатыОдногоУровняФинансирования(Контракт контракт)
        {
            var планыОплат = контракт.ПланыОплатИзБюджетныхСредств().ToList();

            if (планыОплат.Any() && !ВсеОплатыИзОдногоВидаБюджета(планыОплат))
            {
                result.AddEntityError(контракт, "Для планов оплат необходимо указать одинаковые источники финансирования из бюджетных средств.");
            }
        }

        private void ValidateВсеВнеБюджетныеОплатыОдногоУровняФинансирования(Контракт контракт)
        {
            var планыОплат = контракт.ПланыОплатИзВнеБюджетныхСредств().ToList();

            if (планыОплат.Any() && !ВсеОплатыИзОдногоВидаБюджета(планыОплат))
            {
                result.AddEntityError(контракт, "Для планов оплат необходимо указать одинаковые источники финансирования из внебюджетных средств.");
            }
        }

        private bool ВсеОплатыИзОдногоВидаБюджета(List<ПланОплатыКонтракта> планыОплатыКонтракта)
        {
            // Only specified budget types are counted. Federal, federal and НеУказан gives one
            // distinct type, so true. Federal and regional gives two, so false. Plans that are all
            // unspecified give zero, so false, and the caller reports an error.
            return планыОплатыКонтракта.Select(x => x.ИсточникФинансирования.ВидБюджета).Where(x => x.HasValue && x.Value != ВидБюджета.НеУказан).Distinct().Count() == 1;
        }
    }
}
