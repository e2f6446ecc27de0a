/*
 * Builds and runs an NHibernate QueryOver over upload tasks, adding one Where clause for each
 * filter member that has a value. An empty filter therefore returns every task, and each set
 * member narrows the result further.
 */
using System.Linq;
using System.Collections.Generic;

using NHibernate.Criterion;

using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;

using Costs.Domain.ИнтеграцияООС;

namespace Costs.Server.Repositories.EisUploads
{
	public class UploadTaskNHRepository : NHRepository<UploadTask>, IUploadTaskRepository
	{
		/// <summary>
		/// Returns an empty sequence, so no dependent records are reported for any upload task.
		/// </summary>
		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, UploadTask entity)
		{
			return Enumerable.Empty<DependencyChain>();
		}

		public IList<UploadTask> GetAll(IUnitOfWork uow, UploadTaskFilter filter)
		{
			return GetAllQuery(uow, filter).List();
		}

		private NHibernate.IQueryOver<UploadTask, UploadTask> GetAllQuery(IUnitOfWork uow, UploadTaskFilter filter)
		{
			var query = QueryOver<UploadTask>(uow);
			if (filter.StartDate.HasValue)
			{
				// Both date bounds are inclusive, and a filter may set either one, both or
				// neither.
				query = query.Where(t => t.Created >= filter.StartDate);
			}
			if (filter.EndDate.HasValue)
			{
				query = query.Where(t => t.Created <= filter.EndDate);
			}
			if (!filter.UploadTaskStates.IsNullOrEmpty())
			{
				// The packed states are parsed back into enum values and matched with an SQL IN
				// list.
				var stateList = UploadTaskFilter.UnpackStates(filter.UploadTaskStates).ToList();
				query = query.Where(t => t.UploadState.IsIn(stateList));
			}
			if (!filter.DocumentId.IsNullOrEmpty())
			{
				query = query.Where(t => t.RequestDocumentId == filter.DocumentId);
			}
			if (!filter.UserId.IsNullOrEmpty())
			{
				// Both sides are lowered in the comparison, so the stored user id matches whatever
				// case the filter uses.
				var userId = filter.UserId.ToUpperInvariant();
				query = query.Where(t => t.UserId.Lower() == userId.Lower());
			}
			if (filter.TaskId.HasValue)
			{
				query = query.Where(t => t.Id == filter.TaskId.Value);
			}
			return query;
		}


	}
}
