/*
 * Merges a purchase's evaluation criteria. MergeКритерии first gives the purchase empty criteria
 * collections where they are null, then passes cost and non-cost criteria to their own mergers.
 * The non-cost merger chains three SidMerger instances, from criterion to indicator to detailing
 * indicator, with each level's recursion delegate calling the next level's SyncCollections.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.КритерииОценки;

namespace Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе
{
    class КритерииMerger
    {
        public void MergeКритерии(ПланированиеЗакупки dst, ICollection<СтоимостнойКритерийОценкиКонкурс> стоимостныеКритерииОценки, ICollection<НестоимостнойКритерийОценкиКонкурс> нестоимостныеКритерииОценки, bool толькоSidы)
        {
            if (dst.НестоимостныеКритерииОценки == null)
            {
                dst.НестоимостныеКритерииОценки = new Collection<НестоимостнойКритерийОценкиКонкурс>();
            }
            if (dst.СтоимостныеКритерииОценки == null)
            {
                dst.СтоимостныеКритерииОценки = new Collection<СтоимостнойКритерийОценкиКонкурс>();
            }

            стоимостныеMerger.MergeСтоимостныеКритерии(dst.СтоимостныеКритерииОценки, стоимостныеКритерииОценки, толькоSidы);

            нестоимостныеMerger.MergeНестоимостныеКритерии(dst.НестоимостныеКритерииОценки, нестоимостныеКритерииОценки, толькоSidы);
        }

        /// <summary>
        /// Created per КритерииMerger instance, so each merger chain is built once per instance and
        /// reused across calls.
        /// </summary>
        КритерииНестоимостныеMerger нестоимостныеMerger = new КритерииНестоимостныеMerger();
        КритерииСтоимостныеMerger стоимостныеMerger = new КритерииСтоимостныеMerger();
    }
}

namespace Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе
{
    class КритерииНестоимостныеMerger
    {
        private SidMerger<НестоимостнойКритерийОценкиКонкурс> нестоимостнойКритерийОценкиКонкурсSidMerger;
        private SidMerger<ПоказательНестоимостногоКритерияОценкиКонкурс> показательНестоимостногоКритерияОценкиКонкурсMerger;
        private SidMerger<ДетализирующийПоказатель> детализирующийПоказательMerger;

        public КритерииНестоимостныеMerger()
        {
            // Criteria get no sid handling: hasSid is always true and equalsByNonSid always false,
            // so every dst criterion is matched by КодКритерия alone. Because copySid does
            // nothing, sid-only mode only recurses into Показатели. The lambdas read the
            // later-assigned merger fields when they run, not at construction, so the order of
            // assignments here is fine as long as merging starts after the constructor.
            нестоимостнойКритерийОценкиКонкурсSidMerger = new SidMerger<НестоимостнойКритерийОценкиКонкурс>(
                (x, y) => false,
                (x, y) => (Equals(x.КодКритерия, y.КодКритерия)),
                x => (true),
                (x, y) => {},
                (dst, src) => { dst.UpdateShallowFrom(src); },
                (dst, src, толькоSidы) =>
                {
                    показательНестоимостногоКритерияОценкиКонкурсMerger.SyncCollections(
                        dst.Показатели,
                        src.Показатели,
                        толькоSidы
                    );
                }
            );

            // Indicators with a sid match by SId, and those without by EqualsByNonSid. Sid-only
            // mode copies a missing sid and full mode calls UpdateProps; then
            // ДетализирующиеПоказатели are synced.
            показательНестоимостногоКритерияОценкиКонкурсMerger = new SidMerger<ПоказательНестоимостногоКритерияОценкиКонкурс>(
                (x, y) => (x.EqualsByNonSid(y)),
                (x, y) => Equals(x.SId, y.SId),
                x => x.SId != null,
                (x, y) => { x.SId = y.SId; },
                (dst, src) =>
                {
                    dst.UpdateProps(src);
                },
                (dst, src, толькоSidы) =>
                {
                    детализирующийПоказательMerger.SyncCollections(
                        dst.ДетализирующиеПоказатели,
                        src.ДетализирующиеПоказатели,
                        толькоSidы
                    );

                }
            );

            // Leaf level: it uses the same sid rules and has no child collections to recurse into.
            детализирующийПоказательMerger = new SidMerger<ДетализирующийПоказатель>(
                (x, y) => (x.EqualsByNonSid(y)),
                (x, y) => Equals(x.SId, y.SId),
                x => x.SId != null,
                (x, y) => { x.SId = y.SId; },
                (dst, src) => { dst.UpdateProps(src); },
                (dst, src, толькоSidы) => {}
            );
        }

        public void MergeНестоимостныеКритерии(
            ICollection<НестоимостнойКритерийОценкиКонкурс> нестоимостныеКритерииОценкиDst, 
            ICollection<НестоимостнойКритерийОценкиКонкурс> нестоимостныеКритерииОценкиSrc, 
            bool толькоSidы
        )
        {
            нестоимостнойКритерийОценкиКонкурсSidMerger.SyncCollections(нестоимостныеКритерииОценкиDst, нестоимостныеКритерииОценкиSrc, толькоSidы);
        }

    }
}
