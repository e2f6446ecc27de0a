/*
 * Finds stored purchase projections for one customer from 44-FZ and 223-FZ registry-number pairs,
 * inside one unit of work. Each law is queried separately. Projections matching the numbers are
 * recognized. If any pair matched neither a recognized purchase number nor a recognized contract
 * number, projections with blank regnums that fit the filter are loaded as unrecognized
 * candidates. Both laws' results are concatenated, and unrecognized entries whose ЗакупкаId is
 * already recognized are dropped. Cancellation closes the NHibernate session to abort the running
 * query, and an empty result is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Eis.ContractsAndNotifications;
using MoreLinq;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;
using Mirivex.NHibernate;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
    public class ЗакупкаБдSearchService
	{
		private IЗакупкаRepository закупкаRepository;
		private IUnitOfWorkFactory uowFactory;

		public ЗакупкаБдSearchService(IЗакупкаRepository закупкаRepository, IUnitOfWorkFactory uowFactory)
		{
			this.закупкаRepository = закупкаRepository;
			this.uowFactory = uowFactory;
		}

		internal DbSearchResult LoadProjectionsByRegnums(int заказчикId, ZakupkiEisIds ids, ЗакупкаEisProjectionFilter projectionFilter, CancellationToken cancellationToken)
		{
			var result = new DbSearchResult();

			using (var uow = uowFactory.Create())
			{
				// Регистрируем callback на отмену: закрываем NHibernate-сессию работающего запроса. 
				// Закрытие сессии — способ фактически оборвать выполняющийся запрос.
				// Сессия-владелец запроса в момент вызова ещё жива (Dispose 
				// сработает позже, при выходе из using).
				cancellationToken.Register(() =>
				{
					try
					{
						// The cast assumes the factory creates an NHUnitOfWork. If the cast fails,
						// the empty catch swallows the error.
						var nhUow = (NHUnitOfWork) uow;

						if (nhUow.Session?.IsOpen == true)
							nhUow.Session.Close();
					}
					catch
					{
						// Намеренно пусто: при отмене любая ошибка закрытия сессии не должна толкаться наружу.
					}
				});

				try
				{
					// The with expression copies the filter with the law set, so each loader gets
					// its own Закон and the caller's filter is not changed.
					LoadProjections44(заказчикId, ids.PurchaseAndContract44Regnums, projectionFilter with {Закон = Закон.ФЗ_44}, result, uow, out var recognizedЗакупки44, out var unrecognizedЗакупки44);
					LoadProjections223(заказчикId, ids.PurchaseAndContract223Regnums, projectionFilter with {Закон = Закон.ФЗ_223}, result, uow, out var recognizedЗакупки223, out var unrecognizedЗакупки223);

					var recognizedЗакупки = recognizedЗакупки44.Concat(recognizedЗакупки223).ToList();
					// Set of recognized IDs, used to filter the combined unrecognized list.
					var recognizedIds = Enumerable.ToHashSet(recognizedЗакупки.Select(x => x.ЗакупкаId).Distinct());

					// Example: if ЗакупкаId 7 is recognized under 44-FZ and also comes back as a
					// blank-regnum projection under 223-FZ, it appears only in RecognizedЗакупки.
					var unrecognizedЗакупки = unrecognizedЗакупки44.Concat(unrecognizedЗакупки223).Where(x => !recognizedIds.Contains(x.ЗакупкаId)).ToList();

					return new DbSearchResult
						   {
							   RecognizedЗакупки = recognizedЗакупки,
							   UnrecognizedЗакупки = unrecognizedЗакупки
						   };
				}
				catch when (cancellationToken.IsCancellationRequested)
				{
					// Отменённый запрос (в т.ч. закрытый через callback выше) — возвращаем пустой результат.
					return new DbSearchResult();
				}
			}
		}

		private void LoadProjections44(int заказчикId, IList<PurchaseAndContractRegnumPair> purchaseAndContract44Regnums, ЗакупкаEisProjectionFilter projectionFilter, DbSearchResult res, IUnitOfWork uow, out IList<ЗакупкаEisProjection> recognizedЗакупки44, out IList<ЗакупкаEisProjection> unrecognizedЗакупки44)
		{
			// Pairs are split into parallel purchase-number and contract-number lists for the
			// repository query.
			var pn44 = purchaseAndContract44Regnums.WithEnumerable().Select(x => x.pn).ToList();
			var cn44 = purchaseAndContract44Regnums.WithEnumerable().Select(x => x.cn).ToList();

			recognizedЗакупки44 = закупкаRepository.GetEisProjectionsByRegnums(uow, pn44, cn44, заказчикId, Закон.ФЗ_44);

			// Null or empty numbers are kept out of both sets, so a pair with an empty number
			// cannot count as recognized through that number.
			var recPns44 = new HashSet<string>(recognizedЗакупки44.Select(x => x.Извещение?.РеестровыйНомерЗакупки).Where(x => !string.IsNullOrEmpty(x)));

			var recCns44 = new HashSet<string>(recognizedЗакупки44.Select(x => x.Контракт?.РеестровыйНомерКонтракта).Where(x => !string.IsNullOrEmpty(x)));


			// A pair is unrecognized only when neither its contract number nor its purchase number
			// was found. One such pair is enough to load every blank-regnum projection that
			// matches the filter. Example: with pairs (P1,C1) and (P2,C2), if only C1 is found,
			// pair 2 matches neither, so the blank-regnum query runs.
			if (purchaseAndContract44Regnums.WithEnumerable().Where(x => !recCns44.Contains(x.cn) && !recPns44.Contains(x.pn)).Any())
				unrecognizedЗакупки44 = закупкаRepository.GetEisProjectionsWithBlankRegnums(uow, projectionFilter);
			else
				unrecognizedЗакупки44 = new List<ЗакупкаEisProjection>();
		}


		/// <summary>
		/// Same steps as LoadProjections44, with Закон.ФЗ_223 and the 223-FZ pairs.
		/// </summary>
		private void LoadProjections223(int заказчикId, IList<PurchaseAndContractRegnumPair> purchaseAndContract223Regnums, ЗакупкаEisProjectionFilter projectionFilter, DbSearchResult res, IUnitOfWork uow, out IList<ЗакупкаEisProjection> recognizedЗакупки223, out IList<ЗакупкаEisProjection> unrecognizedЗакупки223)
		{
			var pn223 = purchaseAndContract223Regnums.WithEnumerable().Select(x => x.pn).ToList();
			var cn223 = purchaseAndContract223Regnums.WithEnumerable().Select(x => x.cn).ToList();

			recognizedЗакупки223 = закупкаRepository.GetEisProjectionsByRegnums(uow, pn223, cn223, заказчикId, Закон.ФЗ_223);

			var recPns223 = new HashSet<string>(recognizedЗакупки223.Select(x => x.Извещение?.РеестровыйНомерЗакупки).Where(x => !string.IsNullOrEmpty(x)));

			var recCns223 = new HashSet<string>(recognizedЗакупки223.Select(x => x.Контракт?.РеестровыйНомерКонтракта).Where(x => !string.IsNullOrEmpty(x)));


			// If every pair matched by either number, the blank-regnum query is skipped and an
			// empty list is returned.
			if (purchaseAndContract223Regnums.WithEnumerable().Where(x => !recCns223.Contains(x.cn) && !recPns223.Contains(x.pn)).Any())
				unrecognizedЗакупки223 = закупкаRepository.GetEisProjectionsWithBlankRegnums(uow, projectionFilter);
			else
				unrecognizedЗакупки223 = new List<ЗакупкаEisProjection>();
		}
	}
}
