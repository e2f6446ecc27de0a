/*
 * Merges a plan-schedule loaded from ЕИС into the one from the database after asking the user how.
 * Merge first checks whether every ЕИС special purchase has a base purchase with equal payment
 * plans. It then opens a view from _viewProvider to get the merge type and whether to load special
 * purchases. The chosen merger runs through _wait, which by default wraps it in ProgressForm with
 * a description.
 */
namespace Costs.Presentation.Presenters.Import
{
    using System;
    using System.Linq;
    using ClientApi;
    using Domain.Interfaces;
    using Mirivex.Controls;
    using Presentation.Forms.ПланГрафик20.ЗагрузкаИзЕис;

    public sealed class ПланГрафикЗакупокMergeFacade : IПланГрафикЗакупокMerger
    {
        private readonly Func<IПланГрафикЗакупокMergerView> _viewProvider;
        private readonly Func<Func<Domain.ПГ20.ПланГрафикЗакупок>, string, Domain.ПГ20.ПланГрафикЗакупок> _wait;

        public ПланГрафикЗакупокMergeFacade(Func<IПланГрафикЗакупокMergerView> viewProvider)
            : this(viewProvider, Wait)
        {
        }

        /// <summary>
        /// Lets a different wait function take the place of ProgressForm, for example to run the
        /// merge directly.
        /// </summary>
        internal ПланГрафикЗакупокMergeFacade(Func<IПланГрафикЗакупокMergerView> viewProvider,
            Func<Func<Domain.ПГ20.ПланГрафикЗакупок>, string, Domain.ПГ20.ПланГрафикЗакупок> wait)
        {
            _viewProvider = viewProvider;
            _wait = wait;
        }

        public Domain.ПГ20.ПланГрафикЗакупок Merge(Domain.ПГ20.ПланГрафикЗакупок пгБаза, Domain.ПГ20.ПланГрафикЗакупок пгЕис)
        {
            // True when at least one ЕИС special purchase has no base purchase with equal payment
            // plans. For an empty ЕИС list, All returns true, so the flag is false.
            var isОсобаяПустая = !пгЕис.ОсобыеЗакупки.All(x => пгБаза.ОсобыеЗакупки.Any(y => y.РавныПоПланамОплат(x)));
            using (var view = _viewProvider())
            {
                // The view is disposed only after the merge below has finished, since both happen
                // inside the using block.
                var choice = view.ChooseMergeType(пгБаза.Заказчик, isОсобаяПустая);
                return Merge(пгБаза, пгЕис, choice);
            }
        }

        private Domain.ПГ20.ПланГрафикЗакупок Merge(Domain.ПГ20.ПланГрафикЗакупок пгБаза, Domain.ПГ20.ПланГрафикЗакупок пгЕис, (ПланГрафикЗакупокMergeType? mergeType, bool? загружатьОсобые) choice)
        {
            // With no merge type chosen or no ЕИС plan, the base plan is returned unchanged and no
            // merger runs.
            if (!choice.mergeType.HasValue || пгЕис == null)
            {
                return пгБаза;
            }

            // A missing answer on special purchases counts as true, so full merge then loads them.
            return _wait(() => ResolveMerger(choice.mergeType.Value, choice.загружатьОсобые ?? true).Merge(пгБаза, пгЕис), "Обработка плана-графика");
        }

        private static Domain.ПГ20.ПланГрафикЗакупок Wait(Func<Domain.ПГ20.ПланГрафикЗакупок> action, string description)
        {
            return ProgressForm.Wait(action, description);
        }

        private IПланГрафикЗакупокMerger ResolveMerger(ПланГрафикЗакупокMergeType mergeType, bool загружатьОсобые)
        {
            switch (mergeType)
            {
                case ПланГрафикЗакупокMergeType.Полный:
                    return new Presentation.Forms.ПланГрафик20.ЗагрузкаИзЕис.ПланГрафикЗакупокFullMerger(загружатьОсобые);
                case ПланГрафикЗакупокMergeType.ТолькоНовыеПозиции:
                    return new ПланГрафикЗакупокOnlyNewPositionsMerger();
                // An unknown merge type throws NotSupportedException, and it is thrown inside
                // _wait.
                default: throw new NotSupportedException("Неизвестный тип мержа");
            }
        }
    }
}
