/*
 * Builds notifications for a purchase (Закупка) through two fetchers that share a base class,
 * which holds the OriginalTypeProvider used to build each notification's RelatedEntity. The user
 * fetcher turns every user-entered notification of the purchase into one notification. The
 * placement fetcher returns at most one notification, and only when a chain of checks on the
 * purchase method, single-supplier rules, planning data and integration state all pass.
 */
using System.Linq;

namespace Costs.Domain.Уведомления
{
	using System.Collections.Generic;
	using Costs.Domain.Закупки;
	using Costs.Domain.Контракты;
	using Mirivex.Clr;
	using Mirivex.Domain;
	using Mirivex.Domain.Standard_1_2;

	public abstract class УведомленияПоЗакупкеFetcher : IУведомленияFetcher
	{
		private readonly OriginalTypeProvider originalTypeProvider;

		protected УведомленияПоЗакупкеFetcher(OriginalTypeProvider originalTypeProvider)
		{
			this.originalTypeProvider = originalTypeProvider;
		}

		public abstract IEnumerable<Уведомление> GetУведомления(Закупка закупка);

		protected EntityInfo CreateEntityInfo(Закупка закупка)
		{
			return EntityInfo.Create(закупка, originalTypeProvider);
		}
	}

	public class УведомленияПоЗакупкеПользовательскиеFetcher : УведомленияПоЗакупкеFetcher
	{
		public УведомленияПоЗакупкеПользовательскиеFetcher(OriginalTypeProvider originalTypeProvider) : base(originalTypeProvider)
		{
		}
		
		public override IEnumerable<Уведомление> GetУведомления(Закупка закупка)
		{
			// The projection is deferred LINQ, so each notification and its EntityInfo are built
			// anew every time the result is enumerated. Blank or whitespace-only text is replaced
			// by the fixed placeholder message.
			return закупка.ПользовательскиеУведомления.WithEnumerable().Select(x => new УведомлениеПоЗакупкеПользовательское
			{
				NotificationType = NotificationType.Пользовательское,
				KeyDate = x.Дата,
				Message = x.Текст.IfNullOrWhiteSpace("(текст уведомления не указан)"),
				RelatedEntity = CreateEntityInfo(закупка)
			});
		}
	}

	public class УведомленияПоЗакупкеРазместитьИзвещениеFetcher : УведомленияПоЗакупкеFetcher
	{
		public УведомленияПоЗакупкеРазместитьИзвещениеFetcher(OriginalTypeProvider originalTypeProvider) : base(originalTypeProvider)
		{
		}

		public override IEnumerable<Уведомление> GetУведомления(Закупка закупка)
		{
			// A missing СпособЗакупки makes the left side null, which is not equal to ФЗ_44, so
			// this exits early too. That makes the later uses of СпособЗакупки safe from null.
			if (закупка.СпособЗакупки?.Закон != Закон.ФЗ_44)
			{
				return new List<Уведомление>();
			}
			if ((закупка.СпособЗакупки.ПодтипРазмещения == ПодтипРазмещения.РПГЗ) ||
			    (закупка.СпособЗакупки.ПодтипРазмещения == ПодтипРазмещения.Заявка) ||
			    (закупка.СпособЗакупки.ПодтипРазмещения == ПодтипРазмещения.Оферта))
			{
				return new List<Уведомление>();
			}
			if (закупка.СпособЗакупки.ЕдинственныйПоставщик() && !ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(закупка.ОснованиеЗаключенияКонтрактаЕП))
			{
				return new List<Уведомление>();
			}
			if (закупка.ExplicitSpecifiedПланированиеЗакупки == null)
			{
				return new List<Уведомление>();
			}
			// This is true only when integration info exists and its РеестровыйНомер is non-empty.
			// With no integration info, the null result falls back to false and processing
			// continues.
			if (!закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер.IsNullOrEmpty() ?? false)
			{
				return new List<Уведомление>();
			}

			if (закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации.HasValue)
			{
				return new List<Уведомление>
				{
					new УведомлениеПоЗакупке
					{
						NotificationType = NotificationType.РазместитьИзвещение,
						KeyDate = закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации.Value,
						RelatedEntity = CreateEntityInfo(закупка)
					}
				};
			}
			return new List<Уведомление>();
		}
	}
}
