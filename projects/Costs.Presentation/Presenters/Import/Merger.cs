/*
 * Merges a plan-graph loaded from ЕИС with one loaded from the database. The base merger tells the
 * view whether пгЕис holds special purchases absent from пгБаза and lets it choose a merge type.
 * It then builds a concrete merger and delegates to it. The full merger writes into the ЕИС plan
 * and returns it: it copies a flag, copies Статья, ИсточникФинансирования and Подразделение onto
 * matching payment plans, and sets ОсобыеЗакупки to either the merged ЕИС ones or the base ones.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Costs.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Presentation.UIMappings;
using Costs.Licensing;

namespace Costs.Presentation.Presenters.Import
{
	public class ПланГрафикЗакупокFullMerger : ПланГрафикЗакупокMerger
	{
		private bool загружатьОсобые = true;
		public ПланГрафикЗакупокFullMerger(IПланГрафикЗакупокMergerView view, bool загружатьОсобые):base(view)
		{
			this.загружатьОсобые = загружатьОсобые;
		}

		/// <summary>
		/// Every step writes into пгЕис, and that same object is returned; the stored view is not
		/// consulted here.
		/// </summary>
		public override Domain.ПГ20.ПланГрафикЗакупок Merge(Domain.ПГ20.ПланГрафикЗакупок пгБаза, Domain.ПГ20.ПланГрафикЗакупок пгЕис)
		{
			MergeОсновнаяИнформация(пгБаза, пгЕис);
			MergeПозиции(пгБаза.Позиции, пгЕис.Позиции);
			пгЕис.ОсобыеЗакупки = MergeОсобыеЗакупки(пгБаза.ОсобыеЗакупки, пгЕис.ОсобыеЗакупки, загружатьОсобые);
			return пгЕис;
		}
	}

	public class ПланГрафикЗакупокMerger : IПланГрафикЗакупокMerger
	{
		IПланГрафикЗакупокMergerView view;

		public ПланГрафикЗакупокMerger(IПланГрафикЗакупокMergerView view)
		{
			this.view = view;
		}

		public virtual Domain.ПГ20.ПланГрафикЗакупок Merge(Domain.ПГ20.ПланГрафикЗакупок пгБаза, Domain.ПГ20.ПланГрафикЗакупок пгЕис)
		{
			// True when some ЕИС special purchase has no РавныПоПланамОплат match in пгБаза. The
			// null check comes first, so All is never called on a missing ЕИС plan.
			var planGraphDontContainsOwnedOrder = пгЕис != null && !пгЕис.ОсобыеЗакупки.All(x => пгБаза.ОсобыеЗакупки.Any(y => y.РавныПоПланамОплат(x)));
			(ПланГрафикЗакупокMergeType? соединение, bool? необходимоЗагружатьОсобыеЗакупки) = view.ChooseMergeType(пгБаза.Заказчик, planGraphDontContainsOwnedOrder);

			// A null choice or a missing ЕИС plan returns пгБаза untouched; a null answer about
			// special purchases defaults to loading them.
			if (соединение == null || пгЕис == null)
				return пгБаза;
			return ResolveMerger(соединение.Value, необходимоЗагружатьОсобыеЗакупки ?? true).Merge(пгБаза, пгЕис);
		}

		IПланГрафикЗакупокMerger ResolveMerger(ПланГрафикЗакупокMergeType mergeType, bool загружатьОсобые)
		{
			switch (mergeType)
			{
				case ПланГрафикЗакупокMergeType.Полный:
					return new ПланГрафикЗакупокFullMerger(view, загружатьОсобые);
				case ПланГрафикЗакупокMergeType.ТолькоНовыеПозиции:
					return new ПланГрафикЗакупокOnlyNewPositionsMerger();
				default:
					throw new System.NotSupportedException("Неизвестный тип мержа");
			}
		}


		#region Общие методы

		protected void MergeОсновнаяИнформация(Domain.ПГ20.ПланГрафикЗакупок изБазы, Domain.ПГ20.ПланГрафикЗакупок изЕис)
		{
			изЕис.ОтправлятьВнешниеНомераПозиций = изБазы.ОтправлятьВнешниеНомераПозиций;
		}

		protected void MergeПозиции(ICollection<ПозицияПланаГрафикаЗакупок> изБазы, ICollection<ПозицияПланаГрафикаЗакупок> изЕис)
		{
			// Each ЕИС position looks up its base counterpart by its ПозицияKey string; a position
			// without a counterpart keeps its plans as they came.
			var ппгiSbu = изБазы.ToLookup(x => new ПозицияKey(x).Key);

			foreach (var ппг in изЕис)
			{
				var ppgFromSbu = ппгiSbu[new ПозицияKey(ппг).Key].SingleOrDefaultSafe();
				if (ppgFromSbu == null)
					continue;

				MergeПланыОплат(ppgFromSbu.ПланыОплаты, ппг.ПланыОплаты);
			}
		}

		public static void MergeПланыОплат(IEnumerable<ПланОплатыПГ> изБазы, IEnumerable<ПланОплатыПГ> изЕИС)
		{
			// The key is the year and the КБК code joined by a dash: Год 1 with code "A" gives
			// "1-A", and a missing КБК gives "1-", the same key as an empty code.
			var planSbuLookup = изБазы.ToLookup(x => new ПланОплатыKey(x).Key);
			foreach (var plan in изЕИС)
			{
				var текущийПланИзБД = planSbuLookup[new ПланОплатыKey(plan).Key].SingleOrDefaultSafe();
				if (текущийПланИзБД == null)
					continue;
				plan.Статья = текущийПланИзБД.Статья;
				plan.ИсточникФинансирования = текущийПланИзБД.ИсточникФинансирования;
				plan.Подразделение = текущийПланИзБД.Подразделение;
			}
		}

		protected ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> MergeОсобыеЗакупки(ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> изБазы,
			ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> изЕис, bool загружатьОсобые)
		{
			if (загружатьОсобые)
			{
				var lookupНаКлючи = изБазы.ToLookup(x => new ОсобаяПозицияKey(x).Key);
				// The returned list is new but holds the same ЕИС objects, and it becomes the
				// plan's ОсобыеЗакупки.
				ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> result = изЕис.Select(x => x).ToList();
				foreach (var ппгОсобый in result)
				{
					var ppgOsobyi = lookupНаКлючи[new ОсобаяПозицияKey(ппгОсобый).Key].SingleOrDefaultSafe();
					if (ppgOsobyi == null)
						continue;

					MergeПланыОплатОсобыхППГ(ppgOsobyi.ПланыОплаты, ппгОсобый.ПланыОплаты);
				}
				return result;
			}
			else 
			{
				// The base collection itself is returned and replaces the ЕИС special purchases.
				return изБазы;
			}
		}

		private static void MergeПланыОплатОсобыхППГ(ISet<ПланОплатыОсобойППГ> изБазы, ISet<ПланОплатыОсобойППГ> изЕИС)
		{
			// Matching is by ОбщаяСумма alone, so base plans with equal totals but different years
			// or КБК share one group.
			var cache = изБазы.ToLookup(x => x.ОбщаяСумма);
			foreach (var plan in изЕИС)
			{
				var cachedPlan = cache[plan.ОбщаяСумма].SingleOrDefaultSafe();
				if (cachedPlan == null)
					continue;

				plan.Статья = cachedPlan.Статья;
				plan.ИсточникФинансирования = cachedPlan.ИсточникФинансирования;
				plan.Подразделение = cachedPlan.Подразделение;
			}
		}

		#endregion

		internal class ПланОплатыKey
		{
			public readonly int Год;
			public string Кбк;
			public ПланОплатыKey(ПланОплатыПГ x)
			{
				Год = x.Год;
				Кбк = x.КБК?.Код ?? "";
			}

			protected bool Equals(ПланОплатыKey other)
			{
				return Год == other.Год
				       && Кбк == other.Кбк;
			}

			public override bool Equals(object obj)
			{
				if (obj == null) return false;
				if (ReferenceEquals(this, obj)) return true;
				if (obj.GetType() != this.GetType()) return false;
				return Equals((ПланОплатыKey)obj);
			}

			public override int GetHashCode()
			{
				return Год;
			}

			public string Key { get => $"{Год}-{Кбк}"; }
		}
		
	}
}
