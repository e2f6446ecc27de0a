/*
 * Merges a source collection of cost-based contest criteria into a destination collection through
 * two SidMerger instances, one per level. Criteria are matched by criterion code and their shallow
 * properties updated, and each matched criterion's cost indicators are then synced by the second
 * merger. The толькоSidы flag is passed down unchanged to both levels.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Helpers;

namespace Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе
{
	internal class КритерииСтоимостныеMerger
	{
		private SidMerger<СтоимостнойКритерийОценкиКонкурс>         стоимостнойКритерийОценкиКонкурсSidMerger;
		private SidMerger<ПоказательКритерияОценкиРасходов>         показательКритерияОценкиРасходовMerger;

        public КритерииСтоимостныеMerger()
		{
			// Every criterion counts as identified (hasSid is always true) and is matched only by
			// КодКритерия, with no fallback match by other fields. copySid does nothing because
			// the code itself serves as the key.
			стоимостнойКритерийОценкиКонкурсSidMerger = new SidMerger<СтоимостнойКритерийОценкиКонкурс>
                                                        (
                                                            equalsByNonSid: (x, y) => false,
                                                            equalsBySid: (x, y) => x.КодКритерия == y.КодКритерия,
                                                            hasSid: x => true,
                                                            copySid: (x, y) => { },
                                                            updateProps: (dst, src) => dst.UpdateShallowFrom(src),
                                                            syncCollections: (dst, src, толькоSidы) =>
                                                                    показательКритерияОценкиРасходовMerger.SyncCollections(dst.ПоказателиРасходов, src.ПоказателиРасходов, толькоSidы)
                                                        );

			// Indicators are matched by SId when they have one, or otherwise by EqualsByNonSid,
			// and copySid carries the SId from one to the other. They have no nested collections,
			// so syncCollections does nothing.
			показательКритерияОценкиРасходовMerger = new SidMerger<ПоказательКритерияОценкиРасходов>
                                                        (
                                                            equalsByNonSid: (x, y) => x.EqualsByNonSid(y),
                                                            equalsBySid: (x, y) => x.SId == y.SId,
                                                            hasSid: x => x.SId.HasValue,
                                                            copySid: (x, y) => x.SId = y.SId,
                                                            updateProps: (dst, src) => dst.UpdateProps(src),
                                                            syncCollections: (dst, src, толькоSidы) => { }
                                                        );

		}

		/// <summary>
		/// Only the criteria merger is called directly; indicators are reached through its
		/// syncCollections callback.
		/// </summary>
		public void MergeСтоимостныеКритерии(ICollection<СтоимостнойКритерийОценкиКонкурс> стоимостныеКритерииОценкиDst,
			ICollection<СтоимостнойКритерийОценкиКонкурс> стоимостныеКритерииОценкиSrc,
			bool толькоSidы)
		{
			стоимостнойКритерийОценкиКонкурсSidMerger.SyncCollections(стоимостныеКритерииОценкиDst, стоимостныеКритерииОценкиSrc, толькоSidы);
		}
	}
}
