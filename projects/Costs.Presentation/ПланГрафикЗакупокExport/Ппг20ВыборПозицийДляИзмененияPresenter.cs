/*
 * Prepares the inputs for exporting a 2020-format procurement plan-schedule. For an existing plan,
 * its positions are paired with positions of the same registry number from the plan returned by
 * GetEISTenderPlan. The pairs are shown in a changes dialog, and the user's choices are captured
 * in a result object. That object later builds export parameters holding only the positions marked
 * for inclusion. For a new plan, the same dialog runs without pairs, and only the plan, the
 * failed-control version id and the attachments are passed on. Both paths return null unless the
 * dialog closes with OK.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Eis.FZ44.Export.XmlGenerators.ПГ20;
using Mirivex.Clr;
using Mirivex.Controls;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    /// <summary>
    /// Keeps the dialog's selections so that export parameters can be built from them later for a
    /// given plan.
    /// </summary>
    public class РезультатПодготовкиПозицийДляФормированияИзменений
    {
        public РезультатПодготовкиПозицийДляФормированияИзменений(
            int версия,
            System.Collections.Generic.IEnumerable<ПозицияПланаГрафикаЗакупокPair> пары,
            System.Collections.Generic.IEnumerable<ОсобаяЗакупкаPair> парыОсобыеЗакупки,
            long? idВерсииНеПрошедшейКонтроль,
            System.Collections.Generic.ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок> прикрепленныеДокументы,
            System.Collections.Generic.ICollection<ИтоговыеПоказателиПоПозициямПГ> итоговыеПоказатели)
        {
            Версия = версия;
            Пары = пары;
            ПарыОсобыеЗакупки = парыОсобыеЗакупки;
            IDВерсииНеПрошедшейКонтроль = idВерсииНеПрошедшейКонтроль;
            ПрикрепленныеДокументы = прикрепленныеДокументы;
            ИтоговыеПоказатели = итоговыеПоказатели;
        }

        public int Версия { get; private set; }

        public System.Collections.Generic.IEnumerable<ПозицияПланаГрафикаЗакупокPair> Пары { get; private set; }

        public System.Collections.Generic.IEnumerable<ОсобаяЗакупкаPair> ПарыОсобыеЗакупки { get; private set; }

        public long? IDВерсииНеПрошедшейКонтроль { get; private set; }

        public System.Collections.Generic.ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок> ПрикрепленныеДокументы { get; private set; }

        public System.Collections.Generic.ICollection<ИтоговыеПоказателиПоПозициямПГ> ИтоговыеПоказатели { get; private set; }

        /// <summary>
        /// Filters both pair lists by ВключитьВИзменения and copies the result with ToList, so
        /// pairs left unchecked in the dialog never reach Изменения. The attachments and totals are
        /// passed through unchanged.
        /// </summary>
        public ПараметрыВыгрузкиПланаГрафика2020 ToПараметрыВыгрузкиПланаГрафика(ПланГрафикЗакупок tenderPlan)
        {
            return new ПараметрыВыгрузкиПланаГрафика2020
            {
                ПланГрафик = tenderPlan,
                IDВерсииНеПрошедшейКонтроль = IDВерсииНеПрошедшейКонтроль,
                ПрикрепленныеФайлы = ПрикрепленныеДокументы,
                ИтоговыеПоказатели = ИтоговыеПоказатели,
                Изменения = new ИзмененияПланаГрафика2020
                {
                    Версия = Версия,
                    ИзменяемыеПозиции = Пары
                        .WithEnumerable()
                        .Where(x => x.ВключитьВИзменения)
                        .Select(x => x.ПозицияЭЭ)
                        .ToList(),
                    ИзменяемыеПозицииОсобойЗакупки = ПарыОсобыеЗакупки
                        .WithEnumerable()
                        .Where(x => x.ВключитьВИзменения)
                        .Select(x => x.ОсобаяПозицияЭЭ)
                        .ToList()
                }
            };
        }
    }

    internal class Ппг20ВыборПозицийДляИзмененияPresenter : IПпг20ВыборПозицийДляИзмененияPresenter
    {
        private readonly ITenderPlan20Service _планГрафикService;
        private readonly Func<ПланГрафикЗакупокChangesPresenter> _tenderPlanChangesPresenterProvider;

        public Ппг20ВыборПозицийДляИзмененияPresenter(
            ITenderPlan20Service планГрафикService,
            Func<ПланГрафикЗакупокChangesPresenter> tenderPlanChangesPresenterProvider)
        {
            _планГрафикService = планГрафикService;
            _tenderPlanChangesPresenterProvider = tenderPlanChangesPresenterProvider;
        }

        /// <summary>
        /// Builds one pair per local position, matched by РеестровыйНомер against the service-side
        /// plan.
        /// </summary>
        private ПозицииПГ20Pairs СравнитьСВерсиейЕис(ПланГрафикЗакупок tenderPlan)
        {
            ПланГрафикЗакупок планГрафикЕис = null;
            // The service is called only when the customer has a РеестровыйНомерВСПЗ. Otherwise
            // планГрафикЕис stays null and both lookups are built from it in that state.
            if (tenderPlan.Заказчик.РеестровыйНомерВСПЗ != null)
            {
                // Task.Run followed by .Result blocks the calling thread until the service call
                // finishes. Running the call on a pool thread keeps it off the caller's
                // synchronization context. A failure surfaces as an AggregateException.
                планГрафикЕис = Task.Run(() => _планГрафикService.GetEISTenderPlan(tenderPlan.РеестровыйНомер, tenderPlan.Год, tenderPlan.Заказчик)).Result;
            }

            // ToLookup tolerates duplicate registry numbers where ToDictionary would throw.
            // Indexing it with an absent key returns an empty sequence instead of failing.
            var позицииЕисLookup = планГрафикЕис
                .With(x => x.Позиции)
                .WithEnumerable()
                .ToLookup(x => x.РеестровыйНомер);

            var особыеПозицииСЕИС = планГрафикЕис
                .With(x => x.ОсобыеЗакупки)
                .WithEnumerable()
                .ToLookup(x => x.РеестровыйНомер);

            // Local positions with no counterpart get an empty group, which SingleOrDefaultSafe
            // receives. Positions that exist only on the service side produce no pair.
            return new ПозицииПГ20Pairs
            {
                ОбычныеПозицииPairs = tenderPlan.Позиции.Select(x => new ПозицияПланаГрафикаЗакупокPair(x, позицииЕисLookup[x.РеестровыйНомер].SingleOrDefaultSafe())).ToList(),
                ОсобыеПозицииPairs = tenderPlan.ОсобыеЗакупки.Select(x => new ОсобаяЗакупкаPair(x, особыеПозицииСЕИС[x.РеестровыйНомер].SingleOrDefaultSafe())).ToList()
            };
        }

        [CanBeNull]
        public РезультатПодготовкиПозицийДляФормированияИзменений ВыбратьПозицииДляОтправкиИзменения(ПланГрафикЗакупок tenderPlan)
        {
            // The comparison, including the blocking service call, runs inside ProgressForm.Wait
            // with a progress message.
            var pairs = ProgressForm.Wait(() => СравнитьСВерсиейЕис(tenderPlan), "Вычисляем изменения...");
            // The presenter comes from the factory. Its properties are read only after RunDialog
            // returns OK, so the result reflects the user's final edits.
            var planChanges = _tenderPlanChangesPresenterProvider();
            var formResult = planChanges.RunDialog(pairs, tenderPlan);
            if (formResult != System.Windows.Forms.DialogResult.OK) return null;
            return new РезультатПодготовкиПозицийДляФормированияИзменений(
                planChanges.Version,
                planChanges.Пары,
                planChanges.ПарыОсобыеЗакупки,
                planChanges.IDВерсииНеПрошедшейКонтроль,
                planChanges.ПрикрепленныеДокументы,
                planChanges.ИтоговыеПоказатели());
        }

        /// <summary>
        /// Handles a plan with nothing to compare against. RunDialog gets no pairs, and the
        /// parameters leave Изменения and ИтоговыеПоказатели unset.
        /// </summary>
        public ПараметрыВыгрузкиПланаГрафика2020 GetПараметрыВыгрузкиНовогоПГ(ПланГрафикЗакупок tenderPlan)
        {
            var planChanges = _tenderPlanChangesPresenterProvider();
            if (planChanges.RunDialog(tenderPlan) != System.Windows.Forms.DialogResult.OK) return null;

            return new ПараметрыВыгрузкиПланаГрафика2020
            {
                ПланГрафик = tenderPlan,
                IDВерсииНеПрошедшейКонтроль = planChanges.IDВерсииНеПрошедшейКонтроль,
                ПрикрепленныеФайлы = planChanges.ПрикрепленныеДокументы
            };
        }
    }
}
